using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMBankNote: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMBankNoteTmp
    {
        public decimal? FCBntRateAmt { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBntCode { get; set; }
        public string FTBntStaShw { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRteCode { get; set; }
    }
}
