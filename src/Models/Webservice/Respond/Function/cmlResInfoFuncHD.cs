/*
 * Holds one FuncHD row with nullable dates, three int? limits and string codes.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Function
{
    /// <summary>
    /// One FuncHD row of the download reply.
    /// </summary>
    public class cmlResInfoFuncHD
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rnGhdMaxLayOutX, rnGhdMaxLayOutY and rnGhdMaxPerPage are int? and unchecked, so null,
        /// zero or negative values reach callers as given; nothing here relates them to
        /// rtGhdLayOut.
        /// </summary>
        public int? rnGhdMaxLayOutX { get; set; }
        public int? rnGhdMaxLayOutY { get; set; }
        public int? rnGhdMaxPerPage { get; set; }
        public string rtCreateBy { get; set; }
        public string rtGhdApp { get; set; }
        public string rtGhdCode { get; set; }
        public string rtGhdLayOut { get; set; }
        public string rtGhdStaAlwChg { get; set; }
        public string rtKbdGrpName { get; set; }
        public string rtKbdScreen { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
