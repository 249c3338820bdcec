namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMDistrict_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMDistrictTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTDstCode { get; set; }
        public string FTDstName { get; set; }
    }
}
