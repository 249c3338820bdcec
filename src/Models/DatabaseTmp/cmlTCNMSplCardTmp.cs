using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSplCard: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSplCardTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDSplApply { get; set; }
        public DateTime? FDSplCrdExpire { get; set; }
        public DateTime? FDSplCrdIssue { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSplCode { get; set; }
        public string FTSplRefExCrdNo { get; set; }
    }
}
