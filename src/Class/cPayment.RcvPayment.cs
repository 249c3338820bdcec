using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Dapper;
using TeldeVan.Models.Database;

namespace TeldeVan.Class
{
    /// <summary>
    /// Payment of a document (wPaymentDoc): the pay type chosen, and the pay lines written into the
    /// receipt's work table (cRcvPayment.tC_TblSpRC) with the money buckets of its header.
    /// </summary>
    public partial class cPayment
    {
        #region Pay type chosen (wPaymentDoc.ocmPaymentType_Click)

        /// <summary><c>tC_RcvCode</c> Code of the pay type (TFNMRcv.FTRcvCode).</summary>
        public static string tC_RcvCode;
        /// <summary><c>tC_FmtCode</c> Format of the pay type (001 cash, 002 credit card, 004 currency ...).</summary>
        public static string tC_FmtCode;
        /// <summary><c>tC_RcvName</c> Name of the pay type shown on the pay line.</summary>
        public static string tC_RcvName;
        /// <summary><c>tC_RcvStaCshOrCrd</c> 1 = cash customers only, 2 = credit customers only.</summary>
        public static string tC_RcvStaCshOrCrd;
        /// <summary><c>bC_StaAlwRet</c> The pay type may give change.</summary>
        public static bool bC_StaAlwRet;
        /// <summary><c>bC_StaAlwCancel</c> The pay line may be cancelled.</summary>
        public static bool bC_StaAlwCancel;
        /// <summary><c>bC_StaPayLast</c> The pay type may pay part of the amount.</summary>
        public static bool bC_StaPayLast;
        /// <summary><c>bC_StaReason</c> The pay type asks a reason.</summary>
        public static bool bC_StaReason;
        /// <summary><c>nC_MaxRcvQtySlip</c> Slips printed for the pay type.</summary>
        public static int nC_MaxRcvQtySlip;
        /// <summary><c>nC_MaxRcvQtySlipCopy</c> Slip copies printed for the pay type.</summary>
        public static int nC_MaxRcvQtySlipCopy;
        /// <summary><c>nC_ModePayment</c> 1 = sale payment, 2 = payment of a document (receipt).</summary>
        public static int nC_ModePayment;
        /// <summary><c>nC_SeqRC</c> Last pay line number of the document.</summary>
        public static int nC_SeqRC;

        #endregion

        #region References of the pay line

        /// <summary><c>tC_XrcRefDesc</c> Description of the reference (coupon document no.).</summary>
        public static string tC_XrcRefDesc;
        /// <summary><c>tC_XrcRmk</c> Remark of the pay line (card holder ID ...).</summary>
        public static string tC_XrcRmk;
        /// <summary><c>tC_TraceCode</c> Trace code of the EDC transaction chosen (wListPayEdcRet).</summary>
        public static string tC_TraceCode;
        /// <summary><c>tC_EdcCode</c> EDC code of the transaction chosen (wListPayEdcRet).</summary>
        public static string tC_EdcCode;
        /// <summary><c>cC_RetAmt</c> Amount of the EDC transaction chosen (wListPayEdcRet).</summary>
        public static decimal cC_RetAmt;

        #endregion

