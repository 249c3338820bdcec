namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtSpcBch: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtSpcBchTmp
    {
        public decimal? FCPdtMin { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTMerCode { get; set; }
        public string FTMgpCode { get; set; }
        public string FTPahDocNo { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPdtRmk { get; set; }
        public string FTShpCode { get; set; }
    }
}
