using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtScale: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtScaleTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNPdsLenBar { get; set; }
        public long? FNPdsLenPdt { get; set; }
        public long? FNPdsLenPri { get; set; }
        public long? FNPdsLenWeight { get; set; }
        public long? FNPdsPdtStart { get; set; }
        public long? FNPdsPriDec { get; set; }
        public long? FNPdsPriStart { get; set; }
        public long? FNPdsWeightDec { get; set; }
        public long? FNPdsWeightStart { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdsCode { get; set; }
        public string FTPdsMatchStr { get; set; }
        public string FTPdsStaChkDigit { get; set; }
        public string FTPdsStaUse { get; set; }
    }
}
