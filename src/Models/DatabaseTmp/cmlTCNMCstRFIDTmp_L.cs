namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstRFID_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstRFIDTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTCrfName { get; set; }
        public string FTCstCode { get; set; }
        public string FTCstID { get; set; }
    }
}
