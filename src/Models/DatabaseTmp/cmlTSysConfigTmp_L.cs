namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysConfig_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysConfigTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSysApp { get; set; }
        public string FTSysCode { get; set; }
        public string FTSysDesc { get; set; }
        public string FTSysKey { get; set; }
        public string FTSysName { get; set; }
        public string FTSysRmk { get; set; }
        public string FTSysSeq { get; set; }
    }
}
