using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลโฆษณา
    /// </summary>
    public class cmlResLMSSlipAd
    {
        /// <summary>
        /// List ของ SlipAdInfo
        /// </summary>
        [JsonProperty("SlipAdInfo")]
        public List<cmlResLMSSlipAdInfo> raoSlipInfo { get; set; }
    }
}
