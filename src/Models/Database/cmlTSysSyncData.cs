/*
 * Holds one TSysSyncData row. FNSynSeqNo is the only non-nullable int, so a row created without
 * that value gets 0 instead of null. FDSynLast and FNSynSchedule stay null when absent.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TSysSyncData; property names are the column names.
    /// </summary>
    public class cmlTSysSyncData
    {
        public DateTime? FDSynLast { get; set; }
        public int? FNSynSchedule { get; set; }
        public int FNSynSeqNo { get; set; }
        public string FTSynGroup { get; set; }
        public string FTSynName { get; set; }
        public string FTSynStaUse { get; set; }
        public string FTSynTable { get; set; }
        public string FTSynTable_L { get; set; }
        public string FTSynType { get; set; }
        public string FTSynUriDwn { get; set; }
        public string FTSynUriUld { get; set; }
    }
}
