using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMNation: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMNationTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTNatCode { get; set; }
    }
}
