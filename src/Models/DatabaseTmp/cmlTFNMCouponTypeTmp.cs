using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCouponType: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCouponTypeTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCptCode { get; set; }
        public string FTCptStaChk { get; set; }
        public string FTCptStaChkHQ { get; set; }
        public string FTCptStaUse { get; set; }
        public string FTCptType { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
