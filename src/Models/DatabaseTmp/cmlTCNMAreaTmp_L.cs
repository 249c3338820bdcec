namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMArea_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMAreaTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTAreCode { get; set; }
        public string FTAreName { get; set; }
    }
}
