/*
 * Carries one agency code and branch code pair from the service.
 */
namespace TeldeVan.Models.Webservice.Respond.Company
{
    public class cmlResAgnInfo
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
    }
}
