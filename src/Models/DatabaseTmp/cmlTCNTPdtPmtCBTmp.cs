namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtCB: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtCBTmp
    {
        public decimal? FCPbyMaxValue { get; set; }
        public decimal? FCPbyMinSetPri { get; set; }
        public decimal? FCPbyMinValue { get; set; }
        public decimal? FCPbyPerAvgDis { get; set; }
        public int? FNPbySeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTPbyMaxTime { get; set; }
        public string FTPbyMinTime { get; set; }
        public string FTPbyStaBuyCond { get; set; }
        public string FTPbyStaCalSum { get; set; }
        public string FTPbyStaPdtDT { get; set; }
        public string FTPmdGrpName { get; set; }
        public string FTPmhDocNo { get; set; }
    }
}
