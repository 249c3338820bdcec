using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ตอบกลับการรับรองบิล
    /// </summary>
    public class cmlResLMSInsTransPOS
    {
        /// <summary>
        /// กลุ่มของ SystemData
        /// </summary>
        [JsonProperty("SystemData")]
        public cmlResLMSSystem roSystem { get; set; }

        /// <summary>
        /// กลุ่มของ CustomData
        /// </summary>
        [JsonProperty("CustomData")]
        public cmlResLMSCustomer roCustomer { get; set; }

        /// <summary>
        /// กลุ่มของ ข้อมูลการสั่งซื้อ
        /// </summary>
        [JsonProperty("OrderData")]
        public cmlResLMSOrder roOrderData { get; set; }

        /// <summary>
        /// กลุ่มของ ข้อมูลโฆษณา
        /// </summary>
        [JsonProperty("SlipAdData")]
        public cmlResLMSSlipAd roSlipAdData { get; set; }
    }
}
