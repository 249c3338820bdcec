namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysLang row of the download reply.
    /// </summary>
    public class cmlResInfoSysLang
    {
        public int? rnLngID { get; set; }
        public string rtLngName { get; set; }
        public string rtLngNameEng { get; set; }
        public string rtLngShortName { get; set; }
        public string rtLngStaLocal { get; set; }
        public string rtLngStaUse { get; set; }
    }
}
