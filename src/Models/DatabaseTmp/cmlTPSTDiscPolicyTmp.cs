using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TPSTDiscPolicy: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTPSTDiscPolicyTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDpcDisCodeX { get; set; }
        public string FTDpcDisCodeY { get; set; }
        public string FTDpcStaAlw { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
