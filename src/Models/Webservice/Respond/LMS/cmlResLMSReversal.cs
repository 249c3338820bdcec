using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ตอบกลับการยกเลิกบิล
    /// </summary>
    public class cmlResLMSReversal
    {
        /// <summary>
        /// กลุ่มของ SystemData
        /// </summary>
        [JsonProperty("SystemData")]
        public cmlResLMSSystem roSystem { get; set; }
    }
}
