using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPosSpcCat: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPosSpcCatTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNCatSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPbnCode { get; set; }
        public string FTPdtCat1 { get; set; }
        public string FTPdtCat2 { get; set; }
        public string FTPdtCat3 { get; set; }
        public string FTPdtCat4 { get; set; }
        public string FTPdtCat5 { get; set; }
        public string FTPgpChain { get; set; }
        public string FTPmoCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTPtyCode { get; set; }
        public string FTShpCode { get; set; }
        public string FTTcgCode { get; set; }
    }
}
