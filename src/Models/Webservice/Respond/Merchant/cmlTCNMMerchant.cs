/*
 * Holds one row with two nullable dates and ten string members, set from the reply without checks;
 * rtMerStaActive is a string, not a bool, so any status test compares text.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Merchant
{
    public class cmlTCNMMerchant
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtMerCode { get; set; }
        public string rtMerEmail { get; set; }
        public string rtMerFax { get; set; }
        public string rtMerMo { get; set; }
        public string rtMerRefCode { get; set; }
        public string rtMerStaActive { get; set; }
        public string rtMerTel { get; set; }
        public string rtPplCode { get; set; }
    }
}
