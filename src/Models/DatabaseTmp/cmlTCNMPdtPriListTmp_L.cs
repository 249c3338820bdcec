namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtPriList_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtPriListTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPplCode { get; set; }
        public string FTPplName { get; set; }
        public string FTPplRmk { get; set; }
    }
}
