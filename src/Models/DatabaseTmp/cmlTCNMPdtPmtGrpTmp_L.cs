namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtPmtGrp_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtPmtGrpTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPmgCode { get; set; }
        public string FTPmgName { get; set; }
        public string FTPmgRmk { get; set; }
    }
}
