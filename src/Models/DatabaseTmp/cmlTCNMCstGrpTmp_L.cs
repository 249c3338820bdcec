namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstGrp_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstGrpTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTCgpCode { get; set; }
        public string FTCgpName { get; set; }
        public string FTCgpRmk { get; set; }
    }
}
