namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCouponType_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCouponTypeTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTCptCode { get; set; }
        public string FTCptName { get; set; }
        public string FTCptRemark { get; set; }
    }
}
