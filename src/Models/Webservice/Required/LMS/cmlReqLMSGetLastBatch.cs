/*
 * Address and system blocks only; this request carries no customer data.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSGetLastBatch
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystem { get; set; }
    }
}
