/*
 * Downloads customer type, customer level and customer address records from web-service responses
 * into local SQL Server master tables, and maps customer group language rows into staging models.
 * Each download method first makes sure a staging table exists with the live table's columns and
 * empties it. It then bulk-copies the mapped rows into staging inside a client transaction, on the
 * shared connection cVB.oVB_ConnDB. Next it stores the newest staged FDLastUpdOn in
 * cVB.dVB_MaxDateDwn. Last, it runs one server-side transaction that deletes live rows matching
 * staging keys and inserts every staging row. Failures are logged and reported as false or an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.CustomerAddress;
using TeldeVan.Models.Webservice.Respond.CustomerGroup;
using TeldeVan.Models.Webservice.Respond.CustomerLevel;
using TeldeVan.Models.Webservice.Respond.CustomerType;
using System.Net.Http.Headers;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region "CustomerGroup"
        /// <summary>
        /// Maps each customer group language response item to a staging row, copying language ID,
        /// code, name and remark one to one. The list is only assigned after ToList finishes. If
        /// any item throws, or the input list is null (Select then throws ArgumentNullException),
        /// the exception is logged and the empty list created above is returned, never a partial
        /// one.
        /// </summary>
        private List<cmlTCNMCstGrpTmp_L> C_PRCaListCstGroupLng(List<cmlResInfoCstGrpLng> paoResCstGrpLng)
        {
            List<cmlTCNMCstGrpTmp_L> aoList = new List<cmlTCNMCstGrpTmp_L>();

            try
            {
                aoList = paoResCstGrpLng.Select(oItem => new cmlTCNMCstGrpTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTCgpCode = oItem.rtCgpCode,
                    FTCgpName = oItem.rtCgpName,
                    FTCgpRmk = oItem.rtCgpRmk,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListCstGroupLng : " + ex.Message, true);
            }
            finally
            {
                paoResCstGrpLng = null;
            }

            return aoList;
        }
        #endregion

        #region "CustomerType"
        /// <summary>
        /// Replaces customer type master data and its language rows with the downloaded set. It
        /// returns true only when the final merge batch reports success. The steps must run in this
        /// order. The staging tables are prepared and emptied before the bulk copy. The bulk copy
        /// commits before the merge reads staging. The merge runs last as its own server
        /// transaction. Any failure is logged under this method's name and returns false.
        /// </summary>
        private bool C_DWNbCstType(cmlResItemOfcmlResCstTypeDwn poCstType)
        {
            StringBuilder oSql;
            SqlTransaction oSdl = null;
            cDataReaderAdapter<cmlTCNMCstTypeTmp> dRdrCstType = null;
            cDataReaderAdapter<cmlTCNMCstTypeTmp_L> dRdrCstTypeLng = null;

            try
            {
                #region "Create Table TCNMCstType"

                // Builds one batch that handles each staging table the same way. If the table is
                // missing, it is created empty from the live table. If its column count differs
                // from the live table's, it is dropped and recreated. Either way it is then
                // truncated. Only the column count is compared, not column names or types.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstTypeTmp'))");
                oSql.AppendLine("   BEGIN");
                // SELECT TOP 0 ... INTO copies the live table's column layout and order with no
                // rows, which the later INSERT ... SELECT * relies on to pair columns by position.
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstTypeTmp FROM TCNMCstType with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstTypeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstType' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstTypeTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstTypeTmp FROM TCNMCstType with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncation runs whether the table was just created, recreated or kept, so the
                // merge later sees only rows copied during this call.
                oSql.AppendLine("TRUNCATE TABLE TCNMCstTypeTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstTypeTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstTypeTmp_L FROM TCNMCstType_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstTypeTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstType_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstTypeTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstTypeTmp_L FROM TCNMCstType_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMCstTypeTmp_L");

                // Runs the setup batch with the shared command timeout before any rows are copied,
                // since the bulk copy needs both staging tables to exist.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                #endregion

                #region "Del TCNMCstType"

                // Header rows are mapped before the transaction starts. If mapping fails, the list
                // is empty, the bulk copy writes no rows, and the merge later deletes and inserts
                // nothing in TCNMCstType.
                var aoCstType = C_PRCaListCstType(poCstType.roItem.raCstType);
                // Both bulk copies enlist in this one transaction, so header and language staging
                // rows are committed together or rolled back together.
                oSdl = cVB.oVB_ConnDB.BeginTransaction();

                // The adapter presents the list as a data reader for SqlBulkCopy, and its
                // ColumnNames drive the mappings below.
                dRdrCstType = new cDataReaderAdapter<cmlTCNMCstTypeTmp>(aoCstType);

                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSdl))
                {

                    // Each adapter column maps to the destination column of the same name, so
                    // every model property name must exist as a column in TCNMCstTypeTmp or
                    // WriteToServer fails.
                    foreach (var sColumnName in dRdrCstType.ColumnNames)
                        bulkCopy.ColumnMappings.Add(sColumnName, sColumnName);


                    // Rows go to the server in groups of 100. For example, 250 rows are sent as
                    // batches of 100, 100 and 50, all under the outer transaction, so none are
                    // kept if a later batch fails.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = @"dbo.TCNMCstTypeTmp";

                    try
                    {
                        bulkCopy.WriteToServer(dRdrCstType);
                    }
                    catch (Exception ex)
                    {
                        // Undoes the staging insert and returns false before the merge step; the
                        // finally block then disposes the transaction.
                        oSdl.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbCstType : " + ex.Message, true);
                        return false;
                    }
                }

                // Language rows are mapped and wrapped only after the header copy succeeded, and
                // they reuse the same open transaction.
                dRdrCstTypeLng = new cDataReaderAdapter<cmlTCNMCstTypeTmp_L>(C_PRCaListCstTypeLng(poCstType.roItem.raCstTypeLng));

                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSdl))
                {

                    foreach (var sColumnName in dRdrCstTypeLng.ColumnNames)
                        bulkCopy.ColumnMappings.Add(sColumnName, sColumnName);


                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = @"dbo.TCNMCstTypeTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(dRdrCstTypeLng);
                    }
                    catch (Exception ex)
                    {
                        // A failure here also discards the header rows copied above, because they
                        // are still in the uncommitted transaction.
                        oSdl.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbCstType : " + ex.Message, true);
                        return false;
                    }
                }

                // Commits the staging rows so the separate merge batch run through cDatabase can
                // read them.
                oSdl.Commit();

                oSql = new StringBuilder();
                // Takes the newest FDLastUpdOn among the downloaded header rows into the shared
                // cVB.dVB_MaxDateDwn before merging; language rows do not affect this value.
                oSql.AppendLine(@"SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMCstTypeTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                // The merge is one server-side transaction. For TCNMCstType it deletes every live
                // row whose FTCtyCode appears in staging, then inserts all staging rows. A
                // downloaded code therefore replaces its existing row, and codes absent from the
                // download stay untouched. On any error the CATCH block rolls back both tables and
                // THROW re-raises the error to the client.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE CTY ");
                oSql.AppendLine("FROM TCNMCstType CTY WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstTypeTmp CTYT WITH(NOLOCK) ON CTY.FTCtyCode = CTYT.FTCtyCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMCstType");
                // SELECT * pairs columns by position, which matches as long as the staging table
                // was built from this live table.
                oSql.AppendLine("SELECT * FROM TCNMCstTypeTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Language rows are keyed by code and language ID. For example, staging rows for
                // code A01 in languages 1 and 2 replace those two live rows, while a live A01 row
                // in language 3 remains.
                oSql.AppendLine("DELETE CTYL ");
                oSql.AppendLine("FROM TCNMCstType_L CTYL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstTypeTmp_L CTYLT WITH(NOLOCK) ON CTYL.FTCtyCode = CTYLT.FTCtyCode");
                oSql.AppendLine("   AND CTYL.FNLngID = CTYLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMCstType_L");
                oSql.AppendLine("SELECT * FROM TCNMCstTypeTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The method's result is whatever C_SETbDataQuery reports for the merge batch.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                #endregion

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbCstType : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction whether it was committed, rolled back, or never started
                // because setup failed first (still null).
                if (oSdl != null) oSdl.Dispose();
                poCstType = null;
                oSql = null;
                oSdl = null;
                dRdrCstType = null;
                dRdrCstTypeLng = null;
            }
        }

        /// <summary>
        /// Maps customer type response items to header staging rows, copying code, agency code and
        /// the create and update audit fields. On any exception, including a null input list, it
        /// logs and returns the empty list, never a partial one.
        /// </summary>
        private List<cmlTCNMCstTypeTmp> C_PRCaListCstType(List<cmlResInfoCstType> paoResCstType)
        {
            List<cmlTCNMCstTypeTmp> aoList = new List<cmlTCNMCstTypeTmp>();

            try
            {
                aoList = paoResCstType.Select(oItem => new cmlTCNMCstTypeTmp()
                {
                    FTCtyCode = oItem.rtCtyCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListCstType : " + ex.Message, true);
            }
            finally
            {
                paoResCstType = null;
            }
            return aoList;
        }

        /// <summary>
        /// Maps customer type language response items to language staging rows (language ID, code,
        /// name, remark). Errors are logged and yield the empty list.
        /// </summary>
        private List<cmlTCNMCstTypeTmp_L> C_PRCaListCstTypeLng(List<cmlResInfoCstTypeLng> paoResCstTypeLng)
        {
            List<cmlTCNMCstTypeTmp_L> aoList = new List<cmlTCNMCstTypeTmp_L>();

            try
            {
                aoList = paoResCstTypeLng.Select(oItem => new cmlTCNMCstTypeTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTCtyCode = oItem.rtCtyCode,
                    FTCtyName = oItem.rtCtyName,
                    FTCtyRmk = oItem.rtCtyRmk,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListCstTypeLng : " + ex.Message, true);
            }
            finally
            {
                paoResCstTypeLng = null;
            }

            return aoList;
        }
        #endregion

        #region "CustomerLevel"
        /// <summary>
        /// Follows the same flow as C_DWNbCstType for customer levels. It prepares and empties
        /// TCNMCstLevTmp and TCNMCstLevTmp_L, then bulk-copies header and language rows in one
        /// transaction. It records the newest header FDLastUpdOn, then merges into TCNMCstLev and
        /// TCNMCstLev_L keyed by FTClvCode, plus FNLngID for language rows.
        /// </summary>
        private bool C_DWNbCstLevel(cmlResItemOfcmlResCstLevDwn poCstLev)
        {
            StringBuilder oSql;
            SqlTransaction oSdl = null;
            cDataReaderAdapter<cmlTCNMCstLevTmp> dRdrCstLev = null;
            cDataReaderAdapter<cmlTCNMCstLevTmp_L> dRdrCstLevLng = null;

            try
            {
                #region "Create Table"
                // Each staging table is created from its live table if missing, rebuilt when the
                // column counts differ, and then always truncated.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstLevTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstLevTmp FROM TCNMCstLev with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstLevTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstLev' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstLevTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstLevTmp FROM TCNMCstLev with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMCstLevTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstLevTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstLevTmp_L FROM TCNMCstLev_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstLevTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstLev_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstLevTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstLevTmp_L FROM TCNMCstLev_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMCstLevTmp_L");

                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                #endregion

                #region "Del TCNMCstLevel"

                // Mapping happens before the transaction opens; an empty result still lets the
                // copy and merge run with no rows.
                var aoCstLev = C_PRCaListCstLev(poCstLev.roItem.raCstLev);
                oSdl = cVB.oVB_ConnDB.BeginTransaction();

                dRdrCstLev = new cDataReaderAdapter<cmlTCNMCstLevTmp>(aoCstLev);

                // Column mappings come from the adapter's names, so cmlTCNMCstLevTmp properties
                // must match TCNMCstLevTmp columns by name.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSdl))
                {

                    foreach (var sColumnName in dRdrCstLev.ColumnNames)
                        bulkCopy.ColumnMappings.Add(sColumnName, sColumnName);


                    // Sends 100 rows per batch; all batches stay under the outer transaction until
                    // Commit.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = @"dbo.TCNMCstLevTmp";

                    try
                    {
                        bulkCopy.WriteToServer(dRdrCstLev);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the staging rows and returns false without running the merge.
                        oSdl.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbCstLevel : " + ex.Message, true);
                        return false;
                    }
                }


                dRdrCstLevLng = new cDataReaderAdapter<cmlTCNMCstLevTmp_L>(C_PRCaListCstLevLng(poCstLev.roItem.raCstLevLng));

                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSdl))
                {

                    foreach (var sColumnName in dRdrCstLevLng.ColumnNames)
                        bulkCopy.ColumnMappings.Add(sColumnName, sColumnName);


                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = @"dbo.TCNMCstLevTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(dRdrCstLevLng);
                    }
                    catch (Exception ex)
                    {
                        // Because both copies share the transaction, this rollback also removes
                        // the header rows copied just before.
                        oSdl.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbCstLevel : " + ex.Message, true);
                        return false;
                    }
                }

                // Commits staging so the merge batch, run separately through cDatabase, can read
                // the rows.
                oSdl.Commit();

                oSql = new StringBuilder();
                // Stores the newest header FDLastUpdOn in cVB.dVB_MaxDateDwn, overwriting any
                // value set by another download method.
                oSql.AppendLine(@"SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMCstLevTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                // Deletes live levels whose FTClvCode is staged and inserts all staged levels, so
                // each downloaded code replaces its row. Undownloaded codes remain, and any error
                // rolls back both tables and re-raises.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE CLV ");
                oSql.AppendLine("FROM TCNMCstLev CLV WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstLevTmp CLVT WITH(NOLOCK) ON CLV.FTClvCode = CLVT.FTClvCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMCstLev");
                oSql.AppendLine("SELECT * FROM TCNMCstLevTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Language rows match on FTClvCode and FNLngID together, so only the staged
                // language versions of a level are replaced.
                oSql.AppendLine("DELETE CLVL ");
                oSql.AppendLine("FROM TCNMCstLev_L CLVL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstLevTmp_L CLVLT WITH(NOLOCK) ON CLVL.FTClvCode = CLVLT.FTClvCode");
                oSql.AppendLine("   AND CLVL.FNLngID = CLVLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMCstLev_L");
                oSql.AppendLine("SELECT * FROM TCNMCstLevTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The result of the merge batch becomes the method's result.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                #endregion

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbCstLevel : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction in every path, including early returns after a
                // rollback.
                if (oSdl != null) oSdl.Dispose();
                poCstLev = null;
                oSql = null;
                oSdl = null;
                dRdrCstLev = null;
                dRdrCstLevLng = null;
            }
        }

        /// <summary>
        /// Maps level response items to header staging rows, copying FTClvCode, the point fields
        /// FTLevStaAlwPnt, FCLevRtePntAmt and FCLevRtePntQty, and the audit fields. On error it
        /// logs and returns the empty list.
        /// </summary>
        private List<cmlTCNMCstLevTmp> C_PRCaListCstLev(List<cmlResInfoCstLev> paoResCstLev)
        {
            List<cmlTCNMCstLevTmp> aoList = new List<cmlTCNMCstLevTmp>();

            try
            {
                aoList = paoResCstLev.Select(oItem => new cmlTCNMCstLevTmp()
                {
                    FTClvCode = oItem.rtClvCode,
                    FTLevStaAlwPnt = oItem.rtLevStaAlwPnt,
                    FCLevRtePntAmt = oItem.rcLevRtePntAmt,
                    FCLevRtePntQty = oItem.rcLevRtePntQty,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListCstLev : " + ex.Message, true);
            }
            finally
            {
                paoResCstLev = null;
            }
            return aoList;
        }


        /// <summary>
        /// Maps level language response items (language ID, code, name, remark) to staging rows;
        /// any exception yields the empty list.
        /// </summary>
        private List<cmlTCNMCstLevTmp_L> C_PRCaListCstLevLng(List<cmlResInfoCstLevLng> paoResCstLevLng)
        {
            List<cmlTCNMCstLevTmp_L> aoList = new List<cmlTCNMCstLevTmp_L>();

            try
            {
                aoList = paoResCstLevLng.Select(oItem => new cmlTCNMCstLevTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTClvCode = oItem.rtClvCode,
                    FTClvName = oItem.rtClvName,
                    FTClvRmk = oItem.rtClvRmk,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListCstLevLng : " + ex.Message, true);
            }
            finally
            {
                paoResCstLevLng = null;
            }

            return aoList;
        }
        #endregion

        #region "CustomerAddress"
        /// <summary>
        /// Downloads customer address language rows. There is no header table, so a single staging
        /// table and one bulk copy suffice. Otherwise it follows the same flow as the type and
        /// level downloads: prepare, copy in a transaction, record the newest date, merge.
        /// </summary>
        private bool C_DWNbCstAddress(cmlResListOfcmlResInfoCstAddrLng poCstAddress)
        {
            StringBuilder oSql;
            SqlTransaction oSdl = null;
            cDataReaderAdapter<cmlTCNMCstAddressTmp_L> dRdrCstAddLng = null;

            try
            {
                #region "Create Table TCNMCstAddressTmp_L"
                // TCNMCstAddressTmp_L is created from TCNMCstAddress_L if missing, rebuilt when
                // column counts differ, and always truncated.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstAddressTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstAddressTmp_L FROM TCNMCstAddress_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstAddressTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstAddress_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstAddressTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstAddressTmp_L FROM TCNMCstAddress_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMCstAddressTmp_L");
                oSql.AppendLine("");

                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                #endregion

                #region "Del TCNMCstAdd"

                // Response items are mapped to staging rows before the transaction begins.
                var aoCstLev = C_PRCaListCstAddressLng(poCstAddress.raItems);
                oSdl = cVB.oVB_ConnDB.BeginTransaction();

                dRdrCstAddLng = new cDataReaderAdapter<cmlTCNMCstAddressTmp_L>(aoCstLev);

                // The single bulk copy still runs in a transaction so a failed batch leaves no
                // partial staging rows.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSdl))
                {

                    foreach (var sColumnName in dRdrCstAddLng.ColumnNames)
                        bulkCopy.ColumnMappings.Add(sColumnName, sColumnName);


                    // Sends 100 rows per batch; for example, 230 addresses are sent as 100, 100
                    // and 30.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = @"dbo.TCNMCstAddressTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(dRdrCstAddLng);
                    }
                    catch (Exception ex)
                    {
                        oSdl.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbCstAddress : " + ex.Message, true);
                        return false;
                    }
                }

                // Commits so the following merge batch can see the staged addresses.
                oSdl.Commit();

                oSql = new StringBuilder();
                // The newest date comes from the address language rows themselves, since there is
                // no header staging table here.
                oSql.AppendLine(@"SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMCstAddressTmp_L WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // A live address is replaced only when customer code, language ID, address group
                // type and reference number all match a staged row. For example, a staged row for
                // one customer's reference 1 in language 1 replaces just that row, and that
                // customer's reference 2 stays.
                oSql.AppendLine("DELETE CAD ");
                oSql.AppendLine("FROM TCNMCstAddress_L CAD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstAddressTmp_L CADT WITH(NOLOCK) ON CAD.FTCstCode = CADT.FTCstCode");
                oSql.AppendLine("   AND CAD.FNLngID = CADT.FNLngID");
                oSql.AppendLine("   AND CAD.FTAddGrpType = CADT.FTAddGrpType");
                oSql.AppendLine("   AND CAD.FTAddRefNo = CADT.FTAddRefNo");
                // Unlike the type and level merges, this insert names its columns on both sides,
                // so it does not rely on staging and live columns being in the same order.
                oSql.AppendLine("INSERT INTO TCNMCstAddress_L");
                oSql.AppendLine("(FTCstCode, FNLngID, FTAddGrpType, FTAddRefNo, FTAddName, FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion, ");
                oSql.AppendLine("FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist, FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode,");
                oSql.AppendLine("FTAddV2Desc1, FTAddV2Desc2, FTAddWebsite, FTAddLongitude, FTAddLatitude, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTCstCode, FNLngID, FTAddGrpType, FTAddRefNo, FTAddName, FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion,");
                oSql.AppendLine("FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist, FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, ");
                oSql.AppendLine("FTAddV2Desc1, FTAddV2Desc2, FTAddWebsite, FTAddLongitude, FTAddLatitude, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine("FROM TCNMCstAddressTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                #endregion

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbCstAddress : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction on every path, including the early return after a
                // failed copy.
                if (oSdl != null) oSdl.Dispose();
                poCstAddress = null;
                oSql = null;
                oSdl = null;
                dRdrCstAddLng = null;
            }
        }
        #endregion

    }
}
