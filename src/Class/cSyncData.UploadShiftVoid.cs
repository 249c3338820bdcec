/*
 * Uploads queued shift, void and tax records from the local SQL Server database to a web API,
 * using TCNTTmpLogChg as a work queue in which FNLogType picks the record kind (81 shift, 82 void,
 * 90 tax) and FTLogStaPrc moves from blank to '1' when a row is taken for upload and to '2' once
 * the API accepts it. C_SYNbShift reads one flagged shift header with its child tables, posts them
 * as one JSON body, marks that log row '2' when the API answers rtCode "001", and then posts
 * audit-log rows. C_PRCxVoid and C_PRCxTax loop over their log type, first retrying rows already
 * at '1' and otherwise promoting one blank row to '1' before calling the matching upload method.
 * They stop when nothing is queued or an upload returns false. C_SYNbVoid posts void detail and
 * discount rows for the '1' rows and marks them '2' on success.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Dapper;
using Newtonsoft.Json;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// FUNCTION   : C_SYNbShift
        /// DESCRIPTION: แปลง Shift
        /// </summary>
        public bool C_SYNbShift(cmlTSysSyncData poSync)
        {
            cDatabase     loDB  = new cDatabase();
            StringBuilder lbSql = new StringBuilder();
            cmlTPSTShift  oDbTemp = new cmlTPSTShift();
            List<cmlTLKTAotLog> laDbTemp = new List<cmlTLKTAotLog>();
            // Filled by the geolocation call below and copied both into the payload and into the
            // shared cVB cache.
            decimal? ldLatitude;
            decimal? ldLongitude;

            // Set to true by either upload below when its response has rtCode "001", so a true
            // result can come from the audit-log upload alone.
            bool     llRtn = false;
            try
            {
                // While a wCloseShift form is open, no new location is read and the last cached
                // cVB coordinates are sent instead.
                if (Application.OpenForms.OfType<wCloseShift>().Count() == 0)
                {
                    // Writing the reading to cVB as well lets later runs reuse it while the
                    // close-shift form is open.
                    oC_SP.SP_GETxGeoLocation(out ldLatitude, out ldLongitude);
                    oDbTemp.cLatitude = ldLatitude;
                    oDbTemp.cLongitude = ldLongitude;
                    cVB.cVB_Latitude = ldLatitude;
                    cVB.cVB_Longitude = ldLongitude;
                }
                else
                {
                    oDbTemp.cLatitude = cVB.cVB_Latitude;
                    oDbTemp.cLongitude = cVB.cVB_Longitude;
                }

                // Only headers with a type-81 log row at '1' are read; rows still blank or already
                // at '2' are left out by the join.
                lbSql.AppendLine("SELECT DISTINCT HD.FTAgnCode, HD.FTBchCode, HD.FTPosCode, HD.FTShfCode, HD.FTUsrCode, HD.FDShdSaleDate, HD.FDShdSignIn, HD.FDShdSignOut, ");
                lbSql.AppendLine("HD.FTShdUsrClosed, HD.FTShdStaPrc, HD.FDLastUpdOn, HD.FTLastUpdBy, HD.FDCreateOn, HD.FTCreateBy, HD.FNShdQtyBill");
                lbSql.AppendLine("FROM TPSTShiftHD HD WITH(NOLOCK)");
                lbSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC with(nolock) ON HD.FTShfCode = TLC.FTLogCode AND HD.FTPosCode = TLC.FTLogDocNo AND TLC.FNLogType = 81 AND ISNULL(TLC.FTLogStaPrc,'') = '1'");

                using (SqlConnection oDbCon = new cDatabase().C_CONoDatabase(cVB.oVB_Config))
                {
                    // All matching headers are read and only the first is kept; the query has no
                    // ORDER BY, so which queued shift comes first is left to the server.
                    oDbTemp.aoTPSTShiftHD = oDbCon.Query<cmlTPSTShiftHD>(lbSql.ToString(), 60).Take(1).ToList();
                    // With no flagged header the method returns false without calling the API or
                    // sending audit rows.
                    if (oDbTemp.aoTPSTShiftHD.Count > 0)
                    {
                        // One queued shift is sent per run. The detail queries are keyed on that
                        // header row, and other queued shifts stay at '1' for the next run.
                        var oShfPrm = new
                        {
                            FTAgnCode = oDbTemp.aoTPSTShiftHD[0].FTAgnCode ?? "",
                            FTBchCode = oDbTemp.aoTPSTShiftHD[0].FTBchCode ?? "",
                            FTPosCode = oDbTemp.aoTPSTShiftHD[0].FTPosCode ?? "",
                            FTShfCode = oDbTemp.aoTPSTShiftHD[0].FTShfCode ?? ""
                        };

                        #region TPSTShiftDT
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT DISTINCT DT.FTAgnCode, DT.FTBchCode, DT.FTPosCode, DT.FTShfCode, DT.FNSdtSeqNo, DT.FTShpCode, ");
                        lbSql.AppendLine("DT.FTUsrCode, DT.FDSdtSignIn, DT.FDSdtSignOut, DT.FTSdtUsrClosed");
                        lbSql.AppendLine("FROM TPSTShiftDT DT WITH(NOLOCK)");
                        lbSql.AppendLine("WHERE DT.FTAgnCode = @FTAgnCode AND DT.FTBchCode = @FTBchCode AND DT.FTPosCode = @FTPosCode AND DT.FTShfCode = @FTShfCode");
                        // Each child query below reuses oShfPrm, so every list holds rows of the
                        // same agent, branch, POS and shift as the chosen header; an empty table
                        // just gives an empty list.
                        oDbTemp.aoTPSTShiftDT = oDbCon.Query<cmlTPSTShiftDT>(lbSql.ToString(), oShfPrm).ToList();
                        #endregion
                        #region TPSTShiftEvent
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT DISTINCT EVN.FTAgnCode, EVN.FTBchCode, EVN.FTPosCode, EVN.FTShfCode, EVN.FNSdtSeqNo, EVN.FDHisDateTime, EVN.FTEvnCode, EVN.FNSvnQty, EVN.FCSvnAmt, EVN.FTRsnCode, EVN.FTSvnApvCode, EVN.FTSvnRemark");
                        lbSql.AppendLine("FROM TPSTShiftEvent EVN WITH(NOLOCK)");
                        lbSql.AppendLine("WHERE EVN.FTAgnCode = @FTAgnCode AND EVN.FTBchCode = @FTBchCode AND EVN.FTPosCode = @FTPosCode AND EVN.FTShfCode = @FTShfCode");
                        oDbTemp.aoTPSTShiftEvent = oDbCon.Query<cmlTPSTShiftEvent>(lbSql.ToString(), oShfPrm).ToList();
                        #endregion
                        #region TPSTShiftSKeyBN
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT DISTINCT BNT.FTAgnCode, BNT.FTBchCode, BNT.FTPosCode, BNT.FTShfCode, BNT.FNSdtSeqNo, BNT.FTBntCode, BNT.FCKbnRateAmt, BNT.FNKbnQty, BNT.FCKbnAmt    ");
                        lbSql.AppendLine("FROM TPSTShiftSKeyBN BNT WITH(NOLOCK)");
                        lbSql.AppendLine("WHERE BNT.FTAgnCode = @FTAgnCode AND BNT.FTBchCode = @FTBchCode AND BNT.FTPosCode = @FTPosCode AND BNT.FTShfCode = @FTShfCode");
                        oDbTemp.aoTPSTShiftSKeyBN = oDbCon.Query<cmlTPSTShiftSKeyBN>(lbSql.ToString(), oShfPrm).ToList();
                        #endregion
                        #region TPSTShiftSKeyRcv
                        // A fresh builder here behaves the same as Clear on the old one; the query
                        // text starts empty either way.
                        lbSql = new StringBuilder();
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT DISTINCT RCV.FTAgnCode, RCV.FTBchCode, RCV.FTPosCode, RCV.FTShfCode, RCV.FNSdtSeqNo, RCV.FTRcvCode, RCV.FCRcvPayAmt, RCV.FCRcvRndAmt");
                        lbSql.AppendLine("FROM TPSTShiftSKeyRcv RCV WITH(NOLOCK)");
                        lbSql.AppendLine("WHERE RCV.FTAgnCode = @FTAgnCode AND RCV.FTBchCode = @FTBchCode AND RCV.FTPosCode = @FTPosCode AND RCV.FTShfCode = @FTShfCode");
                        oDbTemp.aoTPSTShiftSKeyRcv = oDbCon.Query<cmlTPSTShiftSKeyRcv>(lbSql.ToString(), oShfPrm).ToList();
                        #endregion
                        #region TPSTShiftSLastDoc
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT DISTINCT LST.FTAgnCode, LST.FTBchCode, LST.FTPosCode, LST.FTShfCode, LST.FNSdtSeqNo, LST.FNLstDocType, LST.FTLstDocNoFrm, LST.FTLstDocNoTo");
                        lbSql.AppendLine("FROM TPSTShiftSLastDoc LST WITH(NOLOCK)");
                        lbSql.AppendLine("WHERE LST.FTAgnCode = @FTAgnCode AND LST.FTBchCode = @FTBchCode AND LST.FTPosCode = @FTPosCode AND LST.FTShfCode = @FTShfCode");
                        oDbTemp.aoTPSTShiftSLastDoc = oDbCon.Query<cmlTPSTShiftSLastDoc>(lbSql.ToString(), oShfPrm).ToList();
                        #endregion
                        #region TPSTShiftSRatePdt
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT DISTINCT RTE.FTAgnCode, RTE.FTBchCode, RTE.FTPosCode, RTE.FTShfCode, RTE.FNSdtSeqNo, RTE.FTSrpCodeRef, RTE.FTSrpType, RTE.FTSrpNameRef, RTE.FCSrpQty, RTE.FCSrpAmt");
                        lbSql.AppendLine("FROM TPSTShiftSRatePdt RTE WITH(NOLOCK)");
                        lbSql.AppendLine("WHERE RTE.FTAgnCode = @FTAgnCode AND RTE.FTBchCode = @FTBchCode AND RTE.FTPosCode = @FTPosCode AND RTE.FTShfCode = @FTShfCode");
                        oDbTemp.aoTPSTShiftSRatePdt = oDbCon.Query<cmlTPSTShiftSRatePdt>(lbSql.ToString(), oShfPrm).ToList();
                        #endregion
                        #region TPSTShiftSSumRcv
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT DISTINCT SRV.FTAgnCode, SRV.FTBchCode, SRV.FTPosCode, SRV.FTShfCode, SRV.FNSdtSeqNo, SRV.FTRcvCode, SRV.FTRcvDocType, SRV.FCRcvPayAmt");
                        lbSql.AppendLine("FROM TPSTShiftSSumRcv SRV WITH(NOLOCK)");
                        lbSql.AppendLine("WHERE SRV.FTAgnCode = @FTAgnCode AND SRV.FTBchCode = @FTBchCode AND SRV.FTPosCode = @FTPosCode AND SRV.FTShfCode = @FTShfCode");
                        oDbTemp.aoTPSTShiftSSumRcv = oDbCon.Query<cmlTPSTShiftSSumRcv>(lbSql.ToString(), oShfPrm).ToList();
                        #endregion

                        // The whole oDbTemp object, with coordinates and all seven child lists,
                        // goes out as one JSON body.
                        String tJSonData = JsonConvert.SerializeObject(oDbTemp);
                        cClientService oService = new cClientService();
                        // The client built on the line above is replaced at once; only this one
                        // carries the API header and agent key.
                        oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                        HttpResponseMessage tResult = new HttpResponseMessage();
                        try
                        {
                            // The target URL is the sale API base joined with the upload path from
                            // the sync row passed in; the 50 is handed to C_POSToInvoke unchanged.
                            tResult = oService.C_POSToInvoke(cVB.tVB_API2PSSale + poSync.FTSynUriUld, tJSonData, 50);
                        }
                        catch (Exception oException)
                        {
                            // A failed send leaves the log row at '1', so the same shift is picked
                            // up again on the next run, and the audit-log upload is skipped.
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxShift : " + oException.Message, true);
                            return false;
                        }
                        // Any status other than 200 falls through with nothing logged and llRtn
                        // still false; the log row stays at '1'.
                        if (tResult.StatusCode == HttpStatusCode.OK)
                        {
                            // The body is read by blocking on the task result, so this thread
                            // waits for the whole response.
                            cmlResResult oAPIResponse = JsonConvert.DeserializeObject<cmlResResult>(tResult.Content.ReadAsStringAsync().Result);

                            // Only rtCode "001" counts as accepted; any other code is logged with
                            // the API message and the shift stays queued.
                            if (oAPIResponse.rtCode == "001")
                            {
                                lbSql = new StringBuilder();
                                // This marks the type 81 row of the shift sent above as done. It
                                // also stamps FDLastUpdOn, which the audit-log query below reads.
                                lbSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                lbSql.AppendLine("SET FTLogStaPrc = '2'");
                                lbSql.AppendLine(",FDLastUpdOn = GETDATE()");
                                lbSql.AppendLine("WHERE FNLogType = 81 AND ISNULL(FTLogStaPrc,'') = '1' AND FTLogCode = @FTShfCode AND FTLogDocNo = @FTPosCode");
                                // Runs on the same open connection as the reads, with only the
                                // shift and POS codes of oShfPrm used in the filter.
                                oDbCon.Execute(lbSql.ToString(), oShfPrm, commandTimeout: cVB.nVB_CmdTimeout);
                                llRtn = true;
                            }
                            else
                            {
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxShift : " + oAPIResponse.rtMsg, true);
                            }
                        }
                        // Disposed and closed before the second upload, which builds its own
                        // client below.
                        tResult.Dispose();
                        oService.C_PRCxCloseConn();
                        // Upload Log
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT AOTLOG.FTAgnCode");
                        lbSql.AppendLine("      ,AOTLOG.FTBchCode");
                        lbSql.AppendLine("      ,AOTLOG.FTPosCode");
                        lbSql.AppendLine("      ,AOTLOG.FTShfCode");
                        lbSql.AppendLine("      ,AOTLOG.FDAotLogDate");
                        lbSql.AppendLine("      ,AOTLOG.FTAotfunction");
                        lbSql.AppendLine("      ,AOTLOG.FTAotStaReq");
                        lbSql.AppendLine("      ,AOTLOG.FTAotDesc");
                        lbSql.AppendLine("  FROM TLKTAotLog AOTLOG");
                        // The cutoff is FDLastUpdOn of the earliest-created type-81 log row. For
                        // example, if that row was stamped 10:00, audit rows dated 10:05 are sent
                        // and ones dated 09:59 are not. A NULL FDLastUpdOn makes the comparison
                        // unknown, so no rows are selected.
                        lbSql.AppendLine("WHERE (SELECT TOP 1 FDLastUpdOn FROM TCNTTmpLogChg WHERE FNLogType = 81 ORDER BY FDCreateOn ASC) < AOTLOG.FDAotLogDate");

                        // An empty result still serializes to "[]" and is posted.
                        tJSonData = JsonConvert.SerializeObject(oDbCon.Query<cmlTLKTAotLog>(lbSql.ToString(), 60).ToList());
                        // A new client is needed because the previous one was closed above.
                        oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                        
                        try
                        {
                            // Unlike the shift upload, this path is fixed and does not come from
                            // poSync.
                            tResult = oService.C_POSToInvoke(cVB.tVB_API2PSSale + "/Service/Upload/AOTSaleLog", tJSonData, 50);
                        }
                        catch (Exception oException)
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxShift : " + oException.Message, true);
                            // Returning here gives false even when the shift upload has already
                            // succeeded and its log row is at '2'.
                            return false;
                        }
                        // A non-200 status leaves llRtn as the shift upload set it.
                        if (tResult.StatusCode == HttpStatusCode.OK)
                        {
                            cmlResResult oAPIResponse = JsonConvert.DeserializeObject<cmlResResult>(tResult.Content.ReadAsStringAsync().Result);

                            if (oAPIResponse.rtCode == "001")
                            {
                                // Sets true no matter how the shift upload ended.
                                llRtn = true;
                            }
                            else
                            {
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxShift : " + oAPIResponse.rtMsg, true);
                            }
                        }
                        tResult.Dispose();
                        oService.C_PRCxCloseConn();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the SQL reads, the update or JSON parsing land here, and the method
                // returns whatever llRtn held when the error was thrown.
                new cLog().C_WRTxLog("cSyncData", "C_SYNxShift : " + ex.Message, true);
            }
            finally
            {
                loDB = null;
                lbSql = null;
            }
            return llRtn;
        }

        /// <summary>
        /// FUNCTION   : C_PRCxVoid
        /// DESCRIPTION: Upload Void 
        /// </summary>
        public void C_PRCxVoid(cmlTSysSyncData poSync)
        {
            cDatabase     loDB     = new cDatabase();
            StringBuilder lbSql    = new StringBuilder();
            DataTable     ltTbl    = new DataTable();
            try
            {
                // Each pass sends one batch, then queries the queue again; the loop ends only
                // through one of the returns below or an exception.
                while (true)
                {
                    lbSql.Clear();
                    lbSql.AppendLine("SELECT FTLogDocNo,ISNULL(FTLogStaPrc,'') AS FTLogStaPrc");
                    lbSql.AppendLine("FROM TCNTTmpLogChg with(nolock)");
                    // Both blank and '1' rows count as pending, so a row left at '1' by a failed
                    // earlier run keeps the loop going.
                    lbSql.AppendLine("WHERE FNLogType = 82 AND (ISNULL(FTLogStaPrc,'') = '1' OR ISNULL(FTLogStaPrc,'') = '') ");
                    ltTbl = loDB.C_GEToDataQuery(lbSql.ToString());
                    // The normal exit: no type-82 row is waiting.
                    if (ltTbl.Rows.Count == 0) return;

                    // Rows already at '1' are retried before any blank row is claimed. For
                    // example, with A at '1' and B and C blank, the first pass sends A, the second
                    // claims and sends B, the third C, and the fourth finds nothing and returns.
                    if (ltTbl.Select("FTLogStaPrc = '1'").Length != 0)
                    {
                        // A false result stops the loop and leaves the '1' row for a later call.
                        if (!C_SYNbVoid(poSync: poSync)) return;
                    }

                    else
                    {
                        lbSql.Clear();
                        // TOP(1) claims a single blank row per pass; without ORDER BY the server
                        // picks which one.
                        lbSql.AppendLine("UPDATE TOP(1) TCNTTmpLogChg with(rowlock)");
                        lbSql.AppendLine("SET FTLogStaPrc = '1'");
                        lbSql.AppendLine("WHERE FNLogType = 82 AND ISNULL(FTLogStaPrc,'') = '' ");
                        loDB.C_SETxDataQuery(lbSql.ToString(), cVB.nVB_CmdTimeout);

                        // If C_SYNbVoid finds no detail rows for the claimed log row it returns
                        // false, which ends this loop with that row still at '1'.
                        if (!C_SYNbVoid(poSync: poSync)) return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only; the method returns nothing, so callers cannot see
                // whether the queue was drained.
                new cLog().C_WRTxLog("cSyncData", "C_PRCxVoid : " + ex.Message, true);
            }
            finally
            {
                loDB = null;
                lbSql = null;
                ltTbl = null;
            }
        }

        /// <summary>
        /// FUNCTION   : C_SYNbVoid
        /// DESCRIPTION: Upload Void 
        /// </summary>
        public bool C_SYNbVoid(cmlTSysSyncData poSync)
        {
            cDatabase     loDB     = new cDatabase();
            StringBuilder lbSql    = new StringBuilder();
            cmlTPSTVoid   oTVoid   = new cmlTPSTVoid();
            bool         llRtn     = false;

            try
            {
                lbSql.AppendLine("SELECT DISTINCT DT.FTAgnCode, DT.FTBchCode, DT.FNVidNo, DT.FNXidSeqNo, DT.FTVidType, DT.FTRsnCode, DT.FTXihDocNo, DT.FTXihDocType, ");
                lbSql.AppendLine("DT.FDXihDocDate, DT.FTXihDocTime, DT.FTPdtCode, DT.FTXidPdtName, DT.FTPunCode, DT.FCXidFactor, DT.FTXidBarCode, ");
                lbSql.AppendLine("DT.FTSrnCode, DT.FTXidVatType, DT.FTVatCode, DT.FCXidVatRate, DT.FTXidSaleType, DT.FCXidSalePrice, DT.FCXidQty, ");
                lbSql.AppendLine("DT.FCXidSetPrice, DT.FCXidB4DisChg, DT.FCXidQtyAll, DT.FCXidNet, DT.FCXidNetTotal, DT.FCXidVat, DT.FCXidVatable, ");
                lbSql.AppendLine("DT.FCXidCostIn, DT.FCXidCostEx, DT.FTXidStaPdt, DT.FCXidQtyLef, DT.FCXidQtyRfn, DT.FTXidStaPrcStk, DT.FNXidPdtLevel, ");
                lbSql.AppendLine("DT.FTXidPdtParent, DT.FCXidQtySet, DT.FTPdtStaSet, DT.FTXidRmk, DT.FDLastUpdOn, DT.FTLastUpdBy, DT.FDCreateOn, DT.FTCreateBy");
                lbSql.AppendLine("FROM TPSTVoidDT DT WITH(NOLOCK)");
                // The void number is turned into text to match FTLogCode. The join is not limited
                // to one log row, so detail rows for every type-82 log row at '1' are read
                // together.
                lbSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC with(nolock) ON CONVERT(VARCHAR(20),DT.FNVidNo) = TLC.FTLogCode AND TLC.FNLogType = 82 AND ISNULL(TLC.FTLogStaPrc,'') = '1'");

                using (SqlConnection oDbCon = new cDatabase().C_CONoDatabase(cVB.oVB_Config))
                {
                    // Unlike the shift header read, every matching row is kept.
                    oTVoid.aoTPSTVoidDT = oDbCon.Query<cmlTPSTVoidDT>(lbSql.ToString(), 60).ToList();
                    // With no matching detail rows the method returns false without calling the
                    // API.
                    if (oTVoid.aoTPSTVoidDT.Count > 0)
                    {
                        #region TPSTVoidDTDis
                        lbSql.Clear();
                        lbSql.AppendLine("SELECT DISTINCT DTD.FTAgnCode, DTD.FTBchCode, DTD.FNVidNo, DTD.FNXidSeqNo, DTD.FDXddDateIns, DTD.FTXihDocNo, DTD.FNXddStaDis, DTD.FTXddDisChgTxt, DTD.FTXddDisChgType, DTD.FCXddNet, DTD.FCXddValue");
                        lbSql.AppendLine("FROM TPSTVoidDTDis DTD WITH(NOLOCK)");
                        lbSql.AppendLine("WHERE DTD.FTAgnCode = @FTAgnCode AND DTD.FTBchCode = @FTBchCode AND DTD.FNVidNo = @FNVidNo");
                        // Discounts are read only for the agent, branch and void number of the
                        // first detail row.
                        var oVidPrm = new
                        {
                            FTAgnCode = oTVoid.aoTPSTVoidDT[0].FTAgnCode ?? "",
                            FTBchCode = oTVoid.aoTPSTVoidDT[0].FTBchCode ?? "",
                            FNVidNo = oTVoid.aoTPSTVoidDT[0].FNVidNo.ToString()
                        };
                        oTVoid.aoTPSTVoidDTDis = oDbCon.Query<cmlTPSTVoidDTDis>(lbSql.ToString(), oVidPrm).ToList();
                        #endregion

                        // Detail and discount lists are sent together as one JSON body.
                        String tJSonData = JsonConvert.SerializeObject(oTVoid);
                        cClientService oService = new cClientService();
                        oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                        HttpResponseMessage tResult = new HttpResponseMessage();
                        try
                        {
                            // Same endpoint pattern as the shift upload: the sale API base plus
                            // the upload path of the sync row.
                            tResult = oService.C_POSToInvoke(cVB.tVB_API2PSSale + poSync.FTSynUriUld, tJSonData, 50);
                        }
                        catch (Exception oException)
                        {
                            // The log rows stay at '1', so C_PRCxVoid returns and the same voids
                            // are retried on its next call.
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxVoid : " + oException.Message, true);
                            return false;
                        }
                        // Non-200 responses are not logged and leave the method returning false.
                        if (tResult.StatusCode == HttpStatusCode.OK)
                        {
                            cmlResResult oAPIResponse = JsonConvert.DeserializeObject<cmlResResult>(tResult.Content.ReadAsStringAsync().Result);

                            if (oAPIResponse.rtCode == "001")
                            {
                                lbSql = new StringBuilder();
                                lbSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                lbSql.AppendLine("SET FTLogStaPrc = '2'");
                                lbSql.AppendLine(",FDLastUpdOn = GETDATE()");
                                // Every type-82 row still at '1' is marked done, not only those
                                // whose void numbers were read above.
                                lbSql.AppendLine("WHERE FNLogType = 82 AND ISNULL(FTLogStaPrc,'') = '1'");
                                // Runs through loDB rather than the open oDbCon connection.
                                loDB.C_SETxDataQuery(lbSql.ToString(), cVB.nVB_CmdTimeout);
                                llRtn = true;
                            }
                            else
                            {
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxVoid : " + oAPIResponse.rtMsg, true);
                            }
                        }
                        tResult.Dispose();
                        oService.C_PRCxCloseConn();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in the reads, the update or JSON parsing end here, and the method returns
                // llRtn as it stood.
                new cLog().C_WRTxLog("cSyncData", "C_SYNxVoid : " + ex.Message, true);
            }
            finally
            {
                loDB = null;
                lbSql = null;
            }
            // Only true after an accepted upload and the status update; C_PRCxVoid goes on to the
            // next pass only when this is true.
            return llRtn;
        }

        /// <summary>
        /// FUNCTION   : C_PRCxTax
        /// DESCRIPTION: Upload Tax 
        /// </summary>
        public void C_PRCxTax(cmlTSysSyncData poSync)
        {
            cDatabase     loDB     = new cDatabase();
            StringBuilder lbSql    = new StringBuilder();
            DataTable     ltTbl    = new DataTable();
            try
            {
                // Same queue loop as C_PRCxVoid, applied to log type 90.
                while (true)
                {
                    lbSql.Clear();
                    lbSql.AppendLine("SELECT FTLogDocNo,ISNULL(FTLogStaPrc,'') AS FTLogStaPrc");
                    lbSql.AppendLine("FROM TCNTTmpLogChg with(nolock)");
                    // Blank and '1' rows both count as pending; an empty result ends the method.
                    lbSql.AppendLine("WHERE FNLogType = 90 AND (ISNULL(FTLogStaPrc,'') = '1' OR ISNULL(FTLogStaPrc,'') = '') ");
                    ltTbl = loDB.C_GEToDataQuery(lbSql.ToString());
                    if (ltTbl.Rows.Count == 0) return;

                    // Rows already at '1' are handed to C_SYNbTax before any blank row is claimed.
                    if (ltTbl.Select("FTLogStaPrc = '1'").Length != 0)
                    {
                        if (!C_SYNbTax(poSync: poSync)) return;
                    }

                    else
                    {
                        lbSql.Clear();
                        // Claims one blank type-90 row per pass, chosen by the server since no
                        // order is given.
                        lbSql.AppendLine("UPDATE TOP(1) TCNTTmpLogChg with(rowlock)");
                        lbSql.AppendLine("SET FTLogStaPrc = '1'");
                        lbSql.AppendLine("WHERE FNLogType = 90 AND ISNULL(FTLogStaPrc,'') = '' ");
                        loDB.C_SETxDataQuery(lbSql.ToString(), cVB.nVB_CmdTimeout);

                        // A false result stops the loop, leaving the claimed row at '1' for the
                        // next call.
                        if (!C_SYNbTax(poSync: poSync)) return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only, and the caller gets no signal of how far the queue was
                // processed.
                new cLog().C_WRTxLog("cSyncData", "C_PRCxTax : " + ex.Message, true);
            }
            finally
            {
                loDB = null;
                lbSql = null;
                ltTbl = null;
            }
        }
    }

}
