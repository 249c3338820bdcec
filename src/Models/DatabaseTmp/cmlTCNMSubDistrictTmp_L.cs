namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSubDistrict_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSubDistrictTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSudCode { get; set; }
        public string FTSudName { get; set; }
    }
}
