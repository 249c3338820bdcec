/*
 * Wraps one cmlResAreaDwn in roItem, together with the response's rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.Area
{
    public class cmlResItemOfcmlResAreaDwn
    {
        public cmlResAreaDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
