using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลรายการการชำระเงิน
    /// </summary>
    public class cmlResLMSPayItem
    {
        /// <summary>
        /// ระดับ ID
        /// </summary>
        [JsonProperty("ID")]
        public int? rnID { get; set; }

        /// <summary>
        /// ลำดับ ID
        /// </summary>
        [JsonProperty("Seq")]
        public int? rnSeq { get; set; }

        /// <summary>
        /// รหัสวิธีการชำระ
        /// </summary>
        [JsonProperty("Code")]
        public string rtCode { get; set; }

        /// <summary>
        /// จำนวนดิ้น
        /// </summary>
        [JsonProperty("Qty")]
        public decimal? rcQty { get; set; }

        /// <summary>
        /// ราคา
        /// </summary>
        [JsonProperty("Price")]
        public decimal? rcPrice { get; set; }

        /// <summary>
        /// รหัสวิธีการชำระเงิน
        /// </summary>
        [JsonProperty("TenderCode")]
        public string rtTenderCode { get; set; }

        /// <summary>
        /// ประเภทวิธีการชำระเงิน
        /// </summary>
        [JsonProperty("TenderType")]
        public int? rnTenderType { get; set; }

        /// <summary>
        /// กลุ่มของ ItemReturn
        /// </summary>
        [JsonProperty("ItemReturn")]
        public cmlResLMSItemReturn roItemReturn { get; set; }
    }
}
