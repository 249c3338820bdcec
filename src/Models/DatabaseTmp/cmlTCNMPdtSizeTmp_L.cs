namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtSize_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtSizeTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPszCode { get; set; }
        public string FTPszName { get; set; }
        public string FTPszRmk { get; set; }
    }
}
