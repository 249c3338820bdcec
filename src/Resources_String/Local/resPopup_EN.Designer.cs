namespace TeldeVan.Resources_String.Local {
    using System.Globalization;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class resPopup_EN {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal resPopup_EN() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TeldeVan.Resources_String.Local.resPopup_EN", typeof(resPopup_EN).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string tAbout {
            get {
                return ResourceManager.GetString("tAbout", resourceCulture);
            }
        }

        internal static string tAdd {
            get {
                return ResourceManager.GetString("tAdd", resourceCulture);
            }
        }

        internal static string tAftPay {
            get {
                return ResourceManager.GetString("tAftPay", resourceCulture);
            }
        }

        internal static string tAmt {
            get {
                return ResourceManager.GetString("tAmt", resourceCulture);
            }
        }

        internal static string tAvailable {
            get {
                return ResourceManager.GetString("tAvailable", resourceCulture);
            }
        }

        internal static string tBalance {
            get {
                return ResourceManager.GetString("tBalance", resourceCulture);
            }
        }

        internal static string tBchCode {
            get {
                return ResourceManager.GetString("tBchCode", resourceCulture);
            }
        }

        internal static string tButtonSetColor {
            get {
                return ResourceManager.GetString("tButtonSetColor", resourceCulture);
            }
        }

        internal static string tCancelUpgrade {
            get {
                return ResourceManager.GetString("tCancelUpgrade", resourceCulture);
            }
        }

        internal static string tCardName {
            get {
                return ResourceManager.GetString("tCardName", resourceCulture);
            }
        }

        internal static string tCardNo {
            get {
                return ResourceManager.GetString("tCardNo", resourceCulture);
            }
        }

        internal static string tCardType {
            get {
                return ResourceManager.GetString("tCardType", resourceCulture);
            }
        }

        internal static string tCashCoupon {
            get {
                return ResourceManager.GetString("tCashCoupon", resourceCulture);
            }
        }

        internal static string tChange {
            get {
                return ResourceManager.GetString("tChange", resourceCulture);
            }
        }

        internal static string tChannel {
            get {
                return ResourceManager.GetString("tChannel", resourceCulture);
            }
        }

        internal static string tChequeDate {
            get {
                return ResourceManager.GetString("tChequeDate", resourceCulture);
            }
        }

        internal static string tChequeNo {
            get {
                return ResourceManager.GetString("tChequeNo", resourceCulture);
            }
        }

        internal static string tChgPINConfirm {
            get {
                return ResourceManager.GetString("tChgPINConfirm", resourceCulture);
            }
        }

        internal static string tChgPINNew {
            get {
                return ResourceManager.GetString("tChgPINNew", resourceCulture);
            }
        }

        internal static string tChgPINOld {
            get {
                return ResourceManager.GetString("tChgPINOld", resourceCulture);
            }
        }

        internal static string tChgPwdConfirm {
            get {
                return ResourceManager.GetString("tChgPwdConfirm", resourceCulture);
            }
        }

        internal static string tChgPwdNew {
            get {
                return ResourceManager.GetString("tChgPwdNew", resourceCulture);
            }
        }

        internal static string tChgPwdOld {
            get {
                return ResourceManager.GetString("tChgPwdOld", resourceCulture);
            }
        }

        internal static string tChkPrivacy {
            get {
                return ResourceManager.GetString("tChkPrivacy", resourceCulture);
            }
        }

        internal static string tChoose {
            get {
                return ResourceManager.GetString("tChoose", resourceCulture);
            }
        }

        internal static string tColAmt {
            get {
                return ResourceManager.GetString("tColAmt", resourceCulture);
            }
        }

        internal static string tColCstCardID {
            get {
                return ResourceManager.GetString("tColCstCardID", resourceCulture);
            }
        }

        internal static string tColCstCode {
            get {
                return ResourceManager.GetString("tColCstCode", resourceCulture);
            }
        }

        internal static string tColCstMemCrdNo {
            get {
                return ResourceManager.GetString("tColCstMemCrdNo", resourceCulture);
            }
        }

        internal static string tColCstName {
            get {
                return ResourceManager.GetString("tColCstName", resourceCulture);
            }
        }

        internal static string tColCstTaxNo {
            get {
                return ResourceManager.GetString("tColCstTaxNo", resourceCulture);
            }
        }

        internal static string tColCstTel {
            get {
                return ResourceManager.GetString("tColCstTel", resourceCulture);
            }
        }

        internal static string tColDetail {
            get {
                return ResourceManager.GetString("tColDetail", resourceCulture);
            }
        }

        internal static string tConfirmUpgrade {
            get {
                return ResourceManager.GetString("tConfirmUpgrade", resourceCulture);
            }
        }

        internal static string tCouponNo {
            get {
                return ResourceManager.GetString("tCouponNo", resourceCulture);
            }
        }

        internal static string tSolvenixValue {
            get {
                return ResourceManager.GetString("tSolvenixValue", resourceCulture);
            }
        }

        internal static string tCurAmt {
            get {
                return ResourceManager.GetString("tCurAmt", resourceCulture);
            }
        }

        internal static string tDelOldData {
            get {
                return ResourceManager.GetString("tDelOldData", resourceCulture);
            }
        }

        internal static string tDeposit {
            get {
                return ResourceManager.GetString("tDeposit", resourceCulture);
            }
        }

        internal static string tDepositHeader {
            get {
                return ResourceManager.GetString("tDepositHeader", resourceCulture);
            }
        }

        internal static string tDepositNow {
            get {
                return ResourceManager.GetString("tDepositNow", resourceCulture);
            }
        }

        internal static string tDescUpgrade {
            get {
                return ResourceManager.GetString("tDescUpgrade", resourceCulture);
            }
        }

        internal static string tDetail {
            get {
                return ResourceManager.GetString("tDetail", resourceCulture);
            }
        }

        internal static string tDetailNew {
            get {
                return ResourceManager.GetString("tDetailNew", resourceCulture);
            }
        }

        internal static string tDisAmt {
            get {
                return ResourceManager.GetString("tDisAmt", resourceCulture);
            }
        }

        internal static string tDiscCond {
            get {
                return ResourceManager.GetString("tDiscCond", resourceCulture);
            }
        }

        internal static string tDiscountCoupon {
            get {
                return ResourceManager.GetString("tDiscountCoupon", resourceCulture);
            }
        }

        internal static string tDisPer {
            get {
                return ResourceManager.GetString("tDisPer", resourceCulture);
            }
        }

        internal static string tEditImgCode {
            get {
                return ResourceManager.GetString("tEditImgCode", resourceCulture);
            }
        }

        internal static string tEditQtyRfn {
            get {
                return ResourceManager.GetString("tEditQtyRfn", resourceCulture);
            }
        }

        internal static string tEditSalePrice {
            get {
                return ResourceManager.GetString("tEditSalePrice", resourceCulture);
            }
        }

        internal static string tExp {
            get {
                return ResourceManager.GetString("tExp", resourceCulture);
            }
        }

        internal static string tFrq {
            get {
                return ResourceManager.GetString("tFrq", resourceCulture);
            }
        }

        internal static string tHeadJson {
            get {
                return ResourceManager.GetString("tHeadJson", resourceCulture);
            }
        }

        internal static string tKeyScan {
            get {
                return ResourceManager.GetString("tKeyScan", resourceCulture);
            }
        }

        internal static string tLabelEmail {
            get {
                return ResourceManager.GetString("tLabelEmail", resourceCulture);
            }
        }

        internal static string tLanguage {
            get {
                return ResourceManager.GetString("tLanguage", resourceCulture);
            }
        }

        internal static string tLimitQty {
            get {
                return ResourceManager.GetString("tLimitQty", resourceCulture);
            }
        }

        internal static string tListPdtSet {
            get {
                return ResourceManager.GetString("tListPdtSet", resourceCulture);
            }
        }

        internal static string tListRcvDep {
            get {
                return ResourceManager.GetString("tListRcvDep", resourceCulture);
            }
        }

        internal static string tListWhTax {
            get {
                return ResourceManager.GetString("tListWhTax", resourceCulture);
            }
        }

        internal static string tLocSplashLastUser {
            get {
                return ResourceManager.GetString("tLocSplashLastUser", resourceCulture);
            }
        }

        internal static string tLocSplasMsghigh {
            get {
                return ResourceManager.GetString("tLocSplasMsghigh", resourceCulture);
            }
        }

        internal static string tLocSplasMsgLow {
            get {
                return ResourceManager.GetString("tLocSplasMsgLow", resourceCulture);
            }
        }

        internal static string tMsgAddPdtDelBar {
            get {
                return ResourceManager.GetString("tMsgAddPdtDelBar", resourceCulture);
            }
        }

        internal static string tMsgAddPdtDelPdt {
            get {
                return ResourceManager.GetString("tMsgAddPdtDelPdt", resourceCulture);
            }
        }

        internal static string tMsgAddPdtNoSetBar {
            get {
                return ResourceManager.GetString("tMsgAddPdtNoSetBar", resourceCulture);
            }
        }

        internal static string tMsgAlipayAutoVoid {
            get {
                return ResourceManager.GetString("tMsgAlipayAutoVoid", resourceCulture);
            }
        }

        internal static string tMsgAliPayNotPay {
            get {
                return ResourceManager.GetString("tMsgAliPayNotPay", resourceCulture);
            }
        }

        internal static string tMsgAlipayProblem {
            get {
                return ResourceManager.GetString("tMsgAlipayProblem", resourceCulture);
            }
        }

        internal static string tMsgAlreadyLocalAskEdit {
            get {
                return ResourceManager.GetString("tMsgAlreadyLocalAskEdit", resourceCulture);
            }
        }

        internal static string tMsgAlreadyWaitSendAskEdit {
            get {
                return ResourceManager.GetString("tMsgAlreadyWaitSendAskEdit", resourceCulture);
            }
        }

        internal static string tMsgCantSelectCst {
            get {
                return ResourceManager.GetString("tMsgCantSelectCst", resourceCulture);
            }
        }

        internal static string tMsgChgPwdIncorrect {
            get {
                return ResourceManager.GetString("tMsgChgPwdIncorrect", resourceCulture);
            }
        }

        internal static string tMsgChgPwdNewSameOld {
            get {
                return ResourceManager.GetString("tMsgChgPwdNewSameOld", resourceCulture);
            }
        }

        internal static string tMsgChgPwdReqPram {
            get {
                return ResourceManager.GetString("tMsgChgPwdReqPram", resourceCulture);
            }
        }

        internal static string tMsgChgPwdSuccess {
            get {
                return ResourceManager.GetString("tMsgChgPwdSuccess", resourceCulture);
            }
        }

        internal static string tMsgChkReport {
            get {
                return ResourceManager.GetString("tMsgChkReport", resourceCulture);
            }
        }

        internal static string tMsgChooseReason {
            get {
                return ResourceManager.GetString("tMsgChooseReason", resourceCulture);
            }
        }

        internal static string tMsgClrSalePerson {
            get {
                return ResourceManager.GetString("tMsgClrSalePerson", resourceCulture);
            }
        }

        internal static string tMsgSOLVENIXBillFail {
            get {
                return ResourceManager.GetString("tMsgSOLVENIXBillFail", resourceCulture);
            }
        }

        internal static string tMsgSolvenixExp {
            get {
                return ResourceManager.GetString("tMsgSolvenixExp", resourceCulture);
            }
        }

        internal static string tMsgSolvenixFullUse {
            get {
                return ResourceManager.GetString("tMsgSolvenixFullUse", resourceCulture);
            }
        }

        internal static string tMsgSolvenixLimitPerBill {
            get {
                return ResourceManager.GetString("tMsgSolvenixLimitPerBill", resourceCulture);
            }
        }

        internal static string tMsgSolvenixNotBch {
            get {
                return ResourceManager.GetString("tMsgSolvenixNotBch", resourceCulture);
            }
        }

        internal static string tMsgSolvenixNotGrp {
            get {
                return ResourceManager.GetString("tMsgSolvenixNotGrp", resourceCulture);
            }
        }

        internal static string tMsgSolvenixNotMer {
            get {
                return ResourceManager.GetString("tMsgSolvenixNotMer", resourceCulture);
            }
        }

        internal static string tMsgSolvenixNotPdt {
            get {
                return ResourceManager.GetString("tMsgSolvenixNotPdt", resourceCulture);
            }
        }

        internal static string tMsgSolvenixNotShp {
            get {
                return ResourceManager.GetString("tMsgSolvenixNotShp", resourceCulture);
            }
        }

        internal static string tMsgSolvenixReqCst {
            get {
                return ResourceManager.GetString("tMsgSolvenixReqCst", resourceCulture);
            }
        }

        internal static string tMsgCstSchChoose {
            get {
                return ResourceManager.GetString("tMsgCstSchChoose", resourceCulture);
            }
        }

        internal static string tMsgCstSchReq {
            get {
                return ResourceManager.GetString("tMsgCstSchReq", resourceCulture);
            }
        }

        internal static string tMsgDateOpenAgain {
            get {
                return ResourceManager.GetString("tMsgDateOpenAgain", resourceCulture);
            }
        }

        internal static string tMsgDiffPriLev {
            get {
                return ResourceManager.GetString("tMsgDiffPriLev", resourceCulture);
            }
        }

        internal static string tMsgEditQtyFale {
            get {
                return ResourceManager.GetString("tMsgEditQtyFale", resourceCulture);
            }
        }

        internal static string tMsgEditQtyPriceless {
            get {
                return ResourceManager.GetString("tMsgEditQtyPriceless", resourceCulture);
            }
        }

        internal static string tMsgErrChgPwdUnSuccess {
            get {
                return ResourceManager.GetString("tMsgErrChgPwdUnSuccess", resourceCulture);
            }
        }

        internal static string tMsgErrorMail {
            get {
                return ResourceManager.GetString("tMsgErrorMail", resourceCulture);
            }
        }

        internal static string tMsgErrQtyRfn {
            get {
                return ResourceManager.GetString("tMsgErrQtyRfn", resourceCulture);
            }
        }

        internal static string tMsgGetCouponNotSuccess {
            get {
                return ResourceManager.GetString("tMsgGetCouponNotSuccess", resourceCulture);
            }
        }

        internal static string tMsgGetRedeemNotSuccess {
            get {
                return ResourceManager.GetString("tMsgGetRedeemNotSuccess", resourceCulture);
            }
        }

        internal static string tMsgInputBank {
            get {
                return ResourceManager.GetString("tMsgInputBank", resourceCulture);
            }
        }

        internal static string tMsgInputCoupon {
            get {
                return ResourceManager.GetString("tMsgInputCoupon", resourceCulture);
            }
        }

        internal static string tMsgInputDeposit {
            get {
                return ResourceManager.GetString("tMsgInputDeposit", resourceCulture);
            }
        }

        internal static string tMsgInputNum {
            get {
                return ResourceManager.GetString("tMsgInputNum", resourceCulture);
            }
        }

        internal static string tMsgInputWithdraw {
            get {
                return ResourceManager.GetString("tMsgInputWithdraw", resourceCulture);
            }
        }

        internal static string tMsgManualKey {
            get {
                return ResourceManager.GetString("tMsgManualKey", resourceCulture);
            }
        }

        internal static string tMsgMaxAddPdt {
            get {
                return ResourceManager.GetString("tMsgMaxAddPdt", resourceCulture);
            }
        }

        internal static string tMsgNoItemDisChrg {
            get {
                return ResourceManager.GetString("tMsgNoItemDisChrg", resourceCulture);
            }
        }

        internal static string tMsgNoItemOrUsed {
            get {
                return ResourceManager.GetString("tMsgNoItemOrUsed", resourceCulture);
            }
        }

        internal static string tMsgNoOnTopPmt {
            get {
                return ResourceManager.GetString("tMsgNoOnTopPmt", resourceCulture);
            }
        }

        internal static string tMsgNotCfmRate {
            get {
                return ResourceManager.GetString("tMsgNotCfmRate", resourceCulture);
            }
        }

        internal static string tMsgNoWithdraw {
            get {
                return ResourceManager.GetString("tMsgNoWithdraw", resourceCulture);
            }
        }

        internal static string tMsgOverLimit {
            get {
                return ResourceManager.GetString("tMsgOverLimit", resourceCulture);
            }
        }

        internal static string tMsgPdtNotAlwRet {
            get {
                return ResourceManager.GetString("tMsgPdtNotAlwRet", resourceCulture);
            }
        }

        internal static string tMsgPdtQtyDef {
            get {
                return ResourceManager.GetString("tMsgPdtQtyDef", resourceCulture);
            }
        }

        internal static string tMsgPosRegFalse {
            get {
                return ResourceManager.GetString("tMsgPosRegFalse", resourceCulture);
            }
        }

        internal static string tMsgPosRegSuccess {
            get {
                return ResourceManager.GetString("tMsgPosRegSuccess", resourceCulture);
            }
        }

        internal static string tMsgPrcCreateCstCode {
            get {
                return ResourceManager.GetString("tMsgPrcCreateCstCode", resourceCulture);
            }
        }

        internal static string tMsgPromptPayConfigNotFount {
            get {
                return ResourceManager.GetString("tMsgPromptPayConfigNotFount", resourceCulture);
            }
        }

        internal static string tMsgQtyLessThanZero {
            get {
                return ResourceManager.GetString("tMsgQtyLessThanZero", resourceCulture);
            }
        }

        internal static string tMsgRdDisAfterPay {
            get {
                return ResourceManager.GetString("tMsgRdDisAfterPay", resourceCulture);
            }
        }

        internal static string tMsgRdLimitQty {
            get {
                return ResourceManager.GetString("tMsgRdLimitQty", resourceCulture);
            }
        }

        internal static string tMsgRdNoItem {
            get {
                return ResourceManager.GetString("tMsgRdNoItem", resourceCulture);
            }
        }

        internal static string tMsgRdNotEnoughPoints {
            get {
                return ResourceManager.GetString("tMsgRdNotEnoughPoints", resourceCulture);
            }
        }

        internal static string tMsgReqLengthPIN {
            get {
                return ResourceManager.GetString("tMsgReqLengthPIN", resourceCulture);
            }
        }

        internal static string tMsgReqLengthPwd {
            get {
                return ResourceManager.GetString("tMsgReqLengthPwd", resourceCulture);
            }
        }

        internal static string tMsgReqTcgName {
            get {
                return ResourceManager.GetString("tMsgReqTcgName", resourceCulture);
            }
        }

        internal static string tMsgReqUnitName {
            get {
                return ResourceManager.GetString("tMsgReqUnitName", resourceCulture);
            }
        }

        internal static string tMsgRtnBillRCByStoreDebit {
            get {
                return ResourceManager.GetString("tMsgRtnBillRCByStoreDebit", resourceCulture);
            }
        }

        internal static string tMsgSelCoupon {
            get {
                return ResourceManager.GetString("tMsgSelCoupon", resourceCulture);
            }
        }

        internal static string tMsgSelDriverPrn {
            get {
                return ResourceManager.GetString("tMsgSelDriverPrn", resourceCulture);
            }
        }

        internal static string tMsgSelPdt {
            get {
                return ResourceManager.GetString("tMsgSelPdt", resourceCulture);
            }
        }

        internal static string tMsgSetColorEmpty {
            get {
                return ResourceManager.GetString("tMsgSetColorEmpty", resourceCulture);
            }
        }

        internal static string tMsgSetColorFalse {
            get {
                return ResourceManager.GetString("tMsgSetColorFalse", resourceCulture);
            }
        }

        internal static string tMsgShiftOpenSuccess {
            get {
                return ResourceManager.GetString("tMsgShiftOpenSuccess", resourceCulture);
            }
        }

        internal static string tMsgSomeTouchGrpNotDefine {
            get {
                return ResourceManager.GetString("tMsgSomeTouchGrpNotDefine", resourceCulture);
            }
        }

        internal static string tMsgWorking {
            get {
                return ResourceManager.GetString("tMsgWorking", resourceCulture);
            }
        }

        internal static string tNameLanguage {
            get {
                return ResourceManager.GetString("tNameLanguage", resourceCulture);
            }
        }

        internal static string tNewPrice {
            get {
                return ResourceManager.GetString("tNewPrice", resourceCulture);
            }
        }

        internal static string tOldPrice {
            get {
                return ResourceManager.GetString("tOldPrice", resourceCulture);
            }
        }

        internal static string tOpenShift {
            get {
                return ResourceManager.GetString("tOpenShift", resourceCulture);
            }
        }

        internal static string tPaperA4 {
            get {
                return ResourceManager.GetString("tPaperA4", resourceCulture);
            }
        }

        internal static string tPaperThermal {
            get {
                return ResourceManager.GetString("tPaperThermal", resourceCulture);
            }
        }

        internal static string tPassPoilcy {
            get {
                return ResourceManager.GetString("tPassPoilcy", resourceCulture);
            }
        }

        internal static string tPassword {
            get {
                return ResourceManager.GetString("tPassword", resourceCulture);
            }
        }

        internal static string tPayAmt {
            get {
                return ResourceManager.GetString("tPayAmt", resourceCulture);
            }
        }

        internal static string tPayCrd {
            get {
                return ResourceManager.GetString("tPayCrd", resourceCulture);
            }
        }

        internal static string tPayCsh {
            get {
                return ResourceManager.GetString("tPayCsh", resourceCulture);
            }
        }

        internal static string tPdtDesc {
            get {
                return ResourceManager.GetString("tPdtDesc", resourceCulture);
            }
        }

        internal static string tPdtQtyNew {
            get {
                return ResourceManager.GetString("tPdtQtyNew", resourceCulture);
            }
        }

        internal static string tPdtQtyOld {
            get {
                return ResourceManager.GetString("tPdtQtyOld", resourceCulture);
            }
        }

        internal static string tPincode {
            get {
                return ResourceManager.GetString("tPincode", resourceCulture);
            }
        }

        internal static string tPinPoilcy {
            get {
                return ResourceManager.GetString("tPinPoilcy", resourceCulture);
            }
        }

        internal static string tPos {
            get {
                return ResourceManager.GetString("tPos", resourceCulture);
            }
        }

        internal static string tPosCode {
            get {
                return ResourceManager.GetString("tPosCode", resourceCulture);
            }
        }

        internal static string tPreviousSum {
            get {
                return ResourceManager.GetString("tPreviousSum", resourceCulture);
            }
        }

        internal static string tPriceWeight {
            get {
                return ResourceManager.GetString("tPriceWeight", resourceCulture);
            }
        }

        internal static string tPrintDate {
            get {
                return ResourceManager.GetString("tPrintDate", resourceCulture);
            }
        }

        internal static string tQty {
            get {
                return ResourceManager.GetString("tQty", resourceCulture);
            }
        }

        internal static string tQtyRfn {
            get {
                return ResourceManager.GetString("tQtyRfn", resourceCulture);
            }
        }

        internal static string tRdColBarcode {
            get {
                return ResourceManager.GetString("tRdColBarcode", resourceCulture);
            }
        }

        internal static string tRdColChoose {
            get {
                return ResourceManager.GetString("tRdColChoose", resourceCulture);
            }
        }

        internal static string tRdColMinTotBill {
            get {
                return ResourceManager.GetString("tRdColMinTotBill", resourceCulture);
            }
        }

        internal static string tRdColPdtName {
            get {
                return ResourceManager.GetString("tRdColPdtName", resourceCulture);
            }
        }

        internal static string tRdColQty {
            get {
                return ResourceManager.GetString("tRdColQty", resourceCulture);
            }
        }

        internal static string tRdColRefCode {
            get {
                return ResourceManager.GetString("tRdColRefCode", resourceCulture);
            }
        }

        internal static string tRdColUnitName {
            get {
                return ResourceManager.GetString("tRdColUnitName", resourceCulture);
            }
        }

        internal static string tRdColUseMny {
            get {
                return ResourceManager.GetString("tRdColUseMny", resourceCulture);
            }
        }

        internal static string tRdColUseMnyDis {
            get {
                return ResourceManager.GetString("tRdColUseMnyDis", resourceCulture);
            }
        }

        internal static string tRdColUsePoin {
            get {
                return ResourceManager.GetString("tRdColUsePoin", resourceCulture);
            }
        }

        internal static string tRdColUsePoinDis {
            get {
                return ResourceManager.GetString("tRdColUsePoinDis", resourceCulture);
            }
        }

        internal static string tReadme {
            get {
                return ResourceManager.GetString("tReadme", resourceCulture);
            }
        }

        internal static string tRedeemCoupon {
            get {
                return ResourceManager.GetString("tRedeemCoupon", resourceCulture);
            }
        }

        internal static string tReferSOBchCode {
            get {
                return ResourceManager.GetString("tReferSOBchCode", resourceCulture);
            }
        }

        internal static string tReferSOCshOrCrd {
            get {
                return ResourceManager.GetString("tReferSOCshOrCrd", resourceCulture);
            }
        }

        internal static string tReferSODate {
            get {
                return ResourceManager.GetString("tReferSODate", resourceCulture);
            }
        }

        internal static string tReferSODocNo {
            get {
                return ResourceManager.GetString("tReferSODocNo", resourceCulture);
            }
        }

        internal static string tReferSOUsrApv {
            get {
                return ResourceManager.GetString("tReferSOUsrApv", resourceCulture);
            }
        }

        internal static string tReferSOUsrKey {
            get {
                return ResourceManager.GetString("tReferSOUsrKey", resourceCulture);
            }
        }

        internal static string tRemark {
            get {
                return ResourceManager.GetString("tRemark", resourceCulture);
            }
        }

        internal static string tRetriveBill {
            get {
                return ResourceManager.GetString("tRetriveBill", resourceCulture);
            }
        }

        internal static string tRole {
            get {
                return ResourceManager.GetString("tRole", resourceCulture);
            }
        }

        internal static string tSaleDate {
            get {
                return ResourceManager.GetString("tSaleDate", resourceCulture);
            }
        }

        internal static string tSaleWeight {
            get {
                return ResourceManager.GetString("tSaleWeight", resourceCulture);
            }
        }

        internal static string tScanQR {
            get {
                return ResourceManager.GetString("tScanQR", resourceCulture);
            }
        }

        internal static string tSelectAll {
            get {
                return ResourceManager.GetString("tSelectAll", resourceCulture);
            }
        }

        internal static string tSetColor {
            get {
                return ResourceManager.GetString("tSetColor", resourceCulture);
            }
        }

        internal static string tShotLang {
            get {
                return ResourceManager.GetString("tShotLang", resourceCulture);
            }
        }

        internal static string tSignin {
            get {
                return ResourceManager.GetString("tSignin", resourceCulture);
            }
        }

        internal static string tSumAmt {
            get {
                return ResourceManager.GetString("tSumAmt", resourceCulture);
            }
        }

        internal static string tSumFeq {
            get {
                return ResourceManager.GetString("tSumFeq", resourceCulture);
            }
        }

        internal static string tSwitch {
            get {
                return ResourceManager.GetString("tSwitch", resourceCulture);
            }
        }

        internal static string tTime {
            get {
                return ResourceManager.GetString("tTime", resourceCulture);
            }
        }

        internal static string tTitileFabName {
            get {
                return ResourceManager.GetString("tTitileFabName", resourceCulture);
            }
        }

        internal static string tTitleAddPdt {
            get {
                return ResourceManager.GetString("tTitleAddPdt", resourceCulture);
            }
        }

        internal static string tTitleAddTcgGrp {
            get {
                return ResourceManager.GetString("tTitleAddTcgGrp", resourceCulture);
            }
        }

        internal static string tTitleAddUnit {
            get {
                return ResourceManager.GetString("tTitleAddUnit", resourceCulture);
            }
        }

        internal static string tTitleAftAmt {
            get {
                return ResourceManager.GetString("tTitleAftAmt", resourceCulture);
            }
        }

        internal static string tTitleAge {
            get {
                return ResourceManager.GetString("tTitleAge", resourceCulture);
            }
        }

        internal static string tTitleAlipay {
            get {
                return ResourceManager.GetString("tTitleAlipay", resourceCulture);
            }
        }

        internal static string tTitleAlwDis {
            get {
                return ResourceManager.GetString("tTitleAlwDis", resourceCulture);
            }
        }

        internal static string tTitleAlwRefund {
            get {
                return ResourceManager.GetString("tTitleAlwRefund", resourceCulture);
            }
        }

        internal static string tTitleAmountCtn {
            get {
                return ResourceManager.GetString("tTitleAmountCtn", resourceCulture);
            }
        }

        internal static string tTitleAmt {
            get {
                return ResourceManager.GetString("tTitleAmt", resourceCulture);
            }
        }

        internal static string tTitleApvCode {
            get {
                return ResourceManager.GetString("tTitleApvCode", resourceCulture);
            }
        }

        internal static string tTitleAuthen {
            get {
                return ResourceManager.GetString("tTitleAuthen", resourceCulture);
            }
        }

        internal static string tTitleAvailable {
            get {
                return ResourceManager.GetString("tTitleAvailable", resourceCulture);
            }
        }

        internal static string tTitleAvailableDis {
            get {
                return ResourceManager.GetString("tTitleAvailableDis", resourceCulture);
            }
        }

        internal static string tTitleBalance {
            get {
                return ResourceManager.GetString("tTitleBalance", resourceCulture);
            }
        }

        internal static string tTitleBank {
            get {
                return ResourceManager.GetString("tTitleBank", resourceCulture);
            }
        }

        internal static string tTitleBankNote {
            get {
                return ResourceManager.GetString("tTitleBankNote", resourceCulture);
            }
        }

        internal static string tTitleBarCode {
            get {
                return ResourceManager.GetString("tTitleBarCode", resourceCulture);
            }
        }

        internal static string tTitleBefAmt {
            get {
                return ResourceManager.GetString("tTitleBefAmt", resourceCulture);
            }
        }

        internal static string tTitleChangePassword {
            get {
                return ResourceManager.GetString("tTitleChangePassword", resourceCulture);
            }
        }

        internal static string tTitleChangePdtQty {
            get {
                return ResourceManager.GetString("tTitleChangePdtQty", resourceCulture);
            }
        }

        internal static string tTitleChangePinCode {
            get {
                return ResourceManager.GetString("tTitleChangePinCode", resourceCulture);
            }
        }

        internal static string tTitleChangeQuota {
            get {
                return ResourceManager.GetString("tTitleChangeQuota", resourceCulture);
            }
        }

        internal static string tTitleChkOnline {
            get {
                return ResourceManager.GetString("tTitleChkOnline", resourceCulture);
            }
        }

        internal static string tTitleChooseSolvenix {
            get {
                return ResourceManager.GetString("tTitleChooseSolvenix", resourceCulture);
            }
        }

        internal static string tTitleChooseCst {
            get {
                return ResourceManager.GetString("tTitleChooseCst", resourceCulture);
            }
        }

        internal static string tTitleChooseItem {
            get {
                return ResourceManager.GetString("tTitleChooseItem", resourceCulture);
            }
        }

        internal static string tTitleChooseItemRef {
            get {
                return ResourceManager.GetString("tTitleChooseItemRef", resourceCulture);
            }
        }

        internal static string tTitleChooseItemRefRtn {
            get {
                return ResourceManager.GetString("tTitleChooseItemRefRtn", resourceCulture);
            }
        }

        internal static string tTitleClrName {
            get {
                return ResourceManager.GetString("tTitleClrName", resourceCulture);
            }
        }

        internal static string tTitleColor {
            get {
                return ResourceManager.GetString("tTitleColor", resourceCulture);
            }
        }

        internal static string tTitleComputerName {
            get {
                return ResourceManager.GetString("tTitleComputerName", resourceCulture);
            }
        }

        internal static string tTitleCond {
            get {
                return ResourceManager.GetString("tTitleCond", resourceCulture);
            }
        }

        internal static string tTitleCostPrice {
            get {
                return ResourceManager.GetString("tTitleCostPrice", resourceCulture);
            }
        }

        internal static string tTitleSolvenixMsg1 {
            get {
                return ResourceManager.GetString("tTitleSolvenixMsg1", resourceCulture);
            }
        }

        internal static string tTitleSolvenixMsg2 {
            get {
                return ResourceManager.GetString("tTitleSolvenixMsg2", resourceCulture);
            }
        }

        internal static string tTitleSolvenixName {
            get {
                return ResourceManager.GetString("tTitleSolvenixName", resourceCulture);
            }
        }

        internal static string tTitleCreditCard {
            get {
                return ResourceManager.GetString("tTitleCreditCard", resourceCulture);
            }
        }

        internal static string tTitleCreditNote {
            get {
                return ResourceManager.GetString("tTitleCreditNote", resourceCulture);
            }
        }

        internal static string tTitleCstBenefit {
            get {
                return ResourceManager.GetString("tTitleCstBenefit", resourceCulture);
            }
        }

        internal static string tTitleCstDetail {
            get {
                return ResourceManager.GetString("tTitleCstDetail", resourceCulture);
            }
        }

        internal static string tTitleCstName {
            get {
                return ResourceManager.GetString("tTitleCstName", resourceCulture);
            }
        }

        internal static string tTitleCstPntAvailable {
            get {
                return ResourceManager.GetString("tTitleCstPntAvailable", resourceCulture);
            }
        }

        internal static string tTitleCstPoint {
            get {
                return ResourceManager.GetString("tTitleCstPoint", resourceCulture);
            }
        }

        internal static string tTitleCstSchBtnCstSch {
            get {
                return ResourceManager.GetString("tTitleCstSchBtnCstSch", resourceCulture);
            }
        }

        internal static string tTitleCstSchBtnRFIDSch {
            get {
                return ResourceManager.GetString("tTitleCstSchBtnRFIDSch", resourceCulture);
            }
        }

        internal static string tTitleCstSchBtnSearch {
            get {
                return ResourceManager.GetString("tTitleCstSchBtnSearch", resourceCulture);
            }
        }

        internal static string tTitleCstSchByCstCardID {
            get {
                return ResourceManager.GetString("tTitleCstSchByCstCardID", resourceCulture);
            }
        }

        internal static string tTitleCstSchByCstCode {
            get {
                return ResourceManager.GetString("tTitleCstSchByCstCode", resourceCulture);
            }
        }

        internal static string tTitleCstSchByCstMemCrdNo {
            get {
                return ResourceManager.GetString("tTitleCstSchByCstMemCrdNo", resourceCulture);
            }
        }

        internal static string tTitleCstSchByCstName {
            get {
                return ResourceManager.GetString("tTitleCstSchByCstName", resourceCulture);
            }
        }

        internal static string tTitleCstSchByCstTaxNo {
            get {
                return ResourceManager.GetString("tTitleCstSchByCstTaxNo", resourceCulture);
            }
        }

        internal static string tTitleCstSchByCstTel {
            get {
                return ResourceManager.GetString("tTitleCstSchByCstTel", resourceCulture);
            }
        }

        internal static string tTitleCstSearch {
            get {
                return ResourceManager.GetString("tTitleCstSearch", resourceCulture);
            }
        }

        internal static string tTitleDate {
            get {
                return ResourceManager.GetString("tTitleDate", resourceCulture);
            }
        }

        internal static string tTitleDateFrm {
            get {
                return ResourceManager.GetString("tTitleDateFrm", resourceCulture);
            }
        }

        internal static string tTitleDateTo {
            get {
                return ResourceManager.GetString("tTitleDateTo", resourceCulture);
            }
        }

        internal static string tTitleDebitNote {
            get {
                return ResourceManager.GetString("tTitleDebitNote", resourceCulture);
            }
        }

        internal static string tTitleDelete {
            get {
                return ResourceManager.GetString("tTitleDelete", resourceCulture);
            }
        }

        internal static string tTitleEdit {
            get {
                return ResourceManager.GetString("tTitleEdit", resourceCulture);
            }
        }

        internal static string tTitleEditPdt {
            get {
                return ResourceManager.GetString("tTitleEditPdt", resourceCulture);
            }
        }

        internal static string tTitleEnterAmount {
            get {
                return ResourceManager.GetString("tTitleEnterAmount", resourceCulture);
            }
        }

        internal static string tTitleEvent {
            get {
                return ResourceManager.GetString("tTitleEvent", resourceCulture);
            }
        }

        internal static string tTitleFabric {
            get {
                return ResourceManager.GetString("tTitleFabric", resourceCulture);
            }
        }

        internal static string tTitleFullTax {
            get {
                return ResourceManager.GetString("tTitleFullTax", resourceCulture);
            }
        }

        internal static string tTitleListNewPdt {
            get {
                return ResourceManager.GetString("tTitleListNewPdt", resourceCulture);
            }
        }

        internal static string tTitleMacAddr {
            get {
                return ResourceManager.GetString("tTitleMacAddr", resourceCulture);
            }
        }

        internal static string tTitleMaxAddPdt {
            get {
                return ResourceManager.GetString("tTitleMaxAddPdt", resourceCulture);
            }
        }

        internal static string tTitleMsgRcvPayZero {
            get {
                return ResourceManager.GetString("tTitleMsgRcvPayZero", resourceCulture);
            }
        }

        internal static string tTitleNation {
            get {
                return ResourceManager.GetString("tTitleNation", resourceCulture);
            }
        }

        internal static string tTitleNo {
            get {
                return ResourceManager.GetString("tTitleNo", resourceCulture);
            }
        }

        internal static string tTitlePayAll {
            get {
                return ResourceManager.GetString("tTitlePayAll", resourceCulture);
            }
        }

        internal static string tTitlePdtBarcode {
            get {
                return ResourceManager.GetString("tTitlePdtBarcode", resourceCulture);
            }
        }

        internal static string tTitlePdtCode {
            get {
                return ResourceManager.GetString("tTitlePdtCode", resourceCulture);
            }
        }

        internal static string tTitlePdtGroup {
            get {
                return ResourceManager.GetString("tTitlePdtGroup", resourceCulture);
            }
        }

        internal static string tTitlePdtInfo {
            get {
                return ResourceManager.GetString("tTitlePdtInfo", resourceCulture);
            }
        }

        internal static string tTitlePdtName {
            get {
                return ResourceManager.GetString("tTitlePdtName", resourceCulture);
            }
        }

        internal static string tTitlePdtNameOth {
            get {
                return ResourceManager.GetString("tTitlePdtNameOth", resourceCulture);
            }
        }

        internal static string tTitlePdtUnit {
            get {
                return ResourceManager.GetString("tTitlePdtUnit", resourceCulture);
            }
        }

        internal static string tTitlePosRegister {
            get {
                return ResourceManager.GetString("tTitlePosRegister", resourceCulture);
            }
        }

        internal static string tTitlePrice {
            get {
                return ResourceManager.GetString("tTitlePrice", resourceCulture);
            }
        }

        internal static string tTitlePrnSelect {
            get {
                return ResourceManager.GetString("tTitlePrnSelect", resourceCulture);
            }
        }

        internal static string tTitleProgram {
            get {
                return ResourceManager.GetString("tTitleProgram", resourceCulture);
            }
        }

        internal static string tTitlePromptPay {
            get {
                return ResourceManager.GetString("tTitlePromptPay", resourceCulture);
            }
        }

        internal static string tTitlePzeName {
            get {
                return ResourceManager.GetString("tTitlePzeName", resourceCulture);
            }
        }

        internal static string tTitleQty {
            get {
                return ResourceManager.GetString("tTitleQty", resourceCulture);
            }
        }

        internal static string tTitleQuotas {
            get {
                return ResourceManager.GetString("tTitleQuotas", resourceCulture);
            }
        }

        internal static string tTitleRatioPerUnit {
            get {
                return ResourceManager.GetString("tTitleRatioPerUnit", resourceCulture);
            }
        }

        internal static string tTitleRedeemAvailable {
            get {
                return ResourceManager.GetString("tTitleRedeemAvailable", resourceCulture);
            }
        }

        internal static string tTitleRedeemBalance {
            get {
                return ResourceManager.GetString("tTitleRedeemBalance", resourceCulture);
            }
        }

        internal static string tTitleRedeemGetDiscount {
            get {
                return ResourceManager.GetString("tTitleRedeemGetDiscount", resourceCulture);
            }
        }

        internal static string tTitleRedeemGetPdt {
            get {
                return ResourceManager.GetString("tTitleRedeemGetPdt", resourceCulture);
            }
        }

        internal static string tTitleRedeemLimitQty {
            get {
                return ResourceManager.GetString("tTitleRedeemLimitQty", resourceCulture);
            }
        }

        internal static string tTitleRedeemNotLimitQty {
            get {
                return ResourceManager.GetString("tTitleRedeemNotLimitQty", resourceCulture);
            }
        }

        internal static string tTitleRedeemQtyBalance {
            get {
                return ResourceManager.GetString("tTitleRedeemQtyBalance", resourceCulture);
            }
        }

        internal static string tTitleReferSO {
            get {
                return ResourceManager.GetString("tTitleReferSO", resourceCulture);
            }
        }

        internal static string tTitleRemarkBill {
            get {
                return ResourceManager.GetString("tTitleRemarkBill", resourceCulture);
            }
        }

        internal static string tTitleRemrkPdt {
            get {
                return ResourceManager.GetString("tTitleRemrkPdt", resourceCulture);
            }
        }

        internal static string tTitleReturnBillCode {
            get {
                return ResourceManager.GetString("tTitleReturnBillCode", resourceCulture);
            }
        }

        internal static string tTitleReturnBillCodeTel {
            get {
                return ResourceManager.GetString("tTitleReturnBillCodeTel", resourceCulture);
            }
        }

        internal static string tTitleSalePerson {
            get {
                return ResourceManager.GetString("tTitleSalePerson", resourceCulture);
            }
        }

        internal static string tTitleSaleWeight {
            get {
                return ResourceManager.GetString("tTitleSaleWeight", resourceCulture);
            }
        }

        internal static string tTitleScan {
            get {
                return ResourceManager.GetString("tTitleScan", resourceCulture);
            }
        }

        internal static string tTitleSchDocLocal {
            get {
                return ResourceManager.GetString("tTitleSchDocLocal", resourceCulture);
            }
        }

        internal static string tTitleSchDocOnline {
            get {
                return ResourceManager.GetString("tTitleSchDocOnline", resourceCulture);
            }
        }

        internal static string tTitleSeaName {
            get {
                return ResourceManager.GetString("tTitleSeaName", resourceCulture);
            }
        }

        internal static string tTitleSearchPdt {
            get {
                return ResourceManager.GetString("tTitleSearchPdt", resourceCulture);
            }
        }

        internal static string tTitleSeason {
            get {
                return ResourceManager.GetString("tTitleSeason", resourceCulture);
            }
        }

        internal static string tTitleSelectRate {
            get {
                return ResourceManager.GetString("tTitleSelectRate", resourceCulture);
            }
        }

        internal static string tTitleSelectRateChg {
            get {
                return ResourceManager.GetString("tTitleSelectRateChg", resourceCulture);
            }
        }

        internal static string tTitleSendToServ {
            get {
                return ResourceManager.GetString("tTitleSendToServ", resourceCulture);
            }
        }

        internal static string tTitleSeq {
            get {
                return ResourceManager.GetString("tTitleSeq", resourceCulture);
            }
        }

        internal static string tTitleSetColorCode {
            get {
                return ResourceManager.GetString("tTitleSetColorCode", resourceCulture);
            }
        }

        internal static string tTitleSetCtn {
            get {
                return ResourceManager.GetString("tTitleSetCtn", resourceCulture);
            }
        }

        internal static string tTitleSex {
            get {
                return ResourceManager.GetString("tTitleSex", resourceCulture);
            }
        }

        internal static string tTitleSexMen {
            get {
                return ResourceManager.GetString("tTitleSexMen", resourceCulture);
            }
        }

        internal static string tTitleSexNone {
            get {
                return ResourceManager.GetString("tTitleSexNone", resourceCulture);
            }
        }

        internal static string tTitleSexWomen {
            get {
                return ResourceManager.GetString("tTitleSexWomen", resourceCulture);
            }
        }

        internal static string tTitleSize {
            get {
                return ResourceManager.GetString("tTitleSize", resourceCulture);
            }
        }

        internal static string tTitleStaPrcStk {
            get {
                return ResourceManager.GetString("tTitleStaPrcStk", resourceCulture);
            }
        }

        internal static string tTitleStatus {
            get {
                return ResourceManager.GetString("tTitleStatus", resourceCulture);
            }
        }

        internal static string tTitleStaVat {
            get {
                return ResourceManager.GetString("tTitleStaVat", resourceCulture);
            }
        }

        internal static string tTitleStkNo {
            get {
                return ResourceManager.GetString("tTitleStkNo", resourceCulture);
            }
        }

        internal static string tTitleTcgName {
            get {
                return ResourceManager.GetString("tTitleTcgName", resourceCulture);
            }
        }

        internal static string tTitleTotal {
            get {
                return ResourceManager.GetString("tTitleTotal", resourceCulture);
            }
        }

        internal static string tTitleTraceCode {
            get {
                return ResourceManager.GetString("tTitleTraceCode", resourceCulture);
            }
        }

        internal static string tTitleUnit {
            get {
                return ResourceManager.GetString("tTitleUnit", resourceCulture);
            }
        }

        internal static string tTitleUnitFactor {
            get {
                return ResourceManager.GetString("tTitleUnitFactor", resourceCulture);
            }
        }

        internal static string tTitleUnitName {
            get {
                return ResourceManager.GetString("tTitleUnitName", resourceCulture);
            }
        }

        internal static string tTitleUpgrade {
            get {
                return ResourceManager.GetString("tTitleUpgrade", resourceCulture);
            }
        }

        internal static string tTitleValue {
            get {
                return ResourceManager.GetString("tTitleValue", resourceCulture);
            }
        }

        internal static string tTitleVehEngine {
            get {
                return ResourceManager.GetString("tTitleVehEngine", resourceCulture);
            }
        }

        internal static string tTitleVehModel {
            get {
                return ResourceManager.GetString("tTitleVehModel", resourceCulture);
            }
        }

        internal static string tTitleVehSaledate {
            get {
                return ResourceManager.GetString("tTitleVehSaledate", resourceCulture);
            }
        }

        internal static string tTitleVehVIN {
            get {
                return ResourceManager.GetString("tTitleVehVIN", resourceCulture);
            }
        }

        internal static string tTitleVersion {
            get {
                return ResourceManager.GetString("tTitleVersion", resourceCulture);
            }
        }

        internal static string tTitleWeight {
            get {
                return ResourceManager.GetString("tTitleWeight", resourceCulture);
            }
        }

        internal static string tTitleWeightCtn {
            get {
                return ResourceManager.GetString("tTitleWeightCtn", resourceCulture);
            }
        }

        internal static string tTitleWeightPdt {
            get {
                return ResourceManager.GetString("tTitleWeightPdt", resourceCulture);
            }
        }

        internal static string tTitleWeightPrice {
            get {
                return ResourceManager.GetString("tTitleWeightPrice", resourceCulture);
            }
        }

        internal static string tTitleWeightType {
            get {
                return ResourceManager.GetString("tTitleWeightType", resourceCulture);
            }
        }

        internal static string tTitleWhTax {
            get {
                return ResourceManager.GetString("tTitleWhTax", resourceCulture);
            }
        }

        internal static string tTitlVehicle {
            get {
                return ResourceManager.GetString("tTitlVehicle", resourceCulture);
            }
        }

        internal static string tTopUp {
            get {
                return ResourceManager.GetString("tTopUp", resourceCulture);
            }
        }

        internal static string tTopUpNewPrice {
            get {
                return ResourceManager.GetString("tTopUpNewPrice", resourceCulture);
            }
        }

        internal static string tTopUpOldPrice {
            get {
                return ResourceManager.GetString("tTopUpOldPrice", resourceCulture);
            }
        }

        internal static string tTopUpPrice {
            get {
                return ResourceManager.GetString("tTopUpPrice", resourceCulture);
            }
        }

        internal static string tTotal {
            get {
                return ResourceManager.GetString("tTotal", resourceCulture);
            }
        }

        internal static string tType {
            get {
                return ResourceManager.GetString("tType", resourceCulture);
            }
        }

        internal static string tUpdImg {
            get {
                return ResourceManager.GetString("tUpdImg", resourceCulture);
            }
        }

        internal static string tUseableDate {
            get {
                return ResourceManager.GetString("tUseableDate", resourceCulture);
            }
        }

        internal static string tUseableTime {
            get {
                return ResourceManager.GetString("tUseableTime", resourceCulture);
            }
        }

        internal static string tUser {
            get {
                return ResourceManager.GetString("tUser", resourceCulture);
            }
        }

        internal static string tValue {
            get {
                return ResourceManager.GetString("tValue", resourceCulture);
            }
        }

        internal static string tWeight {
            get {
                return ResourceManager.GetString("tWeight", resourceCulture);
            }
        }

        internal static string tWithdraw {
            get {
                return ResourceManager.GetString("tWithdraw", resourceCulture);
            }
        }

        internal static string tWithdrawHeader {
            get {
                return ResourceManager.GetString("tWithdrawHeader", resourceCulture);
            }
        }

        internal static string tWithdrawNow {
            get {
                return ResourceManager.GetString("tWithdrawNow", resourceCulture);
            }
        }
    }
}
