using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลสินค้าในการสั่งซื้อ
    /// </summary>
    public class cmlResLMSPdtItem
    {
        /// <summary>
        /// ลำดับรายการ ProductItem
        /// </summary>
        [JsonProperty("Seq")]
        public int? rnSeq { get; set; }

        /// <summary>
        /// รหัสสิ้นค้า ProductItem
        /// </summary>
        [JsonProperty("Code")]
        public string rtCode { get; set; }

        /// <summary>
        /// จำนวนชิ้นสิ้นค้า ProductItem
        /// </summary>
        [JsonProperty("Qty")]
        public decimal? rcQty { get; set; }

        /// <summary>
        /// ราคาสินค้า ProductItem
        /// </summary>
        [JsonProperty("Price")]
        public decimal? rcPrice { get; set; }
    }
}
