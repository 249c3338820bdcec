using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtTouchGrp: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtTouchGrpTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTTcgCode { get; set; }
        public string FTTcgStaUse { get; set; }
    }
}
