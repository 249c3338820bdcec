using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลโฆษณาในรายการ
    /// </summary>
    public class cmlResLMSSlipAdDT
    {
        /// <summary>
        /// ประเภทของ SlipAd
        /// </summary>
        [JsonProperty("TypeAd")]
        public string rtTypeAd { get; set; }

        /// <summary>
        /// ลำดับของ SlipAd
        /// </summary>
        [JsonProperty("Seq")]
        public int? rnSeq { get; set; }

        /// <summary>
        /// ข้อความของ SlipAd
        /// </summary>
        [JsonProperty("Text")]
        public string rtText { get; set; }
    }
}
