using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCountry: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCountryTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNLngID { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCtyCode { get; set; }
        public string FTCtyCode2 { get; set; }
        public string FTCtyLatitude { get; set; }
        public string FTCtyLongitude { get; set; }
        public string FTCtyRefID { get; set; }
        public string FTCtyStaCtrlRate { get; set; }
        public string FTCtyStaUse { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRteIsoCode { get; set; }
        public string FTVatCode { get; set; }
    }
}
