namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCard_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCardTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTCrdCode { get; set; }
        public string FTCrdName { get; set; }
        public string FTCrdRmk { get; set; }
    }
}
