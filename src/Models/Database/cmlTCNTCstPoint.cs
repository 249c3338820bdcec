/*
 * Holds one TCNTCstPoint row as nullable auto-properties with no logic. The decimal? amounts and
 * int? counts keep null apart from zero.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNTCstPoint; property names are the column names.
    /// </summary>
    public class cmlTCNTCstPoint
    {
        public decimal? FCPntBillAmt { get; set; }
        public decimal? FCPntOptBuyAmt { get; set; }
        public decimal? FCPntOptGetAmt { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDPntDate { get; set; }
        /// <summary>
        /// FDPntSplStart and FDPntSplExpired are independent values, and nothing here checks that
        /// the start comes before the expiry. FTPntStaExpired and FTPntExpired are separate strings
        /// that are not derived from either date, so a writer that changes a date has to set them
        /// itself.
        /// </summary>
        public DateTime? FDPntSplExpired { get; set; }
        public DateTime? FDPntSplStart { get; set; }
        public int? FNPntB4Bill { get; set; }
        public int? FNPntBillQty { get; set; }
        public string FTBchCode { get; set; }
        public string FTCptJDate { get; set; }
        public string FTCptTime { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCstCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPntCardType { get; set; }
        public string FTPntExpired { get; set; }
        public string FTPntRefDoc { get; set; }
        public string FTPntStaExpired { get; set; }
        public string FTPntStaPrcDoc { get; set; }
        public string FTSplCode { get; set; }
    }
}
