namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMVoucherType_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMVoucherTypeTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTVotCode { get; set; }
        public string FTVotName { get; set; }
        public string FTVotRemark { get; set; }
    }
}
