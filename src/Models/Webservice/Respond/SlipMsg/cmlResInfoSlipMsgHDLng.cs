/*
 * Holds one SlipMsgHDLng row: audit dates, an int? rnLngID, and strings for the code, title and
 * fonts, with no behaviour.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.SlipMsg
{
    /// <summary>
    /// One SlipMsgHDLng row of the download reply.
    /// </summary>
    public class cmlResInfoSlipMsgHDLng
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rnLngID stays null when absent rather than becoming 0.
        /// </summary>
        public int? rnLngID { get; set; }
        public string rtCreateBy { get; set; }
        public string rtFonts { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSmgCode { get; set; }
        public string rtSmgTitle { get; set; }
    }
}
