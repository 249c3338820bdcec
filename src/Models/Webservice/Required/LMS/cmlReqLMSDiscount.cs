/*
 * Discount request holding a list of line items, serialized under DiscountItem. Each item carries
 * a code, price, quantity, sequence, tender code and ID.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSDiscount
    {
        [JsonProperty("DiscountItem")]
        public List<cmlReqLMSDisItem> paoDisItem { get; set; }
    }
    /// <summary>
    /// Every numeric field is nullable, so a field left unset stays null instead of 0.
    /// </summary>
    public class cmlReqLMSDisItem
    {
        [JsonProperty("Code")]
        public string ptCode { get; set; }
        [JsonProperty("Price")]
        public decimal? pcPrice { get; set; }
        [JsonProperty("Qty")]
        public decimal? pcQty { get; set; }
        [JsonProperty("Seq")]
        public int? pnSeq { get; set; }
        [JsonProperty("TenderCode")]
        public string ptTenderCode { get; set; }
        [JsonProperty("ID")]
        public int? pnID { get; set; }
    }
}
