using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMUser: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMUserTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDptCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTUsrCode { get; set; }
        public string FTUsrEmail { get; set; }
        public string FTUsrTel { get; set; }
    }
}
