namespace TeldeVan.Resources_String.Global {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class resGlobal_TH {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal resGlobal_TH() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TeldeVan.Resources_String.Global.resGlobal_TH", typeof(resGlobal_TH).Assembly);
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
        
        internal static string tAddItem {
            get {
                return ResourceManager.GetString("tAddItem", resourceCulture);
            }
        }
        
        internal static string tAddr {
            get {
                return ResourceManager.GetString("tAddr", resourceCulture);
            }
        }
        
        internal static string tAddr1 {
            get {
                return ResourceManager.GetString("tAddr1", resourceCulture);
            }
        }
        
        internal static string tAddr2 {
            get {
                return ResourceManager.GetString("tAddr2", resourceCulture);
            }
        }
        
        internal static string tAll {
            get {
                return ResourceManager.GetString("tAll", resourceCulture);
            }
        }
        
        internal static string tAmount {
            get {
                return ResourceManager.GetString("tAmount", resourceCulture);
            }
        }
        
        internal static string tAmt {
            get {
                return ResourceManager.GetString("tAmt", resourceCulture);
            }
        }
        
        internal static string tAmtDis {
            get {
                return ResourceManager.GetString("tAmtDis", resourceCulture);
            }
        }
        
        internal static string tAmtLeft {
            get {
                return ResourceManager.GetString("tAmtLeft", resourceCulture);
            }
        }
        
        internal static string tAotCantLogin {
            get {
                return ResourceManager.GetString("tAotCantLogin", resourceCulture);
            }
        }
        
        internal static string tAotNewAnnoucement {
            get {
                return ResourceManager.GetString("tAotNewAnnoucement", resourceCulture);
            }
        }
        
        internal static string tApproved {
            get {
                return ResourceManager.GetString("tApproved", resourceCulture);
            }
        }
        
        internal static string tBack {
            get {
                return ResourceManager.GetString("tBack", resourceCulture);
            }
        }
        
        internal static string tBalPnt {
            get {
                return ResourceManager.GetString("tBalPnt", resourceCulture);
            }
        }
        
        internal static string tBankDeposit {
            get {
                return ResourceManager.GetString("tBankDeposit", resourceCulture);
            }
        }
        
        internal static string tBanknote {
            get {
                return ResourceManager.GetString("tBanknote", resourceCulture);
            }
        }
        
        internal static string tBarcode {
            get {
                return ResourceManager.GetString("tBarcode", resourceCulture);
            }
        }
        
        internal static string tBillList {
            get {
                return ResourceManager.GetString("tBillList", resourceCulture);
            }
        }
        
        internal static string tBlueCardNo {
            get {
                return ResourceManager.GetString("tBlueCardNo", resourceCulture);
            }
        }
        
        internal static string tBnkBchName {
            get {
                return ResourceManager.GetString("tBnkBchName", resourceCulture);
            }
        }
        
        internal static string tBnkName {
            get {
                return ResourceManager.GetString("tBnkName", resourceCulture);
            }
        }
        
        internal static string tBooking {
            get {
                return ResourceManager.GetString("tBooking", resourceCulture);
            }
        }
        
        internal static string tCalculate {
            get {
                return ResourceManager.GetString("tCalculate", resourceCulture);
            }
        }
        
        internal static string tCancel {
            get {
                return ResourceManager.GetString("tCancel", resourceCulture);
            }
        }
        
        internal static string tCancelBill {
            get {
                return ResourceManager.GetString("tCancelBill", resourceCulture);
            }
        }
        
        internal static string tCancelNewPri {
            get {
                return ResourceManager.GetString("tCancelNewPri", resourceCulture);
            }
        }
        
        internal static string tCancelTopup {
            get {
                return ResourceManager.GetString("tCancelTopup", resourceCulture);
            }
        }
        
        internal static string tCancelTopupAmt {
            get {
                return ResourceManager.GetString("tCancelTopupAmt", resourceCulture);
            }
        }
        
        internal static string tCancelTopupFrm {
            get {
                return ResourceManager.GetString("tCancelTopupFrm", resourceCulture);
            }
        }
        
        internal static string tCancelTopupTo {
            get {
                return ResourceManager.GetString("tCancelTopupTo", resourceCulture);
            }
        }
        
        internal static string tCardCode {
            get {
                return ResourceManager.GetString("tCardCode", resourceCulture);
            }
        }
        
