/*
 * Holds one TCNTPdtAdjPriHD row as auto-properties that start null. Its dates are DateTime?, while
 * FTXphDocTime, FTXphTStart and FTXphTStop are strings. Date and time parts therefore arrive as
 * separate members, and combining them needs a parse that this class does not do.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtAdjPriHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtAdjPriHDTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDXphDocDate { get; set; }
        public DateTime? FDXphDStart { get; set; }
        public DateTime? FDXphDStop { get; set; }
        public DateTime? FDXphRefIntDate { get; set; }
        /// <summary>
        /// FNXphStaDocAct is int?, while the other FTXphSta* members are strings, so comparisons
        /// must use the matching type.
        /// </summary>
        public int? FNXphStaDocAct { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPplCode { get; set; }
        public string FTUsrCode { get; set; }
        public string FTXphDocNo { get; set; }
        public string FTXphDocTime { get; set; }
        public string FTXphDocType { get; set; }
        public string FTXphName { get; set; }
        public string FTXphPriType { get; set; }
        public string FTXphRefInt { get; set; }
        public string FTXphRmk { get; set; }
        public string FTXphStaAdj { get; set; }
        public string FTXphStaApv { get; set; }
        public string FTXphStaDelMQ { get; set; }
        public string FTXphStaDoc { get; set; }
        public string FTXphStaPrcDoc { get; set; }
        public string FTXphTStart { get; set; }
        public string FTXphTStop { get; set; }
        public string FTXphUsrApv { get; set; }
    }
}
