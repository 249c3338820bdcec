using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMDistrict: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMDistrictTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDstCode { get; set; }
        public string FTDstLatitude { get; set; }
        public string FTDstLongitude { get; set; }
        public string FTDstPost { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPvnCode { get; set; }
    }
}
