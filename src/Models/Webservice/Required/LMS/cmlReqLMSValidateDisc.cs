/*
 * Discount validation request with address, customer and order sections, using the same JSON names
 * as the transaction request.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSValidateDisc
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("CustomData")]
        public cmlReqLMSCustomer poCustomer { get; set; }
        [JsonProperty("OrderData")]
        public cmlReqLMSOrder poOrder { get; set; }
    }
}
