/*
 * Carries one record as plain nullable properties with no behavior; the date and the three
 * decimals stay null until set, so readers must not assume zero.
 */
using System;

namespace TeldeVan.Models.Database
{
    public class cmlTPSTTaxHDDis
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }

        public DateTime? FDXhdDateIns { get; set; }
        public string FTXhdDisChgTxt { get; set; }
        public string FTXhdDisChgType { get; set; }
        public decimal? FCXhdTotalAfDisChg { get; set; }
        public decimal? FCXhdDisChg { get; set; }
        public decimal? FCXhdAmt { get; set; }
    }
}
