using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPrinter: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPrinterTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPrnCode { get; set; }
        public string FTPrnDriver { get; set; }
        public string FTPrnSrcType { get; set; }
        public string FTPrnType { get; set; }
        public string FTSppCode { get; set; }
    }
}
