/*
 * Test request holding only the address and system sections. Its property names differ from the
 * other requests, but the JSON names are the same.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSTestHost
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddressData { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystemData { get; set; }
    }
}
