using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysSyncData: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysSyncDataTmp
    {
        public DateTime? FDSynLast { get; set; }
        public int? FNSynSchedule { get; set; }
        public int? FNSynSeqNo { get; set; }
        public string FTSynGroup { get; set; }
        public string FTSynStaUse { get; set; }
        public string FTSynTable { get; set; }
        public string FTSynTable_L { get; set; }
        public string FTSynType { get; set; }
        public string FTSynUriDwn { get; set; }
        public string FTSynUriUld { get; set; }
    }
}
