namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysRcvFmt: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysRcvFmtTmp
    {
        public string FTFmtCode { get; set; }
        public string FTFmtKbRef { get; set; }
        public string FTFmtRef { get; set; }
        public string FTFmtStaAlwKeySum { get; set; }
        public string FTFmtStaUsed { get; set; }
    }
}
