namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtF0DCS_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtF0DCSTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTDcsCode { get; set; }
        public string FTDcsName { get; set; }
        public string FTDcsRmk { get; set; }
    }
}
