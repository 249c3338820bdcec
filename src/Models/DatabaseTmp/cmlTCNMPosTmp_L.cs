namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPos_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPosTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTPosName { get; set; }
        public string FTPosNameOth { get; set; }
        public string FTPosRmk { get; set; }
    }
}
