using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMEventDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMEventDTTmp
    {
        public DateTime? FDEvdDFinish { get; set; }
        public DateTime? FDEvdDStart { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNEvdSeqNo { get; set; }
        public string FTEvdStaUse { get; set; }
        public string FTEvdTFinish { get; set; }
        public string FTEvdTStart { get; set; }
        public string FTEvdType { get; set; }
        public string FTEvhCode { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
