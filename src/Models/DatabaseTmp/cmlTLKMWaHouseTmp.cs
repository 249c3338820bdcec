using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TLKMWaHouse: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTLKMWaHouseTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTWahCode { get; set; }
        public string FTWahRefNo { get; set; }
        public string FTWahStaChannel { get; set; }
    }
}
