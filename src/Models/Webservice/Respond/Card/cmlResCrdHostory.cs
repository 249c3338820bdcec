using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Card
{
    /// <summary> สำหรับรับตอน Call Webapi สปอร์ตเช็ค Card </summary>
    public class cmlResCrdHistory
    {
        /// <summary> ถ้าสำเร็จ ("OK") </summary>
        public string rtResult { get; set; }
        /// <summary> ถ้าเป็น 2 Error Card Holder ไม่พบ API Return Code 2</summary>
        public string rtCode { get; set; }
        /// <summary> เช็คเฟลไม่สำเร็จ API Return description </summary>
        public string rtDesc { get; set; }
        /// <summary> ValueCard API Parameters : Item Detail </summary>
        public List<cmlResDataSportCheck> raItem { get; set; }
        /// <summary> API Parameters : Information Card </summary>
        public cmlResInfo roInfo { get; set; }
    }
    /// <summary>
    /// Each instance is one transaction row in the card history. rdTxnDocDate is not nullable, so a
    /// row without a date holds DateTime.MinValue rather than null. The amount fields are nullable,
    /// and null is distinct from zero, so check for null before summing them.
    /// </summary>
    public class cmlResDataSportCheck
    {
        /// <summary> Date Transition </summary>
        public DateTime rdTxnDocDate { get; set; }
        /// <summary> Transition Name </summary>
        public string rtTxnName { get; set; }
        /// <summary> Transition Type Document Code </summary>
        public string rtTxnDocType { get; set; }
        /// <summary> Shop Name </summary>
        public string rtShpName { get; set; }
        /// <summary> Shop POS Code </summary>
        public string rtTxnPosCode { get; set; }
        /// <summary> Amount Total Transition </summary>
        public decimal? rcTxnValue { get; set; }
        /// <summary> Amount Value </summary>
        public decimal? rcTxnCrdValue { get; set; }
        /// <summary> Amount Promotion </summary>
        public decimal? rcTxnPmt { get; set; }
        /// <summary> Amount Total Refundable </summary>
        public decimal? rcTxnNoRfn { get; set; }
        /// <summary> UserName </summary>
        public string rtUsrName { get; set; }

    }
    /// <summary>
    /// These are the card details returned with the history. The fields match cmlResCrdInfoData
    /// except rtCtyCode, rtCtyStaPay and rtCtyStaShift, which this class lacks, so the two types
    /// cannot stand in for each other. The deposit and the three balance amounts are non-nullable
    /// and read 0 when unset. rtCtyStaAlwRet and rtCardStaType hold their codes as strings, so
    /// compare them as text.
    /// </summary>
    public class cmlResInfo
    {
        /// <summary> Card Code </summary>
        public string rtCrdCode { get; set; }
        /// <summary> Card Name </summary>
        public string rtCrdName { get; set; }
        /// <summary> Card Type Name </summary>
        public string rtCtyName { get; set; }
        /// <summary> Date Of Exp Card </summary>
        public DateTime? rdCrdExpireDate { get; set; }
        /// <summary> Date Of Reset Card </summary>
        public DateTime? rdCrdResetDate { get; set; }
        /// <summary> TopUp Auto </summary>
        public decimal? rcCtyTopUpAuto { get; set; }
        /// <summary> Type Card Exp </summary>
        public int? rnCtyExpiredType { get; set; }
        /// <summary> Card Exp Period </summary>
        public int? rnCtyExpirePeriod { get; set; }
        /// <summary> Language For Card Type </summary>
        public int? rnLngID { get; set; }
        /// <summary> Status Shift </summary>
        public string rtCrdStaShift { get; set; }
        /// <summary> Card Holder ID </summary>
        public string rtCrdHolderID { get; set; }
        /// <summary> Status Card Actived </summary>
        public string rtCrdStaActive { get; set; }
        /// <summary> Deposit Card (0.00) </summary>
        public decimal rcCtyDeposit { get; set; }
        /// <summary> Card Status ( 1 = Allow, 2 = Not Allow)</summary>
        public string rtCtyStaAlwRet { get; set; }
        /// <summary> Balance Card </summary>
        public decimal rcCardAmt { get; set; }
        /// <summary> Amount Topup </summary>
        public decimal rcCardTotal { get; set; }
        /// <summary> Amount Checkout </summary>
        public decimal rcCardCheckout { get; set; }
        /// <summary> Status Card Type ( "R"=Return "A"=Advance "S"=Stock</summary>
        public string rtCardStaType { get; set; }
        /// <summary> ValueCard Type Detail </summary>
        public List<cmlHisCardType> raCardType { get; set; }
    }
    /// <summary>
    /// This has the same shape as cmlDataType but is a distinct type, so converting between them
    /// means copying field by field.
    /// </summary>
    public class cmlHisCardType
    {
        public long? rnTxnSeq { get; set; }
        public string rtCrdName { get; set; }
        public decimal? rcCrdValue { get; set; }
        public string rtCrdTxnCode { get; set; }
    }
}
