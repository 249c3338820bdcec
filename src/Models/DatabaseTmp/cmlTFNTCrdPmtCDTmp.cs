namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCrdPmtCD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCrdPmtCDTmp
    {
        public decimal? FCPmcAmtGet { get; set; }
        public decimal? FCPmcAmtPay { get; set; }
        public long? FNPmcSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTPmcRefEx { get; set; }
        public string FTPmcRefIn { get; set; }
        public string FTPmhDocNo { get; set; }
    }
}
