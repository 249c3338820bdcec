using TeldeVan.Models.Webservice.Respond.CustomerAddress;

namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// One customer found by cCustomer.C_SCHaCstSearch: code, name, contacts and the first
    /// address in the current language.
    /// </summary>
    public class cmlResCstSch
    {
        public string rtCstCode { get; set; }
        public string rtCstName { get; set; }
        public string rtCstTel { get; set; }
        public string rtCstFax { get; set; }
        public string rtCstEmail { get; set; }
        public string rtCstTaxNo { get; set; }
        public string rtCstCardID { get; set; }
        public string rtCstType { get; set; }
        public cmlResInfoCstAddrLng roCstAddrLng { get; set; }
    }
}
