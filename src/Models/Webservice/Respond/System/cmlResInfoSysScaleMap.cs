/*
 * Carries one SysScaleMap reply row. rnSsmFixLen and rnSsmSeq are nullable ints, so an absent
 * value stays null rather than 0.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysScaleMap row of the download reply.
    /// </summary>
    public class cmlResInfoSysScaleMap
    {
        public int? rnSsmFixLen { get; set; }
        public int? rnSsmSeq { get; set; }
        public string rtsmKey { get; set; }
        public string rtSslCode { get; set; }
        public string rtSsmChrExtra { get; set; }
        public string rtSsmChrSplit { get; set; }
        public string rtSsmDesc { get; set; }
    }
}
