/*
 * Has the same roItem, rtCode and rtDesc shape, with a cmlResRcvSpcDwn payload.
 */
namespace TeldeVan.Models.Webservice.Respond.Receive
{
    public class cmlResItemOfcmlResRcvSpcDwn
    {
        public cmlResRcvSpcDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
