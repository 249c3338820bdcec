/*
 * Carries a single cmlResKunnr in d instead of a results list.
 */
namespace TeldeVan.Models.Webservice.Respond.KADS.Customer
{
    public class cmlResCreateCustomerCode
    {
        public cmlResKunnr d { get; set; }
    }
}
