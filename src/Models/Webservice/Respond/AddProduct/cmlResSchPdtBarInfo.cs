/*
 * One barcode entry with a unit name, plus a unit factor and two prices held as nullable decimals.
 */
namespace TeldeVan.Models.Webservice.Respond.AddProduct
{
    public class cmlResSchPdtBarInfo
    {
        public string rtPdtCode { get; set; }
        public string rtBarCode { get; set; }
        public string rtPdtUnit { get; set; }
        public decimal? rcPdtUnitFact { get; set; }
        public decimal? rcPdtCostPrice { get; set; }
        public decimal? rcPdtPrice { get; set; }
    }
}
