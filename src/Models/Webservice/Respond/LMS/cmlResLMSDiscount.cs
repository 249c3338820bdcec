using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลส่วนลด
    /// </summary>
    public class cmlResLMSDiscount
    {
        /// <summary>
        /// รายการส่วนลด
        /// </summary>
        [JsonProperty("DiscountItem")]
        public List<cmlResLMSDisItem> raoDisItem { get; set; }
    }
}
