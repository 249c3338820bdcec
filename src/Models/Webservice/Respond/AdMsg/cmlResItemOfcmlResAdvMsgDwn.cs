/*
 * Wraps one cmlResAdvMsgDwn in roItem, together with the response's rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.AdMsg
{
    public class cmlResItemOfcmlResAdvMsgDwn
    {
        public cmlResAdvMsgDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
