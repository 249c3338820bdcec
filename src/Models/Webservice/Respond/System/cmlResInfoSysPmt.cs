/*
 * Carries one SysPmt reply row: two audit dates, one nullable count and a long run of rtSpmSta*
 * settings. All are settable properties with no checks.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysPmt row of the download reply.
    /// </summary>
    public class cmlResInfoSysPmt
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// Nullable, so a row that gives no rnSpmLimitGrpRcv holds null, which can be told apart
        /// from a limit of 0.
        /// </summary>
        public int? rnSpmLimitGrpRcv { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSpmCode { get; set; }
        /// <summary>
        /// Each rtSpmSta* member holds its setting as raw text rather than bool. Nothing here
        /// parses or restricts the value, so callers must compare the exact string the reply sends.
        /// </summary>
        public string rtSpmStaAllPdt { get; set; }
        public string rtSpmStaAlwOffline { get; set; }
        public string rtSpmStaBuy { get; set; }
        public string rtSpmStaChkCst { get; set; }
        public string rtSpmStaChkCstDOB { get; set; }
        public string rtSpmStaChkLimitGet { get; set; }
        public string rtSpmStaExceptPmt { get; set; }
        public string rtSpmStaGetDisAmt { get; set; }
        public string rtSpmStaGetDisPer { get; set; }
        public string rtSpmStaGetNewPri { get; set; }
        public string rtSpmStaGetPoint { get; set; }
        public string rtSpmStaGrpBoth { get; set; }
        public string rtSpmStaGrpBuy { get; set; }
        public string rtSpmStaGrpRcv { get; set; }
        public string rtSpmStaGrpReject { get; set; }
        public string rtSpmStaRcv { get; set; }
        public string rtSpmStaRcvFree { get; set; }
        public string rtSpmStaUseRange { get; set; }
        public string rtSpmType { get; set; }
    }
}
