using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtF0DCS: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtF0DCSTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTClsCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDcsCode { get; set; }
        public string FTDepCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSclCode { get; set; }
    }
}
