using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtUnit: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtUnitTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPunCode { get; set; }
    }
}
