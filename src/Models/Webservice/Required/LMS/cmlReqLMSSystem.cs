/*
 * System section reused across the LMS requests, mapping C# names to wire names such as Batch_ID
 * and Order_DateTime. The order time is a string, so its format is set by whoever fills it.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSSystem
    {
        [JsonProperty("Batch_ID")]
        public int? pnBatchID { get; set; }
        [JsonProperty("MID")]
        public string ptMID { get; set; }
        [JsonProperty("Stand_ID")]
        public int? pnStandID { get; set; }
        [JsonProperty("TID")]
        public string ptTID { get; set; }
        [JsonProperty("Channel_Type")]
        public string ptChnType { get; set; }
        [JsonProperty("Order_DateTime")]
        public string ptOrdDateTime { get; set; }
        [JsonProperty("ReturnCode")]
        public string ptReturnCode { get; set; }
    }
}
