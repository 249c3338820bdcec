using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtGrp: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtGrpTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public long? FNPgpLevel { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPgpChain { get; set; }
        public string FTPgpCode { get; set; }
        public string FTPgpParent { get; set; }
    }
}
