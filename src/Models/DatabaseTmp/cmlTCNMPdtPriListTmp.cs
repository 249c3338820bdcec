using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtPriList: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtPriListTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPplCode { get; set; }
    }
}
