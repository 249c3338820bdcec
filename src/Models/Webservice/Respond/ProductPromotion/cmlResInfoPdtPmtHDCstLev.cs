/*
 * Declares three promotion header link records and a wrapper. The records share rtBchCode,
 * rtPmhDocNo and rtPmhStaType, and each adds one more code: rtClvCode, rtRcvCode, or rtZneCode
 * together with rtZneChain. The wrapper holds a cmlResPdtPmtDwn in roItem beside rtCode and
 * rtDesc.
 */
using TeldeVan.Models.Webservice.Respond.Base;

namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    public class cmlResInfoPdtPmtHDCstLev
    {
        public string rtBchCode { get; set; }

        public string rtPmhDocNo { get; set; }

        public string rtClvCode { get; set; }

        public string rtPmhStaType { get; set; }
    }

    public class cmlResInfoPdtPmtHDPay
    {
        public string rtBchCode { get; set; }

        public string rtPmhDocNo { get; set; }

        public string rtRcvCode { get; set; }

        public string rtPmhStaType { get; set; }
    }

    public class cmlResInfoPdtPmtHDZne
    {
        public string rtPmhDocNo { get; set; }

        public string rtPmhStaType { get; set; }

        public string rtZneCode { get; set; }

        /// <summary>
        /// The zone record alone carries a second zone string, rtZneChain, next to rtZneCode.
        /// </summary>
        public string rtZneChain { get; set; }

        public string rtBchCode { get; set; }
    }

    public class cmlResItemOfcmlResPdtPmtDwn
    {
        public cmlResPdtPmtDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
