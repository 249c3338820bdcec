using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMUsrLogin: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMUsrLoginTmp
    {
        public DateTime? FDUsrPwdExpired { get; set; }
        public DateTime? FDUsrPwdStart { get; set; }
        public string FTUsrCode { get; set; }
        public string FTUsrLogin { get; set; }
        public string FTUsrLoginPwd { get; set; }
        public string FTUsrLogType { get; set; }
        public string FTUsrRmk { get; set; }
        public string FTUsrStaActive { get; set; }
    }
}
