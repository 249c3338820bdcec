using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtFabric: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtFabricTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTFabCode { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
