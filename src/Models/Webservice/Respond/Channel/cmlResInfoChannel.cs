/*
 * Reply row of nullable auto-properties in name order, with no logic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Channel
{
    /// <summary>
    /// One Channel row of the download reply.
    /// </summary>
    public class cmlResInfoChannel
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rnChnSeq and rtChnCode also appear on cmlResInfoChannelSpc, and they are the fields the
        /// two row classes share.
        /// </summary>
        public int? rnChnSeq { get; set; }
        public string rtAppCode { get; set; }
        public string rtChnAppDef { get; set; }
        public string rtChnCode { get; set; }
        public string rtChnGroup { get; set; }
        public string rtChnRefCode { get; set; }
        /// <summary>
        /// A string status, so the type does not limit its values.
        /// </summary>
        public string rtChnStaUse { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPplCode { get; set; }
        public string rtWahCode { get; set; }
    }
}
