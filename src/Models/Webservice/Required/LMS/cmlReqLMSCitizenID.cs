/*
 * Pairs the shared address block with a customer block, with no system block.
 */
using Newtonsoft.Json;


namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSCitizenID
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("CustomData")]
        public cmlReqLMSCustomer poCustomer { get; set; }
    }
}
