using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSplCredit: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSplCreditTmp
    {
        public decimal? FCSplCrLimit { get; set; }
        public decimal? FCSplLeadTime { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDSplLastCta { get; set; }
        public DateTime? FDSplLastPay { get; set; }
        public int? FNSplCrTerm { get; set; }
        public int? FNSplLimitRow { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSplCode { get; set; }
        public string FTSplDayCta { get; set; }
        public string FTSplTspPaid { get; set; }
        public string FTSplViaRmk { get; set; }
        public string FTViaCode { get; set; }
    }
}
