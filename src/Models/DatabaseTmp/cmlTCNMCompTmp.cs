using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMComp: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCompTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTBchCode { get; set; }
        public string FTCmpCode { get; set; }
        public string FTCmpEmail { get; set; }
        public string FTCmpFax { get; set; }
        public string FTCmpRetInOrEx { get; set; }
        public string FTCmpTel { get; set; }
        public string FTCmpWhsInOrEx { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCtyCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRteCode { get; set; }
        public string FTVatCode { get; set; }
    }
}
