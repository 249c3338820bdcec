using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TRGSFuncDTLic: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTRGSFuncDTLicTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTLicPdtCode { get; set; }
        public string FTLicStartFinish { get; set; }
    }
}
