/*
 * Pairs the shared address block with an order block, serialized as AddressData and OrderData.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSCommit
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("OrderData")]
        public cmlReqLMSOrder poOrder { get; set; }
    }
}
