namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNSLimitHD_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNSLimitHDTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTLhdCode { get; set; }
        public string FTLhdName { get; set; }
    }
}
