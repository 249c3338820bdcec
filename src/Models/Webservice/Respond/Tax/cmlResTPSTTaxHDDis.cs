/*
 * Carries one TPSTTaxHDDis line. rtBchCode and rtXshDocNo match the members of cmlResTPSTTaxHD by
 * name, and the nullable decimal amounts are stored as received, not derived.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Tax
{
    public class cmlResTPSTTaxHDDis
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public DateTime? rdXhdDateIns { get; set; }
        public string rtXhdRefCode { get; set; }
        public string rtXhdDisChgTxt { get; set; }
        public string rtXhdDisChgType { get; set; }
        public decimal? rcXhdTotalAfDisChg { get; set; }
        public decimal? rcXhdDisChg { get; set; }
        public decimal? rcXhdAmt { get; set; }
        public string rtDisCode { get; set; }
        public string rtRsnCode { get; set; }
    }
}
