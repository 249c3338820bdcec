using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysPrinter: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysPrinterTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSppCode { get; set; }
        public string FTSppRef { get; set; }
        public string FTSppStaUse { get; set; }
        public string FTSppType { get; set; }
        public string FTSppValue { get; set; }
    }
}
