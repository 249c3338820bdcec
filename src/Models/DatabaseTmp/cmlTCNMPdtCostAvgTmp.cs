using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtCostAvg: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtCostAvgTmp
    {
        public decimal? FCPdtCostAmt { get; set; }
        public decimal? FCPdtCostEx { get; set; }
        public decimal? FCPdtCostIn { get; set; }
        public decimal? FCPdtCostLast { get; set; }
        public decimal? FCPdtCostStd { get; set; }
        public decimal? FCPdtQtyBal { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTPdtCode { get; set; }
    }
}
