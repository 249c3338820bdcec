namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysRcvConfig: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysRcvConfigTmp
    {
        public int? FNSysSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTFmtCode { get; set; }
        public string FTSysKey { get; set; }
        public string FTSysStaUsrRef { get; set; }
        public string FTSysStaUsrValue { get; set; }
    }
}
