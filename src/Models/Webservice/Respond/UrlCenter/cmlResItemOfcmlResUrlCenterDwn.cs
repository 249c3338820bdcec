/*
 * Wraps one cmlResUrlCenterDwn in roItem, together with the response's rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.UrlCenter
{
    public class cmlResItemOfcmlResUrlCenterDwn
    {
        public cmlResUrlCenterDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
