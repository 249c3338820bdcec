/*
 * Wraps a card promotion download in roItem beside the API's rtCode and rtDesc.
 */
namespace TeldeVan.Models.Webservice.Respond.CardPromotion
{
    public class cmlResItemOfcmlResCardPmtDwn
    {
        public cmlResCardPmtDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
