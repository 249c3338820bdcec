namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TPSMFuncDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTPSMFuncDTTmp
    {
        public int? FNGdtBtnSizeX { get; set; }
        public int? FNGdtBtnSizeY { get; set; }
        public int? FNGdtDefSeq { get; set; }
        public int? FNGdtFuncLevel { get; set; }
        public int? FNGdtPage { get; set; }
        public int? FNGdtUsrSeq { get; set; }
        public string FTGdtCallByName { get; set; }
        public string FTGdtStaUse { get; set; }
        public string FTGdtSysUse { get; set; }
        public string FTGhdCode { get; set; }
        public string FTLicPdtCode { get; set; }
        public string FTSysCode { get; set; }
    }
}
