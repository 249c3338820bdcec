namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMRcv_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMRcvTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTRcvCode { get; set; }
        public string FTRcvName { get; set; }
        public string FTRcvRmk { get; set; }
    }
}
