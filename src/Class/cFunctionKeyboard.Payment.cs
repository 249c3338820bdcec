using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TeldeVan.Models.Database;
using TeldeVan.Models.Other;
using TeldeVan.Popup.wPayment;

namespace TeldeVan.Class
{
    /// <summary>
    /// Functions of the keyboard: function lists of a screen (TPSMFuncHD/DT), calling a function by
    /// its name, and the pay functions of the payment screen (group 031).
    /// </summary>
    public partial class cFunctionKeyboard
    {
        /// <summary>
        /// Call the function named ptCallByName (FTGdtCallByName) of this class.
        /// </summary>
        /// <param name="ptCallByName">method name, e.g. C_KBDxCash</param>
        public void C_PRCxCallByName(string ptCallByName)
        {
            try
            {
                if (string.IsNullOrEmpty(ptCallByName)) return;
                MethodInfo oMethod = GetType().GetMethod(ptCallByName, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
                if (oMethod == null)
                {
                    new cLog().C_WRTxLog("cFunctionKeyboard", "C_PRCxCallByName : function not found " + ptCallByName, true);
                    return;
                }
                oMethod.Invoke(this, null);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_PRCxCallByName : " + ptCallByName + " " + (oEx.InnerException ?? oEx).Message, true);
            }
        }

        /// <summary>
        /// Functions of one group (TPSMFuncDT.FTGhdCode) in use and licensed, in the language of the POS
        /// (cVB.nVB_Language: one button a function), in the user's order; the licence's dates (TRGSFuncDTLic by FTLicPdtCode, "...;...;start;finish") come with each.
        /// For the pay-type group the system code becomes the pay type's code and flags:
        /// RcvCode-FmtCode-AlwRet-AlwCancel-PayLast-Reason-QtySlip-QtyCopy-CshOrCrd (wPaymentDoc splits it).
        /// </summary>
        /// <param name="ptGhdCode">group code ("031" = pay types)</param>
        public List<cmlTPSMFunc> C_GETaFuncList(string ptGhdCode)
        {
            try
            {
                return new cDatabase().C_GETaDataQueryPrm<cmlTPSMFunc>(
                    "SELECT DT.FNGdtBtnSizeX, DT.FNGdtBtnSizeY, DT.FNGdtPage, DT.FNGdtUsrSeq, DTL.FNLngID, DT.FTGdtCallByName" +
                    ", DTL.FTGdtName, DT.FTGdtSysUse, IMG.FTImgObj, LIC.FTLicStartFinish, ISNULL(RCV.FTObjCode, '') AS FTObjCode" +
                    ", CASE WHEN RCV.FTRcvCode IS NULL THEN DT.FTSysCode ELSE RCV.FTRcvCode + '-' + ISNULL(RCV.FTFmtCode,'') + '-' + ISNULL(RCV.FTAppStaAlwRet,'0')" +
                    "   + '-' + ISNULL(RCV.FTAppStaAlwCancel,'0') + '-' + ISNULL(RCV.FTAppStaPayLast,'0') + '-' + ISNULL(RCV.FTRcvStaReason,'0')" +
                    "   + '-' + CONVERT(VARCHAR(10), ISNULL(RCV.FNRcvQtySlip,0)) + '-' + CONVERT(VARCHAR(10), ISNULL(RCV.FNRcvQtyCopy,0)) + '-' + ISNULL(RCV.FTRcvStaCshOrCrd,'') END AS FTSysCode" +
                    " FROM TPSMFuncDT DT WITH(NOLOCK)" +
                    " INNER JOIN TPSMFuncDT_L DTL WITH(NOLOCK) ON DTL.FTGhdCode = DT.FTGhdCode AND DTL.FTSysCode = DT.FTSysCode" +
                    " INNER JOIN TRGSFuncDTLic LIC WITH(NOLOCK) ON LIC.FTLicPdtCode = DT.FTLicPdtCode" +
                    " LEFT JOIN TFNMRcv RCV WITH(NOLOCK) ON RCV.FTRcvCode = DT.FTSysCode AND DT.FTGhdCode = '031' AND RCV.FTRcvStaUse = '1'" +
                    " LEFT JOIN TCNMImgObj IMG WITH(NOLOCK) ON IMG.FTImgRefID = DT.FTSysCode AND IMG.FTImgTable = 'TPSMFuncDT'" +
                    " WHERE DT.FTGhdCode = @ptGhdCode AND ISNULL(DT.FTGdtStaUse,'1') = '1' AND DTL.FNLngID = @pnLngID" +
                    " ORDER BY DT.FNGdtUsrSeq, DT.FTSysCode, DTL.FNLngID",
                    new { ptGhdCode = ptGhdCode ?? "", pnLngID = cVB.nVB_Language }, cVB.nVB_CmdTimeout) ?? new List<cmlTPSMFunc>();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_GETaFuncList : " + oEx.Message, true);
            }
            return new List<cmlTPSMFunc>();
        }

        /// <summary>
        /// Functions of the menu bar of a screen (TPSMFuncHD.FTKbdScreen), in all languages.
        /// </summary>
        /// <param name="ptKbdScreen">screen (cVB.tVB_KbdScreen)</param>
        public List<cmlTPSMFunc> C_GETaMenuBar(string ptKbdScreen)
        {
            try
            {
                return new cDatabase().C_GETaDataQueryPrm<cmlTPSMFunc>(
                    "SELECT DT.FNGdtBtnSizeX, DT.FNGdtBtnSizeY, DT.FNGdtPage, DT.FNGdtUsrSeq, DTL.FNLngID, DT.FTGdtCallByName" +
                    ", DTL.FTGdtName, DT.FTGdtSysUse, '' AS FTImgObj, '' AS FTLicStartFinish, '' AS FTObjCode, DT.FTSysCode" +
                    " FROM TPSMFuncHD HD WITH(NOLOCK)" +
                    " INNER JOIN TPSMFuncDT DT WITH(NOLOCK) ON DT.FTGhdCode = HD.FTGhdCode" +
                    " INNER JOIN TPSMFuncDT_L DTL WITH(NOLOCK) ON DTL.FTGhdCode = DT.FTGhdCode AND DTL.FTSysCode = DT.FTSysCode" +
                    " WHERE HD.FTKbdScreen = @ptKbdScreen AND ISNULL(DT.FTGdtStaUse,'1') = '1'" +
                    " ORDER BY DT.FNGdtUsrSeq, DT.FTSysCode",
                    new { ptKbdScreen = ptKbdScreen ?? "" }, cVB.nVB_CmdTimeout) ?? new List<cmlTPSMFunc>();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_GETaMenuBar : " + oEx.Message, true);
            }
            return new List<cmlTPSMFunc>();
        }

        /// <summary>
        /// Function: ชำระด้วยเงินสด (the amount typed, cVB.cVB_Amount; change when it is over the amount due).
        /// </summary>
        public void C_KBDxCash()
        {
            try
            {
                cPayment.C_PRCbAddPayDoc(cVB.cVB_Amount);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_KBDxCash : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Function: ชำระด้วยเงินตราต่างประเทศ: choose the currency (wChooseRate), the amount tendered in
        /// it is turned into local money at the rate; the change comes back in local money.
        /// </summary>
        public void C_KBDxCurrency()
        {
            try
            {
                using (wChooseRate oRate = new wChooseRate(1, cPayment.C_GEToListRate(cVB.cVB_AmtTotalCal)))
                {
                    // The currency tiles (uExchangeRate) hand the choice to the popup open now.
                    cVB.oVB_ChooseRate = oRate;
                    if (oRate.ShowDialog() != DialogResult.OK) return;
                    decimal cLocal = Math.Round(oRate.rcPayAmt * oRate.rcRate, cVB.nVB_DecShow);
                    // Paying the whole amount shown in the currency pays the whole amount due
                    // (the currency amount was rounded from it).
                    if (oRate.rcChage <= 0 && oRate.rcPayAmt >= oRate.rcAmtOfRate) cLocal = cVB.cVB_AmtTotalCal;
                    bool bAlwRet = cPayment.bC_StaAlwRet;
                    cPayment.bC_StaAlwRet = true;
                    cPayment.C_PRCbAddPayDoc(cLocal, "", "", oRate.rtRateCode, oRate.rcRate, oRate.rcPayAmt);
                    cPayment.bC_StaAlwRet = bAlwRet;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_KBDxCurrency : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Function: ชำระด้วยคูปอง (wRcvCoupon checks the coupon with the wallet and pays it).
        /// </summary>
        public void C_KBDxCoupon()
        {
            try
            {
                cmlRcvCoupon oReq = new cmlRcvCoupon
                {
                    FTRcvCode = cPayment.tC_RcvCode,
                    FTFmtCode = cPayment.tC_FmtCode,
                    FTAppStaAlwRet = cPayment.bC_StaAlwRet ? "1" : "0",
                    FTAppStaAlwCancel = cPayment.bC_StaAlwCancel ? "1" : "0",
                    FTAppStaPayLast = cPayment.bC_StaPayLast ? "1" : "0"
                };
                // The coupon document the pay type takes (TFNMRcv.FTRcvRefDoc).
                oReq.FTRcvRefDoc = new cDatabase().C_GEToDataQueryPrm<string>("SELECT FTRcvRefDoc FROM TFNMRcv WITH(NOLOCK) WHERE FTRcvCode = @ptRcvCode",
                    new { ptRcvCode = cPayment.tC_RcvCode ?? "" }, cVB.nVB_CmdTimeout) ?? "";
                cPayment.tC_XrcRef1 = "";
                // The coupon popup shows the coupon on the payment screen open now.
                cVB.oVB_Payment = Application.OpenForms.OfType<Forms.wPaymentDoc>().LastOrDefault();
                using (wRcvCoupon oCoupon = new wRcvCoupon(oReq))
                {
                    oCoupon.ShowDialog();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_KBDxCoupon : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Function: ชำระด้วยหนังสือรับรองหัก ณ ที่จ่าย: the certificate chosen in the list (wShowTable "WHTAX")
        /// is the pay line's reference and pays its amount.
        /// The certificate paid then stands in the POS's sale reference table, which the list leaves out.
        /// </summary>
        public void C_KBDxWhTax()
        {
            try
            {
                cPayment.tC_XrcRef1 = "";
                using (Popup.All.wShowTable oWhTax = new Popup.All.wShowTable("WHTAX"))
                {
                    // The list closes itself when the customer has no certificate.
                    if (oWhTax.IsDisposed || oWhTax.ShowDialog() != DialogResult.OK) return;
                }
                if (!cPayment.C_PRCbAddPayDoc(cVB.cVB_Amount, cPayment.tC_XrcRef1)) return;
                // The certificate paid is written where the list looks (the POS's sale reference
                // table), referred to by this receipt, so it is offered once.
                new cDatabase().C_SETnDataQueryPrm("INSERT INTO " + cSale.tC_TblSalHDDocRef + " (FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey, FDXshRefDocDate)"
                    + " VALUES (@ptAgnCode, @ptBchCode, @ptDocNo, @ptRefDocNo, '2', 'WHTAX', GETDATE())",
                    new { ptAgnCode = cVB.tVB_AgnCode ?? "", ptBchCode = cVB.tVB_BchCode ?? "", ptDocNo = cRcvPayment.tC_DocNo ?? "", ptRefDocNo = cPayment.tC_XrcRef1 ?? "" });
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_KBDxWhTax : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Function: ชำระด้วยบัตรเงินสด (wStoreDebit reads the card and pays with the wallet,
        /// /Pay/PayTxn); when the wallet took the payment the pay line refers to the card and to
        /// the wallet's transaction.
        /// </summary>
        public void C_KBDxStoreDebit()
        {
            try
            {
                cPayment.tC_XrcRef1 = "";
                cPayment.tC_XrcRef2 = "";
                cPayment.tC_XrcRmk = "";
                // The popup shows its pay lines on the payment screen open now.
                cVB.oVB_Payment = Application.OpenForms.OfType<Forms.wPaymentDoc>().LastOrDefault();
                using (wStoreDebit oStoreDebit = new wStoreDebit())
                {
                    oStoreDebit.ShowDialog();
                }
                // wStoreDebit leaves the card in reference 1, or "Fail" when the wallet refused.
                if (string.IsNullOrEmpty(cPayment.tC_XrcRef1) || cPayment.tC_XrcRef1 == "Fail") return;
                cPayment.C_PRCxPaymentStoreDebit();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_KBDxStoreDebit : " + oEx.Message, true);
            }
        }
    }
}
