namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMRateUnit: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMRateUnitTmp
    {
        public double? FCRtuFac { get; set; }
        public int? FNRtuSeq { get; set; }
        public string FTAgnCode { get; set; }
        public string FTRteCode { get; set; }
    }
}
