/*
 * Void request that combines the address, system, customer and order sections with Datas. The
 * order property is named poOrderData here, but it still serializes as OrderData, matching the
 * other requests.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSVoidTransPOS
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystem { get; set; }
        [JsonProperty("CustomData")]
        public cmlReqLMSCustomer poCustomer { get; set; }
        [JsonProperty("OrderData")]
        public cmlReqLMSOrder poOrderData { get; set; }
        [JsonProperty("Datas")]
        public cmlReqLMSDatas poDatas { get; set; }
    }
}
