/*
 * Holds the header of one card promotion document, identified by rtBchCode and rtPmhDocNo, which
 * cmlResCardPmtDT, cmlResCardPmtCD and cmlResCardPmtHD_L also carry.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.CardPromotion
{
    public class cmlResCardPmtHD //head
    {
        public string rtBchCode { get; set; }
        public string rtPmhDocNo { get; set; }
        public DateTime? rdPmhDocDate { get; set; }
        public string rtPmhDocType { get; set; }
        public string rtPmhCalType { get; set; }
        /// <summary>
        /// The active period is split: start and stop dates are DateTime?, while the times of day
        /// are strings, so a full start moment needs parsing and combining both.
        /// </summary>
        public DateTime? rdPmhDStart { get; set; }
        public DateTime? rdPmhDStop { get; set; }
        public string rtPmhTStart { get; set; }
        public string rtPmhTStop { get; set; }
        public string rtPmhStaClosed { get; set; }
        /// <summary>
        /// Status and approval flags are strings and rnPmhStaDocAct is int?, so checks must match
        /// the exact text or handle null.
        /// </summary>
        public string rtPmhStaDoc { get; set; }
        public string rtPmhStaApv { get; set; }
        public string rtPmhStaPrcDoc { get; set; }
        public string rtPmhRefAccCode { get; set; }
        public int? rnPmhStaDocAct { get; set; }
        public string rtPmhStaAlwRetMnyPay { get; set; }
        public string rtPmhStaAlwRetMnyGet { get; set; }
        public string rtUsrCode { get; set; }
        public string rtPmhUsrApv { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
}
