namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtType_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtTypeTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPtyCode { get; set; }
        public string FTPtyName { get; set; }
        public string FTPtyRmk { get; set; }
    }
}
