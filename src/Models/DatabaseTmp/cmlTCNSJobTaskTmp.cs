using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNSJobTask: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNSJobTaskTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDJobDateCfm { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTJobRefTbl { get; set; }
        public string FTJobStaUse { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
