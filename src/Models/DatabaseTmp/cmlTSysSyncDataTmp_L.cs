namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysSyncData_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysSyncDataTmp_L
    {
        public int? FNLngID { get; set; }
        public int? FNSynSeqNo { get; set; }
        public string FTSynName { get; set; }
        public string FTSynRmk { get; set; }
    }
}
