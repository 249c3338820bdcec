using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// กรุ๊ปของ ItemReturn
    /// </summary>
    public class cmlResLMSItemReturn
    {
        /// <summary>
        /// จำนวนที่ใช้แล้ว
        /// </summary>
        [JsonProperty("Qty_Used")]
        public decimal? rcQtyUsed { get; set; }

        /// <summary>
        /// จำนวนที่ยังใต้ได้
        /// </summary>
        [JsonProperty("Qty_Balance")]
        public decimal? rcQtyBal { get; set; }

        /// <summary>
        /// จำนวนที่คืน
        /// </summary>
        [JsonProperty("Qty_Return")]
        public decimal? rcQtyReturn { get; set; }

        /// <summary>
        /// ราคาที่ใช้
        /// </summary>
        [JsonProperty("Price_Used")]
        public decimal? rcPriceUsed { get; set; }

        /// <summary>
        /// ราคาอื่นๆ
        /// </summary>
        [JsonProperty("Other")]
        public decimal? rcOther { get; set; }
    }
}
