namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtFabric_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtFabricTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTFabCode { get; set; }
        public string FTFabName { get; set; }
        public string FTFabRmk { get; set; }
    }
}
