using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysConfig: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysConfigTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNSysMaxLength { get; set; }
        public string FTCreateBy { get; set; }
        public string FTGmnCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSysApp { get; set; }
        public string FTSysCode { get; set; }
        public string FTSysKey { get; set; }
        public string FTSysSeq { get; set; }
        public string FTSysStaAlwEdit { get; set; }
        public string FTSysStaDataType { get; set; }
        public string FTSysStaDefRef { get; set; }
        public string FTSysStaDefValue { get; set; }
        public string FTSysStaUsrRef { get; set; }
        public string FTSysStaUsrValue { get; set; }
    }
}
