namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMAdMsg_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMAdMsgTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTAdvCode { get; set; }
        public string FTAdvMsg { get; set; }
        public string FTAdvName { get; set; }
        public string FTAdvRmk { get; set; }
    }
}
