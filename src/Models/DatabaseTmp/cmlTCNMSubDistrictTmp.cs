using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSubDistrict: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSubDistrictTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTDstCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSudCode { get; set; }
        public string FTSudLatitude { get; set; }
        public string FTSudLongitude { get; set; }
    }
}
