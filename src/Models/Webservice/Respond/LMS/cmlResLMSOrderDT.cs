using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลการสั่งซื้อ
    /// </summary>
    public class cmlResLMSOrderDT
    {
        /// <summary>
        /// จำนวนชิ้น
        /// </summary>
        [JsonProperty("Qty")]
        public decimal? rcQty { get; set; }

        /// <summary>
        /// ลำดับ
        /// </summary>
        [JsonProperty("Seq")]
        public int? rnSeq { get; set; }

        /// <summary>
        /// ยอดรวม
        /// </summary>
        [JsonProperty("TotalPrice")]
        public decimal? rcTotalPri { get; set; }

        /// <summary>
        /// ยอดสุทธิ
        /// </summary>
        [JsonProperty("NetTotalPrice")]
        public decimal? rcNetTotalPri { get; set; }

        /// <summary>
        /// ข้อมูล กลุ่มของ ระดับข้อมูลสินค้า
        /// </summary>
        [JsonProperty("ProductData")]
        public cmlResLMSProduct roProductData { get; set; }
    }
}
