namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFHMPdtF4Group_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFHMPdtF4GroupTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTPgpCode { get; set; }
        public string FTPgpName { get; set; }
        public string FTPgpRmk { get; set; }
    }
}
