using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTUrlObject: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTUrlObjectTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNUrlID { get; set; }
        public int? FNUrlSeq { get; set; }
        public int? FNUrlType { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTUrlAddress { get; set; }
        public string FTUrlKey { get; set; }
        public string FTUrlLogo { get; set; }
        public string FTUrlPort { get; set; }
        public string FTUrlRefID { get; set; }
        public string FTUrlTable { get; set; }
    }
}
