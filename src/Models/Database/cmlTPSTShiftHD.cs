/*
 * Holds one TPSTShiftHD row as plain settable properties. Every value-type column is nullable, so
 * a missing value stays null instead of taking a default.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShiftHD; property names are the column names.
    /// </summary>
    public class cmlTPSTShiftHD
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public string FTUsrCode { get; set; }
        public DateTime? FDShdSaleDate { get; set; }
        /// <summary>
        /// FDShdSignIn and FDShdSignOut are separate DateTime? values. Subtracting one from the
        /// other gives a TimeSpan? that is null whenever either value is unset.
        /// </summary>
        public DateTime? FDShdSignIn { get; set; }
        public DateTime? FDShdSignOut { get; set; }
        public string FTShdUsrClosed { get; set; }
        public string FTShdStaPrc { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
        public int? FNShdQtyBill { get; set; }
    }
}
