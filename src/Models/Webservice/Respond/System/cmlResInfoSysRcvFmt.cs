/*
 * Format row whose `rtFmtStaUsed` and `rtFmtStaAlwKeySum` flags are plain strings, so callers must
 * compare the text themselves.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResInfoSysRcvFmt
    {
        public string rtFmtCode { get; set; }
        public string rtFmtKbRef { get; set; }
        public string rtFmtRef { get; set; }
        public string rtFmtStaUsed { get; set; }
        public string rtFmtStaAlwKeySum { get; set; }
    }
}
