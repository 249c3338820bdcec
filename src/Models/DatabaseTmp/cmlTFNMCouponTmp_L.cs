namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCoupon_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCouponTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSolvenixCode { get; set; }
        public string FTSolvenixName { get; set; }
        public string FTSolvenixRemark { get; set; }
    }
}
