namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtUnit_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtUnitTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPunCode { get; set; }
        public string FTPunName { get; set; }
    }
}
