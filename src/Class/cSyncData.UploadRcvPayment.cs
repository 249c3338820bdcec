/*
 * Pushes queued change-log rows from TCNTTmpLogChg to a web API as JSON, covering withholding-tax
 * documents, received-payment documents and sale documents. Queue rows carry a status in
 * FTLogStaPrc: the payment and sale drivers move rows from empty to '1' to claim them, and the two
 * sync methods shown here set them to '2' once the API answers HTTP 200 with result code "001".
 * The public C_PRCx methods loop, claiming rows and calling a private sync method until nothing is
 * pending or the sync returns false. Each sync method gathers a document's header, child and
 * reference rows into one model, serializes it with Json.NET and POSTs it to the API base in cVB
 * plus poSync.FTSynUriUld. Failures are written to the log, not thrown.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.Other;
using TeldeVan.Models.Webservice.Respond;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Net.Http;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Sends every withholding-tax document whose queue row (log type 122) is already at status
        /// '1' in one POST. It returns true only when the API replies HTTP 200 with code "001", and
        /// then moves those queue rows to '2'. No claimed headers, a throwing call, a non-200
        /// status, any other code, or an exception all give false.
        /// </summary>
        private bool C_SYNbWhTax(cmlTSysSyncData poSync)
        {
            cDatabase loDatabase = new cDatabase();
            StringBuilder loSql = new StringBuilder();
            cmlTPSTWhTax laoTPSTWhTax = new cmlTPSTWhTax();
            bool llStatus = false;
            try
            {
                #region Header whtax
                loSql.Clear();
                loSql.AppendLine("SELECT HD.FTBchCode, HD.FTXshDocNo, HD.FDXshDocDate, HD.FTXshCshOrCrd, HD.FTXshVATInOrEx ");
                loSql.AppendLine(", HD.FTPosCode, HD.FTShfCode, HD.FTUsrCode, HD.FTXshApvCode, HD.FTCstCode ");
                loSql.AppendLine(", HD.FTXshRefExt, HD.FDXshRefExtDate, HD.FTXshRefInt, HD.FDXshRefIntDate, HD.FNXshDocPrint ");
                loSql.AppendLine(", HD.FTRteCode, HD.FCXshTotal, HD.FCXshVat, HD.FCXshVatable, HD.FTXshGndText ");
                loSql.AppendLine(", HD.FTXshRmk, HD.FTXshStaDoc, HD.FTXshStaApv, HD.FNXshStaDocAct, HD.FNXshStaRef ");
                loSql.AppendLine(", HD.FDLastUpdOn, HD.FTLastUpdBy, HD.FDCreateOn, HD.FTCreateBy ");
                loSql.AppendLine(", HD.FCXshWpTax, HD.FCXshGrand ");
                loSql.AppendLine("FROM TPSTWhTaxHD HD WITH(NOLOCK) ");
                // The inner join is the claim filter: a header is read only while a type-122 queue
                // row with the same shift code and document number sits at '1'. ISNULL makes a
                // NULL status count as empty. NOLOCK reads can see uncommitted rows.
                loSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC WITH(NOLOCK) ON ");
                loSql.AppendLine("    HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo ");
                loSql.AppendLine("    AND TLC.FNLogType = 122 AND ISNULL(TLC.FTLogStaPrc,'') = '1'");
                laoTPSTWhTax.aoTPSTWhTaxHD = loDatabase.C_GETaDataQuery<cmlTPSTWhTaxHD>(loSql.ToString());
                #endregion

                // With no claimed headers, every other query and the HTTP call are skipped, so
                // llStatus stays false.
                if (laoTPSTWhTax.aoTPSTWhTaxHD.Count > 0)
                {
                    #region Customer whtax
                    // The customer, detail and reference queries repeat the join through the
                    // header to the queue, so each one returns the child rows of all claimed
                    // documents at once, not one document at a time.
                    loSql.Clear();
                    loSql.AppendLine("SELECT HDCst.FTBchCode, HDCst.FTXshDocNo, HDCst.FTXshCardID, HDCst.FTXshCstTel, HDCst.FTXshCstName ");
                    loSql.AppendLine(", HDCst.FTXshCardNo, HDCst.FNXshCrTerm, HDCst.FDXshDueDate, HDCst.FDXshBillDue, HDCst.FTXshCtrName ");
                    loSql.AppendLine(", HDCst.FDXshTnfDate, HDCst.FTXshRefTnfID, HDCst.FTXshAddrShip, HDCst.FTXshAddrTax ");
                    loSql.AppendLine("FROM TPSTWhTaxHDCst HDCst WITH(NOLOCK) ");
                    loSql.AppendLine("INNER JOIN TPSTWhTaxHD HD WITH(NOLOCK) ON");
                    loSql.AppendLine("   HDCst.FTBchCode = HD.FTBchCode AND HDCst.FTXshDocNo = HD.FTXshDocNo ");
                    loSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC WITH(NOLOCK) ON ");
                    loSql.AppendLine("    HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo ");
                    loSql.AppendLine("    AND TLC.FNLogType = 122 AND ISNULL(TLC.FTLogStaPrc,'') = '1'");
                    laoTPSTWhTax.aoTPSTWhTaxHDCst = loDatabase.C_GETaDataQuery<cmlTPSTWhTaxHDCst>(loSql.ToString());
                    #endregion

                    #region Detail whtax
                    loSql.Clear();
                    loSql.AppendLine("SELECT DT.FTBchCode, DT.FTXshDocNo, DT.FNXsdSeqNo, DT.FTPdtCode, DT.FTXsdPdtName ");
                    loSql.AppendLine(", DT.FTXsdWhType, DT.FCXsdNet, DT.FTXsdWhtCode, DT.FCXsdWhtRate, DT.FCXsdWhtAmt ");
                    loSql.AppendLine(", DT.FTXsdRmk, DT.FDLastUpdOn, DT.FTLastUpdBy, DT.FDCreateOn, DT.FTCreateBy ");
                    loSql.AppendLine(", DT.FTXsdBarCode, DT.FTPunCode, DT.FTPunName, DT.FCXsdFactor ");
                    loSql.AppendLine(", DT.FCXsdQty, DT.FCXsdQtyAll, DT.FTXsdVatType, DT.FTVatCode ");
                    loSql.AppendLine(", DT.FCXsdVatRate, DT.FTXsdSaleType, DT.FCXsdSetPrice, DT.FCXsdVat ");
                    loSql.AppendLine(", DT.FCXsdVatable ");
                    loSql.AppendLine("FROM TPSTWhTaxDT DT WITH(NOLOCK) ");
                    loSql.AppendLine("INNER JOIN TPSTWhTaxHD HD WITH(NOLOCK) ON");
                    loSql.AppendLine("   DT.FTBchCode = HD.FTBchCode AND DT.FTXshDocNo = HD.FTXshDocNo ");
                    loSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC WITH(NOLOCK) ON ");
                    loSql.AppendLine("    HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo ");
                    loSql.AppendLine("    AND TLC.FNLogType = 122 AND ISNULL(TLC.FTLogStaPrc,'') = '1'");
                    laoTPSTWhTax.aoTPSTWhTaxDT = loDatabase.C_GETaDataQuery<cmlTPSTWhTaxDT>(loSql.ToString());
                    #endregion

                    #region Document whtax
                    loSql.Clear();
                    loSql.AppendLine("SELECT HDDoc.FTBchCode, HDDoc.FTXshDocNo, HDDoc.FTXshRefDocNo ");
                    loSql.AppendLine(", HDDoc.FTXshRefType, HDDoc.FTXshRefKey, HDDoc.FDXshRefDocDate ");
                    loSql.AppendLine("FROM TPSTWhTaxHDDocRef HDDoc WITH(NOLOCK) ");
                    loSql.AppendLine("INNER JOIN TPSTWhTaxHD HD WITH(NOLOCK) ON");
                    loSql.AppendLine("   HDDoc.FTBchCode = HD.FTBchCode AND HDDoc.FTXshDocNo = HD.FTXshDocNo ");
                    loSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC WITH(NOLOCK) ON ");
                    loSql.AppendLine("    HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo ");
                    loSql.AppendLine("    AND TLC.FNLogType = 122 AND ISNULL(TLC.FTLogStaPrc,'') = '1'");
                    laoTPSTWhTax.aoTPSTWhTaxHDDocRef = loDatabase.C_GETaDataQuery<cmlTPSTWhTaxHDDocRef>(loSql.ToString());
                    #endregion

                    // The two address lookups repeat the claim join, so they return the addresses
                    // of every claimed document.
                    if(laoTPSTWhTax.aoTPSTWhTaxHDCst != null && laoTPSTWhTax.aoTPSTWhTaxHDCst.Count > 0)
                    {
                        #region Address Tax
                        loSql.Clear();
                        loSql.AppendLine("SELECT ADDR.FTAddTaxNo, ADDR.FNLngID, ADDR.FTCstCode, ADDR.FTAddName ");
                        loSql.AppendLine(", ADDR.FTAddRmk, ADDR.FTAddCountry, ADDR.FTAreCode, ADDR.FTZneCode, ADDR.FTAddVersion ");
                        loSql.AppendLine(", ADDR.FTAddV1No, ADDR.FTAddV1Soi, ADDR.FTAddV1Village, ADDR.FTAddV1Road, ADDR.FTAddV1SubDist ");
                        loSql.AppendLine(", ADDR.FTAddV1DstCode, ADDR.FTAddV1PvnCode, ADDR.FTAddV1PostCode, ADDR.FTAddV2Desc1, ADDR.FTAddV2Desc2 ");
                        loSql.AppendLine(", ADDR.FTAddWebsite, ADDR.FTAddLongitude, ADDR.FTAddLatitude, ADDR.FTAddStaBusiness, ADDR.FTAddStaHQ ");
                        loSql.AppendLine(", ADDR.FTAddStaBchCode, ADDR.FTAddTel, ADDR.FTAddFax, ADDR.FTAddRefNo, ADDR.FDLastUpdOn ");
                        loSql.AppendLine(", ADDR.FTLastUpdBy, ADDR.FDCreateOn, ADDR.FTCreateBy, ADDR.FTVatStaOffline ");
                        loSql.AppendLine("FROM TCNMTaxAddress_L ADDR WITH(NOLOCK) ");
                        // EXISTS returns each address row once, even when several claimed
                        // documents point at the same tax address number and customer code. The
                        // address number comes from the customer row and the customer code comes
                        // from the header.
                        loSql.AppendLine("WHERE EXISTS (SELECT 1 FROM TPSTWhTaxHDCst HDCst WITH(NOLOCK) ");
                        loSql.AppendLine("    INNER JOIN TPSTWhTaxHD HD WITH(NOLOCK) ON HDCst.FTBchCode = HD.FTBchCode AND HDCst.FTXshDocNo = HD.FTXshDocNo ");
                        loSql.AppendLine("    INNER JOIN TCNTTmpLogChg TLC WITH(NOLOCK) ON HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo ");
                        loSql.AppendLine("        AND TLC.FNLogType = 122 AND ISNULL(TLC.FTLogStaPrc,'') = '1' ");
                        loSql.AppendLine("    WHERE HDCst.FTXshAddrTax = ADDR.FTAddTaxNo AND HD.FTCstCode = ADDR.FTCstCode) ");
                        laoTPSTWhTax.aoTCNMTaxAddress = loDatabase.C_GETaDataQuery<cmlTCNMTaxAddress>(loSql.ToString());

                        // Uses the same filter on the withholding-tax address table. Its column
                        // list adds FNAddSeqNo and drops FTVatStaOffline.
                        loSql.Clear();
                        loSql.AppendLine("SELECT ADDR.FTAddTaxNo, ADDR.FNLngID, ADDR.FNAddSeqNo, ADDR.FTCstCode, ADDR.FTAddName ");
                        loSql.AppendLine(", ADDR.FTAddRmk, ADDR.FTAddCountry, ADDR.FTAreCode, ADDR.FTZneCode, ADDR.FTAddVersion ");
                        loSql.AppendLine(", ADDR.FTAddV1No, ADDR.FTAddV1Soi, ADDR.FTAddV1Village, ADDR.FTAddV1Road, ADDR.FTAddV1SubDist ");
                        loSql.AppendLine(", ADDR.FTAddV1DstCode, ADDR.FTAddV1PvnCode, ADDR.FTAddV1PostCode, ADDR.FTAddV2Desc1, ADDR.FTAddV2Desc2 ");
                        loSql.AppendLine(", ADDR.FTAddWebsite, ADDR.FTAddLongitude, ADDR.FTAddLatitude, ADDR.FTAddStaBusiness, ADDR.FTAddStaHQ ");
                        loSql.AppendLine(", ADDR.FTAddStaBchCode, ADDR.FTAddTel, ADDR.FTAddFax, ADDR.FTAddRefNo, ADDR.FDLastUpdOn ");
                        loSql.AppendLine(", ADDR.FTLastUpdBy, ADDR.FDCreateOn, ADDR.FTCreateBy ");
                        loSql.AppendLine("FROM TPSTWhTaxAddress_L ADDR WITH(NOLOCK) ");
                        loSql.AppendLine("WHERE EXISTS (SELECT 1 FROM TPSTWhTaxHDCst HDCst WITH(NOLOCK) ");
                        loSql.AppendLine("    INNER JOIN TPSTWhTaxHD HD WITH(NOLOCK) ON HDCst.FTBchCode = HD.FTBchCode AND HDCst.FTXshDocNo = HD.FTXshDocNo ");
                        loSql.AppendLine("    INNER JOIN TCNTTmpLogChg TLC WITH(NOLOCK) ON HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo ");
                        loSql.AppendLine("        AND TLC.FNLogType = 122 AND ISNULL(TLC.FTLogStaPrc,'') = '1' ");
                        loSql.AppendLine("    WHERE HDCst.FTXshAddrTax = ADDR.FTAddTaxNo AND HD.FTCstCode = ADDR.FTCstCode) ");
                        laoTPSTWhTax.aoTPSTWhTaxAddress = loDatabase.C_GETaDataQuery<cmlTPSTWhTaxAddress_L>(loSql.ToString());
                        #endregion
                    }

                    // The whole model becomes a single JSON body: headers, children, references
                    // and, when queried, both address lists.
                    string tType = JsonConvert.SerializeObject(laoTPSTWhTax);
                    cClientService oService = new cClientService();
                    oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                    HttpResponseMessage oResRespon = new HttpResponseMessage();
                    try
                    {
                        // The endpoint is the sale API base held in cVB joined with the upload
                        // path stored on the sync record.
                        oResRespon = oService.C_POSToInvoke(cVB.tVB_API2PSSale + poSync.FTSynUriUld, tType);
                    }
                    catch (Exception oEx)
                    {
                        // A transport exception ends the method here with false. The queue rows
                        // stay at '1', so the next call reads the same documents again.
                        new cLog().C_WRTxLog(GetType().Name, "C_SYNbWhTax : " + oEx.Message, true);
                        return false;
                    }
                    // A non-200 status is not logged here. llStatus stays false and the queue rows
                    // stay at '1'.
                    if (oResRespon.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        // .Result blocks the thread until the body is read. If the body
                        // deserializes to null, the rtCode access below throws and the outer catch
                        // logs it.
                        cmlResResult oResult = JsonConvert.DeserializeObject<cmlResResult>(oResRespon.Content.ReadAsStringAsync().Result);
                        if (oResult.rtCode == "001")
                        {
                            loSql = new StringBuilder();
                            loSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                            loSql.AppendLine("SET FTLogStaPrc = '2'");
                            loSql.AppendLine(",FDLastUpdOn = GETDATE()");
                            // The update matches only on type and status, so every type-122 row at
                            // '1' at this moment becomes '2', not just the documents read above.
                            loSql.AppendLine("WHERE FNLogType = 122 AND ISNULL(FTLogStaPrc,'') = '1'");
                            loDatabase.C_SETxDataQuery(loSql.ToString());
                            llStatus = true;
                        }
                        else
                        {
                            // Any other result code writes the API's message to the log and leaves
                            // the rows at '1'.
                            new cLog().C_WRTxLog(GetType().Name, "C_SYNbWhTax : " + oResult.rtMsg, true);
                        }
                    }
                    // The response and the connection are released after the call whether or not
                    // the status was 200.
                    oResRespon.Dispose();
                    oService.C_PRCxCloseConn();
                }
            }
            catch (Exception oEx)
            {
                // Query and parsing errors are logged. The method then returns llStatus, which is
                // false unless the success update had already finished.
                new cLog().C_WRTxLog(GetType().Name, "C_SYNbWhTax : " + oEx.Message, true);
            }
            finally
            {
                loDatabase = null;
                loSql = null;
            }
            return llStatus;
        }
        /// <summary>
        /// Drains the received-payment queue (log type 133). Each pass reads the rows that are
        /// pending ('') or claimed ('1') and stops once none are left. If none is claimed yet, it
        /// claims one pending row and syncs it. If claimed rows already exist, for example left by
        /// an earlier failed pass, it syncs those without claiming more. The loop also stops as
        /// soon as a sync returns false. Exceptions are logged, not thrown.
        /// </summary>
        public void C_PRCxRcvPayment(cmlTSysSyncData poSync)
        {
            cDatabase loDatabase = new cDatabase();
            StringBuilder loSql = new StringBuilder();
            DataTable loDtSync = new DataTable();
            try
            {
                while (true)
                {
                    loSql.Clear();
                    loSql.AppendLine("SELECT FTLogDocNo,ISNULL(FTLogStaPrc,'') AS FTLogStaPrc");
                    loSql.AppendLine("FROM TCNTTmpLogChg with(nolock)");
                    // Rows at '2' are left out, so finished documents never keep the loop running.
                    loSql.AppendLine("WHERE FNLogType = 133 AND (ISNULL(FTLogStaPrc,'') = '1' OR ISNULL(FTLogStaPrc,'') = '') ");
                    loDtSync = loDatabase.C_GEToDataQuery(loSql.ToString());
                    if (loDtSync.Rows.Count == 0) break;
                    // Select works on the aliased column, where NULL has already become ''.
                    // Example: statuses '', '', '1' give one match, so the else branch syncs the
                    // claimed row and nothing new is claimed.
                    if (loDtSync.Select("FTLogStaPrc = '1'").Length == 0)
                    {
                        //Ready
                        loSql.Clear();
                        // TOP(1) has no ORDER BY, so the server picks which pending row gets
                        // claimed. Only one row is claimed per pass.
                        loSql.AppendLine("UPDATE TOP(1) TCNTTmpLogChg with(rowlock)");
                        loSql.AppendLine("SET FTLogStaPrc = '1'");
                        loSql.AppendLine("WHERE FNLogType = 133 AND ISNULL(FTLogStaPrc,'') = '' ");
                        loDatabase.C_SETxDataQuery(loSql.ToString());
                        // The sync returns true when at least one document was accepted. False
                        // ends the loop and leaves unaccepted rows at '1', so the next pass or
                        // call goes to the else branch.
                        if (!C_SYNbRcvPayment(poSync)) break;
                    }
                    else
                    {
                        //No Status
                        if (!C_SYNbRcvPayment(poSync)) break;
                    }
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCxRcvPayment : " + oEx.Message, true);
            }
            finally 
            {
                loDatabase = null;
                loSql = null;
                loDtSync = null;
            }
        }
        /// <summary>
        /// Sends each claimed received-payment document (log type 133 at '1') in its own POST. It
        /// returns true once any document is accepted with code "001" and false if none is. It
        /// returns false at once if a POST throws.
        /// </summary>
        private bool C_SYNbRcvPayment(cmlTSysSyncData poSync)
        {
            cDatabase loDatabase = new cDatabase();
            StringBuilder loSql = new StringBuilder();
            cmlTARTSp laoTARTSp = new cmlTARTSp();
            bool llStatus = false;
            try
            {
                #region Header
                loSql.Clear();
                loSql.AppendLine("SELECT HD.FTAgnCode, HD.FTBchCode, HD.FTXshDocNo, HD.FDXshDocDate, HD.FTXshDocTime ");
                loSql.AppendLine(", HD.FDXshDueDate, HD.FTDptCode, HD.FTUsrCode, HD.FTSplCode, HD.FTCstCode ");
                loSql.AppendLine(", HD.FTPrdCode, HD.FTXshApvCode, HD.FTXshCtrName, HD.FNXshDocPrint, HD.FCXshTotal ");
                loSql.AppendLine(", HD.FCXshWht, HD.FCXshAfWht, HD.FCXshInterest, HD.FCXshDisc, HD.FCXshAfDisc ");
                loSql.AppendLine(", HD.FCXshAmt, HD.FCXshPay, HD.FCXshChgCredit, HD.FCXshGnd, HD.FTXshGndText ");
                loSql.AppendLine(", HD.FCXshMnyCsh, HD.FCXshMnyChq, HD.FCXshMnyCrd, HD.FCXshMnyCtf, HD.FCXshMnySolvenix ");
                loSql.AppendLine(", HD.FCXshMnyCls, HD.FCXshMnyCxx, HD.FTXshStaPaid, HD.FTXshStaDoc, HD.FTXshStaPrcDoc ");
                loSql.AppendLine(", HD.FTXshRmk, HD.FTXshCond, HD.FNXshStaDocAct, HD.FNXshStaRef, HD.FDLastUpdOn ");
                loSql.AppendLine(", HD.FTLastUpdBy, HD.FDCreateOn, HD.FTCreateBy ");
                loSql.AppendLine("FROM TARTSpHD HD WITH(NOLOCK) ");
                // Here the header's branch code, not a shift code, is matched to the queue row's
                // FTLogCode. The per-document update below uses the same pairing.
                loSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC WITH(NOLOCK) ON HD.FTBchCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo ");
                loSql.AppendLine("    AND TLC.FNLogType = 133 AND ISNULL(TLC.FTLogStaPrc, '') = '1' ");
                laoTARTSp.aoTARTSpHD = loDatabase.C_GETaDataQuery<cmlTARTSpHD>(loSql.ToString());
                #endregion

                // A null or empty header list skips the loop, and the method returns false.
                if (laoTARTSp.aoTARTSpHD != null && laoTARTSp.aoTARTSpHD.Count > 0)
                {
                    // The child lists on laoTARTSp are replaced on every pass, so each body
                    // carries only the current document's customer, reference, detail and receipt
                    // rows. aoTARTSpHD still holds every claimed header.
                    foreach (cmlTARTSpHD loTARTSpHD in laoTARTSp.aoTARTSpHD)
                    {
                        #region HDCst
                        loSql.Clear();
                        loSql.AppendLine("SELECT HDCst.FTAgnCode, HDCst.FTBchCode, HDCst.FTXshDocNo, HDCst.FTXshCardID, HDCst.FTXshCardNo ");
                        loSql.AppendLine(", HDCst.FNXshCrTerm, HDCst.FDXshDueDate, HDCst.FDXshBillDue, HDCst.FTXshCtrName, HDCst.FDXshTnfDate ");
                        loSql.AppendLine(", HDCst.FTXshRefTnfID, HDCst.FNXshAddrShip, HDCst.FTXshAddrTax ");
                        loSql.AppendLine("FROM TARTSpHDCst HDCst WITH(NOLOCK) ");
                        // Child rows are keyed by the current header's agency, branch and document
                        // number. Each value passes through SP_COVtSQLString before it is placed
                        // inside the quotes.
                        loSql.AppendLine("WHERE HDCst.FTAgnCode = '" + loTARTSpHD.FTAgnCode.SP_COVtSQLString() + "' ");
                        loSql.AppendLine("    AND HDCst.FTBchCode = '" + loTARTSpHD.FTBchCode.SP_COVtSQLString() + "' ");
                        loSql.AppendLine("    AND HDCst.FTXshDocNo = '" + loTARTSpHD.FTXshDocNo.SP_COVtSQLString() + "' ");
                        laoTARTSp.aoTARTSpHDCst = loDatabase.C_GETaDataQuery<cmlTARTSpHDCst>(loSql.ToString());
                        #endregion

                        #region HDDocRef
                        loSql.Clear();
                        loSql.AppendLine("SELECT HDDoc.FTAgnCode, HDDoc.FTBchCode, HDDoc.FTXshDocNo, HDDoc.FTXshRefDocNo, HDDoc.FTXshRefType ");
                        loSql.AppendLine(", HDDoc.FTXshRefKey, HDDoc.FDXshRefDocDate ");
                        loSql.AppendLine("FROM TARTSpHDDocRef HDDoc WITH(NOLOCK) ");
                        loSql.AppendLine("WHERE HDDoc.FTAgnCode = '" + loTARTSpHD.FTAgnCode.SP_COVtSQLString() + "' ");
                        loSql.AppendLine("    AND HDDoc.FTBchCode = '" + loTARTSpHD.FTBchCode.SP_COVtSQLString() + "' ");
                        loSql.AppendLine("    AND HDDoc.FTXshDocNo = '" + loTARTSpHD.FTXshDocNo.SP_COVtSQLString() + "' ");

                        laoTARTSp.aoTARTSpHDDocRef = loDatabase.C_GETaDataQuery<cmlTARTSpHDDocRef>(loSql.ToString());
                        #endregion

                        #region DT

                        loSql.Clear();
                        loSql.AppendLine("SELECT DT.FTAgnCode, DT.FTBchCode, DT.FTXshDocNo, DT.FNXsdSeqNo, DT.FTXsdInvNo ");
                        loSql.AppendLine(", DT.FNXsdInvType, DT.FTXsdRefExt, DT.FDXsdInvDate, DT.FDXsdDueDate, DT.FCXsdInvGrand ");
                        loSql.AppendLine(", DT.FCXsdInvPaid, DT.FCXsdInvRem, DT.FCXsdInvPay, DT.FTXsdCtrCode, DT.FTXsdStaInvB4 ");
                        loSql.AppendLine(", DT.FTXsdStaInvNo, DT.FNXsdLevel, DT.FTXsdRmk, DT.FDLastUpdOn, DT.FTLastUpdBy ");
                        loSql.AppendLine(", DT.FDCreateOn, DT.FTCreateBy ");
                        loSql.AppendLine("FROM TARTSpDT DT WITH(NOLOCK) ");
                        loSql.AppendLine("WHERE DT.FTAgnCode = '" + loTARTSpHD.FTAgnCode.SP_COVtSQLString() + "' ");
                        loSql.AppendLine("    AND DT.FTBchCode = '" + loTARTSpHD.FTBchCode.SP_COVtSQLString() + "' ");
                        loSql.AppendLine("    AND DT.FTXshDocNo = '" + loTARTSpHD.FTXshDocNo.SP_COVtSQLString() + "' ");
                        laoTARTSp.aoTARTSpDT = loDatabase.C_GETaDataQuery<cmlTARTSpDT>(loSql.ToString());
                        #endregion

                        #region RC

                        loSql.Clear();
                        loSql.AppendLine("SELECT RC.FTAgnCode, RC.FTXshDocNo, RC.FNXrcSeqNo, RC.FTXphDocType, RC.FDXphDocDate ");
                        loSql.AppendLine(", RC.FTRcvCode, RC.FTRcvName, RC.FTXrcRefNo1, RC.FTXrcRefNo2, RC.FTBnkCode ");
                        loSql.AppendLine(", RC.FTBnkName, RC.FTXrcBnkBch, RC.FDXrcRefDate, RC.FCXrcChgCreditPer, RC.FCXrcChgCreditAmt ");
                        loSql.AppendLine(", RC.FCXrcFAmt, RC.FCXrcAmt, RC.FCXrcNet, RC.FCXrcChg, RC.FTXrcStaPrc ");
                        loSql.AppendLine(", RC.FTXrcRmk, RC.FTRteCode, RC.FCXrcRteAmt, RC.FCXrcRteFac, RC.FTXrcStaChg ");
                        loSql.AppendLine(", RC.FDLastUpdOn, RC.FTLastUpdBy, RC.FDCreateOn, RC.FTCreateBy, RC.FTBchCode ");
                        loSql.AppendLine("FROM TARTSpRC RC WITH(NOLOCK) ");
                        loSql.AppendLine("WHERE RC.FTAgnCode = '" + loTARTSpHD.FTAgnCode.SP_COVtSQLString() + "' ");
                        loSql.AppendLine("    AND RC.FTBchCode = '" + loTARTSpHD.FTBchCode.SP_COVtSQLString() + "' ");
                        loSql.AppendLine("    AND RC.FTXshDocNo = '" + loTARTSpHD.FTXshDocNo.SP_COVtSQLString() + "' ");
                        laoTARTSp.aoTARTSpRC = loDatabase.C_GETaDataQuery<cmlTARTSpRC>(loSql.ToString());

                        #endregion

                        // Serialization happens once per document, after all four child lists for
                        // that header are loaded.
                        string tType = JsonConvert.SerializeObject(laoTARTSp);
                        cClientService oService = new cClientService();
                        oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                        HttpResponseMessage oResRespon = new HttpResponseMessage();
                        try
                        {
                            oResRespon = oService.C_POSToInvoke(cVB.tVB_API2PSSale + poSync.FTSynUriUld, tType);
                        }
                        catch (Exception oEx)
                        {
                            new cLog().C_WRTxLog(GetType().Name, "C_SYNbRcvPayment : " + oEx.Message, true);
                            // A throwing POST returns false at once, even if earlier documents in
                            // this call were accepted. The remaining headers are not sent and
                            // their rows stay at '1'.
                            return false;
                        }
                        // On a non-200 status nothing is logged and the loop goes on to the next
                        // header.
                        if (oResRespon.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            cmlResResult oResult = JsonConvert.DeserializeObject<cmlResResult>(oResRespon.Content.ReadAsStringAsync().Result);
                            if (oResult.rtCode == "001")
                            {
                                loSql = new StringBuilder();
                                loSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                loSql.AppendLine("SET FTLogStaPrc = '2'");
                                loSql.AppendLine(",FDLastUpdOn = GETDATE()");
                                // The branch and document number conditions narrow the update to
                                // the current document, so other claimed rows keep '1' until their
                                // own POST succeeds.
                                loSql.AppendLine("WHERE FNLogType = 133 AND ISNULL(FTLogStaPrc,'') = '1'");
                                loSql.AppendLine("AND FTLogDocNo='" + loTARTSpHD.FTXshDocNo.SP_COVtSQLString() + "'");
                                loSql.AppendLine("AND FTLogCode= '" + loTARTSpHD.FTBchCode.SP_COVtSQLString() + "'");
                                loDatabase.C_SETxDataQuery(loSql.ToString());
                                // llStatus is never reset. Example: with three headers where the
                                // second gets another code, the method returns true and only the
                                // second queue row stays at '1'.
                                llStatus = true;
                            }
                            else
                            {
                                // A rejected document writes the API message to the log and the
                                // loop moves on.
                                new cLog().C_WRTxLog(GetType().Name, "C_SYNbRcvPayment : " + oResult.rtMsg, true);
                            }
                        }
                        // The response and the connection are released for each document before
                        // the next header is processed.
                        oResRespon.Dispose();
                        oService.C_PRCxCloseConn();
                    }
                }
            }
            catch (Exception oEx)
            {
                // An exception ends the loop. It is logged, and the result reflects any document
                // accepted before it.
                new cLog().C_WRTxLog(GetType().Name, "C_SYNbRcvPayment : " + oEx.Message, true);
            }
            finally
            {
                laoTARTSp = null;
                loDatabase = null;
                loSql = null;
            }
            return llStatus;
        }
        /// <summary>
        /// Drains the sale queue (log type 80) for this machine's branch and POS code. When
        /// pbUpdTblSalTmp is true it reads the per-POS table; otherwise it reads TPSTSalHD. Each
        /// pass claims a row and then calls C_SYNbSale with the same flag, repeating while that
        /// call returns true. Exceptions are logged.
        /// </summary>
        public void C_PRCxSale(cmlTSysSyncData poSync, bool pbUpdTblSalTmp = false)
        { 
            cDatabase loDatabase = new cDatabase();
            StringBuilder loSql = new StringBuilder();
            DataTable loDtSync = new DataTable();
            try
            {
                // The per-POS name is "TSHD" followed by the POS code; a POS code of 01 gives
                // TSHD01. The name is concatenated into the SQL text without quoting.
                string tTableHD;
                do 
                {
                    //กำหนดว่าจะ Sync ข้อมูลจากตารางของ offline หรือ ตารางของ tmp
                    if (pbUpdTblSalTmp) tTableHD = "TSHD" + cVB.tVB_PosCode; else tTableHD = "TPSTSalHD";
                    loSql.Clear();
                    loSql.AppendLine("SELECT FTLogDocNo,ISNULL(FTLogStaPrc,'') AS FTLogStaPrc");
                    loSql.AppendLine("FROM TCNTTmpLogChg TMP with(nolock)");
                    // The join keeps only queue rows whose shift code and document number match a
                    // header in the chosen table for the current branch and POS.
                    loSql.AppendLine("INNER JOIN " + tTableHD + " HD ON HD.FTBchCode='" + cVB.tVB_BchCode.SP_COVtSQLString() + "' AND HD.FTPosCode='" + cVB.tVB_PosCode.SP_COVtSQLString() + "'");
                    loSql.AppendLine(" AND TMP.FTLogCode=HD.FTShfCode AND TMP.FTLogDocNo=HD.FTXshDocNo");
                    loSql.AppendLine("WHERE FNLogType = 80 AND (ISNULL(FTLogStaPrc,'') = '1' OR ISNULL(FTLogStaPrc,'') = '') ");                    
                    loDtSync = loDatabase.C_GEToDataQuery(loSql.ToString());
                    // This break leaves the do-while before the claim and before C_SYNbSale, so an
                    // empty queue never calls the sync.
                    if (loDtSync.Rows.Count == 0) break;
                    loSql.Clear();
                    // The claim does not first check for rows already at '1', and TOP(1) may
                    // choose one of them. With only claimed rows left, the update changes nothing
                    // and the sync still runs.
                    loSql.AppendLine("UPDATE TOP(1) TMP ");
                    loSql.AppendLine("SET FTLogStaPrc = '1'");
                    loSql.AppendLine("FROM TCNTTmpLogChg TMP with(nolock)");
                    loSql.AppendLine("INNER JOIN " + tTableHD + " HD ON HD.FTBchCode='" + cVB.tVB_BchCode.SP_COVtSQLString() + "' AND HD.FTPosCode='" + cVB.tVB_PosCode.SP_COVtSQLString() + "'");
                    loSql.AppendLine(" AND TMP.FTLogCode=HD.FTShfCode AND TMP.FTLogDocNo=HD.FTXshDocNo");
                    loSql.AppendLine("WHERE FNLogType = 80 AND (ISNULL(FTLogStaPrc,'') = '' OR ISNULL(FTLogStaPrc,'') = '1') ");
                    // After the claim, the loop condition calls C_SYNbSale. False ends the loop,
                    // and true starts another pass with a fresh read.
                    loDatabase.C_SETxDataQuery(loSql.ToString());

                    // ยิงข้อมูล Sale ไป Cloud
                } while (C_SYNbSale(poSync, pbUpdTblSalTmp));
            }
            catch (Exception oEx)
            {
                // Errors from the queries or from C_SYNbSale end the loop and are logged, not
                // rethrown.
                new cLog().C_WRTxLog(GetType().Name, "C_PRCxSale : " + oEx.Message, true);
            }
            finally 
            {
                loDatabase = null;
                loSql = null;
            }
        }
    }
}
