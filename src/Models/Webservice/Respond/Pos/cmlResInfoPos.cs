/*
 * Holds one Pos row: two nullable dates, two int? members and sixteen strings, stored without
 * validation.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// One Pos row of the download reply.
    /// </summary>
    public class cmlResInfoPos
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rnPosShwCol and rnPosShwRow are int? with no range check, so null, zero or negative
        /// values pass through to callers.
        /// </summary>
        public int? rnPosShwCol { get; set; }
        public int? rnPosShwRow { get; set; }
        public string rtBchCode { get; set; }
        public string rtChnCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPosCode { get; set; }
        public string rtPosRegNo { get; set; }
        /// <summary>
        /// The rtPosSta members are separate string flags rather than bools, so each one is
        /// compared as text and may be null.
        /// </summary>
        public string rtPosStaPrnEJ { get; set; }
        public string rtPosStaRorW { get; set; }
        public string rtPosStaShift { get; set; }
        public string rtPosStaSumPrn { get; set; }
        public string rtPosStaSumScan { get; set; }
        public string rtPosStaUse { get; set; }
        public string rtPosStaVatSend { get; set; }
        public string rtPosType { get; set; }
        public string rtPrgRegToken { get; set; }
        public string rtSmgCode { get; set; }
    }
}
