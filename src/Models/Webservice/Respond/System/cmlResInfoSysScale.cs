/*
 * Scale row whose settings and `rtSslStaCom`/`rtSslStaTCP` flags are all strings, with no parsing
 * or validation.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResInfoSysScale
    {
        public string rtSslCode { get; set; }
        public string rtSslName { get; set; }
        public string rtSslComSetting { get; set; }
        public string rtSslStaCom { get; set; }
        public string rtSslStaTCP { get; set; }
    }
}
