using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSlipMsgHD_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSlipMsgHDTmp_L
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNLngID { get; set; }
        public string FTCreateBy { get; set; }
        public string FTFonts { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSmgCode { get; set; }
        public string FTSmgTitle { get; set; }
    }
}
