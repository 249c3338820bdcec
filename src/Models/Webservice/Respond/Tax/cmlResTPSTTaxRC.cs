/*
 * Carries one TPSTTaxRC row. It shares rtAgnCode, rtBchCode and rtXshDocNo with cmlResTPSTTaxHD
 * and adds a nullable sequence number. Nothing here enforces the link to a header or unique
 * sequence numbers within one document.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Tax
{
    public class cmlResTPSTTaxRC
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        /// <summary>
        /// Nullable, so a row with no sequence holds null rather than 0. Duplicate values are not
        /// rejected here.
        /// </summary>
        public int? rnXrcSeqNo { get; set; }
        public string rtRcvCode { get; set; }
        public string rtRcvName { get; set; }
        public string rtXrcRefNo1 { get; set; }
        public string rtXrcRefNo2 { get; set; }
        public DateTime? rdXrcRefDate { get; set; }
        public string rtXrcRefDesc { get; set; }
        public string rtBnkCode { get; set; }
        public string rtRteCode { get; set; }
        public decimal? rcXrcRteFac { get; set; }
        public decimal? rcXrcFrmLeftAmt { get; set; }
        public decimal? rcXrcUsrPayAmt { get; set; }
        public decimal? rcXrcDep { get; set; }
        /// <summary>
        /// rcXrcNet is not derived from rcXrcUsrPayAmt, rcXrcDep or rcXrcChg here; each keeps the
        /// value it was given.
        /// </summary>
        public decimal? rcXrcNet { get; set; }
        public decimal? rcXrcChg { get; set; }
        public string rtXrcRmk { get; set; }
        public string rtPhwCode { get; set; }
        public string rtXrcRetDocRef { get; set; }
        public string rtXrcStaPayOffline { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
}
