using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.Card
{
    /// <summary>
    /// Required Data of POST GetCardInfo
    /// </summary>
    public class cmlCardInfo
    {
        /// <summary>
        /// Card No
        /// </summary>
        [JsonProperty("CardNo")]
        public string ptCrdCode { get; set; }

        /// <summary>
        /// Plain int, so it is sent as 0 when not set.
        /// </summary>
        [JsonProperty("Lang")]
        public int pnLngID { get; set; }
    }
}
