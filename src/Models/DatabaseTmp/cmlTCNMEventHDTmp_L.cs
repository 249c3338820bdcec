namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMEventHD_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMEventHDTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTEvhCode { get; set; }
        public string FTEvhName { get; set; }
        public string FTEvhRmk { get; set; }
    }
}
