namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstOcp_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstOcpTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTOcpCode { get; set; }
        public string FTOcpName { get; set; }
        public string FTOcpRmk { get; set; }
    }
}
