/*
 * Stock check requests. The first two are renamed for JSON as MatNo, SaleOrg, PlantCode, SLoc and
 * MatQty; the third keeps its property names.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.Stock
{
    public class cmlReqChkStock
    {
        [JsonProperty("MatNo")]
        public string tPartNo { get; set; }
        [JsonProperty("SaleOrg")]
        public string tSaleOrg { get; set; }
        [JsonProperty("PlantCode")]
        public string tPlantCode { get; set; }
        [JsonProperty("SLoc")]
        public string tStorage { get; set; }
    }

    public class cmlReqChkStockMultiStorage
    {
        [JsonProperty("MatNo")]
        public string tPartNo { get; set; }
        /// <summary>
        /// A non-nullable decimal, so an unset quantity reads 0.
        /// </summary>
        [JsonProperty("MatQty")]
        public decimal cQty { get; set; } 

    }

    /// <summary>
    /// The same fields as cmlReqChkStockADA, without its unit code and two document numbers.
    /// </summary>
    public class cmlReqChkStockSTD
    {
        public string ptPdtCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptWahCode { get; set; }
        public string ptWahStaType { get; set; }
        public decimal pcQty { get; set; }
        public string ptAgnCode { get; set; }
    }
}
