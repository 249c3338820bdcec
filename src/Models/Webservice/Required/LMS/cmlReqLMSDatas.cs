/*
 * Two free-form string slots, serialized as Data01 and Data02.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSDatas
    {
        [JsonProperty("Data01")]
        public string ptData01 { get; set; }
        [JsonProperty("Data02")]
        public string ptData02 { get; set; }
    }
}
