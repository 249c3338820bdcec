namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNSLimitDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNSLimitDTTmp
    {
        public int? FNLdtSign { get; set; }
        public string FTGdtCallByName { get; set; }
        public string FTLdtRefCode { get; set; }
        public string FTLhdCode { get; set; }
        public string FTLhdStaUse { get; set; }
    }
}
