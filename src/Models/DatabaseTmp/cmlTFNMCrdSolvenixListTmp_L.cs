namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMCrdSolvenixList_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMCrdSolvenixListTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTCclCode { get; set; }
        public string FTCclName { get; set; }
        public string FTCclPrnCond { get; set; }
    }
}
