using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TPSMUsrSlipDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTPSMUsrSlipDTTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNUsdLine { get; set; }
        public long? FNUsdSeqNo { get; set; }
        public long? FNUshSeq { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTUsdStaShw { get; set; }
        public string FTUsdSubCode { get; set; }
    }
}
