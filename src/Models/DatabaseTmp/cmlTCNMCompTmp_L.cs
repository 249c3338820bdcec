namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMComp_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCompTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTCmpCode { get; set; }
        public string FTCmpDirector { get; set; }
        public string FTCmpName { get; set; }
        public string FTCmpShop { get; set; }
    }
}
