/*
 * Models the no-sale-by-event download. A wrapper holds one cmlResPdtNoSleByEvnDwn with rtCode and
 * rtDesc strings. The payload pairs event rows with per-language event rows linked by rtEvnCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductNoSaleByEvent
{
    public class cmlResInfoPdtNoSleByEvnLng
    {
        public string rtEvnCode { get; set; }
        /// <summary>
        /// The language ID is an int for these event language rows.
        /// </summary>
        public int rnLngID { get; set; }
        public string rtEvnName { get; set; }
        public string rtEvnRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtNoSleByEvnDwn
    {
        public cmlResPdtNoSleByEvnDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtNoSleByEvnDwn
    {
        public List<cmlResInfoPdtNoSleByEvn> raPdtNoSleByEvn { get; set; }
        public List<cmlResInfoPdtNoSleByEvnLng> raPdtNoSleByEvnLng { get; set; }
    }
}
