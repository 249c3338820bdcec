/*
 * Holds one TPSTSalHDDis row as nullable auto-properties. Like cmlTPSTSalHDCst it has no
 * FNXsdSeqNo, so its rows can be matched to a document only by FTBchCode and FTXshDocNo. Nothing
 * keeps rows with the same pair unique.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTSalHDDis; property names are the column names.
    /// </summary>
    public class cmlTPSTSalHDDis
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
        public string FTXhdRefCode { get; set; }
        public string FTDisCode { get; set; }
        public string FTRsnCode { get; set; }
    }
}
