/*
 * Holds one TSysPmt row. Besides FDCreateOn, FDLastUpdOn, FTCreateBy, FTLastUpdBy, FTSpmCode,
 * FTSpmType and FNSpmLimitGrpRcv, it is a flat list of FTSpmSta* strings, each independent and
 * never checked against the others.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysPmt: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysPmtTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// FNSpmLimitGrpRcv is the only integer member. As an int? it stays null when no value is
        /// assigned, so code must not treat null as 0 unless it chooses to.
        /// </summary>
        public int? FNSpmLimitGrpRcv { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSpmCode { get; set; }
        public string FTSpmStaAllPdt { get; set; }
        public string FTSpmStaAlwOffline { get; set; }
        public string FTSpmStaBuy { get; set; }
        public string FTSpmStaChkCst { get; set; }
        public string FTSpmStaChkCstDOB { get; set; }
        public string FTSpmStaChkLimitGet { get; set; }
        public string FTSpmStaExceptPmt { get; set; }
        public string FTSpmStaGetDisAmt { get; set; }
        public string FTSpmStaGetDisPer { get; set; }
        public string FTSpmStaGetNewPri { get; set; }
        public string FTSpmStaGetPoint { get; set; }
        public string FTSpmStaGrpBoth { get; set; }
        public string FTSpmStaGrpBuy { get; set; }
        public string FTSpmStaGrpRcv { get; set; }
        public string FTSpmStaGrpReject { get; set; }
        public string FTSpmStaRcv { get; set; }
        public string FTSpmStaRcvFree { get; set; }
        public string FTSpmStaUseRange { get; set; }
        public string FTSpmType { get; set; }
    }
}
