/*
 * Holds one CstCredit row: a decimal? amount, two nullable dates, two int? counts and string codes
 * and flags, with no validation or defaults.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// One CstCredit row of the download reply.
    /// </summary>
    public class cmlResInfoCstCredit
    {
        public decimal? rcCstCrLimit { get; set; }
        public DateTime? rdCstLastCta { get; set; }
        public DateTime? rdCstLastPay { get; set; }
        public int? rnCstCrTerm { get; set; }
        public int? rnCstViaTime { get; set; }
        public string rtCstBillRmk { get; set; }
        public string rtCstCode { get; set; }
        public string rtCstPayRmk { get; set; }
        /// <summary>
        /// The seven rtCstStaAlwOrd members, suffixed Mon to Sun, are separate strings, so each
        /// must be read on its own; none is a bool, and null means the reply left it out.
        /// </summary>
        public string rtCstStaAlwOrdFri { get; set; }
        public string rtCstStaAlwOrdMon { get; set; }
        public string rtCstStaAlwOrdSat { get; set; }
        public string rtCstStaAlwOrdSun { get; set; }
        public string rtCstStaAlwOrdThu { get; set; }
        public string rtCstStaAlwOrdTue { get; set; }
        public string rtCstStaAlwOrdWed { get; set; }
        public string rtCstStaApv { get; set; }
        public string rtCstTspPaid { get; set; }
        public string rtCstViaRmk { get; set; }
        public string rtViaCode { get; set; }
    }
}
