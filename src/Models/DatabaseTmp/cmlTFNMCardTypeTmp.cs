using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCardType: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCardTypeTmp
    {
        public decimal? FCCtyDeposit { get; set; }
        public decimal? FCCtyTopupAuto { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNCtyExpiredType { get; set; }
        public int? FNCtyExpirePeriod { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCtyCode { get; set; }
        public string FTCtyStaAlwRet { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
