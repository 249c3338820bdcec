using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtColorSize: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtColorSizeTmp
    {
        public decimal? FCFhnCostOth { get; set; }
        public decimal? FCFhnCostStd { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDFhnStart { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNFhnSeq { get; set; }
        public string FTClrCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTFabCode { get; set; }
        public string FTFhnRefCode { get; set; }
        public string FTFhnStaActive { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPszCode { get; set; }
        public string FTSeaCode { get; set; }
    }
}
