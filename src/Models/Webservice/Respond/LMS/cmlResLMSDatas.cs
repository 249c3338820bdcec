using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ตอบกลับการ ข้อมูลล็อตล่าสุด
    /// </summary>
    public class cmlResLMSDatas
    {
        /// <summary>
        /// ข้อมูล Data01
        /// </summary>
        [JsonProperty("Data01")]
        public string rtData01 { get; set; }
    }
}
