using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtCalAlwDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtCalAlwDTTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDPadDateFrm { get; set; }
        public DateTime? FDPadDateTo { get; set; }
        public int? FNPadSeqNo { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPadDow { get; set; }
        public string FTPadStaAlw { get; set; }
        public string FTPadType { get; set; }
        public string FTPahDocNo { get; set; }
    }
}
