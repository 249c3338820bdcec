/*
 * Wraps one cmlResCstRegis in roItem, together with rtCode and rtDesc.
 */
namespace TeldeVan.Models.Webservice.Respond.Register
{
    public class cmlResRegister
    {
        public cmlResCstRegis roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }

    }
}
