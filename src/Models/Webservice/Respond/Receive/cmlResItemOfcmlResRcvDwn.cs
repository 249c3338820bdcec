/*
 * Wraps one cmlResRcvDwn in roItem, next to the strings rtCode and rtDesc.
 */
namespace TeldeVan.Models.Webservice.Respond.Receive
{
    public class cmlResItemOfcmlResRcvDwn
    {
        public cmlResRcvDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