        internal static string tCardHolderID {
            get {
                return ResourceManager.GetString("tCardHolderID", resourceCulture);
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
        
        internal static string tCarReg {
            get {
                return ResourceManager.GetString("tCarReg", resourceCulture);
            }
        }
        
        internal static string tCashier {
            get {
                return ResourceManager.GetString("tCashier", resourceCulture);
            }
        }
        
        internal static string tCashPayment {
            get {
                return ResourceManager.GetString("tCashPayment", resourceCulture);
            }
        }
        
        internal static string tChange {
            get {
                return ResourceManager.GetString("tChange", resourceCulture);
            }
        }
        
        internal static string tCheckoutAmt {
            get {
                return ResourceManager.GetString("tCheckoutAmt", resourceCulture);
            }
        }
        
        internal static string tCheckoutFrm {
            get {
                return ResourceManager.GetString("tCheckoutFrm", resourceCulture);
            }
        }
        
        internal static string tCheckoutTo {
            get {
                return ResourceManager.GetString("tCheckoutTo", resourceCulture);
            }
        }
        
        internal static string tChg {
            get {
                return ResourceManager.GetString("tChg", resourceCulture);
            }
        }
        
        internal static string tChkPmt {
            get {
                return ResourceManager.GetString("tChkPmt", resourceCulture);
            }
        }
        
        internal static string tChooseItem {
            get {
                return ResourceManager.GetString("tChooseItem", resourceCulture);
            }
        }
        
        internal static string tCNABB {
            get {
                return ResourceManager.GetString("tCNABB", resourceCulture);
            }
        }
        
        internal static string tCode {
            get {
                return ResourceManager.GetString("tCode", resourceCulture);
            }
        }
        
        internal static string tColor {
            get {
                return ResourceManager.GetString("tColor", resourceCulture);
            }
        }
        
        internal static string tColOriBal {
            get {
                return ResourceManager.GetString("tColOriBal", resourceCulture);
            }
        }
        
        internal static string tColRetAmt {
            get {
                return ResourceManager.GetString("tColRetAmt", resourceCulture);
            }
        }
        
        internal static string tConfirmNewPri {
            get {
                return ResourceManager.GetString("tConfirmNewPri", resourceCulture);
            }
        }
        
        internal static string tCopy {
            get {
                return ResourceManager.GetString("tCopy", resourceCulture);
            }
        }
        
        internal static string tCoupon {
            get {
                return ResourceManager.GetString("tCoupon", resourceCulture);
            }
        }
        
        internal static string tSolvenixDis {
            get {
                return ResourceManager.GetString("tSolvenixDis", resourceCulture);
            }
        }
        
        internal static string tSolvenixRd {
            get {
                return ResourceManager.GetString("tSolvenixRd", resourceCulture);
            }
        }
        
        internal static string tCrdCharge {
            get {
                return ResourceManager.GetString("tCrdCharge", resourceCulture);
            }
        }
        
        internal static string tCreateBy {
            get {
                return ResourceManager.GetString("tCreateBy", resourceCulture);
            }
        }
        
        internal static string tCreditNote {
            get {
                return ResourceManager.GetString("tCreditNote", resourceCulture);
            }
        }
        
        internal static string tCreditNotePdt {
            get {
                return ResourceManager.GetString("tCreditNotePdt", resourceCulture);
            }
        }
        
        internal static string tCS_Amt {
            get {
                return ResourceManager.GetString("tCS_Amt", resourceCulture);
            }
        }
        
        internal static string tCS_HoldBill {
            get {
                return ResourceManager.GetString("tCS_HoldBill", resourceCulture);
            }
        }
        
        internal static string tCS_RcvType {
            get {
                return ResourceManager.GetString("tCS_RcvType", resourceCulture);
            }
        }
        
        internal static string tCS_Receiver {
            get {
                return ResourceManager.GetString("tCS_Receiver", resourceCulture);
            }
        }
        
        internal static string tCS_Sender {
            get {
                return ResourceManager.GetString("tCS_Sender", resourceCulture);
            }
        }
        
        internal static string tCS_Seq {
            get {
                return ResourceManager.GetString("tCS_Seq", resourceCulture);
            }
        }
        
        internal static string tCS_ShiftBNK {
            get {
                return ResourceManager.GetString("tCS_ShiftBNK", resourceCulture);
            }
        }
        
        internal static string tCS_ShiftRcv {
            get {
                return ResourceManager.GetString("tCS_ShiftRcv", resourceCulture);
            }
        }
        
        internal static string tCS_ShiftSUM {
            get {
                return ResourceManager.GetString("tCS_ShiftSUM", resourceCulture);
            }
        }
        
        internal static string tCS_TotalAmt {
            get {
                return ResourceManager.GetString("tCS_TotalAmt", resourceCulture);
            }
        }
        
        internal static string tCS_VoidBill {
            get {
                return ResourceManager.GetString("tCS_VoidBill", resourceCulture);
            }
        }
        
        internal static string tCst {
            get {
                return ResourceManager.GetString("tCst", resourceCulture);
            }
        }
        
        internal static string tCstCode {
            get {
                return ResourceManager.GetString("tCstCode", resourceCulture);
            }
        }
        
        internal static string tCstCrdBal {
            get {
                return ResourceManager.GetString("tCstCrdBal", resourceCulture);
            }
        }
        
        internal static string tCstCredit {
            get {
                return ResourceManager.GetString("tCstCredit", resourceCulture);
            }
        }
        
        internal static string tCstCusFilter {
            get {
                return ResourceManager.GetString("tCstCusFilter", resourceCulture);
            }
        }
        
        internal static string tCstGeneral {
            get {
                return ResourceManager.GetString("tCstGeneral", resourceCulture);
            }
        }
        
        internal static string tCstInfo {
            get {
                return ResourceManager.GetString("tCstInfo", resourceCulture);
            }
        }
        
        internal static string tCstName {
            get {
                return ResourceManager.GetString("tCstName", resourceCulture);
            }
        }
        
        internal static string tCstTaxNo {
            get {
                return ResourceManager.GetString("tCstTaxNo", resourceCulture);
            }
        }
        
        internal static string tCstTypeCash {
            get {
                return ResourceManager.GetString("tCstTypeCash", resourceCulture);
            }
        }
        
        internal static string tCstTypeCredit {
            get {
                return ResourceManager.GetString("tCstTypeCredit", resourceCulture);
            }
        }
        
        internal static string tCstTypeFranc {
            get {
                return ResourceManager.GetString("tCstTypeFranc", resourceCulture);
            }
        }
        
        internal static string tCstTypeService {
            get {
                return ResourceManager.GetString("tCstTypeService", resourceCulture);
            }
        }
        
        internal static string tCurrency {
            get {
                return ResourceManager.GetString("tCurrency", resourceCulture);
            }
        }
        
        internal static string tCustomerID {
            get {
                return ResourceManager.GetString("tCustomerID", resourceCulture);
            }
        }
        
        internal static string tDatetime {
            get {
                return ResourceManager.GetString("tDatetime", resourceCulture);
            }
        }
        
        internal static string tDebitNotePdt {
            get {
                return ResourceManager.GetString("tDebitNotePdt", resourceCulture);
            }
        }
        
        internal static string tDeditNote {
            get {
                return ResourceManager.GetString("tDeditNote", resourceCulture);
            }
        }
        
        internal static string tDel {
            get {
                return ResourceManager.GetString("tDel", resourceCulture);
            }
        }
        
        internal static string tDetail {
            get {
                return ResourceManager.GetString("tDetail", resourceCulture);
            }
        }
        
        internal static string tDis {
            get {
                return ResourceManager.GetString("tDis", resourceCulture);
            }
        }
        
        internal static string tDisBill {
            get {
                return ResourceManager.GetString("tDisBill", resourceCulture);
            }
        }
        
        internal static string tDisChg {
            get {
                return ResourceManager.GetString("tDisChg", resourceCulture);
            }
        }
        
        internal static string tDisChgClaim {
            get {
                return ResourceManager.GetString("tDisChgClaim", resourceCulture);
            }
        }
        
        internal static string tDisClaim {
            get {
                return ResourceManager.GetString("tDisClaim", resourceCulture);
            }
        }
        
        internal static string tDisPriceOff {
            get {
                return ResourceManager.GetString("tDisPriceOff", resourceCulture);
            }
        }
        
        internal static string tDisPriOverride {
            get {
                return ResourceManager.GetString("tDisPriOverride", resourceCulture);
            }
        }
        
        internal static string tDoc {
            get {
                return ResourceManager.GetString("tDoc", resourceCulture);
            }
        }
        
        internal static string tDocInfo {
            get {
                return ResourceManager.GetString("tDocInfo", resourceCulture);
            }
        }
        
        internal static string tDocNo {
            get {
                return ResourceManager.GetString("tDocNo", resourceCulture);
            }
        }
        
        internal static string tDocRef {
            get {
                return ResourceManager.GetString("tDocRef", resourceCulture);
            }
        }
        
        internal static string tDocStatus {
            get {
                return ResourceManager.GetString("tDocStatus", resourceCulture);
            }
        }
        
        internal static string tDocType {
            get {
                return ResourceManager.GetString("tDocType", resourceCulture);
            }
        }
        
        internal static string tDownload {
            get {
                return ResourceManager.GetString("tDownload", resourceCulture);
            }
        }
        
        internal static string tDTListDoc {
            get {
                return ResourceManager.GetString("tDTListDoc", resourceCulture);
            }
        }
        
        internal static string tExchangeRate {
            get {
                return ResourceManager.GetString("tExchangeRate", resourceCulture);
            }
        }
        
        internal static string tExit {
            get {
                return ResourceManager.GetString("tExit", resourceCulture);
            }
        }
        
        internal static string tExpire {
            get {
                return ResourceManager.GetString("tExpire", resourceCulture);
            }
        }
        
        internal static string tFactor {
            get {
                return ResourceManager.GetString("tFactor", resourceCulture);
            }
        }
        
        internal static string tFavorite {
            get {
                return ResourceManager.GetString("tFavorite", resourceCulture);
            }
        }
        
        internal static string tFax {
            get {
                return ResourceManager.GetString("tFax", resourceCulture);
            }
        }
        
        internal static string tFaxNo {
            get {
                return ResourceManager.GetString("tFaxNo", resourceCulture);
            }
        }
        
        internal static string tFileAttach {
            get {
                return ResourceManager.GetString("tFileAttach", resourceCulture);
            }
        }
        
        internal static string tFileAttachInfo {
            get {
                return ResourceManager.GetString("tFileAttachInfo", resourceCulture);
            }
        }
        
        internal static string tFilter {
            get {
                return ResourceManager.GetString("tFilter", resourceCulture);
            }
        }
        
        internal static string tForgotPassword {
            get {
                return ResourceManager.GetString("tForgotPassword", resourceCulture);
            }
        }
        
        internal static string tFreq {
            get {
                return ResourceManager.GetString("tFreq", resourceCulture);
            }
        }
        
        internal static string tFriday {
            get {
                return ResourceManager.GetString("tFriday", resourceCulture);
            }
        }
        
        internal static string tFuncError {
            get {
                return ResourceManager.GetString("tFuncError", resourceCulture);
            }
        }
        
        internal static string tGetFree {
            get {
                return ResourceManager.GetString("tGetFree", resourceCulture);
            }
        }
        
        internal static string tGetPromotion {
            get {
                return ResourceManager.GetString("tGetPromotion", resourceCulture);
            }
        }
        
        internal static string tGrpCst {
            get {
                return ResourceManager.GetString("tGrpCst", resourceCulture);
            }
        }
        
        internal static string tHelp {
            get {
                return ResourceManager.GetString("tHelp", resourceCulture);
            }
        }
        
        internal static string tHoldBill {
            get {
                return ResourceManager.GetString("tHoldBill", resourceCulture);
            }
        }
        
        internal static string tInformation {
            get {
                return ResourceManager.GetString("tInformation", resourceCulture);
            }
        }
        
        internal static string tInterestAmt {
            get {
                return ResourceManager.GetString("tInterestAmt", resourceCulture);
            }
        }
        
        internal static string tInvoice {
            get {
                return ResourceManager.GetString("tInvoice", resourceCulture);
            }
        }
        
        internal static string tItem {
            get {
                return ResourceManager.GetString("tItem", resourceCulture);
            }
        }
        
        internal static string tItemAmt {
            get {
                return ResourceManager.GetString("tItemAmt", resourceCulture);
            }
        }
        
        internal static string tItemRetAmt {
            get {
                return ResourceManager.GetString("tItemRetAmt", resourceCulture);
            }
        }
        
        internal static string tJobOrd {
            get {
                return ResourceManager.GetString("tJobOrd", resourceCulture);
            }
        }
        
        internal static string tJobRequest {
            get {
                return ResourceManager.GetString("tJobRequest", resourceCulture);
            }
        }
        
        internal static string tKeyboard {
            get {
                return ResourceManager.GetString("tKeyboard", resourceCulture);
            }
        }
        
        internal static string tLefPay {
            get {
                return ResourceManager.GetString("tLefPay", resourceCulture);
            }
        }
        
        internal static string tLockKb {
            get {
                return ResourceManager.GetString("tLockKb", resourceCulture);
            }
        }
        
        internal static string tMax {
            get {
                return ResourceManager.GetString("tMax", resourceCulture);
            }
        }
        
        internal static string tMessageErrPayWh {
            get {
                return ResourceManager.GetString("tMessageErrPayWh", resourceCulture);
            }
        }
        
        internal static string tMin {
            get {
                return ResourceManager.GetString("tMin", resourceCulture);
            }
        }
        
        internal static string tMinimum {
            get {
                return ResourceManager.GetString("tMinimum", resourceCulture);
            }
        }
        
        internal static string tMnyIn {
            get {
                return ResourceManager.GetString("tMnyIn", resourceCulture);
            }
        }
        
        internal static string tMnyOut {
            get {
                return ResourceManager.GetString("tMnyOut", resourceCulture);
            }
        }
        
        internal static string tMonday {
            get {
                return ResourceManager.GetString("tMonday", resourceCulture);
            }
        }
        
        internal static string tMsg_Col {
            get {
                return ResourceManager.GetString("tMsg_Col", resourceCulture);
            }
        }
        
        internal static string tMsg_Pdt {
            get {
                return ResourceManager.GetString("tMsg_Pdt", resourceCulture);
            }
        }
        
        internal static string tMsg_Pos {
            get {
                return ResourceManager.GetString("tMsg_Pos", resourceCulture);
            }
        }
        
        internal static string tMsg_Qty {
            get {
                return ResourceManager.GetString("tMsg_Qty", resourceCulture);
            }
        }
        
        internal static string tMsg_Row {
            get {
                return ResourceManager.GetString("tMsg_Row", resourceCulture);
            }
        }
        
        internal static string tMsgAmountZero {
            get {
                return ResourceManager.GetString("tMsgAmountZero", resourceCulture);
            }
        }
        
        internal static string tMsgAmtDisAlw {
            get {
                return ResourceManager.GetString("tMsgAmtDisAlw", resourceCulture);
            }
        }
        
        internal static string tMsgAmtNotPayRefund {
            get {
                return ResourceManager.GetString("tMsgAmtNotPayRefund", resourceCulture);
            }
        }
        
        internal static string tMsgApvSuccess {
            get {
                return ResourceManager.GetString("tMsgApvSuccess", resourceCulture);
            }
        }
        
        internal static string tMsgAskContinue {
            get {
                return ResourceManager.GetString("tMsgAskContinue", resourceCulture);
            }
        }
        
        internal static string tMsgAskSalOverCrd {
            get {
                return ResourceManager.GetString("tMsgAskSalOverCrd", resourceCulture);
            }
        }
        
        internal static string tMsgAskUseNewPrice {
            get {
                return ResourceManager.GetString("tMsgAskUseNewPrice", resourceCulture);
            }
        }
        
        internal static string tMsgAuthNotDefine {
            get {
                return ResourceManager.GetString("tMsgAuthNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgBarcodeAlready {
            get {
                return ResourceManager.GetString("tMsgBarcodeAlready", resourceCulture);
            }
        }
        
        internal static string tMsgBchNotAlwSale {
            get {
                return ResourceManager.GetString("tMsgBchNotAlwSale", resourceCulture);
            }
        }
        
        internal static string tMsgBchRefIDNotDefine {
            get {
                return ResourceManager.GetString("tMsgBchRefIDNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgBillNotComplete {
            get {
                return ResourceManager.GetString("tMsgBillNotComplete", resourceCulture);
            }
        }
        
        internal static string tMsgCancelNotSuccess {
            get {
                return ResourceManager.GetString("tMsgCancelNotSuccess", resourceCulture);
            }
        }
        
        internal static string tMsgCancelSuccess {
            get {
                return ResourceManager.GetString("tMsgCancelSuccess", resourceCulture);
            }
        }
        
        internal static string tMsgCancelTopup {
            get {
                return ResourceManager.GetString("tMsgCancelTopup", resourceCulture);
            }
        }
        
        internal static string tMsgCannotCreateDoc {
            get {
                return ResourceManager.GetString("tMsgCannotCreateDoc", resourceCulture);
            }
        }
        
        internal static string tMsgCannotOpen {
            get {
                return ResourceManager.GetString("tMsgCannotOpen", resourceCulture);
            }
        }
        
        internal static string tMsgCantBack {
            get {
                return ResourceManager.GetString("tMsgCantBack", resourceCulture);
            }
        }
        
        internal static string tMsgCantCreateCst {
            get {
                return ResourceManager.GetString("tMsgCantCreateCst", resourceCulture);
            }
        }
        
        internal static string tMsgCantService {
            get {
                return ResourceManager.GetString("tMsgCantService", resourceCulture);
            }
        }
        
        internal static string tMsgCantServiceKADS {
            get {
                return ResourceManager.GetString("tMsgCantServiceKADS", resourceCulture);
            }
        }
        
        internal static string tMsgCardScan {
            get {
                return ResourceManager.GetString("tMsgCardScan", resourceCulture);
            }
        }
        
        internal static string tMsgCardTopUp {
            get {
                return ResourceManager.GetString("tMsgCardTopUp", resourceCulture);
            }
        }
        
        internal static string tMsgCarNotActive {
            get {
                return ResourceManager.GetString("tMsgCarNotActive", resourceCulture);
            }
        }
        
        internal static string tMsgCfmCancel {
            get {
                return ResourceManager.GetString("tMsgCfmCancel", resourceCulture);
            }
        }
        
        internal static string tMsgChgOver {
            get {
                return ResourceManager.GetString("tMsgChgOver", resourceCulture);
            }
        }
        
        internal static string tMsgChkHoldBill {
            get {
                return ResourceManager.GetString("tMsgChkHoldBill", resourceCulture);
            }
        }
        
        internal static string tMsgChkPmtPay1 {
            get {
                return ResourceManager.GetString("tMsgChkPmtPay1", resourceCulture);
            }
        }
        
        internal static string tMsgChkPmtPay2 {
            get {
                return ResourceManager.GetString("tMsgChkPmtPay2", resourceCulture);
            }
        }
        
        internal static string tMsgChkPmtPay3 {
            get {
                return ResourceManager.GetString("tMsgChkPmtPay3", resourceCulture);
            }
        }
        
        internal static string tMsgChkPmtPay4 {
            get {
                return ResourceManager.GetString("tMsgChkPmtPay4", resourceCulture);
            }
        }
        
        internal static string tMsgChkPmtPay5 {
            get {
                return ResourceManager.GetString("tMsgChkPmtPay5", resourceCulture);
            }
        }
        
        internal static string tMsgChkReport {
            get {
                return ResourceManager.GetString("tMsgChkReport", resourceCulture);
            }
        }
        
        internal static string tMsgChkStkIsOffline {
            get {
                return ResourceManager.GetString("tMsgChkStkIsOffline", resourceCulture);
            }
        }
        
        internal static string tMsgChoiceShiftClose {
            get {
                return ResourceManager.GetString("tMsgChoiceShiftClose", resourceCulture);
            }
        }
        
        internal static string tMsgClaimNotFound {
            get {
                return ResourceManager.GetString("tMsgClaimNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgClearDisc {
            get {
                return ResourceManager.GetString("tMsgClearDisc", resourceCulture);
            }
        }
        
        internal static string tMsgClearDocBackLog {
            get {
                return ResourceManager.GetString("tMsgClearDocBackLog", resourceCulture);
            }
        }
        
        internal static string tMsgClickAccept {
            get {
                return ResourceManager.GetString("tMsgClickAccept", resourceCulture);
            }
        }
        
        internal static string tMsgConnUrlSuccess {
            get {
                return ResourceManager.GetString("tMsgConnUrlSuccess", resourceCulture);
            }
        }
        
        internal static string tMsgCrdAmtExp {
            get {
                return ResourceManager.GetString("tMsgCrdAmtExp", resourceCulture);
            }
        }
        
        internal static string tMsgCreditSaleRetOver {
            get {
                return ResourceManager.GetString("tMsgCreditSaleRetOver", resourceCulture);
            }
        }
        
        internal static string tMsgCstKeyNotDefine {
            get {
                return ResourceManager.GetString("tMsgCstKeyNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgCstNoDcmCdt {
            get {
                return ResourceManager.GetString("tMsgCstNoDcmCdt", resourceCulture);
            }
        }
        
        internal static string tMsgCstNotFound {
            get {
                return ResourceManager.GetString("tMsgCstNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgDataNotFound {
            get {
                return ResourceManager.GetString("tMsgDataNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgDayExpire {
            get {
                return ResourceManager.GetString("tMsgDayExpire", resourceCulture);
            }
        }
        
        internal static string tMsgDayPeriod {
            get {
                return ResourceManager.GetString("tMsgDayPeriod", resourceCulture);
            }
        }
        
        internal static string tMsgDelItem {
            get {
                return ResourceManager.GetString("tMsgDelItem", resourceCulture);
            }
        }
        
        internal static string tMsgDiscPolicyNotAlw {
            get {
                return ResourceManager.GetString("tMsgDiscPolicyNotAlw", resourceCulture);
            }
        }
        
        internal static string tMsgDisOver {
            get {
                return ResourceManager.GetString("tMsgDisOver", resourceCulture);
            }
        }
        
        internal static string tMsgDocPaidAll {
            get {
                return ResourceManager.GetString("tMsgDocPaidAll", resourceCulture);
            }
        }
        
        internal static string tMsgDocReferenced {
            get {
                return ResourceManager.GetString("tMsgDocReferenced", resourceCulture);
            }
        }
        
        internal static string tMsgErrCash {
            get {
                return ResourceManager.GetString("tMsgErrCash", resourceCulture);
            }
        }
        
        internal static string tMsgErrCon {
            get {
                return ResourceManager.GetString("tMsgErrCon", resourceCulture);
            }
        }
        
        internal static string tMsgErrCre {
            get {
                return ResourceManager.GetString("tMsgErrCre", resourceCulture);
            }
        }
        
        internal static string tMsgErrFc {
            get {
                return ResourceManager.GetString("tMsgErrFc", resourceCulture);
            }
        }
        
        internal static string tMsgErrNotSale {
            get {
                return ResourceManager.GetString("tMsgErrNotSale", resourceCulture);
            }
        }
        
        internal static string tMsgEvenError {
            get {
                return ResourceManager.GetString("tMsgEvenError", resourceCulture);
            }
        }
        
        internal static string tMsgExit {
            get {
                return ResourceManager.GetString("tMsgExit", resourceCulture);
            }
        }
        
        internal static string tMsgFactorAlready {
            get {
                return ResourceManager.GetString("tMsgFactorAlready", resourceCulture);
            }
        }
        
        internal static string tMsgFileAttachOver {
            get {
                return ResourceManager.GetString("tMsgFileAttachOver", resourceCulture);
            }
        }
        
        internal static string tMsgFirstPay {
            get {
                return ResourceManager.GetString("tMsgFirstPay", resourceCulture);
            }
        }
        
        internal static string tMsgFontNotFound {
            get {
                return ResourceManager.GetString("tMsgFontNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgHaveItem {
            get {
                return ResourceManager.GetString("tMsgHaveItem", resourceCulture);
            }
        }
        
        internal static string tMsgHoldBill {
            get {
                return ResourceManager.GetString("tMsgHoldBill", resourceCulture);
            }
        }
        
        internal static string tMsgInputAmount {
            get {
                return ResourceManager.GetString("tMsgInputAmount", resourceCulture);
            }
        }
        
        internal static string tMsgInputNation {
            get {
                return ResourceManager.GetString("tMsgInputNation", resourceCulture);
            }
        }
        
        internal static string tMsgInputUsrPwd {
            get {
                return ResourceManager.GetString("tMsgInputUsrPwd", resourceCulture);
            }
        }
        
        internal static string tMsgInputWristband {
            get {
                return ResourceManager.GetString("tMsgInputWristband", resourceCulture);
            }
        }
        
        internal static string tMsgInvalidDate {
            get {
                return ResourceManager.GetString("tMsgInvalidDate", resourceCulture);
            }
        }
        
        internal static string tMsgInvalidUsr {
            get {
                return ResourceManager.GetString("tMsgInvalidUsr", resourceCulture);
            }
        }
        
        internal static string tMsgInvalidUsrname {
            get {
                return ResourceManager.GetString("tMsgInvalidUsrname", resourceCulture);
            }
        }
        
        internal static string tMsgItemDisNotFound {
            get {
                return ResourceManager.GetString("tMsgItemDisNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgItemsAlready {
            get {
                return ResourceManager.GetString("tMsgItemsAlready", resourceCulture);
            }
        }
        
        internal static string tMsgJob2OrdNot {
            get {
                return ResourceManager.GetString("tMsgJob2OrdNot", resourceCulture);
            }
        }
        
        internal static string tMsgNorrarixIDNotFound {
            get {
                return ResourceManager.GetString("tMsgNorrarixIDNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgLicExpire {
            get {
                return ResourceManager.GetString("tMsgLicExpire", resourceCulture);
            }
        }
        
        internal static string tMsgLongTime {
            get {
                return ResourceManager.GetString("tMsgLongTime", resourceCulture);
            }
        }
        
        internal static string tMsgNoContinue {
            get {
                return ResourceManager.GetString("tMsgNoContinue", resourceCulture);
            }
        }
        
        internal static string tMsgNoData {
            get {
                return ResourceManager.GetString("tMsgNoData", resourceCulture);
            }
        }
        
        internal static string tMsgNoDataVoid {
            get {
                return ResourceManager.GetString("tMsgNoDataVoid", resourceCulture);
            }
        }
        
        internal static string tMsgNoItem {
            get {
                return ResourceManager.GetString("tMsgNoItem", resourceCulture);
            }
        }
        
        internal static string tMsgNoService {
            get {
                return ResourceManager.GetString("tMsgNoService", resourceCulture);
            }
        }
        
        internal static string tMsgNotAlwDisAftChg {
            get {
                return ResourceManager.GetString("tMsgNotAlwDisAftChg", resourceCulture);
            }
        }
        
        internal static string tMsgNotAlwPdt {
            get {
                return ResourceManager.GetString("tMsgNotAlwPdt", resourceCulture);
            }
        }
        
        internal static string tMsgNotAlwPriZero {
            get {
                return ResourceManager.GetString("tMsgNotAlwPriZero", resourceCulture);
            }
        }
        
        internal static string tMsgNotAlwRedeem {
            get {
                return ResourceManager.GetString("tMsgNotAlwRedeem", resourceCulture);
            }
        }
        
        internal static string tMsgNotAlwZeroPri {
            get {
                return ResourceManager.GetString("tMsgNotAlwZeroPri", resourceCulture);
            }
        }
        
        internal static string tMsgNotBackSale {
            get {
                return ResourceManager.GetString("tMsgNotBackSale", resourceCulture);
            }
        }
        
        internal static string tMsgNotChooseCst {
            get {
                return ResourceManager.GetString("tMsgNotChooseCst", resourceCulture);
            }
        }
        
        internal static string tMsgNotConnUrl {
            get {
                return ResourceManager.GetString("tMsgNotConnUrl", resourceCulture);
            }
        }
        
        internal static string tMsgNotfoundCard {
            get {
                return ResourceManager.GetString("tMsgNotfoundCard", resourceCulture);
            }
        }
        
        internal static string tMsgNotFoundRate4Pay {
            get {
                return ResourceManager.GetString("tMsgNotFoundRate4Pay", resourceCulture);
            }
        }
        
        internal static string tMsgNotGetPointADA {
            get {
                return ResourceManager.GetString("tMsgNotGetPointADA", resourceCulture);
            }
        }
        
        internal static string tMsgNotiDwnMaster {
            get {
                return ResourceManager.GetString("tMsgNotiDwnMaster", resourceCulture);
            }
        }
        
        internal static string tMsgNotiPrepareDataSuccess {
            get {
                return ResourceManager.GetString("tMsgNotiPrepareDataSuccess", resourceCulture);
            }
        }
        
        internal static string tMsgNotSendMember {
            get {
                return ResourceManager.GetString("tMsgNotSendMember", resourceCulture);
            }
        }
        
        internal static string tMsgNotSetLMS {
            get {
                return ResourceManager.GetString("tMsgNotSetLMS", resourceCulture);
            }
        }
        
        internal static string tMsgOpenShift {
            get {
                return ResourceManager.GetString("tMsgOpenShift", resourceCulture);
            }
        }
        
        internal static string tMsgPayConfirm {
            get {
                return ResourceManager.GetString("tMsgPayConfirm", resourceCulture);
            }
        }
        
        internal static string tMsgPayLast {
            get {
                return ResourceManager.GetString("tMsgPayLast", resourceCulture);
            }
        }
        
        internal static string tMsgPayMost {
            get {
                return ResourceManager.GetString("tMsgPayMost", resourceCulture);
            }
        }
        
        internal static string tMsgPayMostSolvenixDiscount {
            get {
                return ResourceManager.GetString("tMsgPayMostSolvenixDiscount", resourceCulture);
            }
        }
        
        internal static string tMsgPayNotAlwCancel {
            get {
                return ResourceManager.GetString("tMsgPayNotAlwCancel", resourceCulture);
            }
        }
        
        internal static string tMsgPayRefund {
            get {
                return ResourceManager.GetString("tMsgPayRefund", resourceCulture);
            }
        }
        
        internal static string tMsgPdtAlready {
            get {
                return ResourceManager.GetString("tMsgPdtAlready", resourceCulture);
            }
        }
        
        internal static string tMsgPdtIsZeroPrice {
            get {
                return ResourceManager.GetString("tMsgPdtIsZeroPrice", resourceCulture);
            }
        }
        
        internal static string tMsgPdtNotAlwWHTax {
            get {
                return ResourceManager.GetString("tMsgPdtNotAlwWHTax", resourceCulture);
            }
        }
        
        internal static string tMsgPleaseCarCode {
            get {
                return ResourceManager.GetString("tMsgPleaseCarCode", resourceCulture);
            }
        }
        
        internal static string tMsgPleaseRegNo {
            get {
                return ResourceManager.GetString("tMsgPleaseRegNo", resourceCulture);
            }
        }
        
        internal static string tMsgPmtGetFree {
            get {
                return ResourceManager.GetString("tMsgPmtGetFree", resourceCulture);
            }
        }
        
        internal static string tMsgPmtGetFreeNo {
            get {
                return ResourceManager.GetString("tMsgPmtGetFreeNo", resourceCulture);
            }
        }
        
        internal static string tMsgPmtGetFreeYes {
            get {
                return ResourceManager.GetString("tMsgPmtGetFreeYes", resourceCulture);
            }
        }
        
        internal static string tMsgPosNotDefine {
            get {
                return ResourceManager.GetString("tMsgPosNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgPosRegExprie {
            get {
                return ResourceManager.GetString("tMsgPosRegExprie", resourceCulture);
            }
        }
        
        internal static string tMsgPosRegistered {
            get {
                return ResourceManager.GetString("tMsgPosRegistered", resourceCulture);
            }
        }
        
        internal static string tMsgPosRegNotMatch {
            get {
                return ResourceManager.GetString("tMsgPosRegNotMatch", resourceCulture);
            }
        }
        
        internal static string tMsgPosRegNotRegistered {
            get {
                return ResourceManager.GetString("tMsgPosRegNotRegistered", resourceCulture);
            }
        }
        
        internal static string tMsgPosRegTokenFmtInvalid {
            get {
                return ResourceManager.GetString("tMsgPosRegTokenFmtInvalid", resourceCulture);
            }
        }
        
        internal static string tMsgPosRegWaitApv {
            get {
                return ResourceManager.GetString("tMsgPosRegWaitApv", resourceCulture);
            }
        }
        
        internal static string tMsgRcvDepNotFound {
            get {
                return ResourceManager.GetString("tMsgRcvDepNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgRcvDepRef {
            get {
                return ResourceManager.GetString("tMsgRcvDepRef", resourceCulture);
            }
        }
        
        internal static string tMsgRefFullTax {
            get {
                return ResourceManager.GetString("tMsgRefFullTax", resourceCulture);
            }
        }
        
        internal static string tMsgReqBarcode {
            get {
                return ResourceManager.GetString("tMsgReqBarcode", resourceCulture);
            }
        }
        
        internal static string tMsgReqDocRefExt {
            get {
                return ResourceManager.GetString("tMsgReqDocRefExt", resourceCulture);
            }
        }
        
        internal static string tMsgReqPdtName {
            get {
                return ResourceManager.GetString("tMsgReqPdtName", resourceCulture);
            }
        }
        
        internal static string tMsgReqReturnBillCode {
            get {
                return ResourceManager.GetString("tMsgReqReturnBillCode", resourceCulture);
            }
        }
        
        internal static string tMsgReqUnit {
            get {
                return ResourceManager.GetString("tMsgReqUnit", resourceCulture);
            }
        }
        
        internal static string tMsgReqUnitFactor {
            get {
                return ResourceManager.GetString("tMsgReqUnitFactor", resourceCulture);
            }
        }
        
        internal static string tMsgResLMS {
            get {
                return ResourceManager.GetString("tMsgResLMS", resourceCulture);
            }
        }
        
        internal static string tMsgRetOverCreditSale {
            get {
                return ResourceManager.GetString("tMsgRetOverCreditSale", resourceCulture);
            }
        }
        
        internal static string tMsgSelectABB {
            get {
                return ResourceManager.GetString("tMsgSelectABB", resourceCulture);
            }
        }
        
        internal static string tMsgSelectCNABB {
            get {
                return ResourceManager.GetString("tMsgSelectCNABB", resourceCulture);
            }
        }
        
        internal static string tMsgShiftCheck {
            get {
                return ResourceManager.GetString("tMsgShiftCheck", resourceCulture);
            }
        }
        
        internal static string tMsgShiftDateInvalid {
            get {
                return ResourceManager.GetString("tMsgShiftDateInvalid", resourceCulture);
            }
        }
        
        internal static string tMsgSmallBill {
            get {
                return ResourceManager.GetString("tMsgSmallBill", resourceCulture);
            }
        }
        
        internal static string tMsgSrvNotUse {
            get {
                return ResourceManager.GetString("tMsgSrvNotUse", resourceCulture);
            }
        }
        
        internal static string tMsgStaCrdExpire {
            get {
                return ResourceManager.GetString("tMsgStaCrdExpire", resourceCulture);
            }
        }
        
        internal static string tMsgStaCrdFail {
            get {
                return ResourceManager.GetString("tMsgStaCrdFail", resourceCulture);
            }
        }
        
        internal static string tMsgStaCrdIsCancel {
            get {
                return ResourceManager.GetString("tMsgStaCrdIsCancel", resourceCulture);
            }
        }
        
        internal static string tMsgStaCrdLossAmt {
            get {
                return ResourceManager.GetString("tMsgStaCrdLossAmt", resourceCulture);
            }
        }
        
        internal static string tMsgStaCrdNoItemCancel {
            get {
                return ResourceManager.GetString("tMsgStaCrdNoItemCancel", resourceCulture);
            }
        }
        
        internal static string tMsgStaCrdNotFound {
            get {
                return ResourceManager.GetString("tMsgStaCrdNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgStaCrdSuccess {
            get {
                return ResourceManager.GetString("tMsgStaCrdSuccess", resourceCulture);
            }
        }
        
        internal static string tMsgStaPosRegFalse {
            get {
                return ResourceManager.GetString("tMsgStaPosRegFalse", resourceCulture);
            }
        }
        
        internal static string tMsgStaPosRegistered {
            get {
                return ResourceManager.GetString("tMsgStaPosRegistered", resourceCulture);
            }
        }
        
        internal static string tMsgTimeout {
            get {
                return ResourceManager.GetString("tMsgTimeout", resourceCulture);
            }
        }
        
        internal static string tMsgTotalPayAmtZero {
            get {
                return ResourceManager.GetString("tMsgTotalPayAmtZero", resourceCulture);
            }
        }
        
        internal static string tMsgTotalPayZero {
            get {
                return ResourceManager.GetString("tMsgTotalPayZero", resourceCulture);
            }
        }
        
        internal static string tMsgUnableLms {
            get {
                return ResourceManager.GetString("tMsgUnableLms", resourceCulture);
            }
        }
        
        internal static string tMsgUnitAlready {
            get {
                return ResourceManager.GetString("tMsgUnitAlready", resourceCulture);
            }
        }
        
        internal static string tMsgUnitAlreadyButSizeNotEqual {
            get {
                return ResourceManager.GetString("tMsgUnitAlreadyButSizeNotEqual", resourceCulture);
            }
        }
        
        internal static string tMsgUrlARDocNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlARDocNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUrlChkStkNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlChkStkNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUrlCNMasterNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlCNMasterNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUrlCstSchNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlCstSchNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUrlGetTokenNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlGetTokenNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUrlKADSNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlKADSNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUrlMasterNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlMasterNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUrlNotConfig {
            get {
                return ResourceManager.GetString("tMsgUrlNotConfig", resourceCulture);
            }
        }
        
        internal static string tMsgURLStore {
            get {
                return ResourceManager.GetString("tMsgURLStore", resourceCulture);
            }
        }
        
        internal static string tMsgUrlVehicleNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlVehicleNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUrlWalletNotDefine {
            get {
                return ResourceManager.GetString("tMsgUrlWalletNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgUseSolvenixFail {
            get {
                return ResourceManager.GetString("tMsgUseSolvenixFail", resourceCulture);
            }
        }
        
        internal static string tMsgUsrDayExpire {
            get {
                return ResourceManager.GetString("tMsgUsrDayExpire", resourceCulture);
            }
        }
        
        internal static string tMsgUsrDayPeriod {
            get {
                return ResourceManager.GetString("tMsgUsrDayPeriod", resourceCulture);
            }
        }
        
        internal static string tMsgUsrExpired {
            get {
                return ResourceManager.GetString("tMsgUsrExpired", resourceCulture);
            }
        }
        
        internal static string tMsgVoidBill {
            get {
                return ResourceManager.GetString("tMsgVoidBill", resourceCulture);
            }
        }
        
        internal static string tMsgWahRefCodeNotDefine {
            get {
                return ResourceManager.GetString("tMsgWahRefCodeNotDefine", resourceCulture);
            }
        }
        
        internal static string tMsgWarnigClear {
            get {
                return ResourceManager.GetString("tMsgWarnigClear", resourceCulture);
            }
        }
        
        internal static string tMsgWeightCtnOver {
            get {
                return ResourceManager.GetString("tMsgWeightCtnOver", resourceCulture);
            }
        }
        
        internal static string tMsgWelcome {
            get {
                return ResourceManager.GetString("tMsgWelcome", resourceCulture);
            }
        }
        
        internal static string tMsgWhTaxNotFound {
            get {
                return ResourceManager.GetString("tMsgWhTaxNotFound", resourceCulture);
            }
        }
        
        internal static string tMsgWhTaxRef {
            get {
                return ResourceManager.GetString("tMsgWhTaxRef", resourceCulture);
            }
        }
        
        internal static string tMsqInvalidFmtTel {
            get {
                return ResourceManager.GetString("tMsqInvalidFmtTel", resourceCulture);
            }
        }
        
        internal static string tMsqReqTextLength {
            get {
                return ResourceManager.GetString("tMsqReqTextLength", resourceCulture);
            }
        }
        
        internal static string tMstSaveSuccess {
            get {
                return ResourceManager.GetString("tMstSaveSuccess", resourceCulture);
            }
        }
        
        internal static string tMstSaveUnSuccess {
            get {
                return ResourceManager.GetString("tMstSaveUnSuccess", resourceCulture);
            }
        }
        
        internal static string tName {
            get {
                return ResourceManager.GetString("tName", resourceCulture);
            }
        }
        
        internal static string tNewPrice {
            get {
                return ResourceManager.GetString("tNewPrice", resourceCulture);
            }
        }
        
        internal static string tNoAmtDisChg {
            get {
                return ResourceManager.GetString("tNoAmtDisChg", resourceCulture);
            }
        }
        
        internal static string tNotApprove {
            get {
                return ResourceManager.GetString("tNotApprove", resourceCulture);
            }
        }
        
        internal static string tOpDrwNoS {
            get {
                return ResourceManager.GetString("tOpDrwNoS", resourceCulture);
            }
        }
        
        internal static string tOpnShf {
            get {
                return ResourceManager.GetString("tOpnShf", resourceCulture);
            }
        }
        
        internal static string tOrder {
            get {
                return ResourceManager.GetString("tOrder", resourceCulture);
            }
        }
        
        internal static string tOriPrice {
            get {
                return ResourceManager.GetString("tOriPrice", resourceCulture);
            }
        }
        
        internal static string tOverride {
            get {
                return ResourceManager.GetString("tOverride", resourceCulture);
            }
        }
        
        internal static string tPage {
            get {
                return ResourceManager.GetString("tPage", resourceCulture);
            }
        }
        
        internal static string tPagePay {
            get {
                return ResourceManager.GetString("tPagePay", resourceCulture);
            }
        }
        
        internal static string tPaid {
            get {
                return ResourceManager.GetString("tPaid", resourceCulture);
            }
        }
        
        internal static string tPartField {
            get {
                return ResourceManager.GetString("tPartField", resourceCulture);
            }
        }
        
        internal static string tPassword {
            get {
                return ResourceManager.GetString("tPassword", resourceCulture);
            }
        }
        
        internal static string tPay {
            get {
                return ResourceManager.GetString("tPay", resourceCulture);
            }
        }
        
        internal static string tPayAmt {
            get {
                return ResourceManager.GetString("tPayAmt", resourceCulture);
            }
        }
        
        internal static string tPayBy {
            get {
                return ResourceManager.GetString("tPayBy", resourceCulture);
            }
        }
        
        internal static string tPayDate {
            get {
                return ResourceManager.GetString("tPayDate", resourceCulture);
            }
        }
        
        internal static string tPayment {
            get {
                return ResourceManager.GetString("tPayment", resourceCulture);
            }
        }
        
        internal static string tPdtCode {
            get {
                return ResourceManager.GetString("tPdtCode", resourceCulture);
            }
        }
        
        internal static string tPdtCodeName {
            get {
                return ResourceManager.GetString("tPdtCodeName", resourceCulture);
            }
        }
        
        internal static string tPdtFree {
            get {
                return ResourceManager.GetString("tPdtFree", resourceCulture);
            }
        }
        
        internal static string tPdtGeneral {
            get {
                return ResourceManager.GetString("tPdtGeneral", resourceCulture);
            }
        }
        
        internal static string tPdtList {
            get {
                return ResourceManager.GetString("tPdtList", resourceCulture);
            }
        }
        
        internal static string tPdtMaintenance {
            get {
                return ResourceManager.GetString("tPdtMaintenance", resourceCulture);
            }
        }
        
        internal static string tPdtName {
            get {
                return ResourceManager.GetString("tPdtName", resourceCulture);
            }
        }
        
        internal static string tPdtRow {
            get {
                return ResourceManager.GetString("tPdtRow", resourceCulture);
            }
        }
        
        internal static string tPdtSpcSum {
            get {
                return ResourceManager.GetString("tPdtSpcSum", resourceCulture);
            }
        }
        
        internal static string tPdtTwoDoc {
            get {
                return ResourceManager.GetString("tPdtTwoDoc", resourceCulture);
            }
        }
        
        internal static string tPickinglist {
            get {
                return ResourceManager.GetString("tPickinglist", resourceCulture);
            }
        }
        
        internal static string tPmtAddFree {
            get {
                return ResourceManager.GetString("tPmtAddFree", resourceCulture);
            }
        }
        
        internal static string tPmtCode {
            get {
                return ResourceManager.GetString("tPmtCode", resourceCulture);
            }
        }
        
        internal static string tPmtGetDescFree {
            get {
                return ResourceManager.GetString("tPmtGetDescFree", resourceCulture);
            }
        }
        
        internal static string tPmtGrpName {
            get {
                return ResourceManager.GetString("tPmtGrpName", resourceCulture);
            }
        }
        
        internal static string tPmtRemoveFree {
            get {
                return ResourceManager.GetString("tPmtRemoveFree", resourceCulture);
            }
        }
        
        internal static string tPntPdtFree {
            get {
                return ResourceManager.GetString("tPntPdtFree", resourceCulture);
            }
        }
        
        internal static string tPntPdtVoid {
            get {
                return ResourceManager.GetString("tPntPdtVoid", resourceCulture);
            }
        }
        
        internal static string tPntTotal {
            get {
                return ResourceManager.GetString("tPntTotal", resourceCulture);
            }
        }
        
        internal static string tPoint {
            get {
                return ResourceManager.GetString("tPoint", resourceCulture);
            }
        }
        
        internal static string tPos {
            get {
                return ResourceManager.GetString("tPos", resourceCulture);
            }
        }
        
        internal static string tPosNotAlwCstCrd {
            get {
                return ResourceManager.GetString("tPosNotAlwCstCrd", resourceCulture);
            }
        }
        
        internal static string tPreview {
            get {
                return ResourceManager.GetString("tPreview", resourceCulture);
            }
        }
        
        internal static string tPrice {
            get {
                return ResourceManager.GetString("tPrice", resourceCulture);
            }
        }
        
        internal static string tPriceSum {
            get {
                return ResourceManager.GetString("tPriceSum", resourceCulture);
            }
        }
        
        internal static string tPrint {
            get {
                return ResourceManager.GetString("tPrint", resourceCulture);
            }
        }
        
        internal static string tPrintDate {
            get {
                return ResourceManager.GetString("tPrintDate", resourceCulture);
            }
        }
        
        internal static string tPriPerSet {
            get {
                return ResourceManager.GetString("tPriPerSet", resourceCulture);
            }
        }
        
        internal static string tPriPerUnit {
            get {
                return ResourceManager.GetString("tPriPerUnit", resourceCulture);
            }
        }
        
        internal static string tPrivilege {
            get {
                return ResourceManager.GetString("tPrivilege", resourceCulture);
            }
        }
        
        internal static string tPrnBalPnt {
            get {
                return ResourceManager.GetString("tPrnBalPnt", resourceCulture);
            }
        }
        
        internal static string tPrnBlueCardNo {
            get {
                return ResourceManager.GetString("tPrnBlueCardNo", resourceCulture);
            }
        }
        
        internal static string tPrnPoints {
            get {
                return ResourceManager.GetString("tPrnPoints", resourceCulture);
            }
        }
        
        internal static string tPrnRedPoints {
            get {
                return ResourceManager.GetString("tPrnRedPoints", resourceCulture);
            }
        }
        
        internal static string tPrnRewardPnt {
            get {
                return ResourceManager.GetString("tPrnRewardPnt", resourceCulture);
            }
        }
        
        internal static string tPrnStoreForward {
            get {
                return ResourceManager.GetString("tPrnStoreForward", resourceCulture);
            }
        }
        
        internal static string tPrnTelNo {
            get {
                return ResourceManager.GetString("tPrnTelNo", resourceCulture);
            }
        }
        
        internal static string tPrnTotalErnToday {
            get {
                return ResourceManager.GetString("tPrnTotalErnToday", resourceCulture);
            }
        }
        
        internal static string tPromotion {
            get {
                return ResourceManager.GetString("tPromotion", resourceCulture);
            }
        }
        
        internal static string tQty {
            get {
                return ResourceManager.GetString("tQty", resourceCulture);
            }
        }
        
        internal static string tQtyPerSet {
            get {
                return ResourceManager.GetString("tQtyPerSet", resourceCulture);
            }
        }
        
        internal static string tQuickAmt {
            get {
                return ResourceManager.GetString("tQuickAmt", resourceCulture);
            }
        }
        
        internal static string tQuotation {
            get {
                return ResourceManager.GetString("tQuotation", resourceCulture);
            }
        }
        
        internal static string tQuotationDoc {
            get {
                return ResourceManager.GetString("tQuotationDoc", resourceCulture);
            }
        }
        
        internal static string tRcvSolvenixInfo {
            get {
                return ResourceManager.GetString("tRcvSolvenixInfo", resourceCulture);
            }
        }
        
        internal static string tRcvDeposit {
            get {
                return ResourceManager.GetString("tRcvDeposit", resourceCulture);
            }
        }
        
        internal static string tRcvPayment {
            get {
                return ResourceManager.GetString("tRcvPayment", resourceCulture);
            }
        }
        
        internal static string tRdDis {
            get {
                return ResourceManager.GetString("tRdDis", resourceCulture);
            }
        }
        
        internal static string tRdDisBill {
            get {
                return ResourceManager.GetString("tRdDisBill", resourceCulture);
            }
        }
        
        internal static string tRdmPremium {
            get {
                return ResourceManager.GetString("tRdmPremium", resourceCulture);
            }
        }
        
        internal static string tRdPdt {
            get {
                return ResourceManager.GetString("tRdPdt", resourceCulture);
            }
        }
        
        internal static string tReason {
            get {
                return ResourceManager.GetString("tReason", resourceCulture);
            }
        }
        
        internal static string tReceive {
            get {
                return ResourceManager.GetString("tReceive", resourceCulture);
            }
        }
        
        internal static string tReceivePro {
            get {
                return ResourceManager.GetString("tReceivePro", resourceCulture);
            }
        }
        
        internal static string tReceiver {
            get {
                return ResourceManager.GetString("tReceiver", resourceCulture);
            }
        }
        
        internal static string tRecomed {
            get {
                return ResourceManager.GetString("tRecomed", resourceCulture);
            }
        }
        
        internal static string tRedemtion {
            get {
                return ResourceManager.GetString("tRedemtion", resourceCulture);
            }
        }
        
        internal static string tRefDocClaim {
            get {
                return ResourceManager.GetString("tRefDocClaim", resourceCulture);
            }
        }
        
        internal static string tRefDocInfo {
            get {
                return ResourceManager.GetString("tRefDocInfo", resourceCulture);
            }
        }
        
        internal static string tRefer {
            get {
                return ResourceManager.GetString("tRefer", resourceCulture);
            }
        }
        
        internal static string tRefExt {
            get {
                return ResourceManager.GetString("tRefExt", resourceCulture);
            }
        }
        
        internal static string tRefInt {
            get {
                return ResourceManager.GetString("tRefInt", resourceCulture);
            }
        }
        
        internal static string tRefNo {
            get {
                return ResourceManager.GetString("tRefNo", resourceCulture);
            }
        }
        
        internal static string tRefNo1 {
            get {
                return ResourceManager.GetString("tRefNo1", resourceCulture);
            }
        }
        
        internal static string tRefNo2 {
            get {
                return ResourceManager.GetString("tRefNo2", resourceCulture);
            }
        }
        
        internal static string tRefund {
            get {
                return ResourceManager.GetString("tRefund", resourceCulture);
            }
        }
        
        internal static string tRefundAmt {
            get {
                return ResourceManager.GetString("tRefundAmt", resourceCulture);
            }
        }
        
        internal static string tRefundFrm {
            get {
                return ResourceManager.GetString("tRefundFrm", resourceCulture);
            }
        }
        
        internal static string tRefundPdt {
            get {
                return ResourceManager.GetString("tRefundPdt", resourceCulture);
            }
        }
        
        internal static string tRefundTo {
            get {
                return ResourceManager.GetString("tRefundTo", resourceCulture);
            }
        }
        
        internal static string tRemark {
            get {
                return ResourceManager.GetString("tRemark", resourceCulture);
            }
        }
        
        internal static string tReturnBillCode {
            get {
                return ResourceManager.GetString("tReturnBillCode", resourceCulture);
            }
        }
        
        internal static string tRewardPnt {
            get {
                return ResourceManager.GetString("tRewardPnt", resourceCulture);
            }
        }
        
        internal static string tRoundRcv {
            get {
                return ResourceManager.GetString("tRoundRcv", resourceCulture);
            }
        }
        
        internal static string tSale {
            get {
                return ResourceManager.GetString("tSale", resourceCulture);
            }
        }
        
        internal static string tSaleAmt {
            get {
                return ResourceManager.GetString("tSaleAmt", resourceCulture);
            }
        }
        
        internal static string tSaleDate {
            get {
                return ResourceManager.GetString("tSaleDate", resourceCulture);
            }
        }
        
        internal static string tSaleFrm {
            get {
                return ResourceManager.GetString("tSaleFrm", resourceCulture);
            }
        }
        
        internal static string tSaleInt {
            get {
                return ResourceManager.GetString("tSaleInt", resourceCulture);
            }
        }
        
        internal static string tSaleSumRpt {
            get {
                return ResourceManager.GetString("tSaleSumRpt", resourceCulture);
            }
        }
        
        internal static string tSaleTo {
            get {
                return ResourceManager.GetString("tSaleTo", resourceCulture);
            }
        }
        
        internal static string tSaturday {
            get {
                return ResourceManager.GetString("tSaturday", resourceCulture);
            }
        }
        
        internal static string tSchBy {
            get {
                return ResourceManager.GetString("tSchBy", resourceCulture);
            }
        }
        
        internal static string tSchByBrand {
            get {
                return ResourceManager.GetString("tSchByBrand", resourceCulture);
            }
        }
        
        internal static string tSchByPdtGrp {
            get {
                return ResourceManager.GetString("tSchByPdtGrp", resourceCulture);
            }
        }
        
        internal static string tSchByPdtType {
            get {
                return ResourceManager.GetString("tSchByPdtType", resourceCulture);
            }
        }
        
        internal static string tSchDoc {
            get {
                return ResourceManager.GetString("tSchDoc", resourceCulture);
            }
        }
        
        internal static string tSearch {
            get {
                return ResourceManager.GetString("tSearch", resourceCulture);
            }
        }
        
        internal static string tSelect {
            get {
                return ResourceManager.GetString("tSelect", resourceCulture);
            }
        }
        
        internal static string tSender {
            get {
                return ResourceManager.GetString("tSender", resourceCulture);
            }
        }
        
        internal static string tSeq {
            get {
                return ResourceManager.GetString("tSeq", resourceCulture);
            }
        }
        
        internal static string tShiftCode {
            get {
                return ResourceManager.GetString("tShiftCode", resourceCulture);
            }
        }
        
        internal static string tShowKb {
            get {
                return ResourceManager.GetString("tShowKb", resourceCulture);
            }
        }
        
        internal static string tSize {
            get {
                return ResourceManager.GetString("tSize", resourceCulture);
            }
        }
        
        internal static string tSlipItem {
            get {
                return ResourceManager.GetString("tSlipItem", resourceCulture);
            }
        }
        
        internal static string tSlipItems {
            get {
                return ResourceManager.GetString("tSlipItems", resourceCulture);
            }
        }
        
        internal static string tSlipQtyItem {
            get {
                return ResourceManager.GetString("tSlipQtyItem", resourceCulture);
            }
        }
        
        internal static string tSlipRcv {
            get {
                return ResourceManager.GetString("tSlipRcv", resourceCulture);
            }
        }
        
        internal static string tSlpChange {
            get {
                return ResourceManager.GetString("tSlpChange", resourceCulture);
            }
        }
        
        internal static string tSlpCoupon {
            get {
                return ResourceManager.GetString("tSlpCoupon", resourceCulture);
            }
        }
        
        internal static string tSlpCtrName {
            get {
                return ResourceManager.GetString("tSlpCtrName", resourceCulture);
            }
        }
        
        internal static string tSlpMemCard {
            get {
                return ResourceManager.GetString("tSlpMemCard", resourceCulture);
            }
        }
        
        internal static string tSlpMemCode {
            get {
                return ResourceManager.GetString("tSlpMemCode", resourceCulture);
            }
        }
        
        internal static string tSlpMemExpire {
            get {
                return ResourceManager.GetString("tSlpMemExpire", resourceCulture);
            }
        }
        
        internal static string tSlpMemLastPt {
            get {
                return ResourceManager.GetString("tSlpMemLastPt", resourceCulture);
            }
        }
        
        internal static string tSlpMemName {
            get {
                return ResourceManager.GetString("tSlpMemName", resourceCulture);
            }
        }
        
        internal static string tSlpMemPmtPt {
            get {
                return ResourceManager.GetString("tSlpMemPmtPt", resourceCulture);
            }
        }
        
        internal static string tSlpMemRegPt {
            get {
                return ResourceManager.GetString("tSlpMemRegPt", resourceCulture);
            }
        }
        
        internal static string tSlpMemTotalPt {
            get {
                return ResourceManager.GetString("tSlpMemTotalPt", resourceCulture);
            }
        }
        
        internal static string tSlpRound {
            get {
                return ResourceManager.GetString("tSlpRound", resourceCulture);
            }
        }
        
        internal static string tSlpSubTotal {
            get {
                return ResourceManager.GetString("tSlpSubTotal", resourceCulture);
            }
        }
        
        internal static string tSlpTotal {
            get {
                return ResourceManager.GetString("tSlpTotal", resourceCulture);
            }
        }
        
        internal static string tSlpUsrName {
            get {
                return ResourceManager.GetString("tSlpUsrName", resourceCulture);
            }
        }
        
        internal static string tSlpVat {
            get {
                return ResourceManager.GetString("tSlpVat", resourceCulture);
            }
        }
        
        internal static string tSlpVatable {
            get {
                return ResourceManager.GetString("tSlpVatable", resourceCulture);
            }
        }
        
        internal static string tSlpVatIncluded {
            get {
                return ResourceManager.GetString("tSlpVatIncluded", resourceCulture);
            }
        }
        
        internal static string tStaChkStk {
            get {
                return ResourceManager.GetString("tStaChkStk", resourceCulture);
            }
        }
        
        internal static string tStaComplete {
            get {
                return ResourceManager.GetString("tStaComplete", resourceCulture);
            }
        }
        
        internal static string tStaCrdCheckExpire {
            get {
                return ResourceManager.GetString("tStaCrdCheckExpire", resourceCulture);
            }
        }
        
        internal static string tStaCrdShift {
            get {
                return ResourceManager.GetString("tStaCrdShift", resourceCulture);
            }
        }
        
        internal static string tStaFailure {
            get {
                return ResourceManager.GetString("tStaFailure", resourceCulture);
            }
        }
        
        internal static string tStaMifareNotReady {
            get {
                return ResourceManager.GetString("tStaMifareNotReady", resourceCulture);
            }
        }
        
        internal static string tStaMifareReady {
            get {
                return ResourceManager.GetString("tStaMifareReady", resourceCulture);
            }
        }
        
        internal static string tSuggest {
            get {
                return ResourceManager.GetString("tSuggest", resourceCulture);
            }
        }
        
        internal static string tSumCancelTopupAmt {
            get {
                return ResourceManager.GetString("tSumCancelTopupAmt", resourceCulture);
            }
        }
        
        internal static string tSumCash {
            get {
                return ResourceManager.GetString("tSumCash", resourceCulture);
            }
        }
        
        internal static string tSumCheckoutAmt {
            get {
                return ResourceManager.GetString("tSumCheckoutAmt", resourceCulture);
            }
        }
        
        internal static string tSumCurrency {
            get {
                return ResourceManager.GetString("tSumCurrency", resourceCulture);
            }
        }
        
        internal static string tSumDrw {
            get {
                return ResourceManager.GetString("tSumDrw", resourceCulture);
            }
        }
        
        internal static string tSumItems {
            get {
                return ResourceManager.GetString("tSumItems", resourceCulture);
            }
        }
        
        internal static string tSummary {
            get {
                return ResourceManager.GetString("tSummary", resourceCulture);
            }
        }
        
        internal static string tSumRedeem {
            get {
                return ResourceManager.GetString("tSumRedeem", resourceCulture);
            }
        }
        
        internal static string tSumRet {
            get {
                return ResourceManager.GetString("tSumRet", resourceCulture);
            }
        }
        
        internal static string tSumSale {
            get {
                return ResourceManager.GetString("tSumSale", resourceCulture);
            }
        }
        
        internal static string tSumTopupAmt {
            get {
                return ResourceManager.GetString("tSumTopupAmt", resourceCulture);
            }
        }
        
        internal static string tSunday {
            get {
                return ResourceManager.GetString("tSunday", resourceCulture);
            }
        }
        
        internal static string tTaxID {
            get {
                return ResourceManager.GetString("tTaxID", resourceCulture);
            }
        }
        
        internal static string tTaxInvoice {
            get {
                return ResourceManager.GetString("tTaxInvoice", resourceCulture);
            }
        }
        
        internal static string tTel {
            get {
                return ResourceManager.GetString("tTel", resourceCulture);
            }
        }
        
        internal static string tTelNo {
            get {
                return ResourceManager.GetString("tTelNo", resourceCulture);
            }
        }
        
        internal static string tThanks {
            get {
                return ResourceManager.GetString("tThanks", resourceCulture);
            }
        }
        
        internal static string tThursday {
            get {
                return ResourceManager.GetString("tThursday", resourceCulture);
            }
        }
        
        internal static string tTicket {
            get {
                return ResourceManager.GetString("tTicket", resourceCulture);
            }
        }
        
        internal static string tTime {
            get {
                return ResourceManager.GetString("tTime", resourceCulture);
            }
        }
        
        internal static string tTitleApprove {
            get {
                return ResourceManager.GetString("tTitleApprove", resourceCulture);
            }
        }
        
        internal static string tTitleAprvCode {
            get {
                return ResourceManager.GetString("tTitleAprvCode", resourceCulture);
            }
        }
        
        internal static string tTitleCancel {
            get {
                return ResourceManager.GetString("tTitleCancel", resourceCulture);
            }
        }
        
        internal static string tTitleCNFullTax {
            get {
                return ResourceManager.GetString("tTitleCNFullTax", resourceCulture);
            }
        }
        
        internal static string tTitleCstCrdBal {
            get {
                return ResourceManager.GetString("tTitleCstCrdBal", resourceCulture);
            }
        }
        
        internal static string tTitleDay {
            get {
                return ResourceManager.GetString("tTitleDay", resourceCulture);
            }
        }
        
        internal static string tTitleDocDate {
            get {
                return ResourceManager.GetString("tTitleDocDate", resourceCulture);
            }
        }
        
        internal static string tTitleDocDate1 {
            get {
                return ResourceManager.GetString("tTitleDocDate1", resourceCulture);
            }
        }
        
        internal static string tTitleDocNo {
            get {
                return ResourceManager.GetString("tTitleDocNo", resourceCulture);
            }
        }
        
        internal static string tTitleDueDate {
            get {
                return ResourceManager.GetString("tTitleDueDate", resourceCulture);
            }
        }
        
        internal static string tTitleEdit {
            get {
                return ResourceManager.GetString("tTitleEdit", resourceCulture);
            }
        }
        
        internal static string tTitleEditValue {
            get {
                return ResourceManager.GetString("tTitleEditValue", resourceCulture);
            }
        }
        
        internal static string tTitleErrLimit {
            get {
                return ResourceManager.GetString("tTitleErrLimit", resourceCulture);
            }
        }
        
        internal static string tTitleeWalletNo {
            get {
                return ResourceManager.GetString("tTitleeWalletNo", resourceCulture);
            }
        }
        
        internal static string tTitleFullTax {
            get {
                return ResourceManager.GetString("tTitleFullTax", resourceCulture);
            }
        }
        
        internal static string tTitleInstallment {
            get {
                return ResourceManager.GetString("tTitleInstallment", resourceCulture);
            }
        }
        
        internal static string tTitleJobOrderId {
            get {
                return ResourceManager.GetString("tTitleJobOrderId", resourceCulture);
            }
        }
        
        internal static string tTitleMonth {
            get {
                return ResourceManager.GetString("tTitleMonth", resourceCulture);
            }
        }
        
        internal static string tTitleNewDoc {
            get {
                return ResourceManager.GetString("tTitleNewDoc", resourceCulture);
            }
        }
        
        internal static string tTitleNotiCstCredit {
            get {
                return ResourceManager.GetString("tTitleNotiCstCredit", resourceCulture);
            }
        }
        
        internal static string tTitlePOSMsg {
            get {
                return ResourceManager.GetString("tTitlePOSMsg", resourceCulture);
            }
        }
        
        internal static string tTitlePreviewSlip {
            get {
                return ResourceManager.GetString("tTitlePreviewSlip", resourceCulture);
            }
        }
        
        internal static string tTitleResetPrint {
            get {
                return ResourceManager.GetString("tTitleResetPrint", resourceCulture);
            }
        }
        
        internal static string tTitleRprDoc {
            get {
                return ResourceManager.GetString("tTitleRprDoc", resourceCulture);
            }
        }
        
        internal static string tTitleSchDoc {
            get {
                return ResourceManager.GetString("tTitleSchDoc", resourceCulture);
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
        
        internal static string tTitleStaDoc {
            get {
                return ResourceManager.GetString("tTitleStaDoc", resourceCulture);
            }
        }
        
        internal static string tTitleTraceNo {
            get {
                return ResourceManager.GetString("tTitleTraceNo", resourceCulture);
            }
        }
        
        internal static string tTitleURL {
            get {
                return ResourceManager.GetString("tTitleURL", resourceCulture);
            }
        }
        
        internal static string tTitleWallet {
            get {
                return ResourceManager.GetString("tTitleWallet", resourceCulture);
            }
        }
        
        internal static string tTitleWrnLimit {
            get {
                return ResourceManager.GetString("tTitleWrnLimit", resourceCulture);
            }
        }
        
        internal static string tTitleYear {
            get {
                return ResourceManager.GetString("tTitleYear", resourceCulture);
            }
        }
        
        internal static string tTodayPnt {
            get {
                return ResourceManager.GetString("tTodayPnt", resourceCulture);
            }
        }
        
        internal static string tTopup {
            get {
                return ResourceManager.GetString("tTopup", resourceCulture);
            }
        }
        
        internal static string tTopupAmt {
            get {
                return ResourceManager.GetString("tTopupAmt", resourceCulture);
            }
        }
        
        internal static string tTopupFrm {
            get {
                return ResourceManager.GetString("tTopupFrm", resourceCulture);
            }
        }
        
        internal static string tTopupTo {
            get {
                return ResourceManager.GetString("tTopupTo", resourceCulture);
            }
        }
        
        internal static string tTotal {
            get {
                return ResourceManager.GetString("tTotal", resourceCulture);
            }
        }
        
        internal static string tTotalAfDisChg {
            get {
                return ResourceManager.GetString("tTotalAfDisChg", resourceCulture);
            }
        }
        
        internal static string tTotalAmt {
            get {
                return ResourceManager.GetString("tTotalAmt", resourceCulture);
            }
        }
        
        internal static string tTotalNetAmt {
            get {
                return ResourceManager.GetString("tTotalNetAmt", resourceCulture);
            }
        }
        
        internal static string tTotalNewPri {
            get {
                return ResourceManager.GetString("tTotalNewPri", resourceCulture);
            }
        }
        
        internal static string tTotalOldPri {
            get {
                return ResourceManager.GetString("tTotalOldPri", resourceCulture);
            }
        }
        
        internal static string tTotalVat {
            get {
                return ResourceManager.GetString("tTotalVat", resourceCulture);
            }
        }
        
        internal static string tTuesday {
            get {
                return ResourceManager.GetString("tTuesday", resourceCulture);
            }
        }
        
        internal static string tType {
            get {
                return ResourceManager.GetString("tType", resourceCulture);
            }
        }
        
        internal static string tUnit {
            get {
                return ResourceManager.GetString("tUnit", resourceCulture);
            }
        }
        
        internal static string tUnitName {
            get {
                return ResourceManager.GetString("tUnitName", resourceCulture);
            }
        }
        
        internal static string tUsePnt {
            get {
                return ResourceManager.GetString("tUsePnt", resourceCulture);
            }
        }
        
        internal static string tUsername {
            get {
                return ResourceManager.GetString("tUsername", resourceCulture);
            }
        }
        
        internal static string tUsr {
            get {
                return ResourceManager.GetString("tUsr", resourceCulture);
            }
        }
        
        internal static string tVat {
            get {
                return ResourceManager.GetString("tVat", resourceCulture);
            }
        }
        
        internal static string tVatAmt {
            get {
                return ResourceManager.GetString("tVatAmt", resourceCulture);
            }
        }
        
        internal static string tVatExcluded {
            get {
                return ResourceManager.GetString("tVatExcluded", resourceCulture);
            }
        }
        
        internal static string tVatIncluded {
            get {
                return ResourceManager.GetString("tVatIncluded", resourceCulture);
            }
        }
        
        internal static string tVatType {
            get {
                return ResourceManager.GetString("tVatType", resourceCulture);
            }
        }
        
        internal static string tWaitPayAmt {
            get {
                return ResourceManager.GetString("tWaitPayAmt", resourceCulture);
            }
        }
        
        internal static string tWarnApprove {
            get {
                return ResourceManager.GetString("tWarnApprove", resourceCulture);
            }
        }
        
        internal static string tWarnApproveDoc {
            get {
                return ResourceManager.GetString("tWarnApproveDoc", resourceCulture);
            }
        }
        
        internal static string tWarnBluCardNotNull {
            get {
                return ResourceManager.GetString("tWarnBluCardNotNull", resourceCulture);
            }
        }
        
        internal static string tWarnCancel {
            get {
                return ResourceManager.GetString("tWarnCancel", resourceCulture);
            }
        }
        
        internal static string tWarnNewDoc {
            get {
                return ResourceManager.GetString("tWarnNewDoc", resourceCulture);
            }
        }
        
        internal static string tWarnOpnShf {
            get {
                return ResourceManager.GetString("tWarnOpnShf", resourceCulture);
            }
        }
        
        internal static string tWarnResetPrint {
            get {
                return ResourceManager.GetString("tWarnResetPrint", resourceCulture);
            }
        }
        
        internal static string tWednesday {
            get {
                return ResourceManager.GetString("tWednesday", resourceCulture);
            }
        }
        
        internal static string tWelcome {
            get {
                return ResourceManager.GetString("tWelcome", resourceCulture);
            }
        }
        
        internal static string tWholeField {
            get {
                return ResourceManager.GetString("tWholeField", resourceCulture);
            }
        }
        
        internal static string tWhTaxAmt {
            get {
                return ResourceManager.GetString("tWhTaxAmt", resourceCulture);
            }
        }
        
        internal static string tWristband {
            get {
                return ResourceManager.GetString("tWristband", resourceCulture);
            }
        }
        
        internal static string tWristbandNo {
            get {
                return ResourceManager.GetString("tWristbandNo", resourceCulture);
            }
        }
    }
}
