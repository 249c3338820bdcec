/*
 * Downloads product units and product groups from web-service response objects into the local SQL
 * Server tables. Each public or private download method runs the same pipeline. First, one batch
 * creates or resets the staging "Tmp" tables so they match the live tables. Next, the response
 * lists are mapped into staging models and bulk-copied into those tables inside one client
 * transaction, and the newest FDLastUpdOn is stored in the shared cVB.dVB_MaxDateDwn. Finally, a
 * server-side transaction deletes the live rows whose keys appear in staging and inserts the
 * staged rows in their place.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.ProductGroup;
using TeldeVan.Models.Webservice.Respond.ProductUnit;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Net.Http.Headers;
using System.Data;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region PDT Unit

        /// <summary>
        /// Returns true only when staging and the final merge both succeed. Any failure is logged
        /// and returns false. Rows in the live tables whose FTPunCode is absent from the response
        /// are left as they are.
        /// </summary>
        public bool C_DWNbPdtUnit(cmlResItemOfcmlResPdtUnitDwn poPdtUnit)
        {
            // Kept null until BeginTransaction succeeds, so the finally block disposes only a
            // transaction that was actually started.
            SqlTransaction loTransaction = null;
            try
            {
                StringBuilder loSql = new StringBuilder();

                // Creates TCNMPdtUnitTmp as an empty copy of TCNMPdtUnit's structure with SELECT
                // TOP 0 * INTO. If the table already exists but its column count differs from the
                // live table, it is dropped and rebuilt. Only the count is compared, so a renamed
                // column with the same count is not detected. The table must match because the
                // merge later uses INSERT ... SELECT *.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtUnitTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtUnitTmp FROM TCNMPdtUnit with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtUnitTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtUnit' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMPdtUnitTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtUnitTmp FROM TCNMPdtUnit with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Clears rows left from an earlier run, so the staging table holds only this
                // response's data.
                loSql.AppendLine("TRUNCATE TABLE TCNMPdtUnitTmp");

                loSql.AppendLine("");

                // The same create-or-rebuild-then-truncate step for the language table, using
                // TCNMPdtUnit_L as the template.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtUnitTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtUnitTmp_L FROM TCNMPdtUnit_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtUnitTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtUnit_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMPdtUnitTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtUnitTmp_L FROM TCNMPdtUnit_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMPdtUnitTmp_L");


                // The DDL and truncates run as a separate command before the client transaction
                // starts, so they are not undone if a later bulk copy rolls back.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // Converts the response units to staging rows. If the mapping fails, the helper
                // returns an empty list instead of throwing, and the bulk copy then writes
                // nothing.
                List<cmlTCNMPdtUnitTmp> loListPdtUnit = this.C_PRCaListPdtUnit(poPdtUnit.roItem.raPdtUnit);

                // Both bulk copies below enlist in this one transaction on the shared connection,
                // so the unit rows and their language rows are staged together or not at all.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                // The adapter exposes the list as a data reader, which lets SqlBulkCopy stream
                // rows from it.
                cDataReaderAdapter<cmlTCNMPdtUnitTmp> loAdapter = new cDataReaderAdapter<cmlTCNMPdtUnitTmp>(loListPdtUnit);
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    // Each adapter column is mapped to the destination column of the same name. A
                    // property name that has no matching column in the staging table makes
                    // WriteToServer fail.
                    foreach (string name in loAdapter.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(name, name);
                    }

                    // Rows are sent 100 at a time. For example, 250 units go out as batches of
                    // 100, 100 and 50. Because of the external transaction, all of these batches
                    // commit or roll back as one.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMPdtUnitTmp";

                    try
                    {
                        bulkCopy.WriteToServer(loAdapter);
                    }
                    catch (Exception ex)
                    {
                        // Undoes any batches already written for this run. The finally block then
                        // disposes the transaction.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtUnit : " + ex.Message, true);
                        return false;
                    }
                }

                // Language rows are mapped and wrapped in one step. They use the same transaction
                // as the unit rows, and a failure rolls both back.
                cDataReaderAdapter<cmlTCNMPdtUnitTmp_L> loAdapterLng = new cDataReaderAdapter<cmlTCNMPdtUnitTmp_L>(C_PRCaListPdtUnitLng(poPdtUnit.roItem.raPdtUnitLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (string name in loAdapterLng.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(name, name);
                    }

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMPdtUnitTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(loAdapterLng);
                    }
                    catch (Exception ex)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtUnit : " + ex.Message, true);
                        return false;
                    }
                }

                // Only after this commit are the staging tables fully loaded and visible to the
                // merge batch, which runs as a separate command.
                loTransaction.Commit();

                loSql = new StringBuilder();
                // Reads the newest FDLastUpdOn from the staged units before the merge. The result
                // overwrites the shared cVB.dVB_MaxDateDwn, which the group download also writes.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtUnitTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());
                loSql.Clear();

                // The merge runs in its own server-side transaction, so the deletes and inserts on
                // the live tables apply together.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");

                // Removes each live unit whose FTPunCode appears in staging. For example, if U01
                // is both live and staged, the old U01 is deleted and the insert below adds the
                // new one. A live U02 that is not staged is kept.
                loSql.AppendLine("DELETE PUN ");
                loSql.AppendLine("FROM TCNMPdtUnit PUN WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMPdtUnitTmp PUNT WITH(NOLOCK) ON PUN.FTPunCode = PUNT.FTPunCode");
                loSql.AppendLine();
                // SELECT * relies on the staging table having the live table's column order, which
                // the setup batch ensures by copying the structure.
                loSql.AppendLine("INSERT INTO TCNMPdtUnit");
                loSql.AppendLine("SELECT * FROM TCNMPdtUnitTmp WITH(NOLOCK) ");

                loSql.AppendLine();

                loSql.AppendLine();
                // Language rows are matched on both code and FNLngID. If U01 has language 1 and 2
                // rows live but only language 1 is staged, only the language 1 row is replaced.
                loSql.AppendLine("DELETE PUNL ");
                loSql.AppendLine("FROM TCNMPdtUnit_L PUNL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMPdtUnitTmp_L PUNLT WITH(NOLOCK) ON PUNL.FTPunCode = PUNLT.FTPunCode");
                loSql.AppendLine("   AND PUNL.FNLngID = PUNLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMPdtUnit_L");
                loSql.AppendLine("SELECT * FROM TCNMPdtUnitTmp_L WITH(NOLOCK) ");

                loSql.AppendLine();



                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // The method's result is whatever C_SETbDataQuery reports for the merge batch.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // This catches failures outside the bulk copies, such as the setup query,
                // BeginTransaction or the merge, and turns them into a logged false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtUnit : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early returns after a rollback.
                if (loTransaction != null) loTransaction.Dispose();
                poPdtUnit = null;
            }
        }

        /// <summary>
        /// Maps response units field by field into staging rows. Any exception, such as a null list
        /// making Select throw, is logged and yields an empty list.
        /// </summary>
        private List<cmlTCNMPdtUnitTmp> C_PRCaListPdtUnit(List<cmlResInfoPdtUnit> paoResPdtUnit)
        {
            List<cmlTCNMPdtUnitTmp> laoPdtUnit = new List<cmlTCNMPdtUnitTmp>();

            try
            {
                // ToList runs the projection here, inside the try, so exceptions from it are
                // caught by this method and not by the caller.
                laoPdtUnit = paoResPdtUnit.Select(oItem => new cmlTCNMPdtUnitTmp
                {
                    FTPunCode = oItem.rtPunCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                // The initial empty list is still returned after this logging, so callers get no
                // rows but not an exception.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtUnit : " + ex.Message, true);
            }
            finally
            {
                paoResPdtUnit = null;
            }

            return laoPdtUnit;
        }

        /// <summary>
        /// The same mapping for unit language rows, covering language ID, unit code and name. It
        /// also returns an empty list if the mapping fails.
        /// </summary>
        private List<cmlTCNMPdtUnitTmp_L> C_PRCaListPdtUnitLng(List<cmlResInfoPdtUnitLng> paoResPdtUnitLng)
        {
            List<cmlTCNMPdtUnitTmp_L> laoPdtUnitLng = new List<cmlTCNMPdtUnitTmp_L>();

            try
            {
                laoPdtUnitLng = paoResPdtUnitLng.Select(oItem => new cmlTCNMPdtUnitTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPunCode = oItem.rtPunCode,
                    FTPunName = oItem.rtPunName
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtUnitLng : " + ex.Message, true);
            }
            finally
            {
                paoResPdtUnitLng = null;
            }

            return laoPdtUnitLng;
        }

        #endregion

        #region Pdt Group

        /// <summary>
        /// Uses the unit pipeline with three staging tables: groups, group languages and product
        /// images. All three bulk copies share one transaction, and one merge batch updates all
        /// three live tables.
        /// </summary>
        private bool C_DWNbPdtGroup(cmlResItemOfcmlResPdtGrpDwn poPdtGrp)
        {
            SqlTransaction loTransaction = null;
            try
            {
                StringBuilder loSql = new StringBuilder();

                // The same create-or-rebuild-then-truncate step as for units, with TCNMPdtGrp as
                // the template.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtGrpTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("	    SELECT TOP 0 * INTO TCNMPdtGrpTmp FROM TCNMPdtGrp with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtGrpTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtGrp' ),0)");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("   	    DROP TABLE TCNMPdtGrpTmp");
                loSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMPdtGrpTmp FROM TCNMPdtGrp with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMPdtGrpTmp");

                loSql.AppendLine("");

                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtGrpTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("	    SELECT TOP 0 * INTO TCNMPdtGrpTmp_L FROM TCNMPdtGrp_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtGrpTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtGrp_L' ),0)");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("   	    DROP TABLE TCNMPdtGrpTmp_L");
                loSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMPdtGrpTmp_L FROM TCNMPdtGrp_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMPdtGrpTmp_L");

                loSql.AppendLine("");

                // The image staging table gets the same treatment. Like the other staging tables,
                // it is rebuilt when its column count drifts from TCNMImgPdt.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgPdtTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("	    SELECT TOP 0 * INTO TCNMImgPdtTmp FROM TCNMImgPdt with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPdtTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPdt' ),0)");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("   	    DROP TABLE TCNMImgPdtTmp");
                loSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMImgPdtTmp FROM TCNMImgPdt with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMImgPdtTmp");

                // One command prepares all three staging tables before the transaction starts.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // An empty list from a failed mapping stages no groups, and the merge then
                // replaces no groups.
                List<cmlTCNMPdtGrpTmp> loListPdtGroup = C_PRCaListPdtGrp(poPdtGrp.roItem.raPdtGrp);

                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                cDataReaderAdapter<cmlTCNMPdtGrpTmp> loAdapter = new cDataReaderAdapter<cmlTCNMPdtGrpTmp>(loListPdtGroup);
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (string name in loAdapter.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(name, name);
                    }

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMPdtGrpTmp";

                    try
                    {
                        bulkCopy.WriteToServer(loAdapter);
                    }
                    catch (Exception ex)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtGroup : " + ex.Message, true);
                        return false;
                    }
                }

                // Group language rows are staged in the same transaction as the groups.
                cDataReaderAdapter<cmlTCNMPdtGrpTmp_L> loAdapterLng = new cDataReaderAdapter<cmlTCNMPdtGrpTmp_L>(C_PRCaListPdtGrpLng(poPdtGrp.roItem.raPdtGrpLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (string name in loAdapterLng.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(name, name);
                    }

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMPdtGrpTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(loAdapterLng);
                    }
                    catch (Exception ex)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtGroup : " + ex.Message, true);
                        return false;
                    }
                }

                // Images from raPdtGrpImg are converted by C_PRCaListImagePdt and staged last. A
                // failure here also rolls back the group and language rows already written.
                cDataReaderAdapter<cmlTCNMImgPdtTmp> loAdapterImg = new cDataReaderAdapter<cmlTCNMImgPdtTmp>(C_PRCaListImagePdt(poPdtGrp.roItem.raPdtGrpImg));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (string name in loAdapterImg.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(name, name);
                    }

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMImgPdtTmp";

                    try
                    {
                        bulkCopy.WriteToServer(loAdapterImg);
                    }
                    catch (Exception ex)
                    {
                        loTransaction.Rollback();
                        // The log text names the image staging table, which separates this failure
                        // from the two group copies that share the plain method tag.
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtGroup/TCNMImgPdtTmp : " + ex.Message, true);
                        return false;
                    }
                }

                // Commits all three staging loads at once.
                loTransaction.Commit();

                loSql = new StringBuilder();
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtGrpTmp WITH(NOLOCK) ");
                // Taken from the group staging table only, so staged images do not affect the
                // stored date.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());
                loSql.Clear();

                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");

                // Live groups are matched on FTPgpChain, not FTPgpCode. A staged row replaces
                // every live row with the same chain value.
                loSql.AppendLine("DELETE PGP ");
                loSql.AppendLine("FROM TCNMPdtGrp PGP WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMPdtGrpTmp PGPT WITH(NOLOCK) ON PGP.FTPgpChain = PGPT.FTPgpChain");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMPdtGrp");
                loSql.AppendLine("SELECT * FROM TCNMPdtGrpTmp WITH(NOLOCK) ");

                loSql.AppendLine();

                loSql.AppendLine();
                // Language rows are matched on chain and FNLngID together, as with unit languages.
                loSql.AppendLine("DELETE PGPL ");
                loSql.AppendLine("FROM TCNMPdtGrp_L PGPL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMPdtGrpTmp_L PGPLT WITH(NOLOCK) ON PGPL.FTPgpChain = PGPLT.FTPgpChain");
                loSql.AppendLine("   AND PGPL.FNLngID = PGPLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMPdtGrp_L");
                loSql.AppendLine("SELECT * FROM TCNMPdtGrpTmp_L WITH(NOLOCK) ");

                loSql.AppendLine();

                // Images are matched on the pair FTImgRefID and FTImgKey. Live images for other
                // key pairs stay.
                loSql.AppendLine("DELETE IPT ");
                loSql.AppendLine("FROM TCNMImgPdt IPT WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMImgPdtTmp IPTT WITH(NOLOCK) ON IPT.FTImgRefID = IPTT.FTImgRefID");
                loSql.AppendLine("   AND IPT.FTImgKey = IPTT.FTImgKey");
                loSql.AppendLine();
                // This insert names its nine columns instead of using SELECT *, so only those
                // columns are copied from staging.
                loSql.AppendLine("INSERT INTO TCNMImgPdt(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                loSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy FROM TCNMImgPdtTmp WITH(NOLOCK) ");

                loSql.AppendLine();

                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                // As in the unit sync, THROW passes the SQL error back to the caller so
                // C_SETbDataQuery can report failure after the rollback.
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // As with units, the outcome of the merge batch becomes the method's result.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtGroup : " + ex.Message, true);
                return false;
            }
            finally
            {
                if (loTransaction != null) loTransaction.Dispose();
                poPdtGrp = null;
            }
        }

        /// <summary>
        /// Maps response groups, including level, chain and parent, into staging rows. Failures are
        /// logged and return an empty list.
        /// </summary>
        private List<cmlTCNMPdtGrpTmp> C_PRCaListPdtGrp(List<cmlResInfoPdtGrp> paoResPdtGrp)
        {
            List<cmlTCNMPdtGrpTmp> laoPdtGrp = new List<cmlTCNMPdtGrpTmp>();

            try
            {
                // The projection runs inside the try because ToList forces it here.
                laoPdtGrp = paoResPdtGrp.Select(oItem => new cmlTCNMPdtGrpTmp
                {
                    FTPgpCode = oItem.rtPgpCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FNPgpLevel = oItem.rnPgpLevel,
                    FTPgpChain = oItem.rtPgpChain,
                    FTPgpParent = oItem.rtPgpParent,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtGrp : " + ex.Message, true);
            }
            finally
            {
                paoResPdtGrp = null;
            }

            return laoPdtGrp;
        }

        /// <summary>
        /// Maps group language rows, including the chain name and remark. Like the other helpers,
        /// it logs and returns an empty list on failure.
        /// </summary>
        private List<cmlTCNMPdtGrpTmp_L> C_PRCaListPdtGrpLng(List<cmlResInfoPdtGrpLng> paoResPdtGrpLng)
        {
            List<cmlTCNMPdtGrpTmp_L> laoPdtGrpLng = new List<cmlTCNMPdtGrpTmp_L>();

            try
            {
                // Each staging row keeps FTPgpChain so the merge can pair it with the live group
                // language rows by chain and FNLngID.
                laoPdtGrpLng = paoResPdtGrpLng.Select(oItem => new cmlTCNMPdtGrpTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPgpChainName = oItem.rtPgpChainName,
                    FTPgpChain = oItem.rtPgpChain,
                    FTPgpName = oItem.rtPgpName,
                    FTPgpRmk = oItem.rtPgpRmk
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtGrpLng : " + ex.Message, true);
            }
            finally
            {
                paoResPdtGrpLng = null;
            }

            return laoPdtGrpLng;
        }
        #endregion

    }
}
