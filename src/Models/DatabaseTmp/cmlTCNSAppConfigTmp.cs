namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNSAppConfig: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNSAppConfigTmp
    {
        public int? FNCNSeq { get; set; }
        public string FTAppCode { get; set; }
        public string FTCNKey { get; set; }
        public string FTCNStaOnline { get; set; }
        public string FTCNStaUse { get; set; }
        public string FTCNStaValue { get; set; }
    }
}
