/*
 * Holds one SysRcvConfig row as string settings plus a nullable int rnSysSeq, with no validation
 * or defaults.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlTSysRcvConfig
    {
        public int? rnSysSeq { get; set; }
        public string rtBchCode { get; set; }
        public string rtFmtCode { get; set; }
        public string rtSysKey { get; set; }
        public string rtSysStaUsrRef { get; set; }
        public string rtSysStaUsrValue { get; set; }
    }
}
