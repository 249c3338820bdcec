using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSpn: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSpnTmp
    {
        public decimal? FCSpnSleAmt { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSpnCode { get; set; }
        public string FTSpnEmail { get; set; }
        public string FTSpnTel { get; set; }
    }
}
