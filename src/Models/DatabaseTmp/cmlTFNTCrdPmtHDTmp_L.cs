namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCrdPmtHD_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCrdPmtHDTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTBchCode { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPmhName { get; set; }
        public string FTPmhNameSlip { get; set; }
    }
}
