namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtBrand_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtBrandTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPbnCode { get; set; }
        public string FTPbnName { get; set; }
        public string FTPbnRmk { get; set; }
    }
}
