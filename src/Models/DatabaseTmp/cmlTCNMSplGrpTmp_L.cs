namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSplGrp_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSplGrpTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSgpCode { get; set; }
        public string FTSgpName { get; set; }
        public string FTSgpRmk { get; set; }
    }
}
