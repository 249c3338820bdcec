namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TSysLanguage; property names are the column names.
    /// </summary>
    public class cmlTSysLanguage
    {
        public int? FNLngID { get; set; }
        public string FTLngName { get; set; }
        public string FTLngNameEng { get; set; }
        public string FTLngShortName { get; set; }
        public string FTLngStaLocal { get; set; }
        public string FTLngStaUse { get; set; }
    }
}
