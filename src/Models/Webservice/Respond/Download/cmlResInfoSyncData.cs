/*
 * Holds one SyncData row as plain properties set from the reply.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Download
{
    /// <summary>
    /// One SyncData row of the download reply.
    /// </summary>
    public class cmlResInfoSyncData
    {
        public DateTime? rdSynLast { get; set; }
        public int? rnSynSchedule { get; set; }
        /// <summary>
        /// rnSynSeqNo is a plain int, unlike rnSynSchedule, so a reply that omits it leaves 0
        /// rather than null, which cannot be told apart from a real 0.
        /// </summary>
        public int rnSynSeqNo { get; set; }
        public string rtSynGroup { get; set; }
        public string rtSynStaUse { get; set; }
        public string rtSynTable { get; set; }
        public string rtSynTable_L { get; set; }
        public string rtSynType { get; set; }
        public string rtSynUriDwn { get; set; }
        public string rtSynUriUld { get; set; }
    }
}
