namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstLev_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstLevTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTClvCode { get; set; }
        public string FTClvName { get; set; }
        public string FTClvRmk { get; set; }
    }
}
