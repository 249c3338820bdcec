namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMTxnAPI_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMTxnAPITmp_L
    {
        public int? FNLngID { get; set; }
        public string FTApiCode { get; set; }
        public string FTApiName { get; set; }
        public string FTApiRmk { get; set; }
    }
}
