using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtF1Depart: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtF1DepartTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDepCode { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
