namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCouponHDBch: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCouponHDBchTmp
    {
        public string FTBchCode { get; set; }
        public string FTCphAgnTo { get; set; }
        public string FTCphBchTo { get; set; }
        public string FTCphDocNo { get; set; }
        public string FTCphMerTo { get; set; }
        public string FTCphShpTo { get; set; }
        public string FTCphStaType { get; set; }
    }
}
