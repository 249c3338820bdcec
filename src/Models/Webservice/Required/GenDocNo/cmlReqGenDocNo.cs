/*
 * Carries a branch code and an integer sale type, which defaults to 0.
 */
namespace TeldeVan.Models.Webservice.Required.GenDocNo
{
    public class cmlReqGenDocNo
    {
        public string ptBchCode { get; set; }
        public int pnSaleType { get; set; }
    }
}
