/*
 * Holds one TCNMPos row as auto-properties that start null and accept any value unchanged.
 * FTPosCode and FTBchCode are separate strings, so nothing here ties an FTPosCode to an existing
 * FTBchCode.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPos: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPosTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// FNPosShwCol and FNPosShwRow are int? with no range check, so 0, negative values and null
        /// all pass through.
        /// </summary>
        public int? FNPosShwCol { get; set; }
        public int? FNPosShwRow { get; set; }
        public string FTBchCode { get; set; }
        public string FTChnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPosCode { get; set; }
        public string FTPosRegNo { get; set; }
        public string FTPosStaPrnEJ { get; set; }
        public string FTPosStaRorW { get; set; }
        public string FTPosStaShift { get; set; }
        public string FTPosStaSumPrn { get; set; }
        public string FTPosStaSumScan { get; set; }
        public string FTPosStaUse { get; set; }
        public string FTPosStaVatSend { get; set; }
        public string FTPosType { get; set; }
        public string FTPrgRegToken { get; set; }
        public string FTSmgCode { get; set; }
    }
}
