using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Row of table TARTSqHDDisTmp; header discount of a downloaded quotation; property names are the column names.
    /// </summary>
    public class cmlTARTSqHDDisTmp
    {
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
