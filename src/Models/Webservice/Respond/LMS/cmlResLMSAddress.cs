using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// Sub Item ข้อมูลที่อยู่
    /// </summary>
    public class cmlResLMSAddress
    {
        /// <summary>
        /// วิธีการปัดเศษ
        /// </summary>
        [JsonProperty("Method")]
        public string rtMedthod { get; set; }

        /// <summary>
        /// จุดสนใจวิธีการปัดเศษ
        /// </summary>
        [JsonProperty("MethodParam")]
        public int? rnMedthodParam { get; set; }

        /// <summary>
        /// ความเที่ยงตรง
        /// </summary>
        [JsonProperty("MethodParamSpecified")]
        public bool rbMedthodParamSpc { get; set; }

        /// <summary>
        /// ระยะการปัดเศษ
        /// </summary>
        [JsonProperty("Round")]
        public string rtRound { get; set; }
    }
}
