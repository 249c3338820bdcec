/*
 * Uploads queued sale documents from the local database to a web API one document at a time, and
 * drives the processing of queued shift records. C_SYNbSale finds sale headers whose TCNTTmpLogChg
 * row (log type 80) has status '1' and loads each document's child rows over one shared
 * connection. It packs them into a cmlTPSTSal, posts the package as JSON, and sets the log row to
 * '2' when the API answers "001" or to '' for any other result code. C_PRCxShift works through log
 * type 81 rows in the same table, setting one blank row to '1' at a time and calling C_SYNbShift
 * until no rows are left or that call returns false. Both methods treat the FTLogStaPrc column as
 * a work queue, where '1' marks a row to be handled now.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond;
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Data;
using System.Net;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        /// <summary>
        /// Returns rbSyn, which holds only the outcome of the last document that set it. A run with
        /// no matching headers returns false. A later document skipped for missing detail or
        /// receipt rows sets it back to false. A non-200 response leaves it unchanged.
        /// pbUpdTblSalTmp selects which set of tables the data is read from.
        /// </summary>
        public bool C_SYNbSale(cmlTSysSyncData poSync, bool pbUpdTblSalTmp = false)
        {
            // Default names point at the permanent sale tables. Each name is concatenated into a
            // FROM clause below, so these variables decide every table that is read.
            string tTPSTSalHD = "TPSTSalHD";
            string tTPSTSalHDCst = "TPSTSalHDCst";
            string tTPSTSalHDDis = "TPSTSalHDDis";
            string tTPSTSalHDTag = "TPSTSalHDTag";
            string tTPSTSalDT = "TPSTSalDT";
            string tTPSTSalDTFhn = "TPSTSalDTFhn";
            string tTPSTSalDTDis = "TPSTSalDTDis";
            string tTPSTSalRC = "TPSTSalRC";
            string tTPSTSalRD = "TPSTSalRD";
            string tTPSTSalPD = "TPSTSalPD";
            string tTPSTSalDTSet = "TPSTSalDTSet";
            string tTPSTSalHDDocRef = "TPSTSalHDDocRef";
            string tTPSTSalDTSN = "TPSTSalDTSN";
            cDatabase oDB = new cDatabase();
            StringBuilder oStrBld = new StringBuilder();
            cmlTPSTSal oDataSend = new cmlTPSTSal();
            Boolean rbSyn = false;
            try
            {
                // Switches to per-POS tables by appending cVB.tVB_PosCode to a short prefix. For
                // example, a POS code of "01" makes tTPSTSalHD "TSHD01". The document-reference
                // table uses the prefix "TSHDDoc", not the full name.
                if (pbUpdTblSalTmp)
                {
                    tTPSTSalHD = "TSHD" + cVB.tVB_PosCode;
                    tTPSTSalHDCst = "TSHDCst" + cVB.tVB_PosCode;
                    tTPSTSalHDDis = "TSHDDis" + cVB.tVB_PosCode;
                    tTPSTSalHDTag = "TSHDTag" + cVB.tVB_PosCode;
                    tTPSTSalDT = "TSDT" + cVB.tVB_PosCode;
                    tTPSTSalDTDis = "TSDTDis" + cVB.tVB_PosCode;
                    tTPSTSalRC = "TSRC" + cVB.tVB_PosCode;
                    tTPSTSalRD = "TSRD" + cVB.tVB_PosCode;
                    tTPSTSalPD = "TSPD" + cVB.tVB_PosCode;
                    tTPSTSalDTSet = "TSDTSet" + cVB.tVB_PosCode;
                    tTPSTSalDTFhn = "TSDTFhn" + cVB.tVB_PosCode;
                    tTPSTSalHDDocRef = "TSHDDoc" + cVB.tVB_PosCode;
                    tTPSTSalDTSN = "TSDTSN" + cVB.tVB_PosCode;
                }

                oStrBld.Clear();
                // Header query, built as one statement across several AppendLine calls, so each
                // fragment must end in a comma or a space where the next begins.
                oStrBld.AppendLine("SELECT DISTINCT HD.FTAgnCode, HD.FTBchCode, HD.FTXshDocNo, HD.FTShpCode, HD.FNXshDocType, HD.FDXshDocDate, HD.FTXshCshOrCrd, HD.FTXshVATInOrEx, HD.FTDptCode, HD.FTWahCode, HD.FTPosCode,");
                oStrBld.AppendLine("HD.FTShfCode, HD.FNSdtSeqNo, HD.FTUsrCode, HD.FTSpnCode, HD.FTXshApvCode, HD.FTCstCode, HD.FTXshDocVatFull, HD.FTXshRefExt, HD.FDXshRefExtDate, HD.FTXshRefInt,");
                oStrBld.AppendLine("HD.FDXshRefIntDate, HD.FTXshRefAE, HD.FNXshDocPrint, HD.FTRteCode, HD.FCXshRteFac, HD.FCXshTotal, HD.FCXshTotalNV, HD.FCXshTotalNoDis, HD.FCXshTotalB4DisChgV, HD.FCXshTotalB4DisChgNV,");
                oStrBld.AppendLine("HD.FTXshDisChgTxt, HD.FCXshDis, HD.FCXshChg, HD.FCXshTotalAfDisChgV, HD.FCXshTotalAfDisChgNV, HD.FCXshRefAEAmt, HD.FCXshAmtV, HD.FCXshAmtNV, HD.FCXshVat, HD.FCXshVatable,");
                oStrBld.AppendLine("HD.FTXshWpCode, HD.FCXshWpTax, HD.FCXshGrand, HD.FCXshRnd, HD.FTXshGndText, HD.FCXshPaid, HD.FCXshLeft, HD.FTXshRmk, HD.FTXshStaRefund, HD.FTXshStaDoc,");
                oStrBld.AppendLine("HD.FTXshStaApv, HD.FTXshStaPrcStk, HD.FTXshStaPaid, HD.FNXshStaDocAct, HD.FNXshStaRef, HD.FDLastUpdOn, HD.FTLastUpdBy, HD.FDCreateOn, HD.FTCreateBy, HD.FTRsnCode, HD.FTXshAppVer,");
                oStrBld.AppendLine("HD.FTChnCode,HD.FTAppCode,");
                oStrBld.AppendLine("HD.FTXshRefTax, HD.FTXshStaETax, HD.FTXshStaPrcDoc, HD.FTXshStaDelMQ, HD.FTXshETaxStatus ");
                oStrBld.AppendLine("FROM " + tTPSTSalHD + " HD with(nolock)");
                // The inner join keeps only headers that have a type 80 log row with status '1',
                // where FTLogCode matches the shift code and FTLogDocNo the document number.
                // DISTINCT collapses a header that matches several log rows to one row. The branch
                // filter sits inside the join condition and compares against the configured
                // branch.
                oStrBld.AppendLine("INNER JOIN TCNTTmpLogChg TLC with(nolock) ON HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo AND TLC.FNLogType = 80 AND ISNULL(TLC.FTLogStaPrc,'') = '1' AND HD.FTBchCode= @ptBchCode");

                // One connection serves every SELECT for every document. The status UPDATEs go
                // through oDB instead, which is a separate cDatabase object.
                using (SqlConnection oConn = new cDatabase().C_CONoDatabase(cVB.oVB_Config))
                {
                    // All matching headers are read into memory before any document is posted. A
                    // null branch code becomes "", so only headers with an empty branch code
                    // match.
                    oDataSend.aoTPSTSalHD = oConn.Query<cmlTPSTSalHD>(oStrBld.ToString(), new { ptBchCode = cVB.tVB_BchCode ?? "" }).ToList();
                    foreach (cmlTPSTSalHD oDataSalHD in oDataSend.aoTPSTSalHD)
                    {
                        // Agency, branch and document number form the key shared by every child
                        // query. Nulls become "" so no parameter is sent as null.
                        var oParam = new { ptAgnCode = oDataSalHD.FTAgnCode ?? "", ptBchCode = oDataSalHD.FTBchCode ?? "", ptDocNo = oDataSalHD.FTXshDocNo ?? "" };
                        cmlTPSTSal oTSalSend = new cmlTPSTSal();
                        oTSalSend.aoTPSTSalHD = new List<cmlTPSTSalHD>();
                        // Each document is posted in its own package that holds exactly one
                        // header. oDataSend only keeps the list being iterated.
                        oTSalSend.aoTPSTSalHD.Add(oDataSalHD);
                        //---------- DT ----------
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT DISTINCT DT.FTAgnCode,DT.FTBchCode,DT.FTXshDocNo,DT.FNXsdSeqNo,DT.FTPdtCode,DT.FTXsdPdtName,DT.FTPunCode,DT.FTPunName,");
                        oStrBld.AppendLine("DT.FCXsdFactor,DT.FTXsdBarCode,DT.FTSrnCode,DT.FTPplCode,DT.FTXsdVatType,DT.FTVatCode,DT.FCXsdVatRate,DT.FTXsdSaleType,");
                        oStrBld.AppendLine("DT.FCXsdSalePrice,DT.FCXsdQty,DT.FCXsdQtyAll,DT.FCXsdSetPrice,DT.FCXsdAmtB4DisChg,DT.FTXsdDisChgTxt,DT.FCXsdDis,");
                        oStrBld.AppendLine("DT.FCXsdChg,DT.FCXsdNet,DT.FCXsdNetAfHD,DT.FCXsdVat,DT.FCXsdVatable,DT.FCXsdWhtAmt,DT.FTXsdWhtCode,");
                        oStrBld.AppendLine("DT.FCXsdWhtRate,DT.FCXsdCostIn,DT.FCXsdCostEx,DT.FTXsdStaPdt,DT.FCXsdQtyLef,DT.FCXsdQtyRfn,DT.FTXsdStaPrcStk,");
                        oStrBld.AppendLine("DT.FTXsdStaAlwDis,DT.FNXsdPdtLevel,DT.FTXsdPdtParent,DT.FCXsdQtySet,DT.FTPdtStaSet,DT.FTXsdRmk,");
                        oStrBld.AppendLine("DT.FDLastUpdOn,DT.FTLastUpdBy,DT.FDCreateOn,DT.FTCreateBy,DT.FTWahCode");
                        oStrBld.AppendLine("FROM " + tTPSTSalDT + " DT with(nolock)");
                        // Detail lines are loaded first because the document cannot be sent
                        // without them.
                        oStrBld.AppendLine("WHERE DT.FTAgnCode = @ptAgnCode AND DT.FTBchCode = @ptBchCode AND DT.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalDT = oConn.Query<cmlTPSTSalDT>(oStrBld.ToString(), oParam).ToList();
                        // A document with no detail lines is logged and skipped without posting.
                        // Its log row stays at '1', so the header query selects it again on the
                        // next run.
                        if (oTSalSend.aoTPSTSalDT.Count == 0){
                            rbSyn = false;
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxSale : " + string.Format("{0} TPSTSalDT.Count = {1}", oDataSalHD.FTXshDocNo, oTSalSend.aoTPSTSalDT.Count), true);
                            continue;
                        }

                        //---------- Receipt ----------
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT DISTINCT RC.FTAgnCode,RC.FTBchCode,RC.FTXshDocNo,RC.FNXrcSeqNo,RC.FTRcvCode,RC.FTRcvName,RC.FTXrcRefNo1,RC.FTXrcRefNo2,");
                        oStrBld.AppendLine("RC.FDXrcRefDate,RC.FTXrcRefDesc,RC.FTBnkCode,RC.FTRteCode,RC.FCXrcRteFac,RC.FCXrcFrmLeftAmt,RC.FCXrcUsrPayAmt,");
                        oStrBld.AppendLine("RC.FCXrcDep,RC.FCXrcNet,RC.FCXrcChg,RC.FTXrcRmk,RC.FTPhwCode,RC.FTXrcRetDocRef,RC.FTXrcStaPayOffline,");
                        oStrBld.AppendLine("RC.FDLastUpdOn,RC.FTLastUpdBy,RC.FDCreateOn,RC.FTCreateBy,RC.FTRsnCode,");
                        oStrBld.AppendLine("RC.FTXrcRteChg,RC.FCXrcRteChgFac, RC.FCXrcChgRnd, RC.FCXrcRteChgAmt ");
                        oStrBld.AppendLine("FROM " + tTPSTSalRC + " RC with(nolock)");
                        oStrBld.AppendLine("WHERE RC.FTAgnCode = @ptAgnCode AND RC.FTBchCode = @ptBchCode AND RC.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalRC = oConn.Query<cmlTPSTSalRC>(oStrBld.ToString(), oParam).ToList();
                        // Receipt rows are the second required set. With none, the document is
                        // skipped the same way, and the child queries after this point are never
                        // run for it.
                        if (oTSalSend.aoTPSTSalRC.Count == 0){
                            rbSyn = false;
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxSale : " + string.Format("{0} TPSTSalRC.Count = {1}", oTSalSend.aoTPSTSalHD[0].FTXshDocNo, oTSalSend.aoTPSTSalRC.Count), true);
                            continue;
                        }

                        //---------- HDCst -------------  
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT DISTINCT HDCst.FTAgnCode,HDCst.FTBchCode,HDCst.FTXshDocNo,HDCst.FTXshCardID,HDCst.FTXshCardNo,HDCst.FNXshCrTerm,HDCst.FDXshDueDate,");
                        oStrBld.AppendLine("HDCst.FDXshBillDue,HDCst.FTXshCtrName,HDCst.FDXshTnfDate,HDCst.FTXshRefTnfID,HDCst.FNXshAddrShip,HDCst.FTXshAddrTax");
                        oStrBld.AppendLine(",HDCst.FTXshCstName,HDCst.FTXshCstTel,HDCst.FCXshCstPnt,HDCst.FCXshCstPntPmt");
                        oStrBld.AppendLine(", HDCst.FTXshCourier, HDCst.FTXshCourseID, HDCst.FTXshCstRef, HDCst.FTXshCstEmail ");
                        oStrBld.AppendLine(", HDCst.FCXshCstPntUse, HDCst.FCXshCstPntOld ");
                        oStrBld.AppendLine("FROM " + tTPSTSalHDCst + " HDCst with(nolock)");
                        oStrBld.AppendLine("WHERE HDCst.FTAgnCode = @ptAgnCode AND HDCst.FTBchCode = @ptBchCode AND HDCst.FTXshDocNo = @ptDocNo");

                        // From here on, each child table is optional. An empty result is kept as
                        // an empty list and serialized as such, not as a missing property.
                        oTSalSend.aoTPSTSalHDCst = oConn.Query<cmlTPSTSalHDCst>(oStrBld.ToString(), oParam).ToList();
                        //---------- HDDis -------------
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT DISTINCT HDDis.FTAgnCode,HDDis.FTBchCode,HDDis.FTXshDocNo,HDDis.FDXhdDateIns,HDDis.FTXhdDisChgTxt,HDDis.FTXhdDisChgType,");
                        // ISNULL returns "" instead of null for the discount and reason codes, so
                        // those two fields always arrive as strings.
                        oStrBld.AppendLine("HDDis.FCXhdTotalAfDisChg,HDDis.FCXhdDisChg,HDDis.FCXhdAmt,HDDis.FTXhdRefCode, ISNULL(HDDis.FTDisCode,'') AS FTDisCode, ISNULL(HDDis.FTRsnCode,'') AS FTRsnCode");
                        oStrBld.AppendLine("FROM " + tTPSTSalHDDis + " HDDis with(nolock)");
                        oStrBld.AppendLine("WHERE HDDis.FTAgnCode = @ptAgnCode AND HDDis.FTBchCode = @ptBchCode AND HDDis.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalHDDis = oConn.Query<cmlTPSTSalHDDis>(oStrBld.ToString(), oParam).ToList();
                        //---------- DTDis -------------
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT DISTINCT DTDis.FTAgnCode,DTDis.FTBchCode,DTDis.FTXshDocNo,DTDis.FNXsdSeqNo,DTDis.FDXddDateIns,DTDis.FNXddStaDis,");
                        // The item-level discount query applies the same ISNULL handling to
                        // FTDisCode and FTRsnCode as the header discount query.
                        oStrBld.AppendLine("DTDis.FTXddDisChgTxt,DTDis.FTXddDisChgType,DTDis.FCXddNet,DTDis.FCXddValue,DTDis.FTXddRefCode, ISNULL(DTDis.FTDisCode,'') AS FTDisCode, ISNULL(DTDis.FTRsnCode,'') AS FTRsnCode,");
                        oStrBld.AppendLine("DTDis.FTXddRmk");
                        oStrBld.AppendLine("FROM " + tTPSTSalDTDis + " DTDis with(nolock)");
                        oStrBld.AppendLine("WHERE DTDis.FTAgnCode = @ptAgnCode AND DTDis.FTBchCode = @ptBchCode AND DTDis.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalDTDis = oConn.Query<cmlTPSTSalDTDis>(oStrBld.ToString(), oParam).ToList();
                        //---------- RD ----------------
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT DISTINCT RD.FTAgnCode, RD.FTBchCode, RD.FTXshDocNo,RD.FNXrdSeqNo,RD.FTRdhDocType,");
                        oStrBld.AppendLine("RD.FNXrdRefSeq,RD.FTXrdRefCode,RD.FCXrdPdtQty,RD.FNXrdPntUse");
                        oStrBld.AppendLine("FROM " + tTPSTSalRD + " RD with(nolock)");
                        oStrBld.AppendLine("WHERE RD.FTAgnCode = @ptAgnCode AND RD.FTBchCode = @ptBchCode AND RD.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalRD = oConn.Query<cmlTPSTSalRD>(oStrBld.ToString(), oParam).ToList();
                        //---------- PD ----------------
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT DISTINCT PD.FTAgnCode,PD.FTBchCode,PD.FTXshDocNo,PD.FTPmhDocNo,PD.FNXsdSeqNo,PD.FTPmdGrpName,");
                        oStrBld.AppendLine("PD.FTPdtCode, PD.FTPunCode, PD.FCXsdQty, PD.FCXsdQtyAll, PD.FCXsdSetPrice,");
                        oStrBld.AppendLine("PD.FCXsdNet, PD.FCXpdGetQtyDiv, PD.FTXpdGetType, PD.FCXpdGetValue, PD.FCXpdDis,");
                        oStrBld.AppendLine("PD.FCXpdPerDisAvg, PD.FCXpdDisAvg, PD.FCXpdPoint, PD.FTXpdStaRcv, PD.FTPplCode,");
                        oStrBld.AppendLine("PD.FTXpdSolvenixText, PD.FTCpdBarSolvenix, PD.FTPmhStaGrpPriority ");
                        oStrBld.AppendLine("FROM " + tTPSTSalPD + " PD with(nolock)");
                        oStrBld.AppendLine("WHERE PD.FTAgnCode = @ptAgnCode AND PD.FTBchCode = @ptBchCode AND PD.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalPD = oConn.Query<cmlTPSTSalPD>(oStrBld.ToString(), oParam).ToList();
                        //---------- DTSet ----------------
                        oStrBld = new StringBuilder();
                        // Unlike the earlier queries, this one and the ones after it have no
                        // DISTINCT, so duplicate rows in these tables are sent as they stand.
                        oStrBld.AppendLine("SELECT DTSet.FTAgnCode,DTSet.FTBchCode, DTSet.FTXshDocNo, DTSet.FNXsdSeqNo, DTSet.FNPstSeqNo, ");
                        oStrBld.AppendLine("DTSet.FTPdtCode, DTSet.FTXsdPdtName, DTSet.FTPunCode, DTSet.FCXsdQtySet, ");
                        oStrBld.AppendLine("DTSet.FCXsdSalePrice ");
                        oStrBld.AppendLine("FROM " + tTPSTSalDTSet + " DTSet with(nolock)");
                        oStrBld.AppendLine("WHERE DTSet.FTAgnCode = @ptAgnCode AND DTSet.FTBchCode = @ptBchCode AND DTSet.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalDTSet = oConn.Query<cmlTPSTSalDTSet>(oStrBld.ToString(), oParam).ToList();

                        //---------- DTFhn -------------    
                        oStrBld.Clear();
                        oStrBld.AppendLine("SELECT DTFhn.FTAgnCode,DTFhn.FTBchCode,DTFhn.FTXshDocNo,DTFhn.FNXsdSeqNo,DTFhn.FNXsfSeqNo,");
                        oStrBld.AppendLine("DTFhn.FTPdtCode,DTFhn.FTFhnRefCode,DTFhn.FCXsdQty,DTFhn.FCXsdQtyLef,DTFhn.FCXsdQtyRfn,");
                        oStrBld.AppendLine("DTFhn.FTClrName,DTFhn.FTPszName,DTFhn.FTFabName,DTFhn.FTSeaName");
                        oStrBld.AppendLine("FROM " + tTPSTSalDTFhn + " DTFhn with(nolock)");
                        oStrBld.AppendLine("WHERE DTFhn.FTAgnCode = @ptAgnCode AND DTFhn.FTBchCode = @ptBchCode AND DTFhn.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalDTFhn = oConn.Query<cmlTPSTSalDTFhn>(oStrBld.ToString(), oParam).ToList();
                        //---------- HDTag -------------   
                        oStrBld.Clear();
                        oStrBld.AppendLine("SELECT HDTag.FTAgnCode,HDTag.FTBchCode,HDTag.FTXshDocNo,HDTag.FNXshAge,");
                        oStrBld.AppendLine("HDTag.FTXshNation,HDTag.FNXshSex");
                        oStrBld.AppendLine("FROM " + tTPSTSalHDTag + " HDTag with(nolock)");
                        oStrBld.AppendLine("WHERE HDTag.FTAgnCode = @ptAgnCode AND HDTag.FTBchCode = @ptBchCode AND HDTag.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalHDTag = oConn.Query<cmlTPSTSalHDTag>(oStrBld.ToString(), oParam).ToList();
                        //---------- HDDoc -------------  
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT HDDoc.FTAgnCode,HDDoc.FTBchCode, HDDoc.FTXshDocNo, HDDoc.FTXshRefDocNo ");
                        oStrBld.AppendLine(", HDDoc.FTXshRefType, HDDoc.FTXshRefKey, HDDoc.FDXshRefDocDate ");
                        // The table name here comes from tTPSTSalHDDocRef, so in per-POS mode it
                        // reads the "TSHDDoc" table.
                        oStrBld.AppendLine("FROM " + tTPSTSalHDDocRef + " HDDoc WITH(NOLOCK) ");
                        oStrBld.AppendLine("WHERE HDDoc.FTAgnCode = @ptAgnCode AND HDDoc.FTBchCode = @ptBchCode AND HDDoc.FTXshDocNo = @ptDocNo");

                        oTSalSend.aoTPSTSalHDDocRef = oConn.Query<cmlTPSTSalHDDocRef>(oStrBld.ToString(), oParam).ToList();

                        //---------- DTSN ----------------
                        oStrBld = new StringBuilder();
                        oStrBld.AppendLine("SELECT DTSN.FTAgnCode, DTSN.FTBchCode, DTSN.FTXshDocNo, DTSN.FNXsdSeqNo, DTSN.FTPdtSerial, DTSN.FTPdtBatchID, DTSN.FCXsdQty, DTSN.FTXsdStaRet ");
                        oStrBld.AppendLine("FROM " + tTPSTSalDTSN + " DTSN WITH(NOLOCK) ");
                        oStrBld.AppendLine("WHERE DTSN.FTAgnCode = @ptAgnCode AND DTSN.FTBchCode = @ptBchCode AND DTSN.FTXshDocNo = @ptDocNo");

                        // Serial and batch rows are keyed by the detail sequence number
                        // FNXsdSeqNo, like the other item-level tables.
                        oTSalSend.aoTPSTSalDTSN = oConn.Query<cmlTPSTSalDTSN>(oStrBld.ToString(), oParam).ToList();

                        // The configured warehouse stock-processing flag travels inside every
                        // package next to the row data.
                        oTSalSend.ptWahStaPrcStk = cVB.tVB_WahStaPrcStk;
                        

                        // The whole package, headers, children and flag together, becomes a single
                        // JSON body.
                        string tData = JsonConvert.SerializeObject(oTSalSend);
                        cClientService oClientSer = new cClientService();
                        // The second construction replaces the first. The client that is used
                        // carries the configured API header and agency key.
                        oClientSer = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                        HttpResponseMessage oResponse = new HttpResponseMessage();

                        try
                        {
                            // The URL is the sale API base followed by the sync record's upload
                            // path. Any exception here is logged and ends the whole method with
                            // false. Later documents are then not attempted, and this document's
                            // log row stays at '1'.
                            oResponse = oClientSer.C_POSToInvoke(cVB.tVB_API2PSSale + poSync.FTSynUriUld, tData, 50);
                        }
                        catch (Exception oEx)
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxSale : " + oEx.Message, true);
                            return false;
                        }


                        // Apostrophes are doubled because these values are concatenated into SQL
                        // string literals in the UPDATE statements below. For example, a document
                        // number with one quote becomes a literal with two.
                        string tDocNo = (oDataSalHD.FTXshDocNo ?? "").Replace("'", "''");
                        string tShfCode = (oDataSalHD.FTShfCode ?? "").Replace("'", "''");
                        // Only HTTP 200 leads to a status change. Any other code is logged, and
                        // the log row stays at '1' for the next run.
                        if (oResponse.StatusCode == HttpStatusCode.OK)
                        {
                            // The body is read synchronously through .Result. Only rtCode "001"
                            // counts as accepted.
                            cmlResResult oResult = JsonConvert.DeserializeObject<cmlResResult>(oResponse.Content.ReadAsStringAsync().Result);
                            if (oResult.rtCode == "001")
                            {
                                oStrBld = new StringBuilder();
                                // Sets the row to '2'. The header query requires '1', so an
                                // accepted document is not sent again. The WHERE clause changes
                                // only rows that are still type 80 with status '1'.
                                oStrBld.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                oStrBld.AppendLine("SET FTLogStaPrc = '2'");
                                oStrBld.AppendLine(",FDLastUpdOn = GETDATE()");
                                oStrBld.AppendLine("WHERE FNLogType = 80 AND ISNULL(FTLogStaPrc,'') = '1'");
                                oStrBld.AppendLine("AND FTLogDocNo='" + tDocNo + "'");
                                oStrBld.AppendLine("AND FTLogCode= '" + tShfCode + "'");
                                oDB.C_SETxDataQuery(oStrBld.ToString(), cVB.nVB_CmdTimeout);
                                rbSyn = true;
                            }
                            else
                            {
                                // Another result code sets the status to ''. The document then
                                // drops out of the header query, which only takes '1', and the API
                                // message is logged.
                                oStrBld = new StringBuilder();
                                oStrBld.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                oStrBld.AppendLine("SET FTLogStaPrc = ''");
                                oStrBld.AppendLine(",FDLastUpdOn = GETDATE()");
                                oStrBld.AppendLine("WHERE FNLogType = 80 AND ISNULL(FTLogStaPrc,'') = '1'");
                                oStrBld.AppendLine("AND FTLogDocNo='" + tDocNo + "'");
                                oStrBld.AppendLine("AND FTLogCode= '" + tShfCode + "'");
                                oDB.C_SETxDataQuery(oStrBld.ToString(), cVB.nVB_CmdTimeout);

                                new cLog().C_WRTxLog("cSyncData", "C_SYNxSale : " + oResult.rtMsg, true);
                                rbSyn = false;
                            }
                        }
                        else
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxSale : " + oResponse.StatusCode.ToString(), true);

                        }
                        // The response is disposed and the client connection closed for each
                        // document on both the 200 and non-200 paths, but not when the post threw.
                        oResponse.Dispose();
                        oClientSer.C_PRCxCloseConn();
                    }
                }

            }
            catch (Exception oEx)
            {
                // A failed query or deserialization lands here. The using block has already
                // disposed the connection, and rbSyn keeps whatever value it last held.
                new cLog().C_WRTxLog("cSyncData", "C_SYNxSale : " + oEx.Message, true);
            }
            finally
            {
                oDB = null;
                oStrBld = null;
            }
            return rbSyn;


        }

        /// <summary>
        /// Handles queued shift records (log type 81) one at a time, calling C_SYNbShift for each.
        /// The loop ends when no type 81 row is blank or '1', when C_SYNbShift returns false, or
        /// when an exception occurs. Each pass re-reads the queue, so rows added during the loop
        /// are also picked up.
        /// </summary>
        public void C_PRCxShift(cmlTSysSyncData poSync)
        {
            cDatabase oDB = new cDatabase();
            StringBuilder oStrBld = new StringBuilder();
            DataTable oDbTbl = new DataTable();
            try
            {
                while (true)
                {
                    // Check Shift
                    oStrBld.Clear();
                    // Reads both rows in progress ('1') and pending rows (blank or null). An empty
                    // result is the only normal way out of the loop.
                    oStrBld.AppendLine("SELECT FTLogDocNo,ISNULL(FTLogStaPrc,'') AS FTLogStaPrc");
                    oStrBld.AppendLine("FROM TCNTTmpLogChg with(nolock)");
                    oStrBld.AppendLine("WHERE FNLogType = 81 AND (ISNULL(FTLogStaPrc,'') = '1' OR ISNULL(FTLogStaPrc,'') = '') ");
                    oDbTbl = oDB.C_GEToDataQuery(oStrBld.ToString());
                    if (oDbTbl.Rows.Count == 0)
                    {
                        return;
                    }
                    // Any row already at '1' is resumed before a new one is claimed. For example,
                    // rows with statuses '1' and '' lead to C_SYNbShift running without an UPDATE.
                    // Rows with only '' statuses have one of them set to '1' first.
                    if (oDbTbl.Select("FTLogStaPrc = '1'").Length != 0)
                    {
                        if (!C_SYNbShift(poSync))
                        {
                            break;
                        }
                    }
                    else
                    {
                        oStrBld.Clear();
                        // TOP(1) with no ORDER BY sets one blank row to '1', and which of several
                        // blank rows it picks is not fixed. Only one shift is marked per pass.
                        oStrBld.AppendLine("UPDATE TOP(1) TCNTTmpLogChg with(rowlock)");
                        oStrBld.AppendLine("SET FTLogStaPrc = '1'");
                        oStrBld.AppendLine("WHERE FNLogType = 81 AND ISNULL(FTLogStaPrc,'') = '' ");
                        oDB.C_SETxDataQuery(oStrBld.ToString(), cVB.nVB_CmdTimeout);
                        // A false result stops the loop, leaving any '1' row in place to be
                        // resumed on the next call.
                        if (!C_SYNbShift(poSync))
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                // A failure in a query or in C_SYNbShift is logged here and ends the method
                // without rethrowing.
                new cLog().C_WRTxLog("cSyncData", "C_PRCxShift : " + oEx.Message, true);
            }
            finally
            {
                oDB = null;
                oStrBld = null;
                oDbTbl = null;
            }
        }

    }
}
