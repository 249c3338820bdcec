using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMEdc: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMEdcTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTBnkCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTEdcCode { get; set; }
        public string FTEdcOther { get; set; }
        public string FTEdcShwBkg { get; set; }
        public string FTEdcShwFont { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSedCode { get; set; }
    }
}
