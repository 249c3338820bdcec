using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPosLastNo: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPosLastNoTmp
    {
        public DateTime? FDPosLastSale { get; set; }
        public int? FNPosDocType { get; set; }
        public int? FNPosLastNo { get; set; }
        public string FTPosCode { get; set; }
        public string FTPosComName { get; set; }
    }
}
