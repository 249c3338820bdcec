namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMChannel_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMChannelTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTChnCode { get; set; }
        public string FTChnName { get; set; }
        public string FTChnRmk { get; set; }
    }
}
