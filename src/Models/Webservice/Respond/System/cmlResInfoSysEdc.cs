/*
 * Carries one SysEdc reply row. Every value-type member is nullable, so a missing date, ack or
 * timeout stays null instead of becoming zero or DateTime.MinValue.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysEdc row of the download reply.
    /// </summary>
    public class cmlResInfoSysEdc
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnSedAck { get; set; }
        public int? rnSedTimeOut { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSedCode { get; set; }
        public string rtSedDllVer { get; set; }
        public string rtSedModel { get; set; }
    }
}
