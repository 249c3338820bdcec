/*
 * Wraps a channel download in roItem beside the API's rtCode and rtDesc.
 */
namespace TeldeVan.Models.Webservice.Respond.Channel
{
    public class cmlResItemOfcmlResChnDwn
    {
        public cmlResChnDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
