/*
 * Loads customer occupation and product master data from web service responses into local SQL
 * Server tables through staging tables. Each download turns response items into row models and
 * bulk-copies them, inside one client transaction, into staging tables shaped like the real
 * tables. It then runs a single server-side T-SQL transaction that deletes real rows sharing the
 * staging keys and inserts the staging rows in their place. The occupation path uses the shared
 * connection cVB.oVB_ConnDB and keeps its fixed staging tables, truncating them on the next run.
 * The product path opens its own connection, can suffix its staging table names with a transaction
 * name, and drops those tables when it ends.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.CustomerOccupation;
using TeldeVan.Models.Webservice.Respond.Product;


using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        #region Customer Occupation
        #region "C_DWNbCstOccupation : Download CstOccupation"
        /// <summary>
        /// Applies one occupation download as an upsert keyed by FTOcpCode, and by FTOcpCode plus
        /// FNLngID for the language rows. Returns false if a bulk copy fails or any exception is
        /// caught, after logging it. Otherwise it returns the result of the final merge batch.
        /// Existing occupations that are absent from the response are left untouched, because rows
        /// are only deleted where a staging row has the same key.
        /// </summary>
        private bool C_DWNbCstOccupation(cmlResItemOfcmlResCstOcpDwn poCstOcp)
        {
            StringBuilder oSql;
            SqlTransaction oTnn = null;
            cDataReaderAdapter<cmlTCNMCstOcpTmp> odrCstOcp = null;
            cDataReaderAdapter<cmlTCNMCstOcpTmp_L> odrCstOcpLng = null;

            try
            {
                // The staging tables are made with SELECT TOP 0 INTO, so they copy the real
                // tables' columns in the same order. The later INSERT ... SELECT * relies on that
                // order.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstOcpTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstOcpTmp FROM TCNMCstOcp with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only the number of columns is compared. If the real table gains or loses a
                // column, the staging table is dropped and rebuilt, so SELECT * keeps lining up.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstOcpTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstOcp' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstOcpTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstOcpTmp FROM TCNMCstOcp with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncating on every run clears rows left from the previous download, so the
                // merge below only applies what this response carries.
                oSql.AppendLine("TRUNCATE TABLE TCNMCstOcpTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstOcpTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstOcpTmp_L FROM TCNMCstOcp_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstOcpTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstOcp_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstOcpTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstOcpTmp_L FROM TCNMCstOcp_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMCstOcpTmp_L");
                // This runs as a separate command before the transaction is opened. The staging
                // tables therefore exist and are empty whether or not the bulk copies later roll
                // back.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // If the conversion throws, it logs the error and returns an empty list. The bulk
                // copy then writes no rows instead of failing.
                List<cmlTCNMCstOcpTmp> aoCstOcp = C_PRCaListCstOcp(poCstOcp.roItem.raCstOcp);

                // The two bulk copies share this transaction on cVB.oVB_ConnDB. The staging tables
                // are filled either together or not at all.
                oTnn = cVB.oVB_ConnDB.BeginTransaction();
                odrCstOcp = new cDataReaderAdapter<cmlTCNMCstOcpTmp>(aoCstOcp);

                // Source columns are mapped to destination columns by name, taken from the
                // adapter's ColumnNames. Any staging column without a matching model property gets
                // no value from the copy.
                using (var oSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnn))
                {
                    foreach (string tFieldMame in odrCstOcp.ColumnNames)
                    {
                        oSqlBulkCopy.ColumnMappings.Add(tFieldMame, tFieldMame);
                    }
                    // A BatchSize of 100 sends rows in groups of 100, for example 250 rows go as
                    // 100, 100 and 50. All groups still belong to the one transaction.
                    oSqlBulkCopy.BatchSize = 100;
                    oSqlBulkCopy.DestinationTableName = "dbo.TCNMCstOcpTmp";
                    try
                    {
                        oSqlBulkCopy.WriteToServer(odrCstOcp);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here also discards the first table's rows, and returning
                        // false skips the merge entirely. The finally block still disposes the
                        // transaction.
                        oTnn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCstOccupation : " + oEx.Message, true);
                        return false;
                    }
                }
                // The language rows are converted only after the main rows have been copied. A
                // failure in the first copy therefore never touches this list.
                odrCstOcpLng = new cDataReaderAdapter<cmlTCNMCstOcpTmp_L>(C_PRCaListCstOcpLng(poCstOcp.roItem.raCstOcpLng));
                using (var oSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnn))
                {
                    foreach (string tFieldMame in odrCstOcpLng.ColumnNames)
                    {
                        oSqlBulkCopy.ColumnMappings.Add(tFieldMame, tFieldMame);
                    }
                    oSqlBulkCopy.BatchSize = 100;
                    oSqlBulkCopy.DestinationTableName = "dbo.TCNMCstOcpTmp_L";
                    try
                    {
                        oSqlBulkCopy.WriteToServer(odrCstOcpLng);
                    }
                    catch (Exception oEx)
                    {
                        oTnn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCstOccupation : " + oEx.Message, true);
                        return false;
                    }
                }
                // Committing makes the staging rows visible to the separate merge batch below,
                // which runs as its own command rather than inside oTnn.
                oTnn.Commit();

                oSql = new StringBuilder();
                // The newest FDLastUpdOn among the downloaded rows is stored in the shared
                // cVB.dVB_MaxDateDwn. It is read from staging before the merge, so it reflects
                // only this response.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMCstOcpTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                // The whole merge runs in one server transaction. Either both real tables are
                // updated, or neither is.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Delete then insert acts as an upsert. Deleting every real row whose code is in
                // staging lets the plain INSERT below add staging rows without key clashes.
                oSql.AppendLine("DELETE OCP ");
                oSql.AppendLine("FROM TCNMCstOcp OCP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstOcpTmp OCPT WITH(NOLOCK) ON OCP.FTOcpCode = OCPT.FTOcpCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMCstOcp");
                oSql.AppendLine("SELECT * FROM TCNMCstOcpTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Language rows are matched on both code and FNLngID. A response carrying only one
                // language replaces that language and keeps the others.
                oSql.AppendLine("DELETE OCPL ");
                oSql.AppendLine("FROM TCNMCstOcp_L OCPL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstOcpTmp_L OCPLT WITH(NOLOCK) ON OCPL.FTOcpCode = OCPLT.FTOcpCode");
                oSql.AppendLine("   AND OCPL.FNLngID = OCPLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMCstOcp_L");
                oSql.AppendLine("SELECT * FROM TCNMCstOcpTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // On error the batch rolls back any open transaction and THROW re-raises the error
                // to the client. The failure therefore reaches C_SETbDataQuery instead of being
                // swallowed on the server.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The method's success depends on this call's boolean. The staging tables are not
                // cleaned here and are truncated at the start of the next run.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures from table preparation, conversion, the max-date read or the
                // transaction calls. Each is logged under this method's name and turned into
                // false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbCstOccupation : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed on every path, including early returns from the bulk
                // copy catches.
                if (oTnn != null) oTnn.Dispose();
                poCstOcp = null;
                oSql = null;
                oTnn = null;
                odrCstOcp = null;
                odrCstOcpLng = null;
            }
        }
        #endregion
        #region "C_PRCaListCstOcp : Conver Data to cmlTCNMCstOcpTmp"
        /// <summary>
        /// Maps each occupation response item to a staging row, one to one, copying code, create
        /// and update stamps and users. For example, three response items give three rows in the
        /// same order.
        /// </summary>
        private List<cmlTCNMCstOcpTmp> C_PRCaListCstOcp(List<cmlResInfoCstOcp> paoResCstOcp)
        {
            List<cmlTCNMCstOcpTmp> aoCstOcp = new List<cmlTCNMCstOcpTmp>();
            try
            {
                // If the list is null, Select throws. The catch logs it and the empty list created
                // above is returned, so callers always get a list.
                aoCstOcp = paoResCstOcp.Select(oItem => new cmlTCNMCstOcpTmp
                {
                    FTOcpCode = oItem.rtOcpCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy

                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstOcp : " + oEx.Message, true);
            }
            finally
            {
                paoResCstOcp = null;
            }
            return aoCstOcp;
        }
        #endregion
        #region "C_PRCaListCstOcpLng : Conver Data to cmlTCNMCstOcpTmp_L"
        /// <summary>
        /// Maps each occupation language response item to a staging language row, copying language
        /// id, code, name and remark. Errors, including a null input list, are logged and produce
        /// an empty list.
        /// </summary>
        private List<cmlTCNMCstOcpTmp_L> C_PRCaListCstOcpLng(List<cmlResInfoCstOcpLng> paoResCstOcpLng)
        {
            List<cmlTCNMCstOcpTmp_L> aoCstOcp = new List<cmlTCNMCstOcpTmp_L>();
            try
            {
                aoCstOcp = paoResCstOcpLng.Select(oItem => new cmlTCNMCstOcpTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTOcpCode = oItem.rtOcpCode,
                    FTOcpName = oItem.rtOcpName,
                    FTOcpRmk = oItem.rtOcpRmk

                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstOcpLng : " + oEx.Message, true);
            }
            finally
            {
                paoResCstOcpLng = null;
            }
            return aoCstOcp;
        }
        #endregion
        #endregion
        #region Product
        #region "C_DWNbProduct : Download Product"
        /// <summary>
        /// Applies one product download across six tables: products, language names, barcodes, pack
        /// sizes, images and branch-specific rows. On success it returns true and sets nC_ImpDone.
        /// Otherwise it returns false with the reason in ptMsgErr. The staging tables it creates
        /// are dropped in the finally block on every exit path.
        /// </summary>
        private bool C_DWNbProduct(cmlResItemOfcmlResPdtItemDwn poPdt, out string ptMsgErr, string ptTranscationName = "")
        {
            string tTmpPdt = "";
            string tTmpPdtLng = "";
            string tTmpPdtBar = "";
            string tTmpPdtPackSize = "";
            string tTmpPdtImg = "";
            string tTmpPdtSpcBch = "";
            string tRes, tErrQry;
            StringBuilder oSql;
            SqlTransaction oTnn = null;
            cDataReaderAdapter<cmlTCNMPdtTmp> odrPdt = null;
            cDataReaderAdapter<cmlTCNMPdtTmp_L> odrPdtLng = null;
            cDataReaderAdapter<cmlTCNMPdtBarTmp> odrPdtBar = null;
            cDataReaderAdapter<cmlTCNMPdtPackSizeTmp> odrPdtPackSize = null;
            cDataReaderAdapter<cmlTCNMImgPdtTmp> odrPdtImg = null;
            cDataReaderAdapter<cmlTCNMPdtSpcBchTmp> odrTCNMPdtSpcBch = null;

            List<string> oListDrop = new List<string>();

            try
            {
                // ptMsgErr is set first so the out parameter has a value on every return path.
                // nC_ImpDone is reset so a failed run reports zero imported products.
                ptMsgErr = "";
                nC_ImpDone = 0;
                oSql = new StringBuilder();

                // A transaction name gives each run its own staging tables. For example, "A1"
                // yields TTmpPdtA1, TTmpPdtLngA1 and so on, so runs with different names do not
                // share staging tables.
                if (!string.IsNullOrEmpty(ptTranscationName))
                {
                    tTmpPdt = "TTmpPdt" + ptTranscationName;
                    tTmpPdtLng = "TTmpPdtLng" + ptTranscationName;
                    tTmpPdtBar = "TTmpPdtBar" + ptTranscationName;
                    tTmpPdtPackSize = "TTmpPdtPackSize" + ptTranscationName;
                    tTmpPdtImg = "TTmpPdtImg" + ptTranscationName;
                    tTmpPdtSpcBch = "TTmpPdtSpcBch" + ptTranscationName;
                }
                else
                {
                    // Without a name, fixed staging table names are used, so every unnamed run
                    // works on the same tables.
                    tTmpPdt = "TCNMPdtTmp";
                    tTmpPdtLng = "TCNMPdtTmp_L";
                    tTmpPdtBar = "TCNMPdtBarTmp";
                    tTmpPdtPackSize = "TCNMPdtPackSizeTmp";
                    tTmpPdtImg = "TCNMImgPdtTmp";
                    tTmpPdtSpcBch = "TCNMPdtSpcBchTmp";

                }
                // Names are collected before the tables are created. The finally block then drops
                // all six even when creation or a later step fails.
                oListDrop.Add(tTmpPdt);
                oListDrop.Add(tTmpPdtLng);
                oListDrop.Add(tTmpPdtBar);
                oListDrop.Add(tTmpPdtPackSize);
                oListDrop.Add(tTmpPdtImg);
                oListDrop.Add(tTmpPdtSpcBch);

                // Each staging table is prepared from its real table by C_PRCxCreateDatabaseTmp,
                // taking the real table name first and the staging name second.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMPdt", tTmpPdt);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMPdt_L", tTmpPdtLng);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMPdtBar", tTmpPdtBar);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMPdtPackSize", tTmpPdtPackSize);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMImgPdt", tTmpPdtImg);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMPdtSpcBch", tTmpPdtSpcBch);

                // This path opens its own connection from cVB.tVB_ConnStr rather than the shared
                // cVB.oVB_ConnDB. The connection and transaction are disposed by the using blocks.
                using (SqlConnection oConn = new SqlConnection(cVB.tVB_ConStr))
                {
                    oConn.Open();
                    // The six bulk copies share this transaction, named after ptTranscationName. A
                    // failure in any of them rolls back all staging rows copied so far.
                    using (oTnn = oConn.BeginTransaction(ptTranscationName))
                    {
                        odrPdt = new cDataReaderAdapter<cmlTCNMPdtTmp>(C_PRCaListProduct(poPdt.roItem.raPdt));
                        using (var oSqlBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTnn))
                        {
                            foreach (string tFieldMame in odrPdt.ColumnNames)
                            {
                                oSqlBulkCopy.ColumnMappings.Add(tFieldMame, tFieldMame);
                            }
                            oSqlBulkCopy.BatchSize = 100;
                            // The destination is the run's staging table with the dbo schema
                            // prefixed. Columns are mapped by name, as in the occupation copy.
                            oSqlBulkCopy.DestinationTableName = "dbo." + tTmpPdt;
                            try
                            {
                                oSqlBulkCopy.WriteToServer(odrPdt);
                            }
                            catch (Exception oEx)
                            {
                                // The error message names the staging table that failed, for
                                // example "BulkCopy TCNMPdtTmp Error./" followed by the exception
                                // text. After returning, the finally block still drops the staging
                                // tables.
                                oTnn.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPdt + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : " + ptMsgErr, true);
                                return false;
                            }
                        }

                        // Each list is converted just before its copy, so a failed copy stops
                        // conversion of the remaining lists.
                        odrPdtLng = new cDataReaderAdapter<cmlTCNMPdtTmp_L>(C_PRCaListProductLng(poPdt.roItem.raPdtLng));
                        using (var oSqlBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTnn))
                        {
                            foreach (string tFieldMame in odrPdtLng.ColumnNames)
                            {
                                oSqlBulkCopy.ColumnMappings.Add(tFieldMame, tFieldMame);
                            }
                            oSqlBulkCopy.BatchSize = 100;
                            oSqlBulkCopy.DestinationTableName = "dbo." + tTmpPdtLng;
                            try
                            {
                                oSqlBulkCopy.WriteToServer(odrPdtLng);
                            }
                            catch (Exception oEx)
                            {
                                oTnn.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPdtLng + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : " + ptMsgErr, true);
                                return false;
                            }
                        }

                        odrPdtBar = new cDataReaderAdapter<cmlTCNMPdtBarTmp>(C_PRCaListProductBar(poPdt.roItem.raPdtBar));
                        using (var oSqlBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTnn))
                        {
                            foreach (string tFieldMame in odrPdtBar.ColumnNames)
                            {
                                oSqlBulkCopy.ColumnMappings.Add(tFieldMame, tFieldMame);
                            }
                            oSqlBulkCopy.BatchSize = 100;
                            oSqlBulkCopy.DestinationTableName = "dbo." + tTmpPdtBar;
                            try
                            {
                                oSqlBulkCopy.WriteToServer(odrPdtBar);
                            }
                            catch (Exception oEx)
                            {
                                oTnn.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPdtBar + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : " + ptMsgErr, true);
                                return false;
                            }
                        }

                        odrPdtPackSize = new cDataReaderAdapter<cmlTCNMPdtPackSizeTmp>(C_PRCaListProductPackSize(poPdt.roItem.raPdtPackSize));
                        using (var oSqlBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTnn))
                        {
                            foreach (string tFieldMame in odrPdtPackSize.ColumnNames)
                            {
                                oSqlBulkCopy.ColumnMappings.Add(tFieldMame, tFieldMame);
                            }
                            oSqlBulkCopy.BatchSize = 100;
                            oSqlBulkCopy.DestinationTableName = "dbo." + tTmpPdtPackSize;
                            try
                            {
                                oSqlBulkCopy.WriteToServer(odrPdtPackSize);
                            }
                            catch (Exception oEx)
                            {
                                oTnn.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPdtPackSize + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : " + ptMsgErr, true);
                                return false;
                            }
                        }

                        odrPdtImg = new cDataReaderAdapter<cmlTCNMImgPdtTmp>(C_PRCaListImagePdt(poPdt.roItem.raImgPdt));
                        using (var oSqlBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTnn))
                        {
                            foreach (string tFieldMame in odrPdtImg.ColumnNames)
                            {
                                oSqlBulkCopy.ColumnMappings.Add(tFieldMame, tFieldMame);
                            }
                            oSqlBulkCopy.BatchSize = 100;
                            oSqlBulkCopy.DestinationTableName = "dbo." + tTmpPdtImg;
                            try
                            {
                                oSqlBulkCopy.WriteToServer(odrPdtImg);
                            }
                            catch (Exception oEx)
                            {
                                oTnn.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPdtImg + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : " + ptMsgErr, true);
                                return false;
                            }
                        }

                        odrTCNMPdtSpcBch = new cDataReaderAdapter<cmlTCNMPdtSpcBchTmp>(C_PRCaListPdtSpcBch(poPdt.roItem.raTCNMPdtSpcBch));
                        using (var oSqlBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTnn))
                        {
                            foreach (string tFieldMame in odrTCNMPdtSpcBch.ColumnNames)
                            {
                                oSqlBulkCopy.ColumnMappings.Add(tFieldMame, tFieldMame);
                            }
                            oSqlBulkCopy.BatchSize = 100;
                            oSqlBulkCopy.DestinationTableName = "dbo." + tTmpPdtSpcBch;
                            try
                            {
                                oSqlBulkCopy.WriteToServer(odrTCNMPdtSpcBch);
                            }
                            catch (Exception oEx)
                            {
                                oTnn.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPdtSpcBch + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : " + ptMsgErr, true);
                                return false;
                            }
                        }

                        // After commit the staging rows are visible to the merge batch below,
                        // which runs as a separate command.
                        oTnn.Commit();
                    }
                    oConn.Close();
                }

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                //-------------------------------------------------------------------------
                // Start Product

                //Disable สินค้าที่ยกเลิกการขาย
                oSql.AppendLine("UPDATE PDT WITH(ROWLOCK)");
                // Products listed in TCNTTmpPdtHisInactive have FTPdtStaActive set to '2' in
                // staging. Because this happens before the copy into TCNMPdt, the flag is carried
                // into the real table.
                oSql.AppendLine("SET PDT.FTPdtStaActive = '2' ");
                oSql.AppendLine("FROM " + tTmpPdt + " PDT ");
                oSql.AppendLine("WHERE EXISTS (SELECT DISTINCT HIS.FTPdtCode ");
                oSql.AppendLine("               FROM TCNTTmpPdtHisInactive HIS WITH(NOLOCK) ");
                oSql.AppendLine("               WHERE HIS.FTPdtCode = PDT.FTPdtCode)");
                oSql.AppendLine(" ");

                // Each real table loses the rows whose key appears in its staging table, then
                // receives all staging rows. This acts as an upsert per product code.
                oSql.AppendLine("DELETE PDT ");
                oSql.AppendLine("FROM TCNMPdt PDT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPdt + " PDTT WITH(NOLOCK) ON PDT.FTPdtCode = PDTT.FTPdtCode");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMPdt");
                oSql.AppendLine("SELECT * FROM " + tTmpPdt + " WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                // Language rows are matched on product code and FNLngID, so languages absent from
                // the download are kept.
                oSql.AppendLine("DELETE PDTL ");
                oSql.AppendLine("FROM TCNMPdt_L PDTL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPdtLng + " PDTLT WITH(NOLOCK) ON PDTL.FTPdtCode = PDTLT.FTPdtCode");
                oSql.AppendLine("   AND PDTL.FNLngID = PDTLT.FNLngID");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMPdt_L");
                oSql.AppendLine("SELECT * FROM " + tTmpPdtLng + " WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                // Barcodes and pack sizes are matched on product code only. All of a downloaded
                // product's existing barcodes or pack sizes are replaced by the downloaded set.
                oSql.AppendLine("DELETE BAR ");
                oSql.AppendLine("FROM TCNMPdtBar BAR WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPdtBar + " BART WITH(NOLOCK) ON BAR.FTPdtCode = BART.FTPdtCode");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMPdtBar");
                oSql.AppendLine("SELECT * FROM " + tTmpPdtBar + " WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("DELETE PPS ");
                oSql.AppendLine("FROM TCNMPdtPackSize PPS WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPdtPackSize + " PPST WITH(NOLOCK) ON PPS.FTPdtCode = PPST.FTPdtCode");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMPdtPackSize");
                oSql.AppendLine("SELECT * FROM " + tTmpPdtPackSize + " WITH(NOLOCK) ");
                oSql.AppendLine();

                // Image rows are deleted only for the TCNMPdt table. Images with the same
                // FTImgRefID belonging to other tables are kept.
                oSql.AppendLine("DELETE IPT ");
                oSql.AppendLine("FROM TCNMImgPdt IPT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPdtImg + " IPTT WITH(NOLOCK) ON IPT.FTImgRefID = IPTT.FTImgRefID");
                oSql.AppendLine("   AND IPT.FTImgTable = 'TCNMPdt'");
                oSql.AppendLine();

                // Images use an explicit column list, so a difference in columns between the image
                // staging table and TCNMImgPdt does not break the insert.
                oSql.AppendLine("INSERT INTO TCNMImgPdt(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy FROM " + tTmpPdtImg + " WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine("DELETE PSB ");
                oSql.AppendLine("FROM TCNMPdtSpcBch PSB WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPdtSpcBch + " PSBT WITH(NOLOCK) ON PSB.FTPdtCode = PSBT.FTPdtCode");
                oSql.AppendLine();

                // Branch-specific rows also use an explicit column list and replace all rows for
                // each downloaded product code.
                oSql.AppendLine("INSERT INTO TCNMPdtSpcBch(FTPdtCode,FTBchCode,FTMerCode,FTMgpCode,FCPdtMin,FTShpCode,FTPdtRmk,FTAgnCode,FTPahDocNo)");
                oSql.AppendLine("SELECT FTPdtCode,FTBchCode,FTMerCode,FTMgpCode,FCPdtMin,FTShpCode,FTPdtRmk,FTAgnCode,FTPahDocNo FROM " + tTmpPdtSpcBch + " WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                // End Product
                //-------------------------------------------------------------------------
                oSql.AppendLine("COMMIT TRANSACTION");
                // The batch reports success by returning an empty string. On error it rolls back
                // and returns ERROR_MESSAGE() instead, so the outcome arrives as data rather than
                // as an exception.
                oSql.AppendLine("SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("    ROLLBACK TRAN;");
                oSql.AppendLine("    SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                // tRes holds that single string. tErrQry holds an error reported by
                // C_GEToDataQuery itself.
                tRes = new cDatabase().C_GEToDataQuery<string>(oSql.ToString(), out tErrQry);
                // Only an exact empty string counts as success. A null tRes falls through to the
                // failure branch.
                if (tRes == "")
                {

                    oSql.Clear();
                    oSql.AppendLine("UPDATE TSysSyncData WITH(ROWLOCK)");
                    // The sync record with FNSynSeqNo 37 is stamped with the newest FDLastUpdOn in
                    // TCNMPdt. If TCNMPdt is empty, MAX is null and GETDATE() is used.
                    oSql.AppendLine("SET FDSynLast = ISNULL((SELECT TOP 1 ISNULL(MAX(FDLastUpdOn),GETDATE()) AS FDLastUpdOn FROM TCNMPdt WITH(NOLOCK)), FDSynLast) ");
                    oSql.AppendLine("WHERE FNSynSeqNo = 37 ");
                    new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                    oSql.Clear();
                    // nC_ImpDone counts staging products that now exist in TCNMPdt. For example,
                    // 120 staging rows merged give 120, read before the finally block drops the
                    // staging table.
                    oSql.AppendLine("SELECT COUNT(TMP.FTPdtCode) FROM " + tTmpPdt + " TMP ");
                    oSql.AppendLine("INNER JOIN TCNMPdt PDT ON PDT.FTPdtCode = TMP.FTPdtCode ");
                    nC_ImpDone = new cDatabase().C_GEToDataQuery<long>(oSql.ToString());
                }
                else
                {
                    new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : Insert ข้อมูลจาก Temp ลงตารางจริงไม่สำเร็จ. Error/" + tRes, true);
                    // When tRes is null, the message comes from tErrQry. Otherwise it is the
                    // server's ERROR_MESSAGE() text.
                    if (string.IsNullOrEmpty(tRes))
                        ptMsgErr = tErrQry;
                    else
                        ptMsgErr = tRes;
                    return false;
                }

                return true;
            }
            catch (Exception oEx)
            {
                // Exceptions from table creation, connection, conversion or the follow-up queries
                // are returned in ptMsgErr and logged.
                ptMsgErr = oEx.Message;
                new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The list always holds six names by the time most failures can occur. This drops
                // the run's staging tables whether the import succeeded, returned early or threw.
                if (oListDrop != null && oListDrop.Count > 0)
                    new cDatabase().C_PRCxDropDatabaseTmp(oListDrop);
                poPdt = null;
                oSql = null;
                oTnn = null;
                odrPdt = null;
                odrPdtLng = null;
                odrPdtBar = null;
                odrPdtPackSize = null;
            }
        }
        #endregion
        #endregion
    }
}
