using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ตอบกลับการลงทะเบียนไว้ค์
    /// </summary>
    public class cmlResLMSCardActive
    {
        /// <summary>
        /// กลุ่มของ SystemData
        /// </summary>
        [JsonProperty("SystemData")]
        public cmlResLMSSystem roSystemData { get; set; }

        /// <summary>
        /// กลุ่มของ CustomData
        /// </summary>
        [JsonProperty("CustomData")]
        public cmlResLMSCustomer roCustomData { get; set; }
    }
}
