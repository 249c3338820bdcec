using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstContact_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstContactTmp_L
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNCtrSeq { get; set; }
        public int? FNLngID { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCstCode { get; set; }
        public string FTCtrEmail { get; set; }
        public string FTCtrFax { get; set; }
        public string FTCtrName { get; set; }
        public string FTCtrRmk { get; set; }
        public string FTCtrTel { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
