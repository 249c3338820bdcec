namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TSysDocType; property names are the column names.
    /// </summary>
    public class cmlTSysDocType
    {
        public int? FNSdtDocType { get; set; }
        public string FTSdtDocGrp { get; set; }
        public string FTSdtDocName { get; set; }
        public string FTSdtDocTypeRef { get; set; }
        public string FTSdtFedTypeName { get; set; }
        public string FTSdtTblName { get; set; }
    }
}
