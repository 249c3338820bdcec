using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลการชำระเงิน
    /// </summary>
    public class cmlResLMSPayment
    {
        /// <summary>
        /// รายการการชำระเงิน
        /// </summary>
        [JsonProperty("PaymentItem")]
        public List<cmlResLMSPayItem> raoPayItem { get; set; }
    }
}
