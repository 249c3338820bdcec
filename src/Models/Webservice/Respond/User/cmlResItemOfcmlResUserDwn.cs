/*
 * Wraps one cmlResUserDwn in roItem, together with the response's rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.User
{
    public class cmlResItemOfcmlResUserDwn
    {
        public cmlResUserDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
