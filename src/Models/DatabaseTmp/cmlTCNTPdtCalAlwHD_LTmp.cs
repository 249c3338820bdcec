namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtCalAlwHD_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtCalAlwHD_LTmp
    {
        public int? FNLngID { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPahDocNo { get; set; }
        public string FTPahName { get; set; }
        public string FTPmhRmk { get; set; }
    }
}
