/*
 * Wraps a cmlResAdjPriceDwn payload with rtCode and rtDesc, as the other wrappers do.
 */
namespace TeldeVan.Models.Webservice.Respond.AdjustPrice
{
    public class cmlResItemOfcmlResAdjPriDwn
    {
        public cmlResAdjPriceDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
