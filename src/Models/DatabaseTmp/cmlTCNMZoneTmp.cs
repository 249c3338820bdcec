using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMZone: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMZoneTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNZneLevel { get; set; }
        public string FTAreCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTZneChain { get; set; }
        public string FTZneCode { get; set; }
        public string FTZneParent { get; set; }
    }
}
