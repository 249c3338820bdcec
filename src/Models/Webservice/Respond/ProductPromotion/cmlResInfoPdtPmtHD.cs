/*
 * Holds one HD row of the promotion download as settable properties only; the using System line is
 * there for the DateTime? fields. Dates, times and counts are nullable, and the many rtPmhSta
 * fields are plain strings with no checks on them.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtHD row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtHD
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rdPmhDStart and rdPmhDStop are both nullable. A lifted comparison such as now &gt;=
        /// rdPmhDStart is false when the field is null, so a range test against a missing bound
        /// fails instead of passing.
        /// </summary>
        public DateTime? rdPmhDStart { get; set; }
        public DateTime? rdPmhDStop { get; set; }
        public DateTime? rdPmhTStart { get; set; }
        public DateTime? rdPmhTStop { get; set; }
        /// <summary>
        /// rnPmhLimitQty stays null when absent. GetValueOrDefault() turns that into 0, which
        /// callers must not confuse with a real limit of zero.
        /// </summary>
        public int? rnPmhLimitQty { get; set; }
        public int? rnPmhStaDocAct { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPmhDocNo { get; set; }
        public string rtPmhRefAccCode { get; set; }
        public string rtPmhStaAlwCalPntStd { get; set; }
        public string rtPmhStaApv { get; set; }
        public string rtPmhStaChkCst { get; set; }
        public string rtPmhStaChkLimit { get; set; }
        public string rtPmhStaChkQuota { get; set; }
        public string rtPmhStaClosed { get; set; }
        public string rtPmhStaDoc { get; set; }
        public string rtPmhStaGetPdt { get; set; }
        public string rtPmhStaGetPri { get; set; }
        public string rtPmhStaGrpPriority { get; set; }
        public string rtPmhStaLimitCst { get; set; }
        public string rtPmhStaLimitGet { get; set; }
        public string rtPmhStaLimitTime { get; set; }
        public string rtPmhStaOnTopDis { get; set; }
        public string rtPmhStaOnTopPmt { get; set; }
        public string rtPmhStaPdtExc { get; set; }
        public string rtPmhStaPrcDoc { get; set; }
        public string rtPmhStaRcvFree { get; set; }
        public string rtPmhStaSpcGrpDis { get; set; }
        public string rtPmhUsrApv { get; set; }
        public string rtRolCode { get; set; }
        public string rtUsrCode { get; set; }
    }
}
