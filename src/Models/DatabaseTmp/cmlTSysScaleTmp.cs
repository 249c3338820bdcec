namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysScale: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysScaleTmp
    {
        public string FTSslCode { get; set; }
        public string FTSslComSetting { get; set; }
        public string FTSslName { get; set; }
        public string FTSslStaCom { get; set; }
        public string FTSslStaTCP { get; set; }
    }
}
