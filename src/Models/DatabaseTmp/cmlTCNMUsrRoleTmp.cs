using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMUsrRole: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMUsrRoleTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNRolLevel { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRolCode { get; set; }
    }
}
