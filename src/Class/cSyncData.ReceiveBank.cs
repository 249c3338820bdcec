/*
 * Moves payment-related master data from web service responses into the local SQL Server database.
 * The Receive helpers only map response lists into temp-table model lists and hand them back to
 * their callers. The Bank and Credit methods run a fixed sequence. First they prepare temp tables
 * shaped like the real tables. Then they bulk-copy the mapped rows into those tables inside a
 * transaction on the shared connection cVB.oVB_ConnDB and store the newest FDLastUpdOn in
 * cVB.dVB_MaxDateDwn. Last, they replace the matching rows in the real tables from the temp tables
 * in one server-side transaction. Errors are logged through cLog and returned as false or as an
 * empty list, never rethrown.
 */
using TeldeVan.Models.DatabaseTmp;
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
        #region Receive
        /// <summary>
        /// ข้อมูล ตารางรูปแบบการชำระเงิน
        /// </summary>
        /// <param name="paoResRcv">ข้อมูล json ตอบกลับจาก webservice</param>
        /// <returns>ข้อมูล ตารางรูปแบบการชำระเงิน</returns>
        /// <Call>cVB_SyncData.C_PRCnDWNbReceive => FN_DWNbReceive</Call>
        /// <Access>Private</Access>
        private List<cmlTFNMRcvTmp> C_PRCaListReceive(List<TeldeVan.Models.Webservice.Respond.Receive.cmlResInfoRcv> paoResRcv)
        {
            // Starts as an empty list, so the method returns an empty list rather than null when
            // the mapping below throws.
            List<cmlTFNMRcvTmp> aoRcv = new List<cmlTFNMRcvTmp>();

            try
            {
                // Builds one temp-table row per response item, copying each field one to one with
                // no conversion or filtering. The assignment happens only after ToList finishes,
                // so a failure part-way leaves aoRcv empty rather than partly filled. A null
                // paoResRcv makes Select throw ArgumentNullException, and a null item throws
                // inside the lambda; both land in the catch below.
                aoRcv = paoResRcv.Select(oItem => new cmlTFNMRcvTmp()
                {
                    FTFmtCode = oItem.rtFmtCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FTRcvCode = oItem.rtRcvCode,
                    FTRcvStaUse = oItem.rtRcvStaUse,
                    FTRcvStaShwInSlip = oItem.rtRcvStaShwInSlip,
                    FTRcv4Ret = oItem.rtRcv4Ret,
                    FTRcv4ChkOut = oItem.rtRcv4ChkOut,
                    FTAppStaAlwRet = oItem.rtAppStaAlwRet,
                    FTAppStaAlwCancel = oItem.rtAppStaAlwCancel,
                    FTAppStaPayLast = oItem.rtAppStaPayLast,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTRcvRefEdc = oItem.rtRcvRefEdc,
                    FTRcvRefExt = oItem.rtRcvRefExt,
                    FTRcvRefDoc = oItem.rtRcvRefDoc,
                    FNRcvQtySlip = oItem.rnRcvQtySlip,
                    FNRcvQtyCopy = oItem.rnRcvQtyCopy,
                    FCRcvPayMin = oItem.rcRcvPayMin,
                    FCRcvPayMax = oItem.rcRcvPayMax,
                    FTRcvStaCshOrCrd = oItem.rtRcvStaCshOrCrd,
                    FTRcvRefID = oItem.rtRcvRefID,
                    FTRcvStaAlwAccPoint = oItem.rtRcvStaAlwAccPoint,
                    FTRcvStaAlwDrawer = oItem.rtRcvStaAlwDrawer,
                    FTRcvStaReason = oItem.rtRcvStaReason,
                    FTRcvStaReqSign = oItem.rtRcvStaReqSign,
                    FTRcvStaShwSum = oItem.rtRcvStaShwSum,
                    FTRcvStaAllRte = oItem.rtRcvStaAllRte,
                    FTRcvRefRate = oItem.rtRcvRefRate
                }).ToList();
            }
            catch (Exception poEx)
            {
                // Logs and swallows the error, so the caller gets the same empty list it would get
                // from an empty response.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListReceive : " + poEx.Message, true);
            }
            finally
            {
                // Clears only this method's own parameter reference; the caller's list and its
                // items are not affected.
                paoResRcv = null;
            }

            return aoRcv;
        }

        /// <summary>
        /// ข้อมูล ตารางภาษารูปแบบการชำระเงิน
        /// </summary>
        /// <param name="paoResRcvLng">ข้อมูล json ตอบกลับจาก webservice</param>
        /// <returns>ข้อมูล ตารางภาษารูปแบบการชำระเงิน</returns>
        /// <Call>cVB_SyncData.C_PRCnDWNbReceive => FN_DWNbReceive</Call>
        /// <Access>Private</Access>
        private List<cmlTFNMRcvTmp_L> C_PRCaListReceiveLng(List<TeldeVan.Models.Webservice.Respond.Receive.cmlResInfoRcvLng> paoResRcvLng)
        {
            // Empty default returned when the mapping throws.
            List<cmlTFNMRcvTmp_L> aoRcvLng = new List<cmlTFNMRcvTmp_L>();

            try
            {
                // Copies language ID, receive code, name and remark for each language row as they
                // are, with the same all-or-nothing assignment after ToList as the receive
                // mapping.
                aoRcvLng = paoResRcvLng.Select(oItem => new cmlTFNMRcvTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTRcvCode = oItem.rtRcvCode,
                    FTRcvName = oItem.rtRcvName,
                    FTRcvRmk = oItem.rtRcvRmk
                }).ToList();
            }
            catch (Exception poEx)
            {
                // Logged and swallowed; the method then returns the empty default list.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListReceiveLng : " + poEx.Message, true);
            }
            finally
            {
                // Affects only the local parameter, not the caller's list.
                paoResRcvLng = null;
            }

            return aoRcvLng;
        }

        /// <summary>
        /// ข้อมูล ตารางการตั้งค่ารูปแบบการชำระเงิน
        /// </summary>
        /// <param name="paoRcvSpc">ข้อมูล json ตอบกลับจาก webservice</param>
        /// <returns>ข้อมูล ตารางการตั้งค่ารูปแบบการชำระเงิน</returns>
        /// <Call>cVB_SyncData.C_PRCnDWNbReceive => FN_DWNbReceive</Call>
        /// <Access>Private</Access>
        private List<cmlTFNMRcvSpcTmp> C_PRCaListReceiveSpc(List<TeldeVan.Models.Webservice.Respond.Receive.cmlResInfoRcvSpc> paoRcvSpc)
        {
            // Empty default returned when the mapping throws.
            List<cmlTFNMRcvSpcTmp> aoRcvSpc = new List<cmlTFNMRcvSpcTmp>();

            try
            {
                // Copies each receive setting row field for field, including the sequence number
                // FNRcvSeq and the branch, merchant, shop and POS codes, without checks or
                // defaults.
                aoRcvSpc = paoRcvSpc.Select(oItem => new cmlTFNMRcvSpcTmp()
                {
                    FTRcvCode = oItem.rtRcvCode,
                    FTAppCode = oItem.rtAppCode,
                    FNRcvSeq = oItem.rnRcvSeq,
                    FTBchCode = oItem.rtBchCode,
                    FTMerCode = oItem.rtMerCode,
                    FTShpCode = oItem.rtShpCode,
                    FTAggCode = oItem.rtAggCode,
                    FTPdtRmk = oItem.rtPdtRmk,
                    FTAppStaAlwRet = oItem.rtAppStaAlwRet,
                    FTAppStaAlwCancel = oItem.rtAppStaAlwCancel,
                    FTAppStaPayLast = oItem.rtAppStaPayLast,
                    FTPosCode = oItem.rtPosCode
                }).ToList();
            }
            catch (Exception poEx)
            {
                // Logged and swallowed; the method then returns the empty default list.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListReceiveSpc : " + poEx.Message, true);
            }
            finally
            {
                paoRcvSpc = null;
            }

            return aoRcvSpc;
        }

        /// <summary>
        /// ข้อมูล ตารางการตั้งค่าย่อยรูปแบบการชำระเงิน
        /// </summary>
        /// <param name="paoRcvSpcConfig">ข้อมูล json ตอบกลับจาก webservice</param>
        /// <returns>ข้อมูล ตารางการตั้งค่าย่อยรูปแบบการชำระเงิน</returns>
        /// <Call>cVB_SyncData.C_PRCnDWNbReceive => FN_DWNbReceive</Call>
        /// <Access>Private</Access>
        private List<cmlTFNMRcvSpcConfigTmp> C_PRCaListReceiveSpcConfig(List<TeldeVan.Models.Webservice.Respond.Receive.cmlResInfoRcvSpcConfig> paoRcvSpcConfig)
        {
            // Empty default returned when the mapping throws.
            List<cmlTFNMRcvSpcConfigTmp> aoRcvSpcConfig = new List<cmlTFNMRcvSpcConfigTmp>();

            try
            {
                // Copies each config row with its receive code, the two sequence numbers and the
                // key and user value fields unchanged.
                aoRcvSpcConfig = paoRcvSpcConfig.Select(oItem => new cmlTFNMRcvSpcConfigTmp()
                {
                    FTRcvCode = oItem.rtRcvCode,
                    FNRcvSeq = oItem.rnRcvSeq,
                    FNSysSeq = oItem.rnSysSeq,
                    FTSysKey = oItem.rtSysKey,
                    FTSysStaUsrValue = oItem.rtSysStaUsrValue,
                    FTSysStaUsrRef = oItem.rtSysStaUsrRef
                }).ToList();
            }
            catch (Exception poEx)
            {
                // Logged and swallowed; the method then returns the empty default list.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListReceiveSpcConfig : " + poEx.Message, true);
            }
            finally
            {
                paoRcvSpcConfig = null;
            }

            return aoRcvSpcConfig;
        }
        #endregion

        #region Bank
        /// <summary>
        /// เอขอมูลจาก webservice มาอัพเดทในฐานข้อมูล
        /// </summary>
        /// <returns>Boolean อัพเดท Bank สำเร็จหรือไม่สำเร็จ</returns>
        /// <Call>cVB_SyncData.C_PRCnDWNbCash => FN_DWNbBank</Call>
        /// <Access>Private</Access>
        private Boolean C_DWNbBank(TeldeVan.Models.Webservice.Respond.Bank.cmlResItemOfcmlResBankDwn poBnk)
        {
            StringBuilder oSql;
            // Starts as null so the finally block can tell whether a transaction was ever opened.
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTFNMBankTmp> oTableAdapter;
            cDataReaderAdapter<cmlTFNMBankTmp_L> oTableAdapter_L;

            try
            {
                //เช็คและสร้าง table
                oSql = new StringBuilder();
                // Creates TFNMBankTmp as an empty copy of TFNMBank when it does not exist. SELECT
                // TOP 0 * INTO copies the column list and types but no rows.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMBankTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFNMBankTmp FROM TFNMBank with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Rebuilds the temp table when its column count differs from the real table's, so
                // the later INSERT ... SELECT * lines up column for column. Only the count is
                // compared, so a changed type or a renamed column with the same count does not
                // trigger a rebuild.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMBankTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMBank' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFNMBankTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFNMBankTmp FROM TFNMBank with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Empties the temp table on every run, so it holds only this response's rows when
                // the merge runs.
                oSql.AppendLine("TRUNCATE TABLE TFNMBankTmp");
                oSql.AppendLine("");
                // Same create-or-rebuild check and truncate for the language table, compared
                // against TFNMBank_L.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMBankTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFNMBankTmp_L FROM TFNMBank_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMBankTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMBank_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFNMBankTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFNMBankTmp_L FROM TFNMBank_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFNMBankTmp_L");
                // Runs the whole preparation batch through its own call before the transaction
                // below is opened.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                //เอาข้อมูลที่ลงใน temp แล้ว มาใส่ตาราง temp ใน database
                List<cmlTFNMBankTmp> aoBnk = C_PRCaListBank(poBnk.roItem.raBank);
                // A null roItem throws on the mapping line above and is caught by the outer catch
                // before any transaction exists. The transaction is opened on the shared
                // connection cVB.oVB_ConnDB, which must already be open, and both bulk copies
                // below take part in it.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();

                // model
                oTableAdapter = new cDataReaderAdapter<cmlTFNMBankTmp>(aoBnk);
                // Passing oTransaction makes this copy part of the open transaction, so the later
                // Rollback or Commit covers these rows.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    // Maps each adapter column to the destination column of the same name, so the
                    // property names of cmlTFNMBankTmp must match the columns of TFNMBankTmp.
                    foreach (String loColumn in oTableAdapter.ColumnNames) oBulkCopy.ColumnMappings.Add(loColumn, loColumn);

                    // Sends rows in batches of 100. All batches stay inside the same transaction,
                    // so a failure in any batch is undone by the rollback below.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFNMBankTmp";
                    try { oBulkCopy.WriteToServer(oTableAdapter); }
                    catch (Exception poEx)
                    {
                        // Rolls back and returns false; the finally block still runs and disposes
                        // the transaction.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBank : " + poEx.Message, true);
                        return false;
                    }
                }

                // model lang
                oTableAdapter_L = new cDataReaderAdapter<cmlTFNMBankTmp_L>(C_PRCaListBankLng(poBnk.roItem.raBankLng));
                // Language rows are copied in the same transaction as the base rows, so a failure
                // here also undoes the TFNMBankTmp rows copied just before.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (String loColumn in oTableAdapter_L.ColumnNames) oBulkCopy.ColumnMappings.Add(loColumn, loColumn);

                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFNMBankTmp_L";
                    // Same name-based column mapping, batch size and rollback-then-false handling
                    // as the base copy.
                    try { oBulkCopy.WriteToServer(oTableAdapter_L); }
                    catch (Exception poEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBank : " + poEx.Message, true);
                        return false;
                    }
                }

                //commit เพื่อให้ถ่ายข้อมูลจาก control
                oTransaction.Commit();

                //หา วันที่ ของ lastupdate ล่าสุด
                oSql = new StringBuilder();
                // Reads the newest FDLastUpdOn among the rows just loaded and overwrites the
                // shared cVB.dVB_MaxDateDwn with it. This runs after the commit, so the query sees
                // the copied rows. For example, if the loaded rows carry times T1 < T2, T2 is
                // stored.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMBankTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                //เอาข้อมูลจากตาราง temp ใน database มาอัพเดทตารางจริงใน database
                oSql.Clear();
                // The merge runs as one server-side batch inside TRY/CATCH with its own
                // transaction, so the base and language tables are replaced together or not at
                // all.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // model
                oSql.AppendLine("DELETE BNK ");
                // Deletes every real row whose FTBnkCode appears in the temp table, then inserts
                // all temp rows. For example, real codes A and C with temp codes A and B leave A
                // replaced, B added and C untouched. Rows missing from the response are never
                // removed.
                oSql.AppendLine("FROM TFNMBank BNK WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNMBankTmp BNKT WITH(NOLOCK) ON BNK.FTBnkCode = BNKT.FTBnkCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNMBank");
                // SELECT * depends on both tables having the same column order, which the SELECT
                // TOP 0 * INTO copy gives.
                oSql.AppendLine("SELECT * FROM TFNMBankTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // model lang
                oSql.AppendLine("DELETE BNKL ");
                // Language rows are matched on both FTBnkCode and FNLngID, so only the language
                // entries present in the response are replaced; other languages of the same bank
                // stay.
                oSql.AppendLine("FROM TFNMBank_L BNKL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNMBankTmp_L BNKLT WITH(NOLOCK) ON BNKL.FTBnkCode = BNKLT.FTBnkCode");
                oSql.AppendLine("   AND  BNKL.FNLngID = BNKLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNMBank_L");
                oSql.AppendLine("SELECT * FROM TFNMBankTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // Rolls back only if a transaction is still open, then THROW re-raises the
                // original error to the code that ran the batch.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The method returns C_SETbDataQuery's own result. If that call throws instead,
                // the outer catch logs the error and returns false.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception poEx)
            {
                // Also reached when an error happens after the temp-table commit, for example in
                // the MAX query. In that case the temp rows stay committed while the real tables
                // are unchanged.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbBank : " + poEx.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction on every path. Disposing a transaction that was neither
                // committed nor rolled back, for example when a column mapping throws, rolls it
                // back.
                if (oTransaction != null) oTransaction.Dispose();
                //clear ram
                poBnk = null;
                oSql = null;
                oTransaction = null;
                oTableAdapter = null;
                oTableAdapter_L = null;
            }
        }

        /// <summary>
        /// เติมข้อมูลแบบไม่ใช้ภาษาลง model
        /// </summary>
        /// <param name="paoResBank">ข้อมูล model ธนาคาร</param>
        /// <returns>model ธนาคาร</returns>
        /// <Call>cVB_SyncData.FN_DWNbBank => C_DWNbBank</Call>
        /// <Access>Private</Access>
        private List<cmlTFNMBankTmp> C_PRCaListBank(List<TeldeVan.Models.Webservice.Respond.Bank.cmlResInfoBank> paoResBank)
        {
            // Empty default returned when the mapping throws.
            List<cmlTFNMBankTmp> aoBnk = new List<cmlTFNMBankTmp>();

            try
            {
                // Copies only the bank code and the create and update audit fields; names live in
                // the language rows.
                aoBnk = paoResBank.Select(oItem => new cmlTFNMBankTmp()
                {
                    FTBnkCode = oItem.rtBnkCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception poEx)
            {
                // Logged and swallowed. C_DWNbBank then bulk-copies an empty list, which leaves
                // TFNMBankTmp empty.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListBank : " + poEx.Message, true);
            }
            finally
            {
                // Affects only the local parameter, not the caller's list.
                paoResBank = null;
            }

            return aoBnk;
        }

        /// <summary>
        /// เติมข้อมูลที่ใช้ภาษาลง model
        /// </summary>
        /// <param name="paoResBankLng">ข้อมูล model ธนาคาร ที่ใช้ภาษา</param>
        /// <returns>model ธนาคาร</returns>
        /// <Call>cVB_SyncData.FN_DWNbBank => C_DWNbBank</Call>
        /// <Access>Private</Access>
        private List<cmlTFNMBankTmp_L> C_PRCaListBankLng(List<TeldeVan.Models.Webservice.Respond.Bank.cmlResInfoBankLng> paoResBankLng)
        {
            // Empty default returned when the mapping throws.
            List<cmlTFNMBankTmp_L> aoBnkLng = new List<cmlTFNMBankTmp_L>();

            try
            {
                // Copies language ID, bank code, name and remark per row. The pair of FTBnkCode
                // and FNLngID is what the merge matches on.
                aoBnkLng = paoResBankLng.Select(oItem => new cmlTFNMBankTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTBnkCode = oItem.rtBnkCode,
                    FTBnkName = oItem.rtBnkName,
                    FTBnkRmk = oItem.rtBnkRmk
                }).ToList();
            }
            catch (Exception poEx)
            {
                // Logged and swallowed; the method then returns the empty default list.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListBankLng : " + poEx.Message, true);
            }
            finally
            {
                // Affects only the local parameter, not the caller's list.
                paoResBankLng = null;
            }

            return aoBnkLng;
        }
        #endregion

        #region Credit
        /// <summary>
        /// เอขอมูลจาก webservice มาอัพเดทในฐานข้อมูล
        /// </summary>
        /// <returns>Boolean อัพเดท Credit สำเร็จหรือไม่สำเร็จ</returns>
        /// <Call>cVB_SyncData.C_PRCnDWNbCredit => FN_DWNbCredit</Call>
        /// <Access>Private</Access>
        private Boolean C_DWNbCredit(TeldeVan.Models.Webservice.Respond.CreditCard.cmlResItemOfcmlResCreditCardDwn poCrd)
        {
            StringBuilder oSql;
            // Starts as null so the finally block can tell whether a transaction was ever opened.
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTFNMCreditCardTmp> oTableAdapter;
            cDataReaderAdapter<cmlTFNMCreditCardTmp_L> oTableAdapter_L;

            try
            {
                //เช็คและสร้าง table
                oSql = new StringBuilder();
                // Same create, column-count rebuild and truncate steps as the bank temp tables,
                // applied to TFNMCreditCardTmp against TFNMCreditCard.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCreditCardTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFNMCreditCardTmp FROM TFNMCreditCard with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCreditCardTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCreditCard' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFNMCreditCardTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFNMCreditCardTmp FROM TFNMCreditCard with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFNMCreditCardTmp");
                oSql.AppendLine("");
                // Language temp table handled the same way against TFNMCreditCard_L.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCreditCardTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFNMCreditCardTmp_L FROM TFNMCreditCard_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCreditCardTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCreditCard_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFNMCreditCardTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFNMCreditCardTmp_L FROM TFNMCreditCard_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFNMCreditCardTmp_L");
                // Runs the preparation batch before the transaction below is opened.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                //เอาข้อมูลที่ลงใน temp แล้ว มาใส่ตาราง temp ใน database
                List<cmlTFNMCreditCardTmp> aoCrd = C_PRCaListCredit(poCrd.roItem.raCreditCard);
                // A null roItem throws on the mapping line above, before any transaction exists.
                // Both credit bulk copies then take part in this one transaction on the shared
                // connection.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();

                // model
                oTableAdapter = new cDataReaderAdapter<cmlTFNMCreditCardTmp>(aoCrd);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    // Property names of cmlTFNMCreditCardTmp must match the TFNMCreditCardTmp
                    // columns, because the mapping is by name.
                    foreach (String loColumn in oTableAdapter.ColumnNames) oBulkCopy.ColumnMappings.Add(loColumn, loColumn);

                    // Batches of 100, all inside the same transaction.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFNMCreditCardTmp";
                    try { oBulkCopy.WriteToServer(oTableAdapter); }
                    catch (Exception poEx)
                    {
                        // Rolls back, logs and returns false; the finally block disposes the
                        // transaction.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCredit : " + poEx.Message, true);
                        return false;
                    }
                }

                // model lang
                oTableAdapter_L = new cDataReaderAdapter<cmlTFNMCreditCardTmp_L>(C_PRCaListCreditLng(poCrd.roItem.raCreditCardLng));
                // A failure in this language copy also undoes the card rows copied before it in
                // the same transaction.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (String loColumn in oTableAdapter_L.ColumnNames) oBulkCopy.ColumnMappings.Add(loColumn, loColumn);

                    oBulkCopy.BatchSize = 100;  
                    oBulkCopy.DestinationTableName = "dbo.TFNMCreditCardTmp_L";
                    try { oBulkCopy.WriteToServer(oTableAdapter_L); }
                    catch (Exception poEx)
                    {
                        // Same rollback-then-false path as the base copy.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCredit : " + poEx.Message, true);
                        return false;
                    }
                }
                //commit เพื่อให้ถ่ายข้อมูลจาก control
                oTransaction.Commit();

                //หา วันที่ ของ lastupdate ล่าสุด
                oSql = new StringBuilder();
                // Stores the newest card FDLastUpdOn in the shared cVB.dVB_MaxDateDwn, overwriting
                // whatever an earlier sync step left there.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMCreditCardTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                //เอาข้อมูลจากตาราง temp ใน database มาอัพเดทตารางจริงใน database
                oSql.Clear();
                // One server-side transaction replaces the card and card-language rows together;
                // the CATCH block rolls back and rethrows.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE CRD ");
                // Matches on FTCrdCode: cards in the response replace their old rows, new cards
                // are added, and cards not in the response stay.
                oSql.AppendLine("FROM TFNMCreditCard CRD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNMCreditCardTmp CRDT WITH(NOLOCK) ON CRD.FTCrdCode = CRDT.FTCrdCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNMCreditCard");
                oSql.AppendLine("SELECT * FROM TFNMCreditCardTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // model lang
                oSql.AppendLine("DELETE CRDL ");
                // Language rows are matched on card code plus FNLngID, so only the languages sent
                // are replaced.
                oSql.AppendLine("FROM TFNMCreditCard_L CRDL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNMCreditCardTmp_L CRDLT WITH(NOLOCK) ON CRDL.FTCrdCode = CRDLT.FTCrdCode");
                oSql.AppendLine("   AND  CRDL.FNLngID = CRDLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNMCreditCard_L");
                oSql.AppendLine("SELECT * FROM TFNMCreditCardTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The method returns C_SETbDataQuery's result; an exception from that call falls
                // through to the outer catch.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception poEx)
            {
                // Also reached after the temp-table commit, for example when the MAX query fails,
                // leaving the temp rows committed and the real tables unchanged.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbCredit : " + poEx.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction on every path; an uncommitted, not-rolled-back
                // transaction is rolled back on disposal.
                if (oTransaction != null) oTransaction.Dispose();
                //clear ram
                poCrd = null;
                oSql = null;
                oTransaction = null;
                oTableAdapter = null;
                oTableAdapter_L = null;
            }
        }
        
        /// <summary>
        /// เติมข้อมูลแบบไม่ใช้ภาษาลง model
        /// </summary>
        /// <param name="paoResCredit">ข้อมูล model บัตรเครดิต</param>
        /// <returns>model บัตรเครดิต</returns>
        /// <Call>cVB_SyncData.FN_DWNbCredit => C_DWNbCredit</Call>
        /// <Access>Private</Access>
        private List<cmlTFNMCreditCardTmp> C_PRCaListCredit(List<TeldeVan.Models.Webservice.Respond.CreditCard.cmlResInfoCreditCard> paoResCredit)
        {
            // Empty default returned when the mapping throws.
            List<cmlTFNMCreditCardTmp> aoCrd = new List<cmlTFNMCreditCardTmp>();

            try
            {
                // Copies each card's bank code, charge percentage FCCrdChgPer, card code, card
                // format and audit fields as they are. No check is made that the bank code exists
                // in TFNMBank.
                aoCrd = paoResCredit.Select(oItem => new cmlTFNMCreditCardTmp()
                {
                    FTBnkCode = oItem.rtBnkCode,
                    FCCrdChgPer = oItem.rcCrdChgPer,
                    FTCrdCode = oItem.rtCrdCode,
                    FTCrdCrdFmt = oItem.rtCrdCrdFmt,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception poEx)
            {
                // Logged and swallowed. C_DWNbCredit then copies an empty list, which leaves
                // TFNMCreditCardTmp empty.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCredit : " + poEx.Message, true);
            }
            finally
            {
                // Affects only the local parameter, not the caller's list.
                paoResCredit = null;
            }

            return aoCrd;
        }
        #endregion
    }
}
