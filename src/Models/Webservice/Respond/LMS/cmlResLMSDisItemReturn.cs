using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูล ItemReturn ของรายการส่วนลด
    /// </summary>
    public class cmlResLMSDisItemReturn
    {
        /// <summary>
        /// จำนวนของสินค้าที่ได้รับ
        /// </summary>
        [JsonProperty("Qty")]
        public decimal? rcQty { get; set; }

        /// <summary>
        /// % ส่วนลด
        /// </summary>
        [JsonProperty("DiscountPercentage")]
        public decimal? rcDisPercent { get; set; }

        /// <summary>
        /// จำนวนที่ใช้แล้ว
        /// </summary>
        [JsonProperty("Qty_Used")]
        public decimal? rcQtyUsed { get; set; }

        /// <summary>
        /// จำนวนที่ยังใข้ไได้
        /// </summary>
        [JsonProperty("Qty_Balance")]
        public decimal? rcQtyBalance { get; set; }

        /// <summary>
        /// จำนวนที่คืน
        /// </summary>
        [JsonProperty("Qty_Return")]
        public decimal? rcQtyReturn { get; set; }

        /// <summary>
        /// ราคาที่ใข้
        /// </summary>
        [JsonProperty("Price_Used")]
        public decimal? rcPriUsed { get; set; }

        /// <summary>
        /// ราคาที่ใช้ไได้
        /// </summary>
        [JsonProperty("Price_Balance")]
        public decimal? rcPriBalance { get; set; }

        /// <summary>
        /// ราคาที่คืน
        /// </summary>
        [JsonProperty("Price_Return")]
        public decimal? rcPriReturn { get; set; }
    }
}
