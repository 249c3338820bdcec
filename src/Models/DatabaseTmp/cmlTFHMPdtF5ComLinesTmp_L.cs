namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtF5ComLines_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtF5ComLinesTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTCmlCode { get; set; }
        public string FTCmlName { get; set; }
        public string FTCmlRmk { get; set; }
    }
}
