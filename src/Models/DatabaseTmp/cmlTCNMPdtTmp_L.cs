namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdt_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPdtName { get; set; }
        public string FTPdtNameABB { get; set; }
        public string FTPdtNameOth { get; set; }
        public string FTPdtRmk { get; set; }
    }
}
