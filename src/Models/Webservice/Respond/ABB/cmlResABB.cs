/*
 * Holds one cmlResABBDwn payload together with rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResABB
    {
        public cmlResABBDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
