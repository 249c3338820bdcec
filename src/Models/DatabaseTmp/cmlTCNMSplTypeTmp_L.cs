namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSplType_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSplTypeTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTStyCode { get; set; }
        public string FTStyName { get; set; }
        public string FTStyRmk { get; set; }
    }
}
