/*
 * One row of the aoTPSTSalHDDis list, with the same rtBchCode and rtXshDocNo fields as the other
 * row types. The three decimal? amounts and rdXhdDateIns are null when not supplied, so check them
 * before arithmetic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResAbbHDDis
    {
        public string rtBchCode { get; set; }               //--TPSTSalHDDis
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
