using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtSet: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtSetTmp
    {
        public decimal? FCPstQty { get; set; }
        public decimal? FCXsdFactor { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPdtCodeSet { get; set; }
        public string FTPunCode { get; set; }
    }
}
