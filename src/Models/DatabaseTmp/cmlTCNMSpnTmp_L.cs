namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSpn_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSpnTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSpnCode { get; set; }
        public string FTSpnName { get; set; }
        public string FTSpnRmk { get; set; }
    }
}
