using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMUsrDepart: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMUsrDepartTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDptCode { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
