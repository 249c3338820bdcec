using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPosAds: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPosAdsTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDPsdStart { get; set; }
        public DateTime? FDPsdStop { get; set; }
        public int? FNPsdHigh { get; set; }
        public int? FNPsdSeq { get; set; }
        public int? FNPsdWide { get; set; }
        public string FTAdvCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPosCode { get; set; }
        public string FTPsdPosition { get; set; }
        public string FTShpCode { get; set; }
    }
}
