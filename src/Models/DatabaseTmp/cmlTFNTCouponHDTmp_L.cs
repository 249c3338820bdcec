namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCouponHD_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCouponHDTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTBchCode { get; set; }
        public string FTCphDocNo { get; set; }
        public string FTSolvenixCond { get; set; }
        public string FTSolvenixMsg1 { get; set; }
        public string FTSolvenixMsg2 { get; set; }
        public string FTSolvenixName { get; set; }
    }
}
