/*
 * Holds one EventDT row; rdEvdDStart and rdEvdDFinish are DateTime? while rtEvdTStart and
 * rtEvdTFinish are strings, so nothing here parses the strings or checks that start comes before
 * finish.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Events
{
    /// <summary>
    /// One EventDT row of the download reply.
    /// </summary>
    public class cmlResInfoEventDT
    {
        public DateTime? rdEvdDFinish { get; set; }
        public DateTime? rdEvdDStart { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnEvdSeqNo { get; set; }
        public string rtEvdStaUse { get; set; }
        public string rtEvdTFinish { get; set; }
        public string rtEvdTStart { get; set; }
        public string rtEvdType { get; set; }
        public string rtEvhCode { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
