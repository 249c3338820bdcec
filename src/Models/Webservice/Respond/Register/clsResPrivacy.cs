/*
 * Wraps a cmlResDataPri in roItem with rtCode and rtDesc. The payload holds just two URL strings.
 */
namespace TeldeVan.Models.Webservice.Respond.Register
{
    public class cmlResPrivacy
    {
        public cmlResDataPri roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResDataPri
    {
        public string rtURLSLA { get; set; }
        public string rtURLPADA { get; set; }
    }
}
