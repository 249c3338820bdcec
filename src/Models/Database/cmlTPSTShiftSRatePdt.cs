/*
 * Plain data holder for one TPSTShiftSRatePdt row, with no logic of its own; values pass through
 * unchanged.
 */
namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShiftSRatePdt; property names are the column names.
    /// </summary>
    public class cmlTPSTShiftSRatePdt
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public string FTSrpCodeRef { get; set; }
        public string FTSrpType { get; set; }
        public string FTSrpNameRef { get; set; }
        /// <summary>
        /// Quantity and amount are nullable decimals, so a missing column value stays null instead
        /// of zero.
        /// </summary>
        public decimal? FCSrpQty { get; set; }
        public decimal? FCSrpAmt { get; set; }
    }
}
