namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCrdPmtHDBch: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCrdPmtHDBchTmp
    {
        public string FTBchCode { get; set; }
        public string FTPmhAgnTo { get; set; }
        public string FTPmhBchTo { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPmhMerTo { get; set; }
        public string FTPmhShpTo { get; set; }
        public string FTPmhStaType { get; set; }
    }
}
