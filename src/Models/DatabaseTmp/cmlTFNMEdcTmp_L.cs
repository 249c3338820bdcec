namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMEdc_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMEdcTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTEdcCode { get; set; }
        public string FTEdcName { get; set; }
        public string FTEdcRmk { get; set; }
    }
}
