namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMZone_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMZoneTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTZneChain { get; set; }
        public string FTZneChainName { get; set; }
        public string FTZneCode { get; set; }
        public string FTZneName { get; set; }
        public string FTZneRmk { get; set; }
    }
}
