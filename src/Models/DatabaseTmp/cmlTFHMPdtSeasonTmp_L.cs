namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtSeason_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtSeasonTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTSeaChain { get; set; }
        public string FTSeaChainName { get; set; }
        public string FTSeaCode { get; set; }
        public string FTSeaName { get; set; }
        public string FTSeaRmk { get; set; }
    }
}
