using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysDisPolicy: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysDisPolicyTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNDisLevel { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDisCode { get; set; }
        public string FTDisCodeRef { get; set; }
        public string FTDisGroup { get; set; }
        public string FTDisPosFunc { get; set; }
        public string FTDisStaPrice { get; set; }
        public string FTDisStaUse { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
