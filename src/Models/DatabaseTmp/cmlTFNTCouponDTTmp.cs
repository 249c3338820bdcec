namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCouponDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCouponDTTmp
    {
        public int? FNCpdAlwMaxUse { get; set; }
        public int? FNCpdSeqNo { get; set; }
        public string FTBchCode { get; set; }
        public string FTCpdBarSolvenix { get; set; }
        public string FTCphDocNo { get; set; }
    }
}
