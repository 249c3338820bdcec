/*
 * Carries one Vch reply row with three nullable decimal amounts, nullable dates, and string codes
 * and statuses, all stored as given.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Voucher
{
    /// <summary>
    /// One Vch row of the download reply.
    /// </summary>
    public class cmlResInfoVch
    {
        /// <summary>
        /// rcVocBalance is not derived from rcVocValue or rcVocSalePri here; each holds what was
        /// received.
        /// </summary>
        public decimal? rcVocBalance { get; set; }
        public decimal? rcVocSalePri { get; set; }
        public decimal? rcVocValue { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdVocExpired { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtVocBarCode { get; set; }
        public string rtVocCode { get; set; }
        public string rtVocComBook { get; set; }
        /// <summary>
        /// rtVocStaBook, rtVocStaSale and rtVocStaUse are text flags, not bool.
        /// </summary>
        public string rtVocStaBook { get; set; }
        public string rtVocStaSale { get; set; }
        public string rtVocStaUse { get; set; }
        public string rtVotCode { get; set; }
    }
}
