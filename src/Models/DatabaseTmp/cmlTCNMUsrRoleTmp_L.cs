namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMUsrRole_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMUsrRoleTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTRolCode { get; set; }
        public string FTRolName { get; set; }
        public string FTRolRmk { get; set; }
    }
}
