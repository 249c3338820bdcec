using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ตอบกลับ การตรวจสอบอนุมัติแบบแต้ม
    /// </summary>
    public class cmlResLMSValidateDisc
    {
        /// <summary>
        /// AddressData
        /// </summary>
        [JsonProperty("AddressData")]
        public cmlResLMSAddress roAddress { get; set; }

        /// <summary>
        /// กลุ่มของ SystemData
        /// </summary>
        [JsonProperty("SystemData")]
        public cmlResLMSSystem roSystem { get; set; }

        /// <summary>
        /// กลุ่มของ ข้อมูลการสั่งซื้อ
        /// </summary>
        [JsonProperty("OrderData")]
        public cmlResLMSOrder roOrder { get; set; }
    }
}
