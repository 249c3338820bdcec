using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCoupon: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCouponTmp
    {
        public decimal? FCSolvenixBalance { get; set; }
        public decimal? FCSolvenixSalePri { get; set; }
        public decimal? FCSolvenixValue { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDSolvenixExpired { get; set; }
        public string FTCptCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSolvenixBarCode { get; set; }
        public string FTSolvenixCode { get; set; }
        public string FTSolvenixComBook { get; set; }
        public string FTSolvenixStaBook { get; set; }
        public string FTSolvenixStaSale { get; set; }
        public string FTSolvenixStaUse { get; set; }
    }
}
