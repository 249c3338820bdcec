using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtColor: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtColorTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTClrCode { get; set; }
        public string FTClrRefValue { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
