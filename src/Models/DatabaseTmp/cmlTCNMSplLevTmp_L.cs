namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSplLev_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSplLevTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSlvCode { get; set; }
        public string FTSlvName { get; set; }
        public string FTSlvRmk { get; set; }
    }
}
