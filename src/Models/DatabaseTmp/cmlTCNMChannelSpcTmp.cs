namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMChannelSpc: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMChannelSpcTmp
    {
        public int? FNChnSeq { get; set; }
        public string FTAgnCode { get; set; }
        public string FTAppCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTChnCode { get; set; }
        public string FTMerCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShpCode { get; set; }
    }
}
