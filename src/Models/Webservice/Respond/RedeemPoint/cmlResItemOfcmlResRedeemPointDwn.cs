/*
 * Wraps one cmlResRedeemDwn in roItem, next to the rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    public class cmlResItemOfcmlResRedeemPointDwn
    {
        public cmlResRedeemDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
