namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCst_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstTmp_L
    {
        public string FTCstCode { get; set; }
        public string FNLngID { get; set; }
        public string FTCstName { get; set; }
        public string FTCstNameOth { get; set; }
        public string FTCstRmk { get; set; }
    }
}
