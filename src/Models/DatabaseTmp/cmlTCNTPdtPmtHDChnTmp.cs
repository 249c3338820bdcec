namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtHDChn: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtHDChnTmp
    {
        public string FTBchCode { get; set; }
        public string FTChnCode { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPmhStaType { get; set; }
    }
}
