namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNSRate_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNSRateTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTFmtCode { get; set; }
        public string FTRteIsoCode { get; set; }
        public string FTRteIsoName { get; set; }
        public string FTRteIsoRmk { get; set; }
        public string FTRteSubUnitName { get; set; }
        public string FTRteUnitName { get; set; }
    }
}
