/*
 * Holds one TPSTShiftEvent row as settable properties with no behaviour. Its value-type columns
 * are nullable, so an absent value reads as null, not zero.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShiftEvent; property names are the column names.
    /// </summary>
    public class cmlTPSTShiftEvent
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public DateTime? FDHisDateTime { get; set; }
        public string FTEvnCode { get; set; }
        /// <summary>
        /// FNSvnQty is int? while FCSvnAmt is decimal?. Mixing them in arithmetic promotes the
        /// result to decimal?, and the result is null if either one is null.
        /// </summary>
        public int? FNSvnQty { get; set; }
        public decimal? FCSvnAmt { get; set; }
        public string FTRsnCode { get; set; }
        public string FTSvnApvCode { get; set; }
        public string FTSvnRemark { get; set; }
    }
}
