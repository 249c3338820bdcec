using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Row of table TARTSqDTDisTmp; line discount of a downloaded quotation; property names are the column names.
    /// </summary>
    public class cmlTARTSqDTDisTmp
    {
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public int? FNXsdSeqNo { get; set; }
        public DateTime? FDXddDateIns { get; set; }
        public int? FNXddStaDis { get; set; }
        public string FTXddDisChgTxt { get; set; }
        public string FTXddDisChgType { get; set; }
        public decimal? FCXddNet { get; set; }
        public decimal? FCXddValue { get; set; }
    }
}
