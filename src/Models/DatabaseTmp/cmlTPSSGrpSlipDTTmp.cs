using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TPSSGrpSlipDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTPSSGrpSlipDTTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNGsdLine { get; set; }
        public long? FNGsdSeqNo { get; set; }
        public string FTCreateBy { get; set; }
        public string FTGsdName { get; set; }
        public string FTGsdStaUse { get; set; }
        public string FTGsdSubCode { get; set; }
        public string FTGshCode { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
