namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMRate_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMRateTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTAgnCode { get; set; }
        public string FTRteCode { get; set; }
        public string FTRteDecText { get; set; }
        public string FTRteName { get; set; }
        public string FTRteNameText { get; set; }
        public string FTRteShtName { get; set; }
    }
}
