using System;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูล Token ของ LMS
    /// </summary>
    public class cmlResLMSToken
    {
        /// <summary>
        /// Token
        /// </summary>
        [JsonProperty("access_token")]
        public string tToken { get; set; }
        /// <summary>
        /// Scope ของ Token
        /// </summary>
        [JsonProperty("scope")]
        public string tScope { get; set; }
        /// <summary>
        /// ประเภทของ Token
        /// </summary>
        [JsonProperty("token_type")]
        public string tTokenType { get; set; }
        /// <summary>
        /// อายุของ Token (วินาที)
        /// </summary>
        [JsonProperty("expires_in")]
        public int nExpired { get; set; }
        /// <summary>
        /// เวลาที่เริ่มใช้ Token
        /// </summary>
        public DateTime oTokenStart { get; set; }
        /// <summary>
        /// สถานะ Token หมดอายุ
        /// </summary>
        public bool bIsExpired
        {
            // Computed on every read from DateTime.Now, so two reads can differ. It is not mapped
            // to any JSON key, so the value sent by the provider has no effect on it.
            get
            {
                try
                {
                    if ((DateTime.Now - oTokenStart).TotalSeconds > nExpired - (nExpired * 0.2))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    // Any failure while computing the age reports the token as expired, so the
                    // caller fetches a new one rather than using one in an unknown state.
                    return true;
                }
            }
        }
    }
}
