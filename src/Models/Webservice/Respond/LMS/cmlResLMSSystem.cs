using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// กลุ่มของ SystemData
    /// </summary>
    public class cmlResLMSSystem
    {
        /// <summary>
        /// รหัสข้อมูลการตอบกลับ
        /// </summary>
        [JsonProperty("ReturnCode")]
        public string rtReturnCode { get; set; }

        /// <summary>
        /// คำอธิบาย
        /// </summary>
        [JsonProperty("Description")]
        public string rtDescription { get; set; }

        /// <summary>
        /// รหัสสาขา
        /// </summary>
        [JsonProperty("MID")]
        public string rtMID { get; set; }

        /// <summary>
        /// รหัสเครื่อง
        /// </summary>
        [JsonProperty("TID")]
        public string rtTID { get; set; }

        /// <summary>
        /// รหัสล็อต
        /// </summary>
        [JsonProperty("Batch_ID")]
        public string rtBatchID { get; set; }

        /// <summary>
        /// รหัสสเต็น
        /// </summary>
        [JsonProperty("Stand_ID")]
        public string rtStandID { get; set; }

        /// <summary>
        /// สถานะการใช้งานบลูโค๊ต
        /// </summary>
        [JsonProperty("Enable_BlueCode")]
        public string rtEnaBlueCode { get; set; }
    }
}
