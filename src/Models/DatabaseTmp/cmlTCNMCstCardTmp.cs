using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstCard: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstCardTmp
    {
        public DateTime? FDCstApply { get; set; }
        public DateTime? FDCstCrdExpire { get; set; }
        public DateTime? FDCstCrdIssue { get; set; }
        public string FTBchCode { get; set; }
        public string FTCstCode { get; set; }
        public string FTCstCrdNo { get; set; }
        public string FTCstStaAge { get; set; }
    }
}
