using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ตอบกลับการเชื่อมต่อ
    /// </summary>
    public class cmlResLMSTestHost
    {
        /// <summary>
        /// กลุ่มของ SystemData
        /// </summary>
        [JsonProperty("SystemData")]
        public cmlResLMSSystem roSystemData { get; set; }
    }
}
