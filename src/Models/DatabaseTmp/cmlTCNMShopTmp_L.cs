namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMShop_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMShopTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTBchCode { get; set; }
        public string FTShpCode { get; set; }
        public string FTShpName { get; set; }
        public string FTShpRmk { get; set; }
    }
}
