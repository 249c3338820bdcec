namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCrdPmtDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCrdPmtDTTmp
    {
        public long? FNPmdSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTCtyCode { get; set; }
        public string FTPmdStaType { get; set; }
        public string FTPmhDocNo { get; set; }
    }
}
