namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysRcvFmt_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysRcvFmtTmp_L
    {
        public string FNLngID { get; set; }
        public string FTFmtCode { get; set; }
        public string FTFmtName { get; set; }
    }
}
