namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCouponHDCstPri: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCouponHDCstPriTmp
    {
        public string FTBchCode { get; set; }
        public string FTCphDocNo { get; set; }
        public string FTCphStaType { get; set; }
        public string FTPplCode { get; set; }
    }
}
