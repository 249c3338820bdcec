/*
 * Downloaded master data is staged and merged into live SQL Server tables, and two stored
 * procedures are run for redeem and coupon data. Each download method first maps web-service
 * response items to staging row objects. It then bulk-copies those rows into the staging tables
 * inside one client transaction on the shared connection cVB.oVB_ConnDB and commits. Next it
 * records the newest FDLastUpdOn in the shared cVB.dVB_MaxDateDwn. Finally it runs a server-side
 * batch that deletes live rows matching staging keys and inserts every staging row. Each step
 * reports failure by logging and returning false rather than throwing.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Interface;
using TeldeVan.Models.Webservice.Respond.TxnAPI;
using TeldeVan.Models.Webservice.Respond.System;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        #region cSyncData/Redeem

        /// <summary>
        /// Insert code: TNCPSTRedeemTmp2
        /// Insert Date: 07/12/2021
        /// Update Code: TNCPSTRedeem
        /// Drop Code: SyncData/cSyncData
        /// Create Date: 07/12/2021
        /// Last Update: 07/12/2021
        /// </summary>
        public Boolean W_PRCbGetRedeem2Tmp()
        {
            // Declared outside the try so the finally block can reach it.
            SqlParameter[] poPara = null;

            try
            {
                // Today's date is formatted as yyyy-MM-dd, which is exactly ten characters and
                // fits VarChar(10). Branch, merchant and shop codes fall back to an empty string
                // when the shared value is null, so the procedure never receives a null input.
                poPara = new SqlParameter[]
                {
                    new SqlParameter("@ptSaleDate", SqlDbType.VarChar, 10){Value = DateTime.Now.ToString("yyyy-MM-dd")},
                    new SqlParameter("@ptBchReq", SqlDbType.VarChar, 5){Value = cVB.tVB_BchCode ?? string.Empty },
                    new SqlParameter("@ptMerchantReq", SqlDbType.VarChar, 5){Value = cVB.tVB_Merchart ?? string.Empty },
                    new SqlParameter("@ptShopReq", SqlDbType.VarChar, 5){Value = cVB.tVB_ShpCode ?? string.Empty },
                    new SqlParameter("@FNResult", OleDbType.Integer){Direction = ParameterDirection.Output},
                };

                cDatabase poDB = new cDatabase();
                // The method returns exactly the helper's boolean. The parameter array goes by
                // ref, and the output parameter's name is passed alongside it.
                if (poDB.C_DATbExecuteStoreProcedure(cVB.oVB_Config, "STP_PRCxGetRedeem", ref poPara, "@FNResult"))
                {
                    return true;
                }
                return false;

            }
            catch (Exception oEx)
            {
                // Any exception, including one from building parameters or from the database call,
                // is logged and turned into false, so callers only ever see a boolean.
                new cLog().C_WRTxLog(this.GetType().Name, "W_PRCbGetRedeem : " + oEx.Message, true);
                return false;
            }
            finally
            {
                poPara = null;
            }
        }

        /// <summary>
        /// Table: TNCPSTRedeemCouponTmp2
        /// Insert Date: 21/12/2021
        /// Create Date: 21/12/2021
        /// </summary>
        public Boolean W_PRCbGetRedeemCoupon2Tmp()
        {
            // Declared outside the try so the finally block can reach it.
            SqlParameter[] poPara = null;

            try
            {
                // Same inputs as the redeem call: today's date as a ten-character string and
                // null-safe branch, merchant and shop codes, plus an integer output parameter.
                poPara = new SqlParameter[]
                {
                    new SqlParameter("@ptSaleDate", SqlDbType.VarChar, 10){Value = DateTime.Now.ToString("yyyy-MM-dd")},
                    new SqlParameter("@ptBchReq", SqlDbType.VarChar, 5){Value = cVB.tVB_BchCode ?? string.Empty },
                    new SqlParameter("@ptMerchantReq", SqlDbType.VarChar, 5){Value = cVB.tVB_Merchart ?? string.Empty },
                    new SqlParameter("@ptShopReq", SqlDbType.VarChar, 5){Value = cVB.tVB_ShpCode ?? string.Empty },
                    new SqlParameter("@FNResult", SqlDbType.Int){Direction = ParameterDirection.Output},
                };

                cDatabase poDB = new cDatabase();
                // The result mirrors the helper's boolean. A false here means the procedure call
                // reported failure, not that an exception occurred.
                if (poDB.C_DATbExecuteStoreProcedure(cVB.oVB_Config, "STP_PRCxGetCoupon", ref poPara, "@FNResult"))
                {
                    return true;
                }
                return false;

            }
            catch (Exception oEx)
            {
                // Exceptions are logged under this class name and reported as false.
                new cLog().C_WRTxLog(this.GetType().Name, "W_PRCbGetRedeemCoupon2Tmp : " + oEx.Message, true);
                return false;
            }
            finally
            {
                poPara = null;
            }
        }

        #endregion cSyncData/Redeem

        #region TxnAPI

        /// <summary>
        /// Takes one response holding three lists: API heads, API language rows and per-scope API
        /// settings. Returns true only when all three bulk copies commit and the merge batch
        /// succeeds.
        /// </summary>
        private Boolean C_DWNboTxnAPI(cmlResItemOfcmlResTxnAPIDwn poTxnAPI)
        {
            StringBuilder tSql;
            cDatabase poDatabase;
            // Initialised to null so the finally block can tell whether a transaction was ever
            // started before disposing it.
            SqlTransaction poTran = null;
            cDataReaderAdapter<cmlTCNMTxnAPITmp> poAdapterTxn;
            cDataReaderAdapter<cmlTCNMTxnAPITmp_L> poAdapterTxnLng;
            cDataReaderAdapter<cmlTCNMTxnSpcAPITmp> poAdapterTxnSpc;

            try
            {
                tSql = new StringBuilder();
                poDatabase = new cDatabase();

                // Each staging table is prepared by name before the transaction opens, so the bulk
                // copies below have destinations to write into.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMTxnAPI", "TCNMTxnAPITmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMTxnAPI_L", "TCNMTxnAPITmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMTxnSpcAPI", "TCNMTxnSpcAPITmp");

                // All three bulk copies share this one transaction. A failure in any of them rolls
                // back the rows already copied by the others, so the staging tables are never left
                // half filled by this call.
                poTran = cVB.oVB_ConnDB.BeginTransaction();

                #region Head

                // The mapped list is wrapped in a reader adapter so SqlBulkCopy can stream it. If
                // mapping failed, the list is empty and no rows are copied.
                poAdapterTxn = new cDataReaderAdapter<cmlTCNMTxnAPITmp>(C_PRCaListTxnAPI(poTxnAPI.roItem.raTCNMTxnAPI));

                // The bulk copy must run on the same connection that opened the transaction and be
                // given that transaction; otherwise SqlBulkCopy rejects the call.
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTran))
                {
                    foreach (var tItem in poAdapterTxn.ColumnNames)
                    {
                        // Each adapter column is mapped to a destination column of the same name.
                        // This makes the copy independent of column order in the staging table.
                        oBulk.ColumnMappings.Add(tItem.ToString(), tItem.ToString());
                    }
                    // Rows go to the server in groups of 100. For example, 250 rows are sent as
                    // batches of 100, 100 and 50, all inside the outer transaction, so they commit
                    // or roll back together.
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMTxnAPITmp";
                    // The copy has its own try so that a failure can roll back explicitly and
                    // return false before the next table is touched.
                    try { oBulk.WriteToServer(poAdapterTxn); }
                    catch (Exception oErr)
                    {
                        // Rolling back here undoes every staging row written so far in this call.
                        // The finally block then disposes the finished transaction.
                        poTran.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboTxnAPI/TCNMTxnAPITmp : " + oErr.Message, true);
                        return false;
                    }
                }

                #endregion Head

                #region Lng

                poAdapterTxnLng = new cDataReaderAdapter<cmlTCNMTxnAPITmp_L>(C_PRCaListTxnAPILng(poTxnAPI.roItem.raTCNMTxnAPILng));

                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTran))
                {
                    foreach (var tItem in poAdapterTxnLng.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tItem.ToString(), tItem.ToString());
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMTxnAPITmp_L";
                    try { oBulk.WriteToServer(poAdapterTxnLng); }
                    catch (Exception oErr)
                    {
                        poTran.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboTxnAPI/TCNMTxnAPITmp_L : " + oErr.Message, true);
                        return false;
                    }
                }

                #endregion Lng

                #region Txn Spc API

                poAdapterTxnSpc = new cDataReaderAdapter<cmlTCNMTxnSpcAPITmp>(C_PRCaListTxnSpcAPI(poTxnAPI.roItem.raTCNMTxnSpcAPI));

                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTran))
                {
                    foreach (var tItem in poAdapterTxnSpc.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tItem.ToString(), tItem.ToString());
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMTxnSpcAPITmp";
                    try { oBulk.WriteToServer(poAdapterTxnSpc); }
                    catch (Exception oErr)
                    {
                        poTran.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboTxnAPI/TCNMTxnSpcAPITmp : " + oErr.Message, true);
                        return false;
                    }
                }

                #endregion Txn Spc API


                // The commit is reached only after all three copies succeed, so the merge below
                // always reads a complete set of staging rows.
                poTran.Commit();

                //ดึงค่า max date ที่พึ่งทำการ Dwn
                tSql = new StringBuilder();
                // The newest last-update time among the freshly staged heads is taken from the
                // head staging table only.
                tSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMTxnAPITmp WITH(NOLOCK) ");

                // The value overwrites cVB.dVB_MaxDateDwn, which every download method in this
                // class also sets. After a run it holds whichever method's value was written last.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(tSql.ToString());

                //Update TCNMTxnAPI
                tSql.Clear();
                // The merge runs as one server transaction wrapped in TRY/CATCH. Any failing
                // statement rolls back all deletes and inserts and rethrows, so the live tables
                // are never left with rows deleted but not reinserted.
                tSql.AppendLine("BEGIN TRY");
                tSql.AppendLine("BEGIN TRANSACTION");

                // This is an upsert by key, not a full replace. If live holds codes A and C and
                // staging holds A and B, then A is deleted, A and B are inserted, and C is kept.
                tSql.AppendLine("DELETE API ");
                tSql.AppendLine("FROM TCNMTxnAPI API WITH(ROWLOCK)");
                tSql.AppendLine("INNER JOIN TCNMTxnAPITmp APITmp WITH(NOLOCK) ON API.FTApiCode = APITmp.FTApiCode ");
                tSql.AppendLine();
                // SELECT * inserts by column position, so each staging table must have the same
                // columns in the same order as its live table.
                tSql.AppendLine("INSERT INTO TCNMTxnAPI");
                tSql.AppendLine("SELECT * FROM TCNMTxnAPITmp WITH(NOLOCK) ");
                tSql.AppendLine();
                tSql.AppendLine("DELETE APIL ");
                tSql.AppendLine("FROM TCNMTxnAPI_L APIL WITH(ROWLOCK)");
                tSql.AppendLine("INNER JOIN TCNMTxnAPITmp_L APILTmp WITH(NOLOCK) ON APIL.FTApiCode = APILTmp.FTApiCode ");
                tSql.AppendLine();
                tSql.AppendLine("INSERT INTO TCNMTxnAPI_L");
                tSql.AppendLine("SELECT * FROM TCNMTxnAPITmp_L WITH(NOLOCK) ");
                tSql.AppendLine();
                // Settings rows match only when all seven codes are equal (API, company, agency,
                // branch, merchant, shop and POS). A live row that differs from a staged row only
                // in FTPosCode is kept alongside it.
                tSql.AppendLine("DELETE SAPI ");
                tSql.AppendLine("FROM TCNMTxnSpcAPI SAPI WITH(ROWLOCK)");
                tSql.AppendLine("INNER JOIN TCNMTxnSpcAPITmp SAPITmp WITH(NOLOCK) ON SAPI.FTApiCode = SAPITmp.FTApiCode AND SAPI.FTCmpCode = SAPITmp.FTCmpCode");
                tSql.AppendLine("AND SAPI.FTAgnCode = SAPITmp.FTAgnCode AND SAPI.FTBchCode = SAPITmp.FTBchCode");
                tSql.AppendLine("AND SAPI.FTMerCode = SAPITmp.FTMerCode AND SAPI.FTShpCode = SAPITmp.FTShpCode");
                tSql.AppendLine("AND SAPI.FTPosCode = SAPITmp.FTPosCode ");
                tSql.AppendLine();
                tSql.AppendLine("INSERT INTO TCNMTxnSpcAPI");
                tSql.AppendLine("SELECT * FROM TCNMTxnSpcAPITmp WITH(NOLOCK) ");
                tSql.AppendLine();

                tSql.AppendLine("COMMIT TRANSACTION");
                tSql.AppendLine("END TRY");
                // THROW re-raises the original error after rollback, so the query helper that runs
                // this batch sees it as a failure. The method's result is that helper's boolean,
                // returned on the next statement.
                tSql.AppendLine("BEGIN CATCH");
                tSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                tSql.AppendLine("       ROLLBACK TRAN;");
                tSql.AppendLine("   THROW;");
                tSql.AppendLine("END CATCH");

                //UpdateTCNMTxnAPITmp
                return poDatabase.C_SETbDataQuery(tSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Errors outside the per-copy handlers land here, such as failures while creating
                // staging tables, mapping or running the merge. They are logged and returned as
                // false.
                new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboRedeem : " + oEx.Message, true);
                return false;
            }
            finally
            {
                poDatabase = null;
                tSql = null;
                poTxnAPI = null;
                poAdapterTxn = null;
                poAdapterTxnLng = null;
                poAdapterTxnSpc = null;
                // Disposing a transaction that was neither committed nor rolled back rolls it
                // back. An exception between BeginTransaction and Commit therefore leaves no
                // staged rows behind.
                if (poTran != null) poTran.Dispose();
            }
        }

        /// <summary>
        /// Converts response settings items to staging rows field by field, so output order and
        /// count match the input.
        /// </summary>
        private List<cmlTCNMTxnSpcAPITmp> C_PRCaListTxnSpcAPI(List<cmlResInfoTxnSpcAPI> paoTxnSpcAPI)
        {
            List<cmlTCNMTxnSpcAPITmp> aoTxnSpcAPI = new List<cmlTCNMTxnSpcAPITmp>();

            try
            {
                // ToList runs the projection right away, inside the try, so any error surfaces
                // here rather than later during the bulk copy. A null input list makes Select
                // throw, which is caught.
                aoTxnSpcAPI = paoTxnSpcAPI.Select(oItem => new cmlTCNMTxnSpcAPITmp
                {
                    FTApiCode = oItem.rtApiCode,
                    FTCmpCode = oItem.rtCmpCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FTBchCode = oItem.rtBchCode,
                    FTMerCode = oItem.rtMerCode,
                    FTShpCode = oItem.rtShpCode,
                    FTPosCode = oItem.rtPosCode,
                    FTApiFmtCode = oItem.rtApiFmtCode,
                    FTApiURL = oItem.rtApiURL,
                    FTSpaUsrCode = oItem.rtSpaUsrCode,
                    FTSpaUsrPwd = oItem.rtSpaUsrPwd,
                    FTSpaApiKey = oItem.rtSpaApiKey,
                    FTSpaRmk = oItem.rtSpaRmk,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();

                return aoTxnSpcAPI;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListTxnSpcAPI : " + oEx.Message, true);
                // On failure the list is still the empty one created above, so the caller copies
                // zero rows instead of receiving null.
                return aoTxnSpcAPI;
            }
            finally
            {
                paoTxnSpcAPI = null;
            }
        }

        /// <summary>
        /// Maps language rows one to one: code, language id, name and remark.
        /// </summary>
        private List<cmlTCNMTxnAPITmp_L> C_PRCaListTxnAPILng(List<cmlResInfoTxnAPILng> paoTxnAPILng)
        {
            List<cmlTCNMTxnAPITmp_L> aoTxnAPILng = new List<cmlTCNMTxnAPITmp_L>();
            try
            {
                // Materialised inside the try so that a null source or a failing item is caught
                // here.
                aoTxnAPILng = paoTxnAPILng.Select(oItem => new cmlTCNMTxnAPITmp_L
                {
                    FTApiCode = oItem.rtApiCode,
                    FNLngID = oItem.rnLngID,
                    FTApiName = oItem.rtApiName,
                    FTApiRmk = oItem.rtApiRmk
                }).ToList();

                return aoTxnAPILng;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListTxnAPILng : " + oEx.Message, true);
                return aoTxnAPILng;
            }
            finally
            {
                paoTxnAPILng = null;
            }
        }

        /// <summary>
        /// Unlike its sibling mappers this one is public, but it behaves the same way: one staging
        /// row per response item, and an empty list on error.
        /// </summary>
        public List<cmlTCNMTxnAPITmp> C_PRCaListTxnAPI(List<cmlResInfoTxnAPI> paoTxnAPI)
        {
            List<cmlTCNMTxnAPITmp> aoTxnAPI = new List<cmlTCNMTxnAPITmp>();
            try
            {
                // The FNApiGrpSeq group sequence is copied as given; no ordering or renumbering
                // happens here.
                aoTxnAPI = paoTxnAPI.Select(oItem => new cmlTCNMTxnAPITmp
                {
                    FTApiCode = oItem.rtApiCode,
                    FTApiTxnType = oItem.rtApiTxnType,
                    FTApiPrcType = oItem.rtApiPrcType,
                    FTApiGrpPrc = oItem.rtApiGrpPrc,
                    FNApiGrpSeq = oItem.rnApiGrpSeq,
                    FTApiFmtCode = oItem.rtApiFmtCode,
                    FTApiURL = oItem.rtApiURL,
                    FTApiLoginUsr = oItem.rtApiLoginUsr,
                    FTApiLoginPwd = oItem.rtApiLoginPwd,
                    FTApiToken = oItem.rtApiToken,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();

                return aoTxnAPI;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListTxnAPI : " + oEx.Message, true);
                return aoTxnAPI;
            }
            finally
            {
                paoTxnAPI = null;
            }
        }


        #endregion TxnAPI

        #region cSyncData/Wahouse

        /// <summary>
        /// Table : TLKMWaHouseTmp
        /// Insert Date : 20-12-2021
        /// Create Date :  20-12-2021
        /// </summary>
        public Boolean C_DWNboInterfaceWahouse(cmlResListOfcmlResInfoLinkWahouse paoWah)
        {
            // Follows the same stage, commit and merge sequence as the API download, but for a
            // single warehouse link table.
            StringBuilder tSql;
            cDatabase poDatabase;
            SqlTransaction oTran = null;
            cDataReaderAdapter<cmlTLKMWaHouseTmp> poAdapterWahouse;

            try
            {
                tSql = new StringBuilder();
                poDatabase = new cDatabase();

                // The staging table is prepared before the transaction begins, as in the other
                // download methods.
                new cDatabase().C_PRCxCreateDatabaseTmp("TLKMWaHouse", "TLKMWaHouseTmp");

                oTran = cVB.oVB_ConnDB.BeginTransaction();

                #region Wahouse

                // The response's raItems list is mapped and wrapped for streaming. A null or
                // failing list yields zero rows.
                poAdapterWahouse = new cDataReaderAdapter<cmlTLKMWaHouseTmp>(C_PRCaListInterfaceWahouse(paoWah.raItems));

                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTran))
                {
                    foreach (var tItem in poAdapterWahouse.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tItem.ToString(), tItem.ToString());
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TLKMWaHouseTmp";
                    try { oBulk.WriteToServer(poAdapterWahouse); }
                    catch (Exception oErr)
                    {
                        oTran.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboInterfaceWahouse/TLKMWaHouseTmp : " + oErr.Message, true);
                        return false;
                    }
                }
                #endregion Wahouse


                // This commits the single staged table; nothing is merged into live data until the
                // batch below runs.
                oTran.Commit();

                //ดึงค่า max date ที่พึ่งทำการ Dwn
                tSql = new StringBuilder();
                tSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TLKMWaHouseTmp WITH(NOLOCK) ");

                // Overwrites the shared cVB.dVB_MaxDateDwn with the newest staged warehouse update
                // time.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(tSql.ToString());

                //Update TLKMWaHouse
                tSql.Clear();
                tSql.AppendLine("BEGIN TRY");
                tSql.AppendLine("BEGIN TRANSACTION");

                // The warehouse key is the trio of agency, branch and warehouse codes. Only live
                // rows matching all three are replaced, and other warehouses stay untouched.
                tSql.AppendLine("DELETE WAH ");
                tSql.AppendLine("FROM TLKMWaHouse WAH WITH(ROWLOCK)");
                tSql.AppendLine("INNER JOIN TLKMWaHouseTmp WAHTmp WITH(NOLOCK) ON WAH.FTAgnCode = WAHTmp.FTAgnCode ");
                tSql.AppendLine("AND WAH.FTBchCode = WAHTmp.FTBchCode AND WAH.FTWahCode = WAHTmp.FTWahCode ");
                tSql.AppendLine();
                tSql.AppendLine("INSERT INTO TLKMWaHouse");
                tSql.AppendLine("SELECT * FROM TLKMWaHouseTmp WITH(NOLOCK) ");
                tSql.AppendLine();

                tSql.AppendLine("COMMIT TRANSACTION");
                tSql.AppendLine("END TRY");
                tSql.AppendLine("BEGIN CATCH");
                tSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                tSql.AppendLine("       ROLLBACK TRAN;");
                tSql.AppendLine("   THROW;");
                tSql.AppendLine("END CATCH");

                //UpdateTLKMWaHouseTmp
                return poDatabase.C_SETbDataQuery(tSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboInterfaceWahouse : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposal comes first here. Any transaction left open by an exception is rolled
                // back.
                if (oTran != null) oTran.Dispose();
                tSql = null;
                poDatabase = null;
                paoWah = null;
                poAdapterWahouse = null;
            }
        }

        /// <summary>
        /// Maps warehouse link items one to one into staging rows and returns an empty list if the
        /// input is null or mapping throws.
        /// </summary>
        private List<cmlTLKMWaHouseTmp> C_PRCaListInterfaceWahouse(List<cmlResLinkWahouseInfo> paoWah)
        {
            List<cmlTLKMWaHouseTmp> aoWahouse = new List<cmlTLKMWaHouseTmp>();

            try
            {
                // Every field is copied unchanged, including the create and update audit values.
                aoWahouse = paoWah.Select(oItem => new cmlTLKMWaHouseTmp()
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FTBchCode = oItem.rtBchCode,
                    FTWahCode = oItem.rtWahCode,
                    FTWahRefNo = oItem.rtWahRefNo,
                    FTWahStaChannel = oItem.rtWahStaChannel,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();

                return aoWahouse;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListInterfaceWahouse : " + oEx.Message, true);
                return aoWahouse;
            }
            finally
            {
                paoWah = null;
            }
        }

        #endregion cSyncData/Wahouse

        #region cSyncData/Sys Display Policy

        /// <summary>
        /// Table : TSysDisPolicyTmp
        /// Insert Date : 20-12-2021
        /// Create Date :  20-12-2021
        /// </summary>
        public Boolean C_DWNboSysDisPolicy(cmlResItemOfcmlResDisPolicyDwn poDisPolicy)
        {
            // Stages three lists (policy heads, their language rows and the discount policy
            // pairs), then merges each into its live table in one server transaction.
            StringBuilder tSql;
            cDatabase poDatabase;
            SqlTransaction oTran = null;
            cDataReaderAdapter<cmlTSysDisPolicyTmp> poAdapterDis;
            cDataReaderAdapter<cmlTSysDisPolicyTmp_L> poAdapterDisLng;

            try
            {
                tSql = new StringBuilder();
                poDatabase = new cDatabase();

                // Three staging tables are prepared, one for each list bulk-copied below.
                new cDatabase().C_PRCxCreateDatabaseTmp("TSysDisPolicy", "TSysDisPolicyTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TSysDisPolicy_L", "TSysDisPolicyTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTDiscPolicy", "TPSTDiscPolicyTmp");

                oTran = cVB.oVB_ConnDB.BeginTransaction();

                #region Dis Head

                // Policy heads are copied first. A failure here rolls back and returns before the
                // other two lists are read.
                poAdapterDis = new cDataReaderAdapter<cmlTSysDisPolicyTmp>(C_PRCaListSysDisPolicy(poDisPolicy.roItem.raDisPolicy));

                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTran))
                {
                    foreach (var tItem in poAdapterDis.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tItem.ToString(), tItem.ToString());
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TSysDisPolicyTmp";
                    try { oBulk.WriteToServer(poAdapterDis); }
                    catch (Exception oErr)
                    {
                        oTran.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboInterfaceWahouse/TSysDisPolicyTmp : " + oErr.Message, true);
                        return false;
                    }
                }

                #endregion Dis Head

                #region Dis Lng

                poAdapterDisLng = new cDataReaderAdapter<cmlTSysDisPolicyTmp_L>(C_PRCaListSysDisPolicyLng(poDisPolicy.roItem.raDisPolicyLng));

                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTran))
                {
                    foreach (var tItem in poAdapterDisLng.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tItem.ToString(), tItem.ToString());
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TSysDisPolicyTmp_L";
                    try { oBulk.WriteToServer(poAdapterDisLng); }
                    catch (Exception oErr)
                    {
                        oTran.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboInterfaceWahouse/TSysDisPolicyTmp_L : " + oErr.Message, true);
                        return false;
                    }
                }

                #endregion Dis Lng

                #region Dis Discount

                // The third copy uses the same transaction. A failure rolls back the two earlier
                // copies as well.
                var poAdapterDiscount = new cDataReaderAdapter<cmlTPSTDiscPolicyTmp>(C_PRCaListTPSTDiscPolicy(poDisPolicy.roItem.raTPSTDiscPolicy));

                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTran))
                {
                    foreach (var tItem in poAdapterDiscount.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tItem.ToString(), tItem.ToString());
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TPSTDiscPolicyTmp";
                    try { oBulk.WriteToServer(poAdapterDiscount); }
                    catch (Exception oErr)
                    {
                        oTran.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboInterfaceWahouse/TPSTDiscPolicyTmp : " + oErr.Message, true);
                        return false;
                    }
                }

                #endregion Dis Discount


                // The commit is reached only after all three lists are staged.
                oTran.Commit();

                //ดึงค่า max date ที่พึ่งทำการ Dwn
                tSql = new StringBuilder();
                // The download date comes from the policy head staging table only, not from the
                // language or discount pair rows.
                tSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TSysDisPolicyTmp WITH(NOLOCK) ");

                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(tSql.ToString());

                //Update TSysDisPolicy
                tSql.Clear();
                tSql.AppendLine("BEGIN TRY");
                tSql.AppendLine("BEGIN TRANSACTION");

                tSql.AppendLine();

                // Heads and language rows are each keyed by FTDisCode alone. Every live language
                // row for a staged code is removed before the staged ones are inserted, so that
                // code's languages come only from the download.
                tSql.AppendLine("DELETE DIS ");
                tSql.AppendLine("FROM TSysDisPolicy DIS WITH(ROWLOCK)");
                tSql.AppendLine("INNER JOIN TSysDisPolicyTmp DISTmp WITH(NOLOCK) ON DIS.FTDisCode = DISTmp.FTDisCode ");
                tSql.AppendLine();
                tSql.AppendLine("INSERT INTO TSysDisPolicy");
                tSql.AppendLine("SELECT * FROM TSysDisPolicyTmp WITH(NOLOCK) ");
                tSql.AppendLine();

                tSql.AppendLine("DELETE DISL ");
                tSql.AppendLine("FROM TSysDisPolicy_L DISL WITH(ROWLOCK)");
                tSql.AppendLine("INNER JOIN TSysDisPolicyTmp_L DISLTmp WITH(NOLOCK) ON DISL.FTDisCode = DISLTmp.FTDisCode ");
                tSql.AppendLine();
                tSql.AppendLine("INSERT INTO TSysDisPolicy_L");
                tSql.AppendLine("SELECT * FROM TSysDisPolicyTmp_L WITH(NOLOCK) ");
                tSql.AppendLine();

                // Discount policy rows match on the pair of codes X and Y. A staged pair replaces
                // only the live row with both the same X and the same Y.
                tSql.AppendLine("DELETE  TDisc ");
                tSql.AppendLine("FROM TPSTDiscPolicy TDisc WITH(ROWLOCK)");
                tSql.AppendLine("INNER JOIN TPSTDiscPolicyTmp TDiscTmp WITH(NOLOCK) ON TDisc.FTDpcDisCodeX = TDiscTmp.FTDpcDisCodeX AND TDisc.FTDpcDisCodeY = TDiscTmp.FTDpcDisCodeY ");
                tSql.AppendLine();
                tSql.AppendLine("INSERT INTO TPSTDiscPolicy");
                tSql.AppendLine("SELECT * FROM TPSTDiscPolicyTmp WITH(NOLOCK) ");
                tSql.AppendLine();

                tSql.AppendLine("COMMIT TRANSACTION");
                tSql.AppendLine("END TRY");
                tSql.AppendLine("BEGIN CATCH");
                tSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                tSql.AppendLine("       ROLLBACK TRAN;");
                tSql.AppendLine("   THROW;");
                tSql.AppendLine("END CATCH");

                // The result is the query helper's boolean. An error raised by THROW in the batch
                // is reported by that helper rather than by the catch below.
                return poDatabase.C_SETbDataQuery(tSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_DWNboSysDisPolicy : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed whether it committed, rolled back or was left open
                // by an exception.
                if (oTran != null) oTran.Dispose();
                tSql = null;
                poDatabase = null;
                poDisPolicy = null;
                poAdapterDis = null;
                poAdapterDisLng = null;
            }
        }

        #endregion cSyncData/Sys Display Policy
    }
}
