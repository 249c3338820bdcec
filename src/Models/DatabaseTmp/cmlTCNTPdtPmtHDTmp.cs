/*
 * Holds one TCNTPdtPmtHD row as auto-properties with no logic. Apart from FTPmhDocNo, FTBchCode,
 * FTRolCode and FTUsrCode, most string members are FTPmhSta* values. Each is independent and
 * unchecked, so any combination of them can be held.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtHDTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDPmhDStart { get; set; }
        public DateTime? FDPmhDStop { get; set; }
        /// <summary>
        /// FDPmhTStart and FDPmhTStop are DateTime? here, whereas cmlTFNTCrdPmtHDTmp keeps
        /// FTPmhTStart and FTPmhTStop as strings, so code that moves values between the two types
        /// must convert them.
        /// </summary>
        public DateTime? FDPmhTStart { get; set; }
        public DateTime? FDPmhTStop { get; set; }
        /// <summary>
        /// FNPmhLimitQty is int?, so it holds only whole numbers, or null when absent; a fractional
        /// value cannot be represented.
        /// </summary>
        public int? FNPmhLimitQty { get; set; }
        public int? FNPmhStaDocAct { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPmhRefAccCode { get; set; }
        public string FTPmhStaAlwCalPntStd { get; set; }
        public string FTPmhStaApv { get; set; }
        public string FTPmhStaChkCst { get; set; }
        public string FTPmhStaChkLimit { get; set; }
        public string FTPmhStaChkQuota { get; set; }
        public string FTPmhStaClosed { get; set; }
        public string FTPmhStaDoc { get; set; }
        public string FTPmhStaGetPdt { get; set; }
        public string FTPmhStaGetPri { get; set; }
        public string FTPmhStaGrpPriority { get; set; }
        public string FTPmhStaLimitCst { get; set; }
        public string FTPmhStaLimitGet { get; set; }
        public string FTPmhStaLimitTime { get; set; }
        public string FTPmhStaOnTopDis { get; set; }
        public string FTPmhStaOnTopPmt { get; set; }
        public string FTPmhStaPdtExc { get; set; }
        public string FTPmhStaPrcDoc { get; set; }
        public string FTPmhStaRcvFree { get; set; }
        public string FTPmhStaSpcGrpDis { get; set; }
        public string FTPmhUsrApv { get; set; }
        public string FTRolCode { get; set; }
        public string FTUsrCode { get; set; }
    }
}
