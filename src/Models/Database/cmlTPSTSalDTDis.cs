/*
 * Holds one TPSTSalDTDis row as nullable auto-properties. FNXsdSeqNo, FTBchCode and FTXshDocNo are
 * the columns it shares with cmlTPSTSalDT. Nothing here keeps those values unique, so several rows
 * may share one FNXsdSeqNo.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTSalDTDis; property names are the column names.
    /// </summary>
    public class cmlTPSTSalDTDis
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public int? FNXsdSeqNo { get; set; }
        public DateTime? FDXddDateIns { get; set; }
        public int? FNXddStaDis { get; set; }
        public string FTXddDisChgTxt { get; set; }
        public string FTXddDisChgType { get; set; }
        public decimal? FCXddNet { get; set; }
        public decimal? FCXddValue { get; set; }
        public string FTXddRefCode { get; set; }
        public string FTDisCode { get; set; }
        public string FTRsnCode { get; set; }
        public string FTXddRmk { get; set; }
    }
}
