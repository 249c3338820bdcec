/*
 * Holds one TSVTStkBooking row as settable properties. FCStkQty is decimal?, so a fractional
 * quantity such as 0.5m is kept exactly. FTXshDocNo and FTXshRefDocNo are separate strings, and
 * either may be null.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TSVTStkBooking; property names are the column names.
    /// </summary>
    public class cmlTSVTStkBooking
    {
        public string FTBchCode { get; set; }
        public string FTWahCode { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPunCode { get; set; }
        public string FTXshDocNo { get; set; }
        public string FTXshRefDocNo { get; set; }
        public decimal? FCStkQty { get; set; }
        public string FTStkStaPrc { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
