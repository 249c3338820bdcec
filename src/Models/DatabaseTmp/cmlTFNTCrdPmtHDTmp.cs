/*
 * Holds one TFNTCrdPmtHD row as auto-properties with no logic. Many of its member names match
 * those on cmlTCNTPdtPmtHDTmp, such as FTPmhDocNo, FTPmhStaApv and FTPmhStaDoc, and values with
 * the same name and type can be copied across directly.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCrdPmtHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCrdPmtHDTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDPmhDocDate { get; set; }
        public DateTime? FDPmhDStart { get; set; }
        public DateTime? FDPmhDStop { get; set; }
        public int? FNPmhStaDocAct { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPmhCalType { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPmhDocType { get; set; }
        public string FTPmhRefAccCode { get; set; }
        public string FTPmhStaAlwRetMnyGet { get; set; }
        public string FTPmhStaAlwRetMnyPay { get; set; }
        public string FTPmhStaApv { get; set; }
        public string FTPmhStaClosed { get; set; }
        public string FTPmhStaDoc { get; set; }
        public string FTPmhStaPrcDoc { get; set; }
        /// <summary>
        /// FTPmhTStart and FTPmhTStop are strings here, unlike the DateTime? members with the same
        /// suffix on cmlTCNTPdtPmtHDTmp, so copying between the two types needs a parse or format
        /// step.
        /// </summary>
        public string FTPmhTStart { get; set; }
        public string FTPmhTStop { get; set; }
        public string FTPmhUsrApv { get; set; }
        public string FTUsrCode { get; set; }
    }
}
