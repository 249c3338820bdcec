/*
 * Address block shared by the LMS request wrappers; JsonProperty maps each property to its wire
 * name, so ptMedthod is written as Method.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSAddress
    {
        [JsonProperty("Method")]
        public string ptMedthod { get; set; }
        [JsonProperty("MethodParam")]
        public int? pnMedthodParam { get; set; }
        [JsonProperty("MethodParamSpecified")]
        public bool pbMedthodParamSpc { get; set; }
        [JsonProperty("Round")]
        public string ptRound { get; set; }
    }
}
