/*
 * Per-language format names. Here `rnLngID` is a string, unlike the int used in the sibling
 * language classes.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResInfoSysRcvFmtLng
    {
        public string rtFmtCode { get; set; }
        public string rnLngID { get; set; }
        public string rtFmtName { get; set; }
    }
}
