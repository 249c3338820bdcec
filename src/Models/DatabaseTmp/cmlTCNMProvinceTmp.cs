using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMProvince: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMProvinceTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPvnCode { get; set; }
        public string FTPvnLatitude { get; set; }
        public string FTPvnLongitude { get; set; }
        public string FTZneCode { get; set; }
    }
}
