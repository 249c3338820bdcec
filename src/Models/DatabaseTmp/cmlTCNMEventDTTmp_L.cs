namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMEventDT_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMEventDTTmp_L
    {
        public int? FNEvdSeqNo { get; set; }
        public long? FNLngID { get; set; }
        public string FTEvdName { get; set; }
        public string FTEvhCode { get; set; }
    }
}
