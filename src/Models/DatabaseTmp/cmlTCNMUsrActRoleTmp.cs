using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMUsrActRole: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMUsrActRoleTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRolCode { get; set; }
        public string FTUsrCode { get; set; }
    }
}
