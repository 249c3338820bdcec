/*
 * Holds one TPSTVoidDTDis row as settable properties with nullable value-type columns. It repeats
 * FTAgnCode, FTBchCode, FNVidNo and FNXidSeqNo from cmlTPSTVoidDT, and these values are the only
 * way to pair the two types, since neither references the other.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTVoidDTDis; property names are the column names.
    /// </summary>
    public class cmlTPSTVoidDTDis
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public int? FNVidNo { get; set; }
        public int? FNXidSeqNo { get; set; }
        public DateTime? FDXddDateIns { get; set; }
        public string FTXihDocNo { get; set; }
        public int? FNXddStaDis { get; set; }
        public string FTXddDisChgTxt { get; set; }
        public string FTXddDisChgType { get; set; }
        public decimal? FCXddNet { get; set; }
        public decimal? FCXddValue { get; set; }
    }
}
