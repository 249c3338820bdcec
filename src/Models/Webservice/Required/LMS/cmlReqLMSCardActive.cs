/*
 * Wraps address, system and customer blocks in one request; the JSON keys AddressData, SystemData
 * and CustomData come from the attributes, not the property names.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSCardActive
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddressData { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystemData { get; set; }
        [JsonProperty("CustomData")]
        public cmlReqLMSCustomer poCustomData { get; set; }
    }
}
