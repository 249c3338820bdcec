using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtBar: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtBarTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNBarRefSeq { get; set; }
        public int? FNPldSeq { get; set; }
        public string FTBarCode { get; set; }
        public string FTBarStaAlwSale { get; set; }
        public string FTBarStaByGen { get; set; }
        public string FTBarStaUse { get; set; }
        public string FTCreateBy { get; set; }
        public string FTFhnRefCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPlcCode { get; set; }
        public string FTPunCode { get; set; }
    }
}
