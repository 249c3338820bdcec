/*
 * Turns rows received from the web service into temp-table rows and moves the URL-center and
 * card-promotion sets into their live tables. Each download method follows the same steps. It
 * prepares one Tmp table per live table and bulk-copies the mapped rows into them inside one
 * client transaction on the shared connection cVB.oVB_ConnDB. It then records the newest
 * FDLastUpdOn into cVB.dVB_MaxDateDwn and runs one T-SQL batch that deletes the matching live rows
 * and inserts the Tmp rows. The private mappers copy each response field to the Tmp model field
 * with the matching suffix, logging and returning an empty list if the mapping throws.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.CardPromotion;
using TeldeVan.Models.Webservice.Respond.System;
using TeldeVan.Models.Webservice.Respond.UrlCenter;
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
        /// <summary>
        /// Copies each response item field by field into a Tmp row, keeping input order. If the
        /// list is null or any item throws, the exception is logged, and the empty list created
        /// first is returned, because the assignment never runs.
        /// </summary>
        private List<cmlTSysDisPolicyTmp> C_PRCaListSysDisPolicy(List<cmlResInfoDisPolicy> paoDisPolicy)
        {
            var loItems = new List<cmlTSysDisPolicyTmp>();
            try
            {
                loItems = paoDisPolicy.Select(oItem => new cmlTSysDisPolicyTmp
                {
                    FTDisCode = oItem.rtDisCode,
                    FTDisCodeRef = oItem.rtDisCodeRef,
                    FNDisLevel = oItem.rnDisLevel,
                    FTDisGroup = oItem.rtDisGroup,
                    FTDisPosFunc = oItem.rtDisPosFunc,
                    FTDisStaPrice = oItem.rtDisStaPrice,
                    FTDisStaUse = oItem.rtDisStaUse,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSysDisPolicy : " + oEx.Message, true);
            }
            finally { paoDisPolicy = null; }
            // Setting the parameter to null in finally affects only this method's reference; the
            // caller's list is untouched.
            return loItems;
        }

        /// <summary>
        /// Maps the per-language rows one to one, with code, language id, name and remark. It
        /// follows the same failure rule: it logs the error and returns an empty list.
        /// </summary>
        private List<cmlTSysDisPolicyTmp_L> C_PRCaListSysDisPolicyLng(List<cmlResInfoDisPolicyLng> paoDisPolicyLng)
        {
            var loItems = new List<cmlTSysDisPolicyTmp_L>();
            try
            {
                loItems = paoDisPolicyLng.Select(oItem => new cmlTSysDisPolicyTmp_L
                {
                    FTDisCode = oItem.rtDisCode,
                    FNLngID = oItem.rnLngID,
                    FTDisName = oItem.rtDisName,
                    FTDisRemark = oItem.rtDisRemark
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSysDisPolicyLng : " + oEx.Message, true);
            }
            finally { paoDisPolicyLng = null; }
            return loItems;
        }

        /// <summary>
        /// Maps each policy pair row, which holds a pair of discount codes (X and Y) and an allow
        /// flag, plus the audit fields. Order and count follow the input, and a failure gives an
        /// empty list.
        /// </summary>
        private List<cmlTPSTDiscPolicyTmp> C_PRCaListTPSTDiscPolicy(List<cmlResInfoTPSTDiscPolicy> paoTPSTDiscPolicy)
        {
            var loItems = new List<cmlTPSTDiscPolicyTmp>();
            try
            {
                loItems = paoTPSTDiscPolicy.Select(oItem => new cmlTPSTDiscPolicyTmp
                {
                    FTDpcDisCodeX = oItem.rtDpcDisCodeX,
                    FTDpcDisCodeY = oItem.rtDpcDisCodeY,
                    FTDpcStaAlw = oItem.rtDpcStaAlw,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListTPSTDiscPolicy : " + oEx.Message, true);
            }
            finally { paoTPSTDiscPolicy = null; }
            return loItems;
        }

        /// <summary>
        /// Bulk-loads the URL objects and their logins into Tmp tables, then swaps them into
        /// TCNTUrlObject and TCNTUrlObjectLogin, keyed by FTUrlRefID. It returns false if either
        /// bulk copy fails, if any step throws, or if the final batch reports failure.
        /// </summary>
        public Boolean C_DWNboDownloadUrlCenter(cmlResItemOfcmlResUrlCenterDwn poUrlCenter)
        {
            StringBuilder oSql;
            cDatabase oDatabase;
            // Starts as null so the finally block can tell whether a transaction was ever begun,
            // for example when preparing the Tmp tables throws first.
            SqlTransaction oSqlTransection = null;
            cDataReaderAdapter<cmlTCNTUrlObjectTmp> oNewUrlObject;
            cDataReaderAdapter<cmlTCNTUrlObjectLoginTmp> oNewUrlObjectLOgin;
            try
            {
                oSql = new StringBuilder();
                oDatabase = new cDatabase();
                // Both Tmp tables are prepared from their live table names before the transaction
                // opens, so the bulk copies below have a destination.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTUrlObject", "TCNTUrlObjectTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTUrlObjectLogin", "TCNTUrlObjectLoginTmp");

                #region Begin Transection
                // SqlBulkCopy given an external transaction must use the same connection, so both
                // copies are tied to cVB.oVB_ConnDB. Both then commit or roll back together.
                oSqlTransection = cVB.oVB_ConnDB.BeginTransaction();

                #region Bulk Copy TCNTUrlObject

                // If the mapper fails, it returns an empty list, so this copy writes zero rows and
                // the method still goes on to commit.
                oNewUrlObject = new cDataReaderAdapter<cmlTCNTUrlObjectTmp>(C_PRCaListUrlObjectCenter(poUrlCenter.roItem.raUrlObject));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTransection))
                {
                    // Columns are mapped by name, one to one, so the order of properties in the
                    // adapter need not match the column order of the destination table. Each name
                    // must still exist in the Tmp table.
                    foreach (string column in oNewUrlObject.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(column, column);
                    }
                    // Rows are sent to the server in batches of 100. All batches still belong to
                    // the one transaction, so a later failure undoes earlier batches.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNTUrlObjectTmp";

                    try
                    {
                        bulkCopy.WriteToServer(oNewUrlObject);

                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here also removes anything this transaction already wrote.
                        // The early return leaves disposal to the finally block.
                        oSqlTransection.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadUrlCenter/TCNTUrlObjectTmp : " + oEx.Message, true);
                        return false;
                    }
                } 
                #endregion

                #region Bulk Copy Copy TCNTUrlObjectLogin

                // The login copy runs second in the same transaction. If it fails, the URL object
                // rows copied just before are rolled back as well.
                oNewUrlObjectLOgin = new cDataReaderAdapter<cmlTCNTUrlObjectLoginTmp>(C_PRCaListUrlObjectLoginCenter(poUrlCenter.roItem.raUrlObjectLogin));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTransection))
                {
                    foreach (string column in oNewUrlObjectLOgin.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(column, column);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNTUrlObjectLoginTmp";

                    try
                    {
                        bulkCopy.WriteToServer(oNewUrlObjectLOgin);

                    }
                    catch (Exception oEx)
                    {
                        oSqlTransection.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadUrlCenter/TCNTUrlObjectLoginTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                // The commit makes both Tmp tables visible to the separate queries below. Those
                // queries do not run under this transaction.
                oSqlTransection.Commit();
                #endregion

                oSql = new StringBuilder();
                // The newest update time comes only from the URL object Tmp table, not the login
                // table. It is stored in the shared field cVB.dVB_MaxDateDwn for use elsewhere.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNTUrlObjectTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                // The server-side swap runs as one batch in its own transaction. Either all
                // deletes, inserts and the config update apply, or none do.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine();
                // Deletes every live row whose FTUrlRefID appears in the Tmp table. For example,
                // if the live table holds three rows for ref "A" and the Tmp table holds two, all
                // three are removed and the two are inserted. Refs absent from the Tmp table stay
                // as they were.
                oSql.AppendLine("DELETE UOJ");
                oSql.AppendLine("FROM TCNTUrlObject UOJ WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNTUrlObjectTmp UOJT WITH(NOLOCK) ON UOJ.FTUrlRefID = UOJT.FTUrlRefID ");
                oSql.AppendLine();
                // The explicit column list leaves out FNUrlID, which the mapper fills. Only the
                // listed columns are carried into the live table.
                oSql.AppendLine("INSERT INTO TCNTUrlObject");
                oSql.AppendLine("(FTUrlRefID,FNUrlSeq,FNUrlType,FTUrlTable,FTUrlKey,FTUrlAddress,FTUrlPort,FTUrlLogo,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy)");
                oSql.AppendLine("SELECT FTUrlRefID,FNUrlSeq,FNUrlType,FTUrlTable,FTUrlKey,FTUrlAddress,FTUrlPort,FTUrlLogo,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy");
                oSql.AppendLine("FROM TCNTUrlObjectTmp WITH(NOLOCK)");
                oSql.AppendLine();
                // Login rows are replaced the same way, matched only on FTUrlRefID.
                oSql.AppendLine("DELETE UOL");
                oSql.AppendLine("FROM TCNTUrlObjectLogin UOL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNTUrlObjectLoginTmp UOLT WITH(NOLOCK) ON UOL.FTUrlRefID = UOLT.FTUrlRefID ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNTUrlObjectLogin");
                oSql.AppendLine("(FTUrlRefID,FTUrlAddress,FTUolVhost,FTUolUser,FTUolPassword,FTUolKey,FTUolStaActive,FTUolgRmk)");
                oSql.AppendLine("SELECT FTUrlRefID,FTUrlAddress,FTUolVhost,FTUolUser,FTUolPassword,FTUolKey,FTUolStaActive,FTUolgRmk");
                oSql.AppendLine("FROM TCNTUrlObjectLoginTmp WITH(NOLOCK)");
                oSql.AppendLine();
                // In the same transaction, the user value for the three listed system codes is set
                // to an empty string. This runs after the URL rows are replaced.
                oSql.AppendLine("UPDATE TSysConfig WITH(ROWLOCK) SET");
                oSql.AppendLine("FTSysStaUsrValue = ''");
                oSql.AppendLine("WHERE FTSysCode in ('tCN_API2PSMaster','tCN_API2PSSale','tCN_API2CNMember')");
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // On any error, the open transaction is rolled back. THROW then raises the
                // original error again, so the failure reaches the caller of the batch instead of
                // being swallowed on the server.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The result of the batch call is returned as the method's result, using the
                // command timeout from cVB.nVB_CmdTimeout.
                return oDatabase.C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures outside the two bulk copy blocks, such as preparing the tables,
                // reading the max date, or a batch call that throws. It logs them and returns
                // false.
                new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadUrlCenter : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing the transaction here covers every exit, whether committed, rolled
                // back, or failed before the commit. It stays null when BeginTransaction was never
                // reached.
                if (oSqlTransection != null) oSqlTransection.Dispose();
                oSql = null;
                oDatabase = null;
                oNewUrlObject = null;
                oNewUrlObjectLOgin = null;
            }
        }

        /// <summary>
        /// Maps URL object rows. FTUrlLogo is filled by calling SP_PRCtBase64Image with the
        /// incoming logo, the label "Logo" and a key built by joining RefID, Table and Key. For
        /// example, "R1", "T" and "K" give "R1TK". Any exception, including one from that call,
        /// leaves the whole result empty.
        /// </summary>
        private List<cmlTCNTUrlObjectTmp> C_PRCaListUrlObjectCenter(List<cmlResTCNTUrlObject> paoUrlObject)
        {
            var loItems = new List<cmlTCNTUrlObjectTmp>();
            try
            {
                loItems = paoUrlObject.Select(oItem => new cmlTCNTUrlObjectTmp
                {
                    FNUrlID = oItem.rnUrlID,
                    FTUrlRefID = oItem.rtUrlRefID,
                    FNUrlSeq = oItem.rnUrlSeq,
                    FNUrlType = oItem.rnUrlType,
                    FTUrlTable = oItem.rtUrlTable,
                    FTUrlKey = oItem.rtUrlKey,
                    FTUrlAddress = oItem.rtUrlAddress,
                    FTUrlPort = oItem.rtUrlPort,
                    FTUrlLogo = new cSP().SP_PRCtBase64Image(oItem.rtUrlLogo, oItem.rtUrlRefID + oItem.rtUrlTable + oItem.rtUrlKey, "Logo"),
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListUrlObjectCenter : " + oEx.Message, true);
            }
            finally { paoUrlObject = null; }
            return loItems;
        }

        /// <summary>
        /// Maps login rows field by field, including user, password and key values, with no
        /// changes. On a null list or any failure, it logs the error and returns an empty list.
        /// </summary>
        private List<cmlTCNTUrlObjectLoginTmp> C_PRCaListUrlObjectLoginCenter(List<cmlResTCNTUrlObjectLogin> paoUrlObjectLogin)
        {
            var loItems = new List<cmlTCNTUrlObjectLoginTmp>();
            try
            {
                loItems = paoUrlObjectLogin.Select(oItem => new cmlTCNTUrlObjectLoginTmp
                {
                    FTUrlRefID = oItem.rtUrlRefID,
                    FTUrlAddress = oItem.rtUrlAddress,
                    FTUolVhost = oItem.rtUolVhost,
                    FTUolUser = oItem.rtUolUser,
                    FTUolPassword = oItem.rtUolPassword,
                    FTUolKey = oItem.rtUolKey,
                    FTUolStaActive = oItem.rtUolStaActive,
                    FTUolgRmk = oItem.rtUolgRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListUrlObjectLoginCenter : " + oEx.Message, true);
            }
            finally { paoUrlObjectLogin = null; }
            return loItems;
        }

        /// <summary>
        /// Loads the five card-promotion sets into their Tmp tables, then swaps them into the live
        /// tables, matched on document number plus branch code. It returns false on a failed bulk
        /// copy, on any exception, or when the final batch reports failure.
        /// </summary>
        public Boolean C_DWNboDownloadCardPromotion(cmlResItemOfcmlResCardPmtDwn poCardPmtDwn)
        {
            StringBuilder oSql;
            cDatabase oDatabase;
            SqlTransaction oSqlTransection = null;
            cDataReaderAdapter<cmlTFNTCrdPmtHDTmp> oNewTFNTCardPmtHD;
            cDataReaderAdapter<cmlTFNTCrdPmtDTTmp> oNewTFNTCardPmtDT;
            cDataReaderAdapter<cmlTFNTCrdPmtCDTmp> oNewTFNTCardPmtCD;
            cDataReaderAdapter<cmlTFNTCrdPmtHDTmp_L> oNewTFNTCardPmtHD_L;
            cDataReaderAdapter<cmlTFNTCrdPmtHDBchTmp> oNewTFNTCardPmtHDBch;
            try
            {
                oSql = new StringBuilder();
                oDatabase = new cDatabase();
                // Each of the five live tables gets a Tmp counterpart. The later INSERT ... SELECT
                // * statements depend on each pair having the same columns in the same order.
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCrdPmtHD", "TFNTCrdPmtHDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCrdPmtDT", "TFNTCrdPmtDTTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCrdPmtCD", "TFNTCrdPmtCDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCrdPmtHD_L", "TFNTCrdPmtHDTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCrdPmtHDBch", "TFNTCrdPmtHDBchTmp");

                #region Begin Transection
                // All five bulk copies share this one transaction. A failure in any of them rolls
                // back the rows already copied by the earlier ones.
                oSqlTransection = cVB.oVB_ConnDB.BeginTransaction();

                #region Bulk Copy TFNTCardPmtHD

                // The steps for header, detail, CD, language and branch rows all follow the same
                // pattern. Each one maps its list, builds the adapter, maps columns by name, uses
                // batches of 100, and writes to the Tmp table.
                oNewTFNTCardPmtHD = new cDataReaderAdapter<cmlTFNTCrdPmtHDTmp>(C_PRCaListTFNTCardPmtHD(poCardPmtDwn.roItem.raCardPmtHD));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTransection))
                {
                    foreach (string column in oNewTFNTCardPmtHD.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(column, column);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFNTCrdPmtHDTmp";

                    try
                    {
                        bulkCopy.WriteToServer(oNewTFNTCardPmtHD);

                    }
                    catch (Exception oEx)
                    {
                        // For example, if the header copy succeeds and this one fails, the
                        // rollback removes the header Tmp rows too. The method then returns false
                        // without touching any live table.
                        oSqlTransection.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadCardPromotion/TFNTCrdPmtHDTmp : " + oEx.Message, true);
                        return false;
                    }
                } 
                #endregion


                #region Bulk Copy TFNTCardPmtDT

                oNewTFNTCardPmtDT = new cDataReaderAdapter<cmlTFNTCrdPmtDTTmp>(C_PRCaListTFNTCardPmtDT(poCardPmtDwn.roItem.raCardPmtDT));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTransection))
                {
                    foreach (string column in oNewTFNTCardPmtDT.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(column, column);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFNTCrdPmtDTTmp";

                    try
                    {
                        bulkCopy.WriteToServer(oNewTFNTCardPmtDT);

                    }
                    catch (Exception oEx)
                    {
                        oSqlTransection.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadCardPromotion/TFNTCrdPmtDTTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region Bulk Copy TFNTCardPmtCD

                oNewTFNTCardPmtCD = new cDataReaderAdapter<cmlTFNTCrdPmtCDTmp>(C_PRCaListTFNTCardPmtCD(poCardPmtDwn.roItem.raCardPmtCD));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTransection))
                {
                    foreach (string column in oNewTFNTCardPmtCD.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(column, column);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFNTCrdPmtCDTmp";

                    try
                    {
                        bulkCopy.WriteToServer(oNewTFNTCardPmtCD);

                    }
                    catch (Exception oEx)
                    {
                        oSqlTransection.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadCardPromotion/TFNTCrdPmtCDTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion


                #region Bulk Copy TFNTCardPmtHD_L

                oNewTFNTCardPmtHD_L = new cDataReaderAdapter<cmlTFNTCrdPmtHDTmp_L>(C_PRCaListTFNTCardPmtHDLng(poCardPmtDwn.roItem.raCardPmtHD_L));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTransection))
                {
                    foreach (string column in oNewTFNTCardPmtHD_L.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(column, column);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFNTCrdPmtHDTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(oNewTFNTCardPmtHD_L);

                    }
                    catch (Exception oEx)
                    {
                        oSqlTransection.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadCardPromotion/TFNTCrdPmtHDTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region Bulk Copy TFNTCardPmtHDBch

                // This is the last copy in the transaction. Its failure still rolls back the four
                // earlier copies.
                oNewTFNTCardPmtHDBch = new cDataReaderAdapter<cmlTFNTCrdPmtHDBchTmp>(C_PRCaListTFNTCardPmtHDBch(poCardPmtDwn.roItem.raCardPmtHDBch));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTransection))
                {
                    foreach (string column in oNewTFNTCardPmtHDBch.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(column, column);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFNTCrdPmtHDBchTmp";

                    try
                    {
                        bulkCopy.WriteToServer(oNewTFNTCardPmtHDBch);

                    }
                    catch (Exception oEx)
                    {
                        oSqlTransection.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadCardPromotion/TFNTCrdPmtHDBchTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion
                // The commit happens only after all five copies succeed. From this point, the Tmp
                // tables are readable by the separate swap batch.
                oSqlTransection.Commit();
                #endregion

                oSql = new StringBuilder();
                // Only the header Tmp table sets the newest download time stored in
                // cVB.dVB_MaxDateDwn.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNTCrdPmtHDTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine();
                // Each live table loses every row whose FTPmhDocNo and FTBchCode pair appears in
                // its own Tmp table. A document present in the header Tmp table but absent from
                // the detail Tmp table keeps its old detail rows.
                oSql.AppendLine("DELETE HD ");
                oSql.AppendLine("FROM TFNTCrdPmtHD HD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCrdPmtHDTmp HDTmp WITH(NOLOCK) ON HD.FTPmhDocNo = HDTmp.FTPmhDocNo AND HD.FTBchCode = HDTmp.FTBchCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNTCrdPmtHD");
                // No column list is given, so this insert works only while the Tmp and live tables
                // match column for column, including order.
                oSql.AppendLine("SELECT * FROM TFNTCrdPmtHDTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("DELETE DT ");
                oSql.AppendLine("FROM TFNTCrdPmtDT DT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCrdPmtDTTmp DTTmp WITH(NOLOCK) ON DT.FTPmhDocNo = DTTmp.FTPmhDocNo AND DT.FTBchCode = DTTmp.FTBchCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNTCrdPmtDT");
                oSql.AppendLine("SELECT * FROM TFNTCrdPmtDTTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("DELETE CD ");
                oSql.AppendLine("FROM TFNTCrdPmtCD CD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCrdPmtCDTmp CDTmp WITH(NOLOCK) ON CD.FTPmhDocNo = CDTmp.FTPmhDocNo AND CD.FTBchCode = CDTmp.FTBchCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNTCrdPmtCD");
                oSql.AppendLine("SELECT * FROM TFNTCrdPmtCDTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("DELETE HD_L ");
                oSql.AppendLine("FROM TFNTCrdPmtHD_L HD_L WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCrdPmtHDTmp_L HDTmp_L WITH(NOLOCK) ON HD_L.FTPmhDocNo = HDTmp_L.FTPmhDocNo AND HD_L.FTBchCode = HDTmp_L.FTBchCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNTCrdPmtHD_L");
                oSql.AppendLine("SELECT * FROM TFNTCrdPmtHDTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("DELETE HDBch ");
                oSql.AppendLine("FROM TFNTCrdPmtHDBch HDBch WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCrdPmtHDBchTmp HDBchTmp WITH(NOLOCK) ON HDBch.FTPmhDocNo = HDBchTmp.FTPmhDocNo AND HDBch.FTBchCode = HDBchTmp.FTBchCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNTCrdPmtHDBch");
                oSql.AppendLine("SELECT * FROM TFNTCrdPmtHDBchTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The whole swap is sent as one batch with 60 as the second argument. A failure
                // inside it is re-thrown, so false is returned.
                return oDatabase.C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk copy blocks, such as preparing the tables,
                // reading the max date, or a batch call that throws. It logs them under this
                // method's name and returns false.
                new cLog().C_WRTxLog(GetType().Name, "C_DWNboDownloadCardPromotion : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed on every path. The remaining assignments clear local
                // references only.
                if (oSqlTransection != null) oSqlTransection.Dispose();
                oSql = null;
                oDatabase = null;
                poCardPmtDwn = null;
                oNewTFNTCardPmtHD = null;
                oNewTFNTCardPmtDT = null;
                oNewTFNTCardPmtCD = null;
                oNewTFNTCardPmtHDBch = null;
                oNewTFNTCardPmtHD_L = null;
            }
        }
    }
}
