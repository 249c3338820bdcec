namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtF3SubClass_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtF3SubClassTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTSclCode { get; set; }
        public string FTSclName { get; set; }
        public string FTSclRmk { get; set; }
    }
}
