/*
 * Internal request with agency, branch and POS codes plus three strings. Note that ptDateLast is
 * text, not a DateTime.
 */
namespace TeldeVan.Models.Webservice.Required.DownloadMaster
{
    internal class cmlReqDwnMaster
    {
        public string ptAgnCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptPosCode { get; set; }
        public string ptDateLast { get; set; }
        public string ptNotiChannel { get; set; }
        public string ptTask { get; set; }
    }
}
