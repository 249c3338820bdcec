/*
 * Maps a JSON stock reply into an error code, a flag and a Stocks array; each array entry becomes
 * a cmlResChkStockMultiStorage through Newtonsoft.Json key renaming.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Stock
{
    public class cmlResChkStockMulti
    {
        [JsonProperty("ErrorCode")]
        public string tErrorCode { get; set; }
        [JsonProperty("Flag")]
        public string tFlag { get; set; }
        /// <summary>
        /// Has no initializer, so it is null, not empty, when the Stocks key is absent.
        /// </summary>
        [JsonProperty("Stocks")]
        public List<cmlResChkStockMultiStorage> aoStocks { get; set; }
    }
    public class cmlResChkStockMultiStorage
    {
        [JsonProperty("MatNo")]
        public string tPartNo { get; set; }
        [JsonProperty("MatQty")]
        public decimal cQty { get; set; }
    }
}
