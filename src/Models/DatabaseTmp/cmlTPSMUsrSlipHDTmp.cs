using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TPSMUsrSlipHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTPSMUsrSlipHDTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNUshSeq { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTGshCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTUshStaShw { get; set; }
    }
}
