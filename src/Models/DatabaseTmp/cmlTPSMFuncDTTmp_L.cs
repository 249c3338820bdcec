namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TPSMFuncDT_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTPSMFuncDTTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTGdtName { get; set; }
        public string FTGhdCode { get; set; }
        public string FTSysCode { get; set; }
    }
}
