/*
 * Carries one Wah reply row of string codes and settings plus nullable audit dates.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Warehouse
{
    /// <summary>
    /// One Wah row of the download reply.
    /// </summary>
    public class cmlResInfoWah
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtWahCode { get; set; }
        public string rtWahRefCode { get; set; }
        /// <summary>
        /// The rtWahSta* members hold raw text rather than bool, so every caller must compare the
        /// exact value the reply uses. Nothing here restricts those values.
        /// </summary>
        public string rtWahStaAlwCntStk { get; set; }
        public string rtWahStaAlwCostAmt { get; set; }
        public string rtWahStaChkStk { get; set; }
        public string rtWahStaPrcStk { get; set; }
        public string rtWahStaType { get; set; }
    }
}
