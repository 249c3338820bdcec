using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNTUsrGroup; property names are the column names.
    /// </summary>
    public class cmlTCNTUsrGroup
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTMerCode { get; set; }
        public string FTShpCode { get; set; }
        public string FTUsrCode { get; set; }
    }
}
