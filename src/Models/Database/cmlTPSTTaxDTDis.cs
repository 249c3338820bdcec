/*
 * Holds one TPSTTaxDTDis row as settable properties. It repeats FTAgnCode, FTBchCode, FTXshDocNo
 * and FNXsdSeqNo from cmlTPSTTaxDT, and these values are the only link between the two types,
 * since neither holds a reference to the other.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTTaxDTDis; property names are the column names.
    /// </summary>
    public class cmlTPSTTaxDTDis
    {
        public decimal? FCXddDisChgVal { get; set; }
        public decimal? FCXddValue { get; set; }
        public int? FNXddSeq { get; set; }
        public int? FNXddStaDis { get; set; }
        public int? FNXsdSeqNo { get; set; }
        public string FTXddDisChgTxt { get; set; }
        public string FTXddDisChgType { get; set; }
        public int? FTXsdSeqNo { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public DateTime? FDXddDateIns { get; set; }
        public decimal? FCXddNet { get; set; }
    }
}
