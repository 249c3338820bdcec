namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysDocType row of the download reply.
    /// </summary>
    public class cmlResInfoSysDocType
    {
        public int? rnSdtDocType { get; set; }
        public string rtSdtDocGrp { get; set; }
        public string rtSdtDocName { get; set; }
        public string rtSdtDocTypeRef { get; set; }
        public string rtSdtFedTypeName { get; set; }
        public string rtSdtTblName { get; set; }
    }
}
