using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMRate: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMRateTmp
    {
        public decimal? FCRteFraction { get; set; }
        public decimal? FCRteLastRate { get; set; }
        public decimal? FCRteMaxUnit { get; set; }
        public decimal? FCRteRate { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDRteLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRteCode { get; set; }
        public string FTRteIsoCode { get; set; }
        public string FTRteSign { get; set; }
        public string FTRteStaAlwChange { get; set; }
        public string FTRteStaLocal { get; set; }
        public string FTRteStaUse { get; set; }
        public string FTRteType { get; set; }
        public string FTRteTypeChg { get; set; }
    }
}
