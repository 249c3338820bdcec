/*
 * Top-level request for a POS transaction, built from nested sections. The JsonProperty attributes
 * fix the wire names: renaming a C# property leaves the JSON unchanged, but editing an attribute
 * string changes the contract.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSInsTransPOS
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("CustomData")]
        public cmlReqLMSCustomer poCustomer { get; set; }
        [JsonProperty("OrderData")]
        public cmlReqLMSOrder poOrder { get; set; }
        /// <summary>
        /// This is the only plain string at this level; every other member is a nested section
        /// object.
        /// </summary>
        [JsonProperty("PosType")]
        public string ptPostype { get; set; }
        [JsonProperty("PromotionData")]
        public cmlReqLMSPromotion poPromo { get; set; }
        [JsonProperty("SlipAdData")]
        public cmlReqLMSSlipAd poSlipAd { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystem { get; set; }
    }
}