        /// <summary>
        /// Write one pay line of the document being paid (cVB.oVB_RcvPayment) into its RC work table,
        /// add it to the header's money bucket, and work out change and completion: when the lines
        /// cover the amount due, the change is the excess (cVB.cVB_Change) and
        /// cRcvPayment.bC_SetComplete turns true.
        /// </summary>
        /// <param name="pcAmt">amount paid in the local currency (before change)</param>
        /// <param name="ptRef1">reference 1 of the line</param>
        /// <param name="ptRef2">reference 2 of the line</param>
        /// <param name="ptRteCode">currency of the line ("" = local)</param>
        /// <param name="pcRteFac">rate of the currency (1 = local)</param>
        /// <param name="pcFAmt">amount in the currency of the line</param>
        /// <param name="ptRmk">remark</param>
        /// <returns>true = line written</returns>
        public static bool C_PRCbAddPayDoc(decimal pcAmt, string ptRef1 = "", string ptRef2 = "", string ptRteCode = "", decimal pcRteFac = 1, decimal pcFAmt = 0, string ptRmk = "")
        {
            try
            {
                cRcvPayment oRcv = cVB.oVB_RcvPayment;
                if (oRcv == null || oRcv.oC_SpHD == null) return false;
                if (pcAmt <= 0) return false;

                decimal cDue = cVB.cVB_AmtTotalCal;
                // Change only for pay types that allow it; the others pay at most what is due.
                decimal cChg = 0;
                decimal cNet = pcAmt;
                if (pcAmt > cDue)
                {
                    if (!bC_StaAlwRet) { cNet = cDue; pcAmt = cDue; }
                    else { cChg = pcAmt - cDue; cNet = cDue; }
                }

                cDatabase oDatabase = new cDatabase();
                nC_SeqRC = oDatabase.C_GEToDataQueryPrm<int>("SELECT ISNULL(MAX(FNXrcSeqNo),0) FROM " + cRcvPayment.tC_TblSpRC +
                    " WHERE FTAgnCode = @ptAgnCode AND FTBchCode = @ptBchCode AND FTXshDocNo = @ptDocNo",
                    new { ptAgnCode = oRcv.oC_SpHD.FTAgnCode ?? "", ptBchCode = oRcv.oC_SpHD.FTBchCode ?? "", ptDocNo = oRcv.oC_SpHD.FTXshDocNo ?? "" }, cVB.nVB_CmdTimeout) + 1;

                DynamicParameters oPrm = new DynamicParameters();
                oPrm.Add("ptAgnCode", oRcv.oC_SpHD.FTAgnCode ?? "");
                oPrm.Add("ptBchCode", oRcv.oC_SpHD.FTBchCode ?? "");
                oPrm.Add("ptDocNo", oRcv.oC_SpHD.FTXshDocNo ?? "");
                oPrm.Add("pnSeqNo", nC_SeqRC);
                oPrm.Add("ptDocType", cRcvPayment.nC_DocType.ToString());
                oPrm.Add("pdDocDate", cRcvPayment.dC_DocDate == DateTime.MinValue ? DateTime.Now : cRcvPayment.dC_DocDate);
                oPrm.Add("ptRcvCode", tC_RcvCode ?? "");
                oPrm.Add("ptRcvName", tC_RcvName ?? "");
                oPrm.Add("ptRef1", ptRef1 ?? "");
                oPrm.Add("ptRef2", ptRef2 ?? "");
                oPrm.Add("pcFAmt", pcFAmt == 0 ? pcAmt : pcFAmt);
                oPrm.Add("pcAmt", pcAmt);
                oPrm.Add("pcNet", cNet);
                oPrm.Add("pcChg", cChg);
                oPrm.Add("ptRmk", ptRmk ?? "");
                oPrm.Add("ptRteCode", string.IsNullOrEmpty(ptRteCode) ? (cVB.tVB_RateCode ?? "") : ptRteCode);
                oPrm.Add("pcRteAmt", pcFAmt == 0 ? pcAmt : pcFAmt);
                oPrm.Add("pcRteFac", pcRteFac);
                oPrm.Add("ptUsrCode", cVB.tVB_UsrCode ?? "");
                oDatabase.C_SETnDataQueryPrm("INSERT INTO " + cRcvPayment.tC_TblSpRC +
                    " (FTAgnCode, FTBchCode, FTXshDocNo, FNXrcSeqNo, FTXphDocType, FDXphDocDate, FTRcvCode, FTRcvName" +
                    ", FTXrcRefNo1, FTXrcRefNo2, FCXrcChgCreditPer, FCXrcChgCreditAmt, FCXrcFAmt, FCXrcAmt, FCXrcNet, FCXrcChg" +
                    ", FTXrcStaPrc, FTXrcRmk, FTRteCode, FCXrcRteAmt, FCXrcRteFac, FTXrcStaChg, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)" +
                    " VALUES (@ptAgnCode, @ptBchCode, @ptDocNo, @pnSeqNo, @ptDocType, @pdDocDate, @ptRcvCode, @ptRcvName" +
                    ", @ptRef1, @ptRef2, 0, 0, @pcFAmt, @pcAmt, @pcNet, @pcChg" +
                    ", '1', @ptRmk, @ptRteCode, @pcRteAmt, @pcRteFac, CASE WHEN @pcChg > 0 THEN '1' ELSE '0' END, GETDATE(), @ptUsrCode, GETDATE(), @ptUsrCode)", oPrm, cVB.nVB_CmdTimeout);

                // Header money bucket of the pay type's format (a foreign currency line is cash).
                switch (string.IsNullOrEmpty(ptRteCode) || ptRteCode == cVB.tVB_RateCode ? tC_FmtCode : "001")
                {
                    case "001": // cash
                        oRcv.oC_SpHD.FCXshMnyCsh = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyCsh) + cNet; break;
                    case "003": // cheque
                        oRcv.oC_SpHD.FCXshMnyChq = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyChq) + cNet; break;
                    case "002": // credit card
                    case "009":
                        oRcv.oC_SpHD.FCXshMnyCrd = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyCrd) + cNet; break;
                    case "005": // transfer
                        oRcv.oC_SpHD.FCXshMnyCtf = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyCtf) + cNet; break;
                    case "004": // coupon
                    case "020":
                        oRcv.oC_SpHD.FCXshMnySolvenix = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnySolvenix) + cNet; break;
                    default:
                        oRcv.oC_SpHD.FCXshMnyCxx = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyCxx) + cNet; break;
                }
                oDatabase.C_SETnDataQueryPrm("UPDATE " + cRcvPayment.tC_TblSpHD +
                    " SET FCXshMnyCsh = @pcCsh, FCXshMnyChq = @pcChq, FCXshMnyCrd = @pcCrd, FCXshMnyCtf = @pcCtf, FCXshMnySolvenix = @pcSol, FCXshMnyCxx = @pcCxx" +
                    " WHERE FTAgnCode = @ptAgnCode AND FTBchCode = @ptBchCode AND FTXshDocNo = @ptDocNo",
                    new
                    {
                        pcCsh = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyCsh), pcChq = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyChq),
                        pcCrd = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyCrd), pcCtf = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyCtf),
                        pcSol = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnySolvenix), pcCxx = Convert.ToDecimal(oRcv.oC_SpHD.FCXshMnyCxx),
                        ptAgnCode = oRcv.oC_SpHD.FTAgnCode ?? "", ptBchCode = oRcv.oC_SpHD.FTBchCode ?? "", ptDocNo = oRcv.oC_SpHD.FTXshDocNo ?? ""
                    }, cVB.nVB_CmdTimeout);

                // wPaymentDoc lowers the amount due by cVB.cVB_Amount after a successful pay.
                cVB.cVB_Amount = cNet;
                cVB.cVB_Change = cChg;
                cVB.bVB_PaySuccess = true;
                if (cNet >= cDue)
                {
                    cRcvPayment.bC_SetComplete = true;
                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Pay with a coupon of the cash kind: a pay line of cVB.cVB_Amount referring to the coupon barcode.
        /// </summary>
        /// <param name="pnType">1 = cash coupon</param>
        public static void C_PRCxPaymentCoupon(int pnType)
        {
            try
            {
                C_PRCbAddPayDoc(cVB.cVB_Amount, tC_XrcRef1, tC_XrcRef2, "", 1, 0, tC_XrcRefDesc);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Pay with the store debit card read in wStoreDebit: a pay line of cVB.cVB_Amount with the card no.
        /// </summary>
        public static void C_PRCxPaymentStoreDebit()
        {
            try
            {
                C_PRCbAddPayDoc(cVB.cVB_Amount, tC_XrcRef1, tC_XrcRef2, "", 1, 0, tC_XrcRmk);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Bill discount of a discount coupon. A receipt of documents has no sale lines to prorate
        /// over, so the discount is taken as a pay line of the coupon (amount after discount).
        /// </summary>
        public static void C_ADDxDisChgBill(decimal pcAmt, decimal pcAmtAfDisc, string ptChgTxt, decimal pcAmtAlwDisc, int pnDisType,
            string ptRef, List<cmlProrateDT> paoProrate, int pnMode, string ptReason, string ptRcvName, bool pbPRPolicy)
        {
            try
            {
                C_PRCbAddPayDoc(pcAmtAfDisc, ptRef, tC_XrcRef2, "", 1, 0, ptChgTxt);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Currencies in use with the amount due in each (the list wChooseRate shows): FTRteCode,
        /// FTRteType, FTRteName, FCRteRate, FCRteFraction, FTImgObj, cAmt (amount due in local
        /// currency), cMaxChg (largest change, in the currency), cRteMed.
        /// </summary>
        public static DataTable C_GEToListRate(decimal pcAmt)
        {
            try
            {
                DataTable oTbl = new cDatabase().C_GEToDataTablePrm(
                    "SELECT RTE.FTRteCode, ISNULL(RTE.FTRteType,'1') AS FTRteType, ISNULL(RTL.FTRteName, RTE.FTRteCode) AS FTRteName" +
                    ", ISNULL(RTE.FCRteRate,1) AS FCRteRate, ISNULL(RTE.FCRteFraction,0) AS FCRteFraction" +
                    ", IMG.FTImgObj" +
                    " FROM TFNMRate RTE WITH(NOLOCK)" +
                    " LEFT JOIN TFNMRate_L RTL WITH(NOLOCK) ON RTL.FTRteCode = RTE.FTRteCode AND RTL.FNLngID = @pnLngID" +
                    " LEFT JOIN TCNMImgObj IMG WITH(NOLOCK) ON IMG.FTImgRefID = RTE.FTRteCode AND IMG.FTImgTable = 'TFNMRate'" +
                    " WHERE RTE.FTRteStaUse = '1' AND ISNULL(RTE.FTRteStaLocal,'') <> '1'" +
                    " ORDER BY RTE.FTRteCode", new { pnLngID = cVB.nVB_Language });
                oTbl.Columns.Add("cAmt", typeof(decimal));
                oTbl.Columns.Add("cMaxChg", typeof(decimal));
                oTbl.Columns.Add("cRteMed", typeof(decimal));
                foreach (DataRow oRow in oTbl.Rows)
                {
                    oRow["cAmt"] = pcAmt;
                    // The change given back may be at most the amount due, in the currency (as the tile converts it).
                    oRow["cMaxChg"] = Math.Round(pcAmt / Math.Round(oRow.Field<decimal>("FCRteRate"), cVB.nVB_DecSaveRate), cVB.nVB_DecSaveRate);
                    oRow["cRteMed"] = 0m;
                }
                return oTbl;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }
    }
}
