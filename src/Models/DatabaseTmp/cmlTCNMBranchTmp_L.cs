namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMBranch_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMBranchTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTBchCode { get; set; }
        public string FTBchName { get; set; }
        public string FTBchRmk { get; set; }
    }
}
