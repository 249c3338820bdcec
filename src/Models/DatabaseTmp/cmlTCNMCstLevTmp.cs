using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstLev: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstLevTmp
    {
        public decimal? FCLevRtePntAmt { get; set; }
        public decimal? FCLevRtePntQty { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTClvCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTLevStaAlwPnt { get; set; }
    }
}
