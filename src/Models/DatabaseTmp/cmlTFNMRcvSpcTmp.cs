namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMRcvSpc: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMRcvSpcTmp
    {
        public int? FNRcvSeq { get; set; }
        public string FTAggCode { get; set; }
        public string FTAppCode { get; set; }
        public string FTAppStaAlwCancel { get; set; }
        public string FTAppStaAlwRet { get; set; }
        public string FTAppStaPayLast { get; set; }
        public string FTBchCode { get; set; }
        public string FTMerCode { get; set; }
        public string FTPdtRmk { get; set; }
        public string FTPosCode { get; set; }
        public string FTRcvCode { get; set; }
        public string FTShpCode { get; set; }
    }
}
