/*
 * Internal request holding agency, branch and POS codes together with a download URL and the name
 * of the last updater.
 */
namespace TeldeVan.Models.Webservice.Required.DownloadMaster
{
    internal class cmlReqDwnLog
    {
        public string ptAgnCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptPosCode { get; set; }
        public string ptDwnUrl { get; set; }
        public string ptLastUpdBy { get; set; }
    }
}
