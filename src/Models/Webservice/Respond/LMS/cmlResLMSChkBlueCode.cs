/*
 * Holds a JSON response whose only mapped part is the SystemData block.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    public class cmlResLMSChkBlueCode
    {
        /// <summary>
        /// กลุ่มของ SystemData
        /// </summary>
        [JsonProperty("SystemData")]
        public cmlResLMSSystem roSystem { get; set; }
    }
}
