namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtTouchGrp_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtTouchGrpTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTTcgCode { get; set; }
        public string FTTcgName { get; set; }
        public string FTTcgRmk { get; set; }
    }
}
