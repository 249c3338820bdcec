using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMMerchant: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMMerchantTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTMerCode { get; set; }
        public string FTMerEmail { get; set; }
        public string FTMerFax { get; set; }
        public string FTMerMo { get; set; }
        public string FTMerRefCode { get; set; }
        public string FTMerStaActive { get; set; }
        public string FTMerTel { get; set; }
        public string FTPplCode { get; set; }
    }
}
