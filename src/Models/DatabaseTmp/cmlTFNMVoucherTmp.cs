using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMVoucher: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMVoucherTmp
    {
        public decimal? FCVocBalance { get; set; }
        public decimal? FCVocSalePri { get; set; }
        public decimal? FCVocValue { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDVocExpired { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTVocBarCode { get; set; }
        public string FTVocCode { get; set; }
        public string FTVocComBook { get; set; }
        public string FTVocStaBook { get; set; }
        public string FTVocStaSale { get; set; }
        public string FTVocStaUse { get; set; }
        public string FTVotCode { get; set; }
    }
}
