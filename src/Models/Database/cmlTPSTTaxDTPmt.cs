using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTTaxDTPmt (promotion applied to a line of a full tax invoice); property
    /// names are the column names.
    /// </summary>
    public class cmlTPSTTaxDTPmt
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public int? FNXsdSeqNo { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPdtCode { get; set; }
        public decimal? FCXpdDis { get; set; }
        public decimal? FCXpdQty { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
