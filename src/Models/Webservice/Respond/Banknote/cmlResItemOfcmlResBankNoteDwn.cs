/*
 * Wraps one cmlResBankNoteDwn in roItem, together with the response's rtCode and rtDesc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.Banknote
{
    public class cmlResItemOfcmlResBankNoteDwn
    {
        public cmlResBankNoteDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
