/*
 * Wraps one cmlResTxnAPIDwn in roItem, together with the response's rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.TxnAPI
{
    public class cmlResItemOfcmlResTxnAPIDwn
    {
        public cmlResTxnAPIDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
