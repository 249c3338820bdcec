/*
 * Per-language name and remark rows keyed by `rtSpmCode`. `rnLngID` is a non-nullable int, so it
 * reads 0 when unset.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResInfoSysPmtLng
    {
        public string rtSpmCode { get; set; }
        public int rnLngID { get; set; }
        public string rtSpmName { get; set; }
        public string rtSpmRmk { get; set; }
    }
}
