using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNMPdtCostAvg; property names are the column names.
    /// </summary>
    public class cmlTCNMPdtCostAvg
    {
        public decimal? rcPdtCostAmt { get; set; }
        public decimal? rcPdtCostEx { get; set; }
        public decimal? rcPdtCostIn { get; set; }
        public decimal? rcPdtCostLast { get; set; }
        public decimal? rcPdtCostStd { get; set; }
        public decimal? rcPdtQtyBal { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtPdtCode { get; set; }
    }
}
