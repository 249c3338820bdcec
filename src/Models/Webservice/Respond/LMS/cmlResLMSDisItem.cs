using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลรายการส่วนลด
    /// </summary>
    public class cmlResLMSDisItem
    {
        /// <summary>
        /// ประเภทของ ID ของ ส่วนลด
        /// </summary>
        [JsonProperty("ID")]
        public int? rnID { get; set; }

        /// <summary>
        /// ระดับของ ID ของ ส่วนลด
        /// </summary>
        [JsonProperty("Seq")]
        public int? rnSeq { get; set; }

        /// <summary>
        /// รหัสอิงของ ID ของ ส่วนลด
        /// </summary>
        [JsonProperty("Code")]
        public string rtCode { get; set; }

        /// <summary>
        /// ราคาของ ID ของ ส่วนลด
        /// </summary>
        [JsonProperty("Price")]
        public decimal? rcPrice { get; set; }

        /// <summary>
        /// จำนวนชิ้นของ ID ของ ส่วนลด
        /// </summary>
        [JsonProperty("Qty")]
        public decimal? rcQty { get; set; }

        /// <summary>
        /// รหัสอิง การชำระเงินของ ID ของ ส่วนลด
        /// </summary>
        [JsonProperty("TenderCode")]
        public string rtTenderCode { get; set; }

        /// <summary>
        /// ประเภทของ การชำระเงินของ ID ของ ส่วนลด
        /// </summary>
        [JsonProperty("TenderType")]
        public int? rnTenderType { get; set; }

        /// <summary>
        /// รหัสคูปอง
        /// </summary>
        [JsonProperty("CouponCode")]
        public string rtCouponCode { get; set; }

        /// <summary>
        /// คำอธนิบายรวม
        /// </summary>
        [JsonProperty("Desc")]
        public string rtDesc { get; set; }

        /// <summary>
        /// สถานะการใช้ายได้
        /// </summary>
        [JsonProperty("IsValid")]
        public string rtIsValid { get; set; }

        /// <summary>
        /// กลุ่มของ ItemReturn
        /// </summary>
        [JsonProperty("ItemReturn")]
        public cmlResLMSDisItemReturn roItemReturn { get; set; }
    }
}
