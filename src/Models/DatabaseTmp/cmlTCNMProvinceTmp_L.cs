namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMProvince_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMProvinceTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPvnCode { get; set; }
        public string FTPvnName { get; set; }
    }
}
