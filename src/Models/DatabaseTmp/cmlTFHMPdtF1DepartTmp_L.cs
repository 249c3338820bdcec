namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtF1Depart_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtF1DepartTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTDepCode { get; set; }
        public string FTDepName { get; set; }
        public string FTDepRmk { get; set; }
    }
}
