namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNSLimitHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNSLimitHDTmp
    {
        public string FTLhdCode { get; set; }
        public string FTLhdCondType { get; set; }
        public string FTLhdStaAlwSeq { get; set; }
        public string FTLhdStaMinMax { get; set; }
        public string FTLhdStaUse { get; set; }
    }
}
