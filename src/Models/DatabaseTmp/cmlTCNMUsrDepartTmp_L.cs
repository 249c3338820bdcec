namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMUsrDepart_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMUsrDepartTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTDptCode { get; set; }
        public string FTDptName { get; set; }
        public string FTDptRmk { get; set; }
    }
}
