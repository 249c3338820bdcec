namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysPmt_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysPmtTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSpmCode { get; set; }
        public string FTSpmName { get; set; }
        public string FTSpmRmk { get; set; }
    }
}
