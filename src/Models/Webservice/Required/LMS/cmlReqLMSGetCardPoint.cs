/*
 * Address, customer and system blocks under the same three JSON keys as the card-activation
 * request, declared in a different order.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSGetCardPoint
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("CustomData")]
        public cmlReqLMSCustomer poCustomer { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystemData { get; set; }
    }
}
