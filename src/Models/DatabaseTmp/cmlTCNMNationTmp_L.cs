namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMNation_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMNationTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTNatCode { get; set; }
        public string FTNatName { get; set; }
        public string FTNatRmk { get; set; }
    }
}
