namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCouponHDPdt: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCouponHDPdtTmp
    {
        public string FTBchCode { get; set; }
        public string FTCphDocNo { get; set; }
        public string FTCphStaType { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPunCode { get; set; }
    }
}
