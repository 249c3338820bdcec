using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtSeason: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtSeasonTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNSeaLevel { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSeaChain { get; set; }
        public string FTSeaCode { get; set; }
        public string FTSeaParent { get; set; }
    }
}
