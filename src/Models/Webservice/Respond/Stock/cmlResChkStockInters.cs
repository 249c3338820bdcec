/*
 * Newtonsoft.Json attributes map the JSON keys MatNo, Binlocation and MatQty onto differently
 * named properties.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.Stock
{
    public class cmlResChkStockInters
    {
        [JsonProperty("MatNo")]
        public string tPartNo { get; set; }
        [JsonProperty("Binlocation")]
        public string tBinlocation { get; set; }
        /// <summary>
        /// Non-nullable, so cQty stays 0 when the key is absent.
        /// </summary>
        [JsonProperty("MatQty")]
        public decimal cQty { get; set; }
    }
}
