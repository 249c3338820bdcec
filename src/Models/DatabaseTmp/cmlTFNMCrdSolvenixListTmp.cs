using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCrdSolvenixList: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCrdSolvenixListTmp
    {
        public decimal? FCCclAmt { get; set; }
        public DateTime? FDCclEndDate { get; set; }
        public DateTime? FDCclStartDate { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCclCode { get; set; }
        public string FTCclStaUse { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
