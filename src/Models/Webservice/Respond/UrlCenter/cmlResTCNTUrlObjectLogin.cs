/*
 * Holds one TCNTUrlObjectLogin row as eight string properties. rtUrlAddress and rtUrlRefID share
 * their names with cmlResTCNTUrlObject, though nothing here links the two.
 */
namespace TeldeVan.Models.Webservice.Respond.UrlCenter
{
    public class cmlResTCNTUrlObjectLogin
    {
        public string rtUolgRmk { get; set; }
        public string rtUolKey { get; set; }
        public string rtUolPassword { get; set; }
        public string rtUolStaActive { get; set; }
        public string rtUolUser { get; set; }
        public string rtUolVhost { get; set; }
        public string rtUrlAddress { get; set; }
        public string rtUrlRefID { get; set; }
    }
}
