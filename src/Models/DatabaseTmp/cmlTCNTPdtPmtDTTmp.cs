namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtDTTmp
    {
        public int? FNPmdSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTPmdBarCode { get; set; }
        public string FTPmdGrpName { get; set; }
        public string FTPmdRefCode { get; set; }
        public string FTPmdStaType { get; set; }
        public string FTPmdSubRef { get; set; }
        public string FTPmhDocNo { get; set; }
    }
}
