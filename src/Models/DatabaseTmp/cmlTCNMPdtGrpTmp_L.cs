namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtGrp_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtGrpTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPgpChain { get; set; }
        public string FTPgpChainName { get; set; }
        public string FTPgpName { get; set; }
        public string FTPgpRmk { get; set; }
    }
}
