/*
 * Wraps one cmlResBankDwn in roItem, together with the response's rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.Bank
{
    public class cmlResItemOfcmlResBankDwn
    {
        public cmlResBankDwn roItem { get; set; }
        public  string rtCode { get; set; }
        public  string rtDesc { get; set; }
    }
}
