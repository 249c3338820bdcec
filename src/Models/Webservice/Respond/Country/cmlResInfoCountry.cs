/*
 * Reply row of nullable auto-properties in name order, with no logic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Country
{
    /// <summary>
    /// One Country row of the download reply.
    /// </summary>
    public class cmlResInfoCountry
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// A nullable int among string codes, so it stays null when omitted instead of reading 0.
        /// </summary>
        public int? rnLngID { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCtyCode { get; set; }
        public string rtCtyCode2 { get; set; }
        /// <summary>
        /// Coordinates are strings, not numbers, so they need parsing and get no range check here.
        /// </summary>
        public string rtCtyLatitude { get; set; }
        public string rtCtyLongitude { get; set; }
        public string rtCtyRefID { get; set; }
        public string rtCtyStaCtrlRate { get; set; }
        public string rtCtyStaUse { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtRteIsoCode { get; set; }
        public string rtVatCode { get; set; }
    }
}
