namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMShipVia_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMShipViaTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTViaCode { get; set; }
        public string FTViaName { get; set; }
    }
}
