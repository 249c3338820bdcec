using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ตอบกลับ ดึงข้อมูลสมาชิกเพื่อการทำบัตร
    /// </summary>
    public class cmlResLMSGetCardByPhone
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
    }

}
