using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ตอบกลับการปิดล็อต
    /// </summary>
    public class cmlResLMSVerifyDayEnd
    {
        /// <summary>
        /// กลุ่มของ SystemData
        /// </summary>
        [JsonProperty("SystemData")]
        public cmlResLMSSystem roSystem { get; set; }
    }
}
