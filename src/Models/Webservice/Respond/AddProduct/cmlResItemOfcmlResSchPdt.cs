/*
 * Same shape as cmlResItem<cmlResSchPdt>, but uses properties and does not derive from cmlResBase.
 */
namespace TeldeVan.Models.Webservice.Respond.AddProduct
{
    public class cmlResItemOfcmlResSchPdt
    {
        public cmlResSchPdt roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
