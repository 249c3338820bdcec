/*
 * Holds one Printer row with two nullable dates and seven strings; rtPrnDriver, rtPrnSrcType and
 * rtPrnType are plain text and are not checked against any set of values here.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// One Printer row of the download reply.
    /// </summary>
    public class cmlResInfoPrinter
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPrnCode { get; set; }
        public string rtPrnDriver { get; set; }
        public string rtPrnSrcType { get; set; }
        public string rtPrnType { get; set; }
        public string rtSppCode { get; set; }
    }
}
