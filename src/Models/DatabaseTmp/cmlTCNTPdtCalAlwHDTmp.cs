using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtCalAlwHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtCalAlwHDTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDPahFinish { get; set; }
        public DateTime? FDPahStart { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPahDocNo { get; set; }
        public string FTPahTypeAlw { get; set; }
    }
}
