using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMImgPdt: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMImgPdtTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNImgID { get; set; }
        public int? FNImgSeq { get; set; }
        public string FTCreateBy { get; set; }
        public string FTImgKey { get; set; }
        public string FTImgObj { get; set; }
        public string FTImgRefID { get; set; }
        public string FTImgTable { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
