/*
 * Holds a product check reply made of rtCode and rtDesc strings and an optional rnCount.
 */
using TeldeVan.Models.Webservice.Respond.Base;

namespace TeldeVan.Models.Webservice.Respond.Product
{
    public class cmlResChkPdt
    {
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
        public int? rnCount { get; set; }
    }
}
