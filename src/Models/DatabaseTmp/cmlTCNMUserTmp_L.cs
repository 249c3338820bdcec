namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMUser_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMUserTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTUsrCode { get; set; }
        public string FTUsrName { get; set; }
        public string FTUsrRmk { get; set; }
    }
}
