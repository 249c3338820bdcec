using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMWahouse: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMWahouseTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTWahCode { get; set; }
        public string FTWahRefCode { get; set; }
        public string FTWahStaAlwCntStk { get; set; }
        public string FTWahStaAlwCostAmt { get; set; }
        public string FTWahStaChkStk { get; set; }
        public string FTWahStaPrcStk { get; set; }
        public string FTWahStaType { get; set; }
    }
}
