namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSpl_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSplTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSplBillRmk { get; set; }
        public string FTSplCode { get; set; }
        public string FTSplName { get; set; }
        public string FTSplNameOth { get; set; }
        public string FTSplPayRmk { get; set; }
        public string FTSplRmk { get; set; }
        public string FTSplViaRmk { get; set; }
    }
}
