namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtF2Class_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtF2ClassTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTClsCode { get; set; }
        public string FTClsName { get; set; }
        public string FTClsRmk { get; set; }
    }
}
