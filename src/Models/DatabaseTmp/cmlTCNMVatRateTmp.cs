using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMVatRate: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMVatRateTmp
    {
        public decimal? FCVatRate { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDVatStart { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTVatCode { get; set; }
    }
}
