/*
 * Sends the same three blocks under the same JSON keys as the card-activation request, though the
 * C# property names differ.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSChkBlueCode
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("CustomData")]
        public cmlReqLMSCustomer poCustomer { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystem { get; set; }

    }
}
