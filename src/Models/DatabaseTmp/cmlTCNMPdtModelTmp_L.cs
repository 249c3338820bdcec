namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtModel_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtModelTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPmoCode { get; set; }
        public string FTPmoName { get; set; }
        public string FTPmoRmk { get; set; }
    }
}
