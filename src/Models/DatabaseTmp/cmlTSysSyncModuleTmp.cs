namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysSyncModule: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysSyncModuleTmp
    {
        public int? FNSynSeqNo { get; set; }
        public string FTAppCode { get; set; }
    }
}
