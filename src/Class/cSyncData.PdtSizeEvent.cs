/*
 * Downloads product size and event master data from web service responses into local SQL Server
 * tables through staging tables. Each download first makes sure a *Tmp copy of every live table
 * exists and is empty. It then converts the response items into temp-row models and bulk-copies
 * them in one client-side transaction on the shared cVB.oVB_ConnDB connection, and commits. Next
 * it stores the newest FDLastUpdOn of the staged rows in the shared cVB.dVB_MaxDateDwn field.
 * Finally it runs a server-side transaction that deletes the live rows matching staged keys and
 * inserts every staged row. The conversion helpers, colors included, log any error and return an
 * empty list instead of null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.ProductSize;
using TeldeVan.Models.Webservice.Respond.ProductColor;
using TeldeVan.Models.Webservice.Respond.Events;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region PC - Convert & Download Product Data [(SZ : Size), (CLR : Color)]

        /// <summary>
        /// Maps each response color item to a cmlTCNMPdtColorTmp row, copying the code, reference
        /// value and the create/update audit fields one to one.
        /// </summary>
        private List<cmlTCNMPdtColorTmp> C_PRCaListPdtColor(List<cmlResInfoPdtColor> paoResPdtColor)
        {
            // Created before the try, so the method returns an empty list, not null, when the
            // input is null or the projection throws. Enumerable.Select throws
            // ArgumentNullException on a null source, and that is caught below.
            List<cmlTCNMPdtColorTmp> laoPdtColor = new List<cmlTCNMPdtColorTmp>();
            try
            {
                // ToList runs the projection at once, inside the try, so a failure on any item is
                // caught and logged here rather than surfacing later when the list is enumerated.
                laoPdtColor = paoResPdtColor.Select(oItem => new cmlTCNMPdtColorTmp
                {
                    FTClrCode = oItem.rtClrCode,
                    FTClrRefValue = oItem.rtClrRefValue,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cSyncData), "C_PRCaListPdtColor : " + oEx.Message, true);
            }
            finally
            {
                // Clearing the parameter only drops this method's reference; the caller's list is
                // not changed.
                paoResPdtColor = null;
            }
            return laoPdtColor;
        }

        /// <summary>
        /// Maps color language items to cmlTCNMPdtColorTmp_L rows keyed by language ID and color
        /// code, carrying the name and remark. Failures are logged and give an empty list, as in
        /// the color mapper.
        /// </summary>
        private List<cmlTCNMPdtColorTmp_L> C_PRCaListPdtColorLng(List<cmlResInfoPdtColorLng> paoResPdtColorLng)
        {
            List<cmlTCNMPdtColorTmp_L> laoPdtColorLng = new List<cmlTCNMPdtColorTmp_L>();
            try
            {
                laoPdtColorLng = paoResPdtColorLng.Select(oItem => new cmlTCNMPdtColorTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTClrCode = oItem.rtClrCode,
                    FTClrName = oItem.rtClrName,
                    FTClrRmk = oItem.rtClrRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cSyncData), "C_PRCaListPdtColorLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtColorLng = null;
            }
            return laoPdtColorLng;
        }

        /// <summary>
        /// Stages and merges product sizes and their language rows. Returns the result of the final
        /// merge query, and returns false after logging when a bulk copy or any other step fails.
        /// </summary>
        private Boolean C_DWNbPdtSize(cmlResItemOfcmlResPdtSizeDwn poPdtSize)
        {
            StringBuilder loSql;
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTCNMPdtSizeTmp> loDataPdtSize;
            cDataReaderAdapter<cmlTCNMPdtSizeTmp_L> loDataPdtSizeLng;
            try
            {
                loSql = new StringBuilder();
                // Prepares the size temp table. SELECT TOP 0 * INTO copies the live table's
                // columns with no rows, so the staged table has the same column order that the
                // later INSERT ... SELECT * depends on.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtSizeTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtSizeTmp FROM TCNMPdtSize with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // Rebuilds the temp table when its column count differs from the live table. For
                // example, if TCNMPdtSize now has 6 columns and TCNMPdtSizeTmp has 5, the temp
                // table is dropped and copied again.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtSizeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtSize' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMPdtSizeTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtSizeTmp FROM TCNMPdtSize with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Runs after both branches, so the temp table always starts empty and holds only
                // this download's rows.
                loSql.AppendLine("TRUNCATE TABLE TCNMPdtSizeTmp");
                loSql.AppendLine();
                // Same create/rebuild/truncate steps for the size language temp table, copied from
                // TCNMPdtSize_L.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtSizeTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtSizeTmp_L FROM TCNMPdtSize_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtSizeTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtSize_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMPdtSizeTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtSizeTmp_L FROM TCNMPdtSize_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMPdtSizeTmp_L");
                // The preparation script runs as its own batch before the bulk-copy transaction
                // starts, so the tables exist when SqlBulkCopy targets them.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                List<cmlTCNMPdtSizeTmp> laPdtSize = C_PRCaListPdtSize(poPdtSize.roItem.raPdtSize);
                // One transaction covers both bulk copies, so either both temp tables receive this
                // download's rows or the rollbacks below undo both.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();
                // The adapter wraps the converted list so it can be passed to WriteToServer as a
                // reader; its ColumnNames drive the column mappings.
                loDataPdtSize = new cDataReaderAdapter<cmlTCNMPdtSizeTmp>(laPdtSize);
                using (SqlBulkCopy bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    // Maps each adapter column to the destination column of the same name. A name
                    // that does not exist in the temp table makes the copy fail.
                    foreach (var item in loDataPdtSize.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(item, item);
                    }

                    // Rows go to the server in batches of 100; for example, 250 sizes are sent as
                    // 100, 100 and 50. All batches stay inside the transaction, so a rollback
                    // removes every one of them.
                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMPdtSizeTmp";
                    try
                    {
                        // On failure the transaction is rolled back, the error is logged and false
                        // is returned. The finally block still disposes the transaction.
                        bulk.WriteToServer(loDataPdtSize);
                    }
                    catch (Exception oEx)
                    {
                        // The transaction is rolled back here before returning.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtSize : " + oEx.Message, true);
                        return false;
                    }
                }

                // The language rows are converted inline and copied on the same connection and
                // transaction as the size rows.
                loDataPdtSizeLng = new cDataReaderAdapter<cmlTCNMPdtSizeTmp_L>(C_PRCaListPdtSizeLng(poPdtSize.roItem.raPdtSizeLng));
                using (SqlBulkCopy bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var item in loDataPdtSizeLng.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(item, item);
                    }

                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMPdtSizeTmp_L";
                    try
                    {
                        bulk.WriteToServer(loDataPdtSizeLng);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtSize : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commits both staged tables so the separate cDatabase queries that follow can
                // read the rows.
                loTransaction.Commit();

                loSql = new StringBuilder();
                // Because the temp table was truncated, this maximum covers only the sizes in this
                // download. It is written to the shared cVB.dVB_MaxDateDwn, which the event
                // download also sets.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtSizeTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                // Merge script. It deletes live sizes whose FTPszCode is staged, then inserts all
                // staged sizes. For example, with live A and B and staged B and C, B is replaced,
                // C is added and A is left as it is.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine("DELETE PSZ ");
                loSql.AppendLine("FROM TCNMPdtSize PSZ WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMPdtSizeTmp PSZT WITH(NOLOCK) ON PSZ.FTPszCode = PSZT.FTPszCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMPdtSize");
                // SELECT * insertion relies on the temp table sharing the live table's column
                // order, which the preparation step keeps.
                loSql.AppendLine("SELECT * FROM TCNMPdtSizeTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("DELETE PSZL ");
                loSql.AppendLine("FROM TCNMPdtSize_L PSZL WITH(ROWLOCK)");
                // Language rows are replaced per code and language, so a staged (code, FNLngID)
                // pair replaces only that translation.
                loSql.AppendLine("INNER JOIN TCNMPdtSizeTmp_L PSZLT WITH(NOLOCK) ON PSZL.FTPszCode = PSZLT.FTPszCode");
                loSql.AppendLine("   AND PSZL.FNLngID = PSZLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMPdtSize_L");
                loSql.AppendLine("SELECT * FROM TCNMPdtSizeTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                // On any error inside the script, the server transaction is rolled back if still
                // open and THROW re-raises the error to the client call.
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // The merge result becomes the method result.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk copies, such as the preparation script,
                // BeginTransaction, the max-date query or the merge call, and reports false.
                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtSize : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing after a commit or rollback releases the transaction. It is null here
                // only if the failure happened before BeginTransaction.
                if (loTransaction != null) loTransaction.Dispose();
                poPdtSize = null;
                loSql = null;
                loTransaction = null;
                loDataPdtSize = null;
                loDataPdtSizeLng = null;
            }
        }

        /// <summary>
        /// Maps response size items to cmlTCNMPdtSizeTmp rows with the code and audit fields. It
        /// gives an empty list on null input or any error.
        /// </summary>
        private List<cmlTCNMPdtSizeTmp> C_PRCaListPdtSize(List<cmlResInfoPdtSize> paoResPdtSize)
        {
            List<cmlTCNMPdtSizeTmp> laoPdtSize = new List<cmlTCNMPdtSizeTmp>();
            try
            {
                laoPdtSize = paoResPdtSize.Select(oItem => new cmlTCNMPdtSizeTmp
                {
                    FTPszCode = oItem.rtPszCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cSyncData), "C_PRCaListPdtSize : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtSize = null;
            }
            return laoPdtSize;
        }

        /// <summary>
        /// Maps size language items to cmlTCNMPdtSizeTmp_L rows with the language ID, code, name
        /// and remark. It gives an empty list on null input or any error.
        /// </summary>
        private List<cmlTCNMPdtSizeTmp_L> C_PRCaListPdtSizeLng(List<cmlResInfoPdtSizeLng> paoResPdtSizeLng)
        {
            List<cmlTCNMPdtSizeTmp_L> laoPdtSizeLng = new List<cmlTCNMPdtSizeTmp_L>();
            try
            {
                laoPdtSizeLng = paoResPdtSizeLng.Select(oItem => new cmlTCNMPdtSizeTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPszCode = oItem.rtPszCode,
                    FTPszName = oItem.rtPszName,
                    FTPszRmk = oItem.rtPszRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cSyncData), "C_PRCaListPdtSizeLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtSizeLng = null;
            }
            return laoPdtSizeLng;
        }

        #endregion

        #region PC - Convert & Download Event Master Data (Events)

        /// <summary>
        /// Stages and merges event master data across four tables: header, header language, detail
        /// and detail language. It follows the same prepare, bulk copy, commit, max date and merge
        /// order as the size download.
        /// </summary>
        private Boolean C_DWNbPdtEvent(cmlResItemOfcmlResEventDwn poEvnDwn)
        {
            StringBuilder loSql;
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTCNMEventHDTmp> loDataEventHD;
            cDataReaderAdapter<cmlTCNMEventHDTmp_L> loDataEventHDLng;
            cDataReaderAdapter<cmlTCNMEventDTTmp> loDataEventDT;
            cDataReaderAdapter<cmlTCNMEventDTTmp_L> loDataEventDTLng;

            try
            {
                loSql = new StringBuilder();
                #region Create Table Temp
                // Creates each of the four temp tables when missing, rebuilds it when its column
                // count differs from the live table, then truncates it.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMEventHDTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("	    SELECT TOP 0 * INTO TCNMEventHDTmp FROM TCNMEventHD with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMEventHDTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMEventHD' ),0)");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("   	    DROP TABLE TCNMEventHDTmp");
                loSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMEventHDTmp FROM TCNMEventHD with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMEventHDTmp");
                loSql.AppendLine();
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMEventHDTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("	    SELECT TOP 0 * INTO TCNMEventHDTmp_L FROM TCNMEventHD_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMEventHDTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMEventHD_L' ),0)");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("   	    DROP TABLE TCNMEventHDTmp_L");
                loSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMEventHDTmp_L FROM TCNMEventHD_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMEventHDTmp_L");
                loSql.AppendLine();
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMEventDTTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("	    SELECT TOP 0 * INTO TCNMEventDTTmp FROM TCNMEventDT with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMEventDTTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMEventDT' ),0)");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("   	    DROP TABLE TCNMEventDTTmp");
                loSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMEventDTTmp FROM TCNMEventDT with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMEventDTTmp");
                loSql.AppendLine();
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMEventDTTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("	    SELECT TOP 0 * INTO TCNMEventDTTmp_L FROM TCNMEventDT_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMEventDTTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMEventDT_L' ),0)");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("   	    DROP TABLE TCNMEventDTTmp_L");
                loSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMEventDTTmp_L FROM TCNMEventDT_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMEventDTTmp_L");
                #endregion
                // All four temp tables are prepared in a single batch before any rows are copied.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // EventHD Tmp
                List<cmlTCNMEventHDTmp> laEvnHD = C_PRCaListPdtEventHD(poEvnDwn.roItem.raEvnHD);
                // One transaction spans all four bulk copies in order: header, header language,
                // detail, detail language.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();
                loDataEventHD = new cDataReaderAdapter<cmlTCNMEventHDTmp>(laEvnHD);
                using (SqlBulkCopy bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var item in loDataEventHD.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(item, item);
                    }
                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMEventHDTmp";
                    try
                    {
                        bulk.WriteToServer(loDataEventHD);
                    }
                    catch (Exception oEx)
                    {
                        // Rollback here or in a later block undoes rows already copied into
                        // earlier temp tables. For example, a detail failure also discards the
                        // staged header and header language rows.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtEvent/TCNMEventHDTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Header language rows are converted and copied in the same transaction.
                loDataEventHDLng = new cDataReaderAdapter<cmlTCNMEventHDTmp_L>(C_PRCaListPdtEventHDLng(poEvnDwn.roItem.raEvnHDLng));
                using (SqlBulkCopy bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var item in loDataEventHDLng.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(item, item);
                    }
                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMEventHDTmp_L";
                    try
                    {
                        bulk.WriteToServer(loDataEventHDLng);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtEvent/TCNMEventHDTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                // Detail rows come from C_PRCaListPdtEventDT and are copied into TCNMEventDTTmp.
                loDataEventDT = new cDataReaderAdapter<cmlTCNMEventDTTmp>(C_PRCaListPdtEventDT(poEvnDwn.roItem.raEvnDT));
                using (SqlBulkCopy bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var item in loDataEventDT.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(item, item);
                    }
                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMEventDTTmp";
                    try
                    {
                        bulk.WriteToServer(loDataEventDT);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtEvent/TCNMEventDTTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Detail language rows come from C_PRCaListPdtEventDTLng and are copied into
                // TCNMEventDTTmp_L.
                loDataEventDTLng = new cDataReaderAdapter<cmlTCNMEventDTTmp_L>(C_PRCaListPdtEventDTLng(poEvnDwn.roItem.raEvnDTLng));
                using (SqlBulkCopy bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var item in loDataEventDTLng.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(item, item);
                    }
                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMEventDTTmp_L";
                    try
                    {
                        bulk.WriteToServer(loDataEventDTLng);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtEvent/TCNMEventDTTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commits all four staged tables together before the merge reads them.
                loTransaction.Commit();

                loSql = new StringBuilder();
                // The maximum is taken from the staged headers only, not the details. It
                // overwrites the same shared cVB.dVB_MaxDateDwn field the size download uses.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMEventHDTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                // Merge script for the four event tables, run in one server transaction that is
                // rolled back and re-thrown on error.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine("   DELETE EHD ");
                loSql.AppendLine("   FROM TCNMEventHD EHD WITH(ROWLOCK)");
                // Headers are replaced by FTEvhCode; staged codes are deleted from the live table
                // and then all staged headers are inserted.
                loSql.AppendLine("   INNER JOIN TCNMEventHDTmp EHDT WITH(NOLOCK) ON EHD.FTEvhCode = EHDT.FTEvhCode");
                loSql.AppendLine();
                loSql.AppendLine("   INSERT INTO TCNMEventHD");
                loSql.AppendLine("   SELECT * FROM TCNMEventHDTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine("   DELETE EHL ");
                loSql.AppendLine("   FROM TCNMEventHD_L EHL WITH(ROWLOCK)");
                // Header language rows are replaced per event code and language ID.
                loSql.AppendLine("   INNER JOIN TCNMEventHDTmp_L EHLT WITH(NOLOCK) ON EHL.FTEvhCode = EHLT.FTEvhCode");
                loSql.AppendLine("      AND EHL.FNLngID = EHLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("   INSERT INTO TCNMEventHD_L");
                loSql.AppendLine("   SELECT * FROM TCNMEventHDTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                // Detail rows are matched on FTEvhCode. All existing details of a downloaded event
                // are replaced, so sequence numbers no longer sent are removed.
                loSql.AppendLine("   DELETE EDT ");
                loSql.AppendLine("   FROM TCNMEventDT EDT WITH(ROWLOCK)");
                loSql.AppendLine("   WHERE EDT.FTEvhCode IN (SELECT EDTT.FTEvhCode FROM TCNMEventDTTmp EDTT WITH(NOLOCK))");
                loSql.AppendLine();
                loSql.AppendLine("   INSERT INTO TCNMEventDT");
                loSql.AppendLine("   SELECT * FROM TCNMEventDTTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                // Detail language rows are replaced per event code, sequence number and language.
                // For example, staged (E1, 2, 1) replaces only that live row, and other live rows
                // of E1 are not matched by this delete.
                loSql.AppendLine("   DELETE EDL ");
                loSql.AppendLine("   FROM TCNMEventDT_L EDL WITH(ROWLOCK)");
                loSql.AppendLine("   INNER JOIN TCNMEventDTTmp_L EDLT WITH(NOLOCK) ON EDL.FTEvhCode = EDLT.FTEvhCode");
                loSql.AppendLine("      AND EDL.FNEvdSeqNo = EDLT.FNEvdSeqNo AND EDL.FNLngID = EDLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("   INSERT INTO TCNMEventDT_L");
                loSql.AppendLine("   SELECT * FROM TCNMEventDTTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine("   COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");


                // The merge result becomes the method result.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk copies, such as preparation, the max-date
                // query or the merge call, and returns false.
                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtEvent : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early returns after a rollback.
                if (loTransaction != null) loTransaction.Dispose();
                poEvnDwn = null;
                loSql = null;
                loTransaction = null;
                loDataEventHD = null;
                loDataEventHDLng = null;
                loDataEventDT = null;
                loDataEventDTLng = null;
            }
        }

        /// <summary>
        /// Maps response event headers to cmlTCNMEventHDTmp rows with the code, active status and
        /// audit fields. It gives an empty list on null input or any error.
        /// </summary>
        private List<cmlTCNMEventHDTmp> C_PRCaListPdtEventHD(List<cmlResInfoEventHD> paoEvnHD)
        {
            List<cmlTCNMEventHDTmp> laoEvnHD = new List<cmlTCNMEventHDTmp>();
            try
            {
                // ToList keeps the projection inside the try, so an error on any item is logged
                // here and the initial empty list is returned.
                laoEvnHD = paoEvnHD.Select(oItem => new cmlTCNMEventHDTmp
                {
                    FTEvhCode = oItem.rtEvhCode,
                    FTEvhStaActive = oItem.rtEvhStaActive,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cSyncData), "C_PRCaListPdtEventHD : " + oEx.Message, true);
            }
            finally
            {
                paoEvnHD = null;
            }
            return laoEvnHD;
        }
        #endregion
    }
}
