namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMVoucher_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMVoucherTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTVocCode { get; set; }
        public string FTVocName { get; set; }
        public string FTVocRemark { get; set; }
    }
}
