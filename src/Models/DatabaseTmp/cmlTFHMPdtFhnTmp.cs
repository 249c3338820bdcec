using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtFhn: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtFhnTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTClsCode { get; set; }
        public string FTCmlCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDepCode { get; set; }
        public string FTFhnGender { get; set; }
        public string FTFhnModNo { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPgpCode { get; set; }
        public string FTSclCode { get; set; }
    }
}
