/*
 * Day-end verification request with the address and system sections plus a Datas section of type
 * cmlReqLMSDatas.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSVerifyDayEnd
    {
        [JsonProperty("AddressData")]
        public cmlReqLMSAddress poAddress { get; set; }
        [JsonProperty("SystemData")]
        public cmlReqLMSSystem poSystem { get; set; }
        [JsonProperty("Datas")]
        public cmlReqLMSDatas poDatas { get; set; }
    }
}
