namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysDisPolicy_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysDisPolicyTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTDisCode { get; set; }
        public string FTDisName { get; set; }
        public string FTDisRemark { get; set; }
    }
}
