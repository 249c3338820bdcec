namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMMerchant_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMMerchantTmp_L
    {
        public string rtMerCode { get; set; }
        public long? rnLngID { get; set; }
        public string rtMerName { get; set; }
        public string rtMerRmk { get; set; }
        public long? FNLngID { get; set; }
        public string FTMerCode { get; set; }
        public string FTMerName { get; set; }
        public string FTMerRmk { get; set; }
    }
}
