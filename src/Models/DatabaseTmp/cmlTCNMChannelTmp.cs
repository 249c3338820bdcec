using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMChannel: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMChannelTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNChnSeq { get; set; }
        public string FTAppCode { get; set; }
        public string FTChnAppDef { get; set; }
        public string FTChnCode { get; set; }
        public string FTChnGroup { get; set; }
        public string FTChnRefCode { get; set; }
        public string FTChnStaUse { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPplCode { get; set; }
        public string FTWahCode { get; set; }
    }
}
