/*
 * Wraps a cmlResAgencyDwn payload with rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.Agency
{
    public class cmlResItemOfcmlResAgnDwn
    {
        public cmlResAgencyDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
