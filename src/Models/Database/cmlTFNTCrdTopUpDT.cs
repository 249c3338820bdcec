/*
 * Holds one TFNTCrdTopUpDT row as nullable auto-properties. FTBchCode and FTXshDocNo share their
 * names with columns of cmlTFNTCrdTopUpHD and cmlTFNTCrdTopUpRC, but no reference ties these
 * classes together, so callers have to group rows by those two values themselves.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TFNTCrdTopUpDT; property names are the column names.
    /// </summary>
    public class cmlTFNTCrdTopUpDT
    {
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public int? FNXsdSeqNo { get; set; }
        public string FTCrdCode { get; set; }
        public decimal? FCXsdAmt { get; set; }
        public decimal? FCXsdAmtPmt { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTXsdStaPrc { get; set; }
        public string FTXsdRmk { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
