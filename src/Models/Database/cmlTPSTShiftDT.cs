/*
 * Plain data holder for one TPSTShiftDT row; it runs no logic, so every value is stored and
 * returned exactly as set.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShiftDT; property names are the column names.
    /// </summary>
    public class cmlTPSTShiftDT
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public string FTShpCode { get; set; }
        public string FTUsrCode { get; set; }
        public DateTime? FDSdtSignIn { get; set; }
        /// <summary>
        /// Nullable, so a row whose column holds no value keeps null here rather than a default
        /// date.
        /// </summary>
        public DateTime? FDSdtSignOut { get; set; }
        public string FTSdtUsrClosed { get; set; }
    }
}
