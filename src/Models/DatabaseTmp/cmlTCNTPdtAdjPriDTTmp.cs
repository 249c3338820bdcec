using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtAdjPriDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtAdjPriDTTmp
    {
        public decimal? FCXpdPriceNet { get; set; }
        public decimal? FCXpdPriceRet { get; set; }
        public decimal? FCXpdPriceWhs { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNXpdSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPunCode { get; set; }
        public string FTXpdBchTo { get; set; }
        public string FTXpdShpTo { get; set; }
        public string FTXphDocNo { get; set; }
    }
}
