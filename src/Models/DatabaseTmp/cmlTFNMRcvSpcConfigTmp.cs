namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMRcvSpcConfig: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMRcvSpcConfigTmp
    {
        public int? FNRcvSeq { get; set; }
        public int? FNSysSeq { get; set; }
        public string FTRcvCode { get; set; }
        public string FTSysKey { get; set; }
        public string FTSysStaUsrRef { get; set; }
        public string FTSysStaUsrValue { get; set; }
    }
}
