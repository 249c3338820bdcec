namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysScaleMap: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysScaleMapTmp
    {
        public int? FNSsmFixLen { get; set; }
        public int? FNSsmSeq { get; set; }
        public string FTsmKey { get; set; }
        public string FTSslCode { get; set; }
        public string FTSsmChrExtra { get; set; }
        public string FTSsmChrSplit { get; set; }
        public string FTSsmDesc { get; set; }
    }
}
