using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TPSMFuncHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTPSMFuncHDTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNGhdMaxLayOutX { get; set; }
        public int? FNGhdMaxLayOutY { get; set; }
        public int? FNGhdMaxPerPage { get; set; }
        public string FTCreateBy { get; set; }
        public string FTGhdApp { get; set; }
        public string FTGhdCode { get; set; }
        public string FTGhdLayOut { get; set; }
        public string FTGhdStaAlwChg { get; set; }
        public string FTKbdGrpName { get; set; }
        public string FTKbdScreen { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
