namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtHDCstLev: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtHDCstLevTmp
    {
        public string FTBchCode { get; set; }
        public string FTClvCode { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPmhStaType { get; set; }
    }
}
