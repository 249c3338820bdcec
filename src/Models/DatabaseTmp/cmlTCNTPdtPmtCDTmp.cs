/*
 * Holds one TCNTPdtPmtCD row: FTPmhCode and FNPmcSeq sit beside eight decimal? members and four
 * DateTime? members. All of them are nullable, so an absent value stays null rather than becoming
 * 0 or DateTime.MinValue.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtCD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtCDTmp
    {
        public decimal? FCPmcBuyAmt { get; set; }
        /// <summary>
        /// FCPmcBuyMinQty and FCPmcBuyMaxQty are independent, and so are FDPmcBuyMinTime and
        /// FDPmcBuyMaxTime. No check keeps the minimum at or below the maximum, so a min of 5 and a
        /// max of 2 are held as given.
        /// </summary>
        public decimal? FCPmcBuyMaxQty { get; set; }
        public decimal? FCPmcBuyMinQty { get; set; }
        public decimal? FCPmcBuyQty { get; set; }
        public decimal? FCPmcGetCond { get; set; }
        public decimal? FCPmcGetQty { get; set; }
        public decimal? FCPmcGetValue { get; set; }
        public decimal? FCPmcPerAvgDis { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDPmcBuyMaxTime { get; set; }
        public DateTime? FDPmcBuyMinTime { get; set; }
        public int? FNPmcSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPmcGrpName { get; set; }
        public string FTPmcStaGrpCond { get; set; }
        public string FTPmhCode { get; set; }
        public string FTSpmCode { get; set; }
        public string FTSpmStaAllPdt { get; set; }
        public string FTSpmStaBuy { get; set; }
        public string FTSpmStaRcv { get; set; }
    }
}
