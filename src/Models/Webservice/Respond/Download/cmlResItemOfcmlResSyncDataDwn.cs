/*
 * Wraps one cmlResSyncDataDwn payload in roItem, next to the two strings rtCode and rtDesc.
 */
namespace TeldeVan.Models.Webservice.Respond.Download
{
    public class cmlResItemOfcmlResSyncDataDwn
    {
        public cmlResSyncDataDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }

    }
}
