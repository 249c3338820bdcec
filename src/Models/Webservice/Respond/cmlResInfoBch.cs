/*
 * Carries one Bch reply row of nullable dates, a nullable rnBchDefLang, and string codes and
 * settings. Every member is settable, with no checks.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond
{
    /// <summary>
    /// One Bch row of the download reply.
    /// </summary>
    public class cmlResInfoBch
    {
        /// <summary>
        /// The start and stop dates are independent. Nothing here ensures that rdBchSaleStart
        /// precedes rdBchSaleStop or that rdBchStart precedes rdBchStop, and any of them may be
        /// null.
        /// </summary>
        public DateTime? rdBchSaleStart { get; set; }
        public DateTime? rdBchSaleStop { get; set; }
        public DateTime? rdBchStart { get; set; }
        public DateTime? rdBchStop { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnBchDefLang { get; set; }
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtBchPriority { get; set; }
        public string rtBchRefID { get; set; }
        public string rtBchRegNo { get; set; }
        public string rtBchStaActive { get; set; }
        public string rtBchStaHQ { get; set; }
        public string rtBchType { get; set; }
        /// <summary>
        /// rtBchUriSrvMQ and rtBchUriSrvSG are strings, not Uri, so nothing parses them here.
        /// </summary>
        public string rtBchUriSrvMQ { get; set; }
        public string rtBchUriSrvSG { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCtyCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtMerCode { get; set; }
        public string rtPplCode { get; set; }
        public string rtSmgCode { get; set; }
        public string rtWahCode { get; set; }
    }
}
