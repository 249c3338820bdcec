/*
 * Tax address lookup by tax number, phone, customer code, active status and reference number, all
 * as strings.
 */
namespace TeldeVan.Models.Webservice.Required.TaxAddress
{
    public class cmlReqTaxAddr
    {
        public string ptAddTaxNo { get; set; }
        public string ptAddTaxTel { get; set; }
        public string ptAddCstCode { get; set; }
        public string ptCstStaActive { get; set; }
        public string ptAddrRefNo { get; set; }
    }
}
