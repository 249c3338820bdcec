/*
 * Holds one SplCredit row as settable properties, with no behaviour.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// One SplCredit row of the download reply.
    /// </summary>
    public class cmlResInfoSplCredit
    {
        /// <summary>
        /// rcSplCrLimit is decimal? and rnSplCrTerm is int?, so a missing limit stays null.
        /// GetValueOrDefault() would turn it into 0, which a caller could read as a real limit of
        /// zero.
        /// </summary>
        public decimal? rcSplCrLimit { get; set; }
        public decimal? rcSplLeadTime { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdSplLastCta { get; set; }
        public DateTime? rdSplLastPay { get; set; }
        public int? rnSplCrTerm { get; set; }
        public int? rnSplLimitRow { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSplCode { get; set; }
        /// <summary>
        /// rtSplDayCta is a string, not a number, so it needs parsing before any numeric use.
        /// </summary>
        public string rtSplDayCta { get; set; }
        public string rtSplTspPaid { get; set; }
        public string rtSplViaRmk { get; set; }
        public string rtViaCode { get; set; }
    }
}
