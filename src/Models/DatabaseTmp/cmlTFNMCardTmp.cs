using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCard: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCardTmp
    {
        public decimal? FCCrdDeposit { get; set; }
        public decimal? FCCrdValue { get; set; }
        public DateTime? FDCrdExpireDate { get; set; }
        public DateTime? FDCrdLastTopup { get; set; }
        public DateTime? FDCrdResetDate { get; set; }
        public DateTime? FDCrdStartDate { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCrdCode { get; set; }
        public string FTCrdHolderID { get; set; }
        public string FTCrdRefID { get; set; }
        public string FTCrdStaActive { get; set; }
        public string FTCrdStaLocate { get; set; }
        public string FTCrdStaType { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCtyCode { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
