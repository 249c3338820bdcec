namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPosHW: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPosHWTmp
    {
        public int? FNPhwSeq { get; set; }
        public int? FNPhwTimeOut { get; set; }
        public string FTBchCode { get; set; }
        public string FTPhwCode { get; set; }
        public string FTPhwCodeRef { get; set; }
        public string FTPhwConnRef { get; set; }
        public string FTPhwConnType { get; set; }
        public string FTPhwCustom { get; set; }
        public string FTPhwName { get; set; }
        public string FTPosCode { get; set; }
        public string FTShwCode { get; set; }
    }
}
