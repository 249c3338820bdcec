/*
 * Address and customer blocks only, the same shape as the citizen-ID request.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSGetCardByPhone
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("CustomData")]
        public cmlReqLMSCustomer poCustomer { get; set; }
    }
}
