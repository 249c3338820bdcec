using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPrice4PDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPrice4PDTTmp
    {
        public decimal? FCPgdPriceRet { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDPghDStart { get; set; }
        public DateTime? FDPghDStop { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPghDocNo { get; set; }
        public string FTPghDocType { get; set; }
        public string FTPghStaAdj { get; set; }
        public string FTPghTStart { get; set; }
        public string FTPghTStop { get; set; }
        public string FTPplCode { get; set; }
        public string FTPunCode { get; set; }
    }
}
