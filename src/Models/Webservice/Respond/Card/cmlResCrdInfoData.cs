/*
 * Describes card details with the same scalar fields as cmlResInfo plus rtCtyCode, rtCtyStaPay and
 * rtCtyStaShift; raCardType holds cmlDataType rows instead of cmlHisCardType rows.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Card
{
    public class cmlResCrdInfoData
    {
        public string rtCrdCode { get; set; }
        public string rtCrdName { get; set; }
        public string rtCtyName { get; set; }
        public string rtCtyCode { get; set; }
        public DateTime? rdCrdExpireDate { get; set; }
        public DateTime? rdCrdResetDate { get; set; }
        public decimal? rcCtyTopUpAuto { get; set; }
        public int? rnCtyExpiredType { get; set; }
        public int? rnCtyExpirePeriod { get; set; }
        public int? rnLngID { get; set; }
        public string rtCrdStaShift { get; set; }
        public string rtCrdHolderID { get; set; }
        public string rtCrdStaActive { get; set; }
        /// <summary>
        /// rcCtyDeposit, rcCardAmt, rcCardTotal and rcCardCheckout are non-nullable, so a missing
        /// amount reads as 0 and cannot be told apart from a real zero balance.
        /// </summary>
        public decimal rcCtyDeposit { get; set; }
        public string rtCtyStaAlwRet { get; set; }
        public decimal rcCardAmt { get; set; }
        public decimal rcCardTotal { get; set; }
        public decimal rcCardCheckout { get; set; }
        public string rtCardStaType { get; set; }
        public string rtCtyStaPay { get; set; }
        public string rtCtyStaShift { get; set; }
        public List<cmlDataType> raCardType { get; set; }
    }

    /// <summary>
    /// Has the same four fields as cmlHisCardType but is a separate type, so moving rows between
    /// the two needs field-by-field copying.
    /// </summary>
    public class cmlDataType
    {
        public long? rnTxnSeq { get; set; }
        public string rtCrdName { get; set; }
        public decimal? rcCrdValue { get; set; }
        public string rtCrdTxnCode { get; set; }
    }
}
