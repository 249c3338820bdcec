/*
 * Maps a JSON response carrying the SystemData block and a Datas block, whose only mapped field is
 * the Data01 string.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    public class cmlResLMSGetLastBatch
    {
        /// <summary>
        /// กลุ่มของ SystemData
        /// </summary>
        [JsonProperty("SystemData")]
        public cmlResLMSSystem roSystem { get; set; }

        /// <summary>
        /// กลุ่มของ Datas
        /// </summary>
        [JsonProperty("Datas")]
        public cmlResLMSDatas roDatas { get; set; }
    }
}
