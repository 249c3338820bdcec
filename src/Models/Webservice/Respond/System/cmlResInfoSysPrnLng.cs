/*
 * Per-language name rows keyed by `rtSppCode`, with a non-nullable int `rnLngID`.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResInfoSysPrnLng
    {
        public string rtSppCode { get; set; }
        public int rnLngID { get; set; }
        public string rtSppName { get; set; }
    }
}
