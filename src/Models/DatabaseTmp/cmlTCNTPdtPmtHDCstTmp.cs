namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtHDCst: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtHDCstTmp
    {
        public int? FNPmhCstDobNext { get; set; }
        public int? FNPmhCstDobPrev { get; set; }
        public int? FNSpmMemAgeLT { get; set; }
        public string FTBchCode { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTSpmStaChkCstDOB { get; set; }
        public string FTSpmStaLimitCst { get; set; }
    }
}
