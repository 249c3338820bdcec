using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMLimitRole: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMLimitRoleTmp
    {
        public decimal? FCLimMax { get; set; }
        public decimal? FCLimMin { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNLimSeq { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTLhdCode { get; set; }
        public string FTLimMsgSpc { get; set; }
        public string FTLimStaWarn { get; set; }
        public string FTRolCode { get; set; }
    }
}
