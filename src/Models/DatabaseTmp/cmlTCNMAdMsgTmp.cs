using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMAdMsg: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMAdMsgTmp
    {
        public DateTime? FDAdvStart { get; set; }
        public DateTime? FDAdvStop { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNAdvSeqNo { get; set; }
        public string FTAdvCode { get; set; }
        public string FTAdvStaUse { get; set; }
        public string FTAdvType { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
