/*
 * Holds one PdtPmtCD row: eight decimal? values, four nullable dates, an int? sequence and string
 * codes and flags, all stored as received.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtCD row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtCD
    {
        public decimal? rcPmcBuyAmt { get; set; }
        public decimal? rcPmcBuyMaxQty { get; set; }
        /// <summary>
        /// rcPmcBuyMinQty and rcPmcBuyMaxQty are independent, as are rdPmcBuyMinTime and
        /// rdPmcBuyMaxTime; no check keeps min at or below max, so min 5 with max 2 is stored
        /// unchanged.
        /// </summary>
        public decimal? rcPmcBuyMinQty { get; set; }
        public decimal? rcPmcBuyQty { get; set; }
        public decimal? rcPmcGetCond { get; set; }
        public decimal? rcPmcGetQty { get; set; }
        public decimal? rcPmcGetValue { get; set; }
        public decimal? rcPmcPerAvgDis { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdPmcBuyMaxTime { get; set; }
        public DateTime? rdPmcBuyMinTime { get; set; }
        public int? rnPmcSeq { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPmcGrpName { get; set; }
        /// <summary>
        /// rtPmcStaGrpCond and the rtSpmSta members are string flags, not bools, so tests on them
        /// compare text and must handle null.
        /// </summary>
        public string rtPmcStaGrpCond { get; set; }
        public string rtPmhCode { get; set; }
        public string rtSpmCode { get; set; }
        public string rtSpmStaAllPdt { get; set; }
        public string rtSpmStaBuy { get; set; }
        public string rtSpmStaRcv { get; set; }
    }
}
