/*
 * Moves data between the local database, a remote web API and a RabbitMQ broker, with shared
 * settings and connection objects held in static fields of cVB. The tax upload reads one header
 * flagged as pending in the change log, gathers every child row of that document, posts them as
 * one JSON body and, on reply code "001", marks that document's log rows as sent. The monitor step
 * builds a status message from values in cVB and publishes it, opening and closing its own broker
 * connection each time. The receive-spec download maps API items to rows, bulk-loads them into a
 * scratch table, then swaps the matching live rows in one server-side transaction.
 */
using TeldeVan.Models.Database;
using Dapper;
using Newtonsoft.Json;
using RabbitMQ.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region Method

        #region SYNC

        /// <summary>
        /// Uploads at most one pending tax document per call and returns true when the API accepted
        /// it or when nothing was pending. It returns false on a failed post, a non-OK HTTP status,
        /// a reply code other than "001" or an exception thrown before the update; in all of these
        /// the log rows stay at '1', so the same document is picked again on the next call.
        /// </summary>
        private Boolean C_SYNbTax(cmlTSysSyncData poSync)
        {
            var oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            cmlTPSTTax ocmlMaster = new cmlTPSTTax();
            Boolean bStatus = false;
            try
            {

                oSql.AppendLine("SELECT DISTINCT HD.FTAgnCode, HD.FTBchCode, HD.FTXshDocNo, HD.FTShpCode, HD.FNXshDocType, HD.FDXshDocDate, HD.FTXshCshOrCrd, HD.FTXshVATInOrEx, HD.FTDptCode, HD.FTWahCode, HD.FTPosCode,");
                oSql.AppendLine("HD.FTShfCode, HD.FNSdtSeqNo, HD.FTUsrCode, HD.FTSpnCode, HD.FTXshApvCode, HD.FTCstCode, HD.FTXshDocVatFull, HD.FTXshRefExt, HD.FDXshRefExtDate, HD.FTXshRefInt,");
                oSql.AppendLine("HD.FDXshRefIntDate, HD.FTXshRefAE, HD.FNXshDocPrint, HD.FTRteCode, HD.FCXshRteFac, HD.FCXshTotal, HD.FCXshTotalNV, HD.FCXshTotalNoDis, HD.FCXshTotalB4DisChgV, HD.FCXshTotalB4DisChgNV,");
                oSql.AppendLine("HD.FTXshDisChgTxt, HD.FCXshDis, HD.FCXshChg, HD.FCXshTotalAfDisChgV, HD.FCXshTotalAfDisChgNV, HD.FCXshRefAEAmt, HD.FCXshAmtV, HD.FCXshAmtNV, HD.FCXshVat, HD.FCXshVatable,");
                oSql.AppendLine("HD.FTXshWpCode, HD.FCXshWpTax, HD.FCXshGrand, HD.FCXshRnd, HD.FTXshGndText, HD.FCXshPaid, HD.FCXshLeft, HD.FTXshRmk, HD.FTXshStaRefund, HD.FTXshStaDoc,");
                oSql.AppendLine("HD.FTXshStaApv, HD.FTXshStaPrcStk, HD.FTXshStaPaid, HD.FNXshStaDocAct, HD.FNXshStaRef, HD.FDLastUpdOn, HD.FTLastUpdBy, HD.FDCreateOn, HD.FTCreateBy");
                oSql.AppendLine(",HD.FTXshRefTax,HD.FTXshStaETax,HD.FTRsnCode,HD.FCXshLeftCN,HD.FCXshLeftDN,HD.FTXshETaxStatus");
                oSql.AppendLine("FROM TPSTTaxHD HD with(nolock)");
                // Pending means a type-90 change-log row with status '1', joined on shift code and
                // document number, so a header without such a log row is never selected.
                oSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC with(nolock) ON HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo AND TLC.FNLogType = 90 AND ISNULL(TLC.FTLogStaPrc,'') = '1'");
                using (SqlConnection oConn = new cDatabase().C_CONoDatabase(cVB.oVB_Config))
                {
                    // Take(1) runs after Dapper has returned the rows, so the SQL itself still
                    // reads every pending header.
                    ocmlMaster.aoTPSTTaxHD = oConn.Query<cmlTPSTTaxHD>(oSql.ToString()).Take(1).ToList();
                    if (ocmlMaster.aoTPSTTaxHD.Count > 0)
                    {
                        // Only the first pending header is kept and sent, with the child rows of its
                        // document; further pending headers go in later calls of the caller's loop.
                        var oParam = new { FTAgnCode = ocmlMaster.aoTPSTTaxHD[0].FTAgnCode ?? "", FTBchCode = ocmlMaster.aoTPSTTaxHD[0].FTBchCode ?? "", FTXshDocNo = ocmlMaster.aoTPSTTaxHD[0].FTXshDocNo ?? "" };

                        // Every child query below is keyed on the same agency, branch and document
                        // number, with null header keys sent as '' so no parameter is ever null.
                        oSql = new StringBuilder();
                        oSql.AppendLine("SELECT DISTINCT HDCst.FTAgnCode, HDCst.FTBchCode,HDCst.FTXshDocNo,HDCst.FTXshCardID,HDCst.FTXshCardNo,HDCst.FNXshCrTerm,HDCst.FDXshDueDate,");
                        oSql.AppendLine("HDCst.FDXshBillDue,HDCst.FTXshCtrName,HDCst.FDXshTnfDate,HDCst.FTXshRefTnfID,HDCst.FNXshAddrShip,HDCst.FTXshAddrTax");
                        oSql.AppendLine(",HDCst.FTXshCstName,HDCst.FTXshCstTel");
                        oSql.AppendLine(",HDCst.FTXshCourier,HDCst.FTXshCourseID,HDCst.FTXshCstEmail");
                        oSql.AppendLine("FROM TPSTTaxHDCst HDCst with(nolock)");
                        oSql.AppendLine("WHERE HDCst.FTAgnCode = @FTAgnCode AND HDCst.FTBchCode = @FTBchCode AND HDCst.FTXshDocNo = @FTXshDocNo");
                        ocmlMaster.aoTPSTTaxHDCst = oConn.Query<cmlTPSTTaxHDCst>(oSql.ToString(), oParam).ToList();

                        oSql = new StringBuilder();
                        oSql.AppendLine("SELECT DISTINCT HDDis.FTAgnCode, HDDis.FTBchCode,HDDis.FTXshDocNo,HDDis.FDXhdDateIns,HDDis.FTXhdDisChgTxt,HDDis.FTXhdDisChgType,");
                        oSql.AppendLine("HDDis.FCXhdTotalAfDisChg,HDDis.FCXhdDisChg,HDDis.FCXhdAmt");
                        oSql.AppendLine("FROM TPSTTaxHDDis HDDis with(nolock)");
                        oSql.AppendLine("WHERE HDDis.FTAgnCode = @FTAgnCode AND HDDis.FTBchCode = @FTBchCode AND HDDis.FTXshDocNo = @FTXshDocNo");
                        ocmlMaster.aoTPSTTaxHDDis = oConn.Query<cmlTPSTTaxHDDis>(oSql.ToString(), oParam).ToList();

                        oSql.Clear();
                        oSql.AppendLine("SELECT FTAgnCode,FTBchCode,FTXshDocNo,FTAddTaxNo,FTAddName,FTAddRmk,FTAddCountry,FTAreCode,FTZneCode,");
                        oSql.AppendLine("FTAddVersion,FTAddV1No,FTAddV1Soi,FTAddV1Village,FTAddV1Road,FTAddV1SubDist,FTAddV1DstCode,");
                        oSql.AppendLine("FTAddV1PvnCode,FTAddV1PostCode,FTAddV2Desc1,FTAddV2Desc2,FTAddWebsite,FTAddLongitude,");
                        oSql.AppendLine("FTAddLatitude,FTAddStaBusiness,FTAddStaHQ,FTAddStaBchCode,FTAddTel,FTAddFax,FTAddRefNo,");
                        oSql.AppendLine("FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy,FTAddPostCode,FTAddEmail");
                        oSql.AppendLine("FROM TPSTTaxHDAddress with(nolock)");
                        oSql.AppendLine("WHERE FTAgnCode = @FTAgnCode AND FTBchCode = @FTBchCode AND FTXshDocNo = @FTXshDocNo");
                        // Address rows are copied per document, unlike the tax-address master read
                        // further down, which is keyed only on a tax number.
                        ocmlMaster.aoTPSTTaxHDAddress = oConn.Query<cmlTPSTTaxHDAddress>(oSql.ToString(), oParam).ToList();

                        oSql = new StringBuilder();
                        oSql.AppendLine("SELECT DISTINCT DT.FTAgnCode,DT.FTBchCode,DT.FTXshDocNo,DT.FNXsdSeqNo,DT.FTPdtCode,DT.FTXsdPdtName,DT.FTPunCode,DT.FTPunName,");
                        oSql.AppendLine("DT.FTPplCode,DT.FCXsdFactor,DT.FTXsdBarCode,DT.FTSrnCode,DT.FTXsdVatType,DT.FTVatCode,DT.FCXsdVatRate,DT.FTXsdSaleType,");
                        oSql.AppendLine("DT.FCXsdSalePrice,DT.FCXsdQty,DT.FCXsdQtyAll,DT.FCXsdSetPrice,DT.FCXsdAmtB4DisChg,DT.FTXsdDisChgTxt,DT.FCXsdDis,");
                        oSql.AppendLine("DT.FCXsdChg,DT.FCXsdNet,DT.FCXsdNetAfHD,DT.FCXsdVat,DT.FCXsdVatable,DT.FCXsdWhtAmt,DT.FTXsdWhtCode,");
                        oSql.AppendLine("DT.FCXsdWhtRate,DT.FCXsdCostIn,DT.FCXsdCostEx,DT.FTXsdStaPdt,DT.FCXsdQtyLef,DT.FCXsdQtyRfn,DT.FTXsdStaPrcStk,");
                        oSql.AppendLine("DT.FTXsdStaAlwDis,DT.FNXsdPdtLevel,DT.FTXsdPdtParent,DT.FCXsdQtySet,DT.FTPdtStaSet,DT.FTXsdRmk,");
                        oSql.AppendLine("DT.FDLastUpdOn,DT.FTLastUpdBy,DT.FDCreateOn,DT.FTCreateBy");
                        oSql.AppendLine("FROM TPSTTaxDT DT with(nolock)");
                        oSql.AppendLine("WHERE DT.FTAgnCode = @FTAgnCode AND DT.FTBchCode = @FTBchCode AND DT.FTXshDocNo = @FTXshDocNo");
                        ocmlMaster.aoTPSTTaxDT = oConn.Query<cmlTPSTTaxDT>(oSql.ToString(), oParam).ToList();

                        oSql = new StringBuilder();
                        oSql.AppendLine("SELECT DISTINCT DTDis.FTAgnCode,DTDis.FTBchCode,DTDis.FTXshDocNo,DTDis.FNXsdSeqNo,DTDis.FDXddDateIns,DTDis.FNXddStaDis,");
                        oSql.AppendLine("DTDis.FTXddDisChgTxt,DTDis.FTXddDisChgType,DTDis.FCXddNet,DTDis.FCXddValue");
                        oSql.AppendLine("FROM TPSTTaxDTDis DTDis with(nolock)");
                        oSql.AppendLine("WHERE DTDis.FTAgnCode = @FTAgnCode AND DTDis.FTBchCode = @FTBchCode AND DTDis.FTXshDocNo = @FTXshDocNo");
                        ocmlMaster.aoTPSTTaxDTDis = oConn.Query<cmlTPSTTaxDTDis>(oSql.ToString(), oParam).ToList();

                        oSql = new StringBuilder();
                        oSql.AppendLine("SELECT DISTINCT RC.FTAgnCode,RC.FTBchCode,RC.FTXshDocNo,RC.FNXrcSeqNo,RC.FTRcvCode,RC.FTRcvName,RC.FTXrcRefNo1,RC.FTXrcRefNo2,");
                        oSql.AppendLine("RC.FDXrcRefDate,RC.FTXrcRefDesc,RC.FTBnkCode,RC.FTRteCode,RC.FCXrcRteFac,RC.FCXrcFrmLeftAmt,RC.FCXrcUsrPayAmt,");
                        oSql.AppendLine("RC.FCXrcDep,RC.FCXrcNet,RC.FCXrcChg,RC.FTXrcRmk,RC.FTPhwCode,RC.FTXrcRetDocRef,RC.FTXrcStaPayOffline,");
                        oSql.AppendLine("RC.FDLastUpdOn,RC.FTLastUpdBy,RC.FDCreateOn,RC.FTCreateBy");
                        oSql.AppendLine("FROM TPSTTaxRC RC with(nolock)");
                        oSql.AppendLine("WHERE RC.FTAgnCode = @FTAgnCode AND RC.FTBchCode = @FTBchCode AND RC.FTXshDocNo = @FTXshDocNo");
                        ocmlMaster.aoTPSTTaxRC = oConn.Query<cmlTPSTTaxRC>(oSql.ToString(), oParam).ToList();

                        // The tax-address lookup runs only when the document has customer rows;
                        // with none, aoTCNMTaxAddress is not assigned here.
                        if (ocmlMaster.aoTPSTTaxHDCst != null && ocmlMaster.aoTPSTTaxHDCst.Count > 0)
                        {
                            oSql = new StringBuilder();
                            oSql.AppendLine("SELECT DISTINCT ADDR.FTAgnCode,ADDR.FTAddTaxNo,ADDR.FNLngID,ADDR.FTAddRefNo,ADDR.FTAddName,");
                            oSql.AppendLine("ADDR.FTAddRmk,ADDR.FTAddCountry,ADDR.FTAreCode,ADDR.FTZneCode,ADDR.FTAddVersion,");
                            oSql.AppendLine("ADDR.FTAddV1No,ADDR.FTAddV1Soi,ADDR.FTAddV1Village,ADDR.FTAddV1Road,ADDR.FTAddV1SubDist,");
                            oSql.AppendLine("ADDR.FTAddV1DstCode,ADDR.FTAddV1PvnCode,ADDR.FTAddV1PostCode,ADDR.FTAddV2Desc1,ADDR.FTAddV2Desc2,");
                            oSql.AppendLine("ADDR.FTAddWebsite,	ADDR.FTAddLongitude,ADDR.FTAddLatitude,ADDR.FTAddStaBusiness,ADDR.FTAddStaHQ,");
                            oSql.AppendLine("ADDR.FTAddStaBchCode,ADDR.FTAddTel,ADDR.FTAddFax,ADDR.FDLastUpdOn,ADDR.FTLastUpdBy,");
                            oSql.AppendLine("ADDR.FDCreateOn,ADDR.FTCreateBy");
                            oSql.AppendLine("FROM TCNMTaxAddress_L ADDR with(nolock)");
                            oSql.AppendLine("WHERE ADDR.FTAddTaxNo = @FTAddTaxNo");
                            // Only the card ID of the first customer row is used as the tax
                            // number, even if several customer rows came back.
                            ocmlMaster.aoTCNMTaxAddress = oConn.Query<cmlTCNMTaxAddress>(oSql.ToString(), new { FTAddTaxNo = ocmlMaster.aoTPSTTaxHDCst[0].FTXshCardID ?? "" }).ToList();
                        }

                        oSql = new StringBuilder();
                        oSql.AppendLine("SELECT DISTINCT FTAgnCode,FTBchCode,FTXshDocNo,FTXshRefDocNo,FTXshRefType,FTXshRefKey,FDXshRefDocDate FROM TPSTTaxHDDocRef");
                        oSql.AppendLine("WHERE FTAgnCode = @FTAgnCode AND FTBchCode = @FTBchCode AND FTXshDocNo = @FTXshDocNo");
                        ocmlMaster.aoTPSTTaxHDDocRef = oConn.Query<cmlTPSTTaxHDDocRef>(oSql.ToString(), oParam).ToList();

                        // The header and all child collections go out together as one JSON object,
                        // so the API receives a complete document in a single request.
                        string tJsonParameter = JsonConvert.SerializeObject(ocmlMaster);

                        TeldeVan.Class.cClientService oClientApi = new TeldeVan.Class.cClientService();
                        oClientApi = new TeldeVan.Class.cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);

                        HttpResponseMessage oResPonse = new HttpResponseMessage();
                        try
                        {
                            // The target URL is the sale API base followed by the upload path
                            // stored on the sync record.
                            oResPonse = oClientApi.C_POSToInvoke(cVB.tVB_API2PSSale + poSync.FTSynUriUld, tJsonParameter, 50);
                        }
                        catch (Exception oEx)
                        {
                            // A thrown post is logged and ends the method with false before any
                            // update, leaving the log rows pending for a retry.
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxTax : " + oEx.Message, true);
                            return false;
                        }

                        // Any status other than 200 skips both the update and the log entry, so
                        // the method returns false without a message.
                        if (oResPonse.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            // The body is read synchronously through .Result; if it deserializes
                            // to null, the rtCode check throws and the outer catch logs it.
                            var roResponse = JsonConvert.DeserializeObject<TeldeVan.Models.Webservice.Respond.cmlResResult>(oResPonse.Content.ReadAsStringAsync().Result);
                            if (roResponse.rtCode == "001")
                            {
                                oSql = new StringBuilder();
                                oSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                oSql.AppendLine("SET FTLogStaPrc = '2'");
                                oSql.AppendLine(",FDLastUpdOn = GETDATE()");
                                // The mark-sent update matches only the pending type-90 rows of
                                // the document whose child rows were uploaded.
                                oSql.AppendLine("WHERE FNLogType = 90 AND ISNULL(FTLogStaPrc,'') = '1' AND FTLogCode = @FTLogCode AND FTLogDocNo = @FTLogDocNo");
                                // FTShfCode is passed as FTLogCode to mirror the join in the
                                // header query, so exactly the rows that made this header pending
                                // are set to '2'.
                                oConn.Execute(oSql.ToString(), new { FTLogCode = ocmlMaster.aoTPSTTaxHD[0].FTShfCode ?? "", FTLogDocNo = ocmlMaster.aoTPSTTaxHD[0].FTXshDocNo ?? "" });
                                bStatus = true;
                            }
                            else
                            {
                                // A rejected document keeps its log rows at '1' and is sent again
                                // on a later call.
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxTax : " + roResponse.rtMsg, true);
                            }
                        }

                        // Reached after both accepted and rejected replies.
                        oResPonse.Dispose();
                        oClientApi.C_PRCxCloseConn();
                    }
                    else
                    {
                        // No pending log row joined a tax header, so every pending type-90 row is
                        // set to '3' to stop it being queried again, and the call counts as
                        // success.
                        oSql = new StringBuilder();
                        oSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                        oSql.AppendLine("SET FTLogStaPrc = '3'");
                        oSql.AppendLine(",FDLastUpdOn = GETDATE()");
                        oSql.AppendLine("WHERE FNLogType = 90 AND ISNULL(FTLogStaPrc,'') = '1'");
                        // Runs through its own cDatabase helper rather than the oConn opened
                        // above.
                        oDatabase.C_SETxDataQuery(oSql.ToString());
                        bStatus = true;
                    }

                }

                return bStatus;
            }
            catch (Exception oEx)
            {
                // Errors thrown after the '2' update still return true, because bStatus was
                // already set.
                new cLog().C_WRTxLog("cSyncData", "C_SYNxTax : " + oEx.Message, true);
                return bStatus;
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
        }

        #endregion

        #region Monitor

        /// <summary>
        /// Sends one status message to the HQ broker per call. It returns quietly, sending nothing,
        /// if any of the four HQ broker settings is empty, and it replaces the factory, connection
        /// and channel held in cVB on each run.
        /// </summary>
        public void C_PRCxMonitorServ()
        {
            // Used below as the exchange argument of BasicPublish, not as a queue name, with
            // branch plus POS code as the routing key.
            string tQueue = "AR_XPepairingSale";
            TeldeVan.Models.RabbitMQ.cmlMonitorReq oMonitor;
            try
            {
                if (String.IsNullOrEmpty(cVB.tVB_HQMQHost)) return;
                if (String.IsNullOrEmpty(cVB.tVB_HQMQUsr)) return;
                if (String.IsNullOrEmpty(cVB.tVB_HQMQPwd)) return;
                if (String.IsNullOrEmpty(cVB.tVB_HQMQVirtual)) return;

                // The settings are copied into the shared RabbitMQ config first, and the factory
                // is then filled from that config rather than from the raw settings.
                cVB.oVB_RabbitMQConfig.tHostName = cVB.tVB_HQMQHost;
                cVB.oVB_RabbitMQConfig.tUserName = cVB.tVB_HQMQUsr;
                cVB.oVB_RabbitMQConfig.tPassword = cVB.tVB_HQMQPwd;
                cVB.oVB_RabbitMQConfig.tVirtual = cVB.tVB_HQMQVirtual;

                cVB.oVB_MQFactory = new ConnectionFactory();
                cVB.oVB_MQFactory.HostName = cVB.oVB_RabbitMQConfig.tHostName;
                cVB.oVB_MQFactory.UserName = cVB.oVB_RabbitMQConfig.tUserName;
                cVB.oVB_MQFactory.Password = cVB.oVB_RabbitMQConfig.tPassword;
                cVB.oVB_MQFactory.VirtualHost = cVB.oVB_RabbitMQConfig.tVirtual;

                // The connection and channel are kept in cVB fields only for the length of this
                // call; both are closed after the publish.
                cVB.oVB_MQConn = cVB.oVB_MQFactory.CreateConnection();
                cVB.oVB_MQModel = cVB.oVB_MQConn.CreateModel();

                oMonitor = new TeldeVan.Models.RabbitMQ.cmlMonitorReq();
                oMonitor.tBchCode = cVB.tVB_BchCode;
                oMonitor.tPosCode = cVB.tVB_PosCode;
                // Type "5" is sent when no sale total is waiting, with a zero total and empty sync
                // fields; type "1" carries the waiting total, the sync time and the last document
                // number.
                if (!cVB.cVB_MonitorSalGrand.HasValue)
                {
                    oMonitor.tType = "5";
                    oMonitor.cPosGrand = 0;
                    oMonitor.tPosLastSync = "";
                    oMonitor.tPosLastDocNo = "";
                }
                else
                {
                    oMonitor.tType = "1";
                    oMonitor.cPosGrand = cVB.cVB_MonitorSalGrand.Value;
                    // Day/month/year with 24-hour time, while the request date below uses
                    // year-month-day.
                    oMonitor.tPosLastSync = cVB.dVB_TimeStamp.ToString("dd/MM/yyyy HH:mm:ss");
                    oMonitor.tPosLastDocNo = cVB.tVB_MonitorDocNo;
                    // Cleared before the publish, so each waiting total is reported at most once;
                    // for example, a waiting total of 1250.50 is sent once as type "1", and the
                    // next call sends type "5" unless the total is set again.
                    cVB.cVB_MonitorSalGrand = null;
                }
                oMonitor.tDateRequest = DateTime.Now.ToString("yyyy-MM-dd");

                string tJsonMonitor = JsonConvert.SerializeObject(oMonitor);
                // With mandatory set to false, the broker drops a message it cannot route without
                // telling the sender; the body is UTF-8 JSON with no message properties.
                cVB.oVB_MQModel.BasicPublish(tQueue, cVB.tVB_BchCode + cVB.tVB_PosCode, false, null, Encoding.UTF8.GetBytes(tJsonMonitor));

                cVB.oVB_MQModel.Close();
                cVB.oVB_MQConn.Close();
                cVB.oVB_MQFactory = null;
            }
            catch (Exception oEx)
            {
                // Any failure, including a refused connection, is only logged, and the caller gets
                // no signal.
                new cLog().C_WRTxLog("cSyncData", "C_PRCxMonitorServ : " + oEx.Message, true);
                return;
            }
            finally
            {
                oMonitor = null;
            }
        }

        #endregion

        #region DWNbRcvSpc

        /// <summary>
        /// Replaces the live receive-spec rows that match downloaded ones in three stages: prepare
        /// an empty scratch table, bulk-load it inside a client transaction, then delete and insert
        /// on the server in one transaction. Returns the result of that last stage, or false if
        /// loading failed or anything threw.
        /// </summary>
        private Boolean C_DWNbRcvSpc(Models.Webservice.Respond.Receive.cmlResItemOfcmlResRcvSpcDwn poRcvSpc)
        {
            StringBuilder oSql;
            SqlTransaction oTrans = null;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTFNMRcvSpcTmp> oDatReader;
            try
            {
                oSql = new StringBuilder();

                // Creates the scratch table as an empty copy of the live table's columns when it
                // does not exist yet.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMRcvSpcTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TFNMRcvSpcTmp FROM TFNMRcvSpc with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only the column counts are compared, so a scratch table with the same number of
                // columns is reused as it stands, and one with a different count is dropped and
                // rebuilt.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMRcvSpcTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMRcvSpc' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TFNMRcvSpcTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TFNMRcvSpcTmp FROM TFNMRcvSpc with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Emptied each run so that only this download's rows are staged.
                oSql.AppendLine("TRUNCATE TABLE TFNMRcvSpcTmp");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // A null item list becomes an empty list through the mapper's catch, so the run
                // goes on with zero rows and later deletes and inserts nothing.
                List<Models.DatabaseTmp.cmlTFNMRcvSpcTmp> aoRcvSpc = C_PRCaListRcvSpc(poRcvSpc.roItem.raRcvSpc);

                // The bulk copy is bound to this transaction on the shared cVB.oVB_ConnDB, which
                // the cast below requires to be a SqlConnection.
                oTrans = cVB.oVB_ConnDB.BeginTransaction();

                oDatReader = new cDataReaderAdapter<Models.DatabaseTmp.cmlTFNMRcvSpcTmp>(aoRcvSpc);
                using (SqlBulkCopy sqlBulk = new SqlBulkCopy((SqlConnection)cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, (SqlTransaction)oTrans))
                {
                    // Each adapter column is mapped to the same name in the destination, so every
                    // name the adapter exposes must exist in the scratch table.
                    foreach (string tColumn in oDatReader.ColumnNames) sqlBulk.ColumnMappings.Add(tColumn, tColumn); //Mapping column

                    // Rows are sent in batches of 100 inside the one transaction; 250 rows go as
                    // three batches, all undone together by the rollback below.
                    sqlBulk.BatchSize = 100;
                    sqlBulk.DestinationTableName = "dbo.TFNMRcvSpcTmp";
                    try
                    {
                        sqlBulk.WriteToServer(oDatReader);
                    }
                    catch (Exception oEx)
                    {
                        // On a load failure the staged rows are rolled back, leaving the scratch
                        // table empty after the truncate above.
                        oTrans.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbRcvSpc/TFNMRcvSpcTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commits before the following queries, which run through cDatabase rather than
                // this transaction.
                oTrans.Commit();

                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMRcvSpcTmp WITH(NOLOCK) ");
                // The newest FDLastUpdOn among the staged rows is stored in the shared
                // cVB.dVB_MaxDateDwn.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("   BEGIN TRANSACTION");
                oSql.AppendLine("   DELETE RCV ");
                oSql.AppendLine("   FROM TFNMRcvSpc RCV WITH(ROWLOCK)");
                // Codes that may be null are compared through ISNULL, so NULL and '' count as
                // equal; a staged row (R01, APP1, branch NULL) deletes a live row (R01, APP1,
                // branch '').
                oSql.AppendLine("   INNER JOIN TFNMRcvSpcTmp RCVTmp WITH(NOLOCK) ON RCV.FTRcvCode = RCVTmp.FTRcvCode AND RCV.FTAppCode = RCVTmp.FTAppCode AND ISNULL(RCV.FTBchCode,'') = ISNULL(RCVTmp.FTBchCode,'')");
                oSql.AppendLine("   AND ISNULL(RCV.FTMerCode,'') = ISNULL(RCVTmp.FTMerCode,'') AND ISNULL(RCV.FTShpCode,'') = ISNULL(RCVTmp.FTShpCode,'') AND ISNULL(RCV.FTAggCode,'') = ISNULL(RCVTmp.FTAggCode,'')");
                oSql.AppendLine();
                oSql.AppendLine();
                // Every staged row is inserted, so matched live rows are replaced and live rows
                // with no staged counterpart are left untouched.
                oSql.AppendLine("   INSERT INTO TFNMRcvSpc (FTRcvCode,FTAppCode,FTBchCode,FTMerCode,FTShpCode,FTAggCode,FTPdtRmk,");
                oSql.AppendLine("   FTPosCode, FNRcvSeq, FTAppStaAlwRet,FTAppStaAlwCancel,FTAppStaPayLast)");
                oSql.AppendLine("   SELECT FTRcvCode,FTAppCode,FTBchCode,FTMerCode,FTShpCode,FTAggCode,FTPdtRmk,");
                oSql.AppendLine("   FTPosCode, FNRcvSeq,FTAppStaAlwRet,FTAppStaAlwCancel,FTAppStaPayLast");
                oSql.AppendLine("   FROM TFNMRcvSpcTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("   COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // On any error the delete is rolled back together with the insert, and THROW
                // re-raises the original error, so the live table ends either fully updated or
                // unchanged.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The command timeout comes from the shared cVB.nVB_CmdTimeout, the same one used
                // for the scratch-table setup.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbRcvSpc : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction on every path, whether it was committed, rolled back or
                // never started.
                if (oTrans != null) oTrans.Dispose();
                poRcvSpc = null;
                oSql = null;
                oTrans = null;
                oDatReader = null;
            }
        }

        /// <summary>
        /// Builds one staging row per API item in the same order, copying only the listed fields
        /// and leaving the other staging properties at their defaults. If the list is null or any
        /// item is null, the exception is logged and the empty list created at the start is
        /// returned, never a partial one.
        /// </summary>
        private List<Models.DatabaseTmp.cmlTFNMRcvSpcTmp> C_PRCaListRcvSpc(List<Models.Webservice.Respond.Receive.cmlResInfoRcvSpc> paoRcvSpc)
        {
            var aoRcvSpc = new List<Models.DatabaseTmp.cmlTFNMRcvSpcTmp>();
            try
            {
                aoRcvSpc = paoRcvSpc.Select(oItem => new Models.DatabaseTmp.cmlTFNMRcvSpcTmp
                {
                    FTRcvCode = oItem.rtRcvCode,
                    FTAppCode = oItem.rtAppCode,
                    FNRcvSeq = oItem.rnRcvSeq,
                    FTBchCode = oItem.rtBchCode,
                    FTMerCode = oItem.rtMerCode,
                    FTShpCode = oItem.rtShpCode,
                    FTAggCode = oItem.rtAggCode,
                    FTPdtRmk = oItem.rtPdtRmk,
                    FTPosCode = oItem.rtPosCode
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListRcvSpc : " + oEx.Message, true);
            }
            finally
            {
                paoRcvSpc = null;
            }
            return aoRcvSpc;
        }

        #endregion
        #endregion
    }
}
