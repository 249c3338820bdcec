/*
 * Holds one TCNMMediaObj row under two parallel sets of members: rn/rt/rd-prefixed ones and
 * FN/FT/FD-prefixed ones with matching suffixes. The two sets are separate auto-properties, so
 * filling one set leaves the other null, and code that reads this row must know which set was
 * populated.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMMediaObj: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMMediaObjTmp
    {
        /// <summary>
        /// Int64? and long? are the same type, as are Int32? and int?, so rnMedID and FNMedID hold
        /// the same range of values.
        /// </summary>
        public Int64? rnMedID { get; set; }
        public String rtMedRefID { get; set; }
        public Int32? rnMedSeq { get; set; }
        public Int32? rnMedType { get; set; }
        public String rtMedFileType { get; set; }
        public String rtMedTable { get; set; }
        public String rtMedKey { get; set; }
        public String rtMedPath { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public String rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public String rtCreateBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNMedID { get; set; }
        public int? FNMedSeq { get; set; }
        public int? FNMedType { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTMedFileType { get; set; }
        public string FTMedKey { get; set; }
        public string FTMedPath { get; set; }
        public string FTMedRefID { get; set; }
        public string FTMedTable { get; set; }
    }
}
