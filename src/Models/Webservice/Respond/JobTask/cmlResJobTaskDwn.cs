using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.JobTask
{
    /// <summary>
    /// Response ของ JobTask
    /// </summary>
    public class cmlResJobTaskDwn
    {
        /// <summary>
        /// List รหัสข้อมูลงาน
        /// </summary>
        public List<cmlResInfoJobTask> raJobTask { get; set; }
    }

    /// <summary>
    /// Response ของ ItemofJobTaskDwn
    /// </summary>
    public class cmlResItemOfcmlResJobTaskDwn
    {
        /// <summary>
        /// return ของ cmlResJobTaskDwn
        /// </summary>
        public cmlResJobTaskDwn roItem { get; set; }

        /// <summary>
        /// รหัสข้อมูล
        /// </summary>
        public string rtCode { get; set; }

        /// <summary>
        /// คำอธิบายรหัส
        /// </summary>
        public string rtDesc { get; set; }
    }
}
