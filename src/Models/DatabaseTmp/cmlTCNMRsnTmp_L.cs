namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMRsn_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMRsnTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTRsnCode { get; set; }
        public string FTRsnName { get; set; }
        public string FTRsnRmk { get; set; }
    }
}
