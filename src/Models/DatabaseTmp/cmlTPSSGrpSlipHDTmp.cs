using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TPSSGrpSlipHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTPSSGrpSlipHDTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTGshCode { get; set; }
        public string FTGshName { get; set; }
        public string FTGshStaUse { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
