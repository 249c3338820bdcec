namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMWahouse_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMWahouseTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTBchCode { get; set; }
        public string FTWahCode { get; set; }
        public string FTWahName { get; set; }
        public string FTWahRmk { get; set; }
    }
}
