/*
 * Reversal request made of only the address and system sections, named AddressData and SystemData
 * on the wire.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSReversal
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystem { get; set; }
    }
}
