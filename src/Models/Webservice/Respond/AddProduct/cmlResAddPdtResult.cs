/*
 * Three values: a nullable int rnPdtID, plus rtPdtCode and rtStaPrc strings.
 */
namespace TeldeVan.Models.Webservice.Respond.AddProduct
{
    public class cmlResAddPdtResult
    {
        public int? rnPdtID { get; set; }
        public string rtPdtCode { get; set; }
        public string rtStaPrc { get; set; }
    }
}
