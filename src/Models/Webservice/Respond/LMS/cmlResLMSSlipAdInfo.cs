using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลชิ้น SlipAdInfo
    /// </summary>
    public class cmlResLMSSlipAdInfo
    {
        /// <summary>
        /// List SlipAd
        /// </summary>
        [JsonProperty("SlipAd")]
        public List<cmlResLMSSlipAdDT> raoSlipAd { get; set; }
    }
}
