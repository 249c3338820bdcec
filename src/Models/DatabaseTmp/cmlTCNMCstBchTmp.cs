using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstBch: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstBchTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNCbrSeq { get; set; }
        public string FTCbrBchCode { get; set; }
        public string FTCbrBchName { get; set; }
        public string FTCbrRegNo { get; set; }
        public string FTCbrShipTo { get; set; }
        public string FTCbrSoldTo { get; set; }
        public string FTCbrStatus { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCstCode { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
