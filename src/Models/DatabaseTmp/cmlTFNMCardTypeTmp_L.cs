namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCardType_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCardTypeTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTCtyCode { get; set; }
        public string FTCtyName { get; set; }
        public string FTCtyRmk { get; set; }
    }
}
