namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMAgencySpc: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMAgencySpcTmp
    {
        public string FTAgnCode { get; set; }
        public string FTCmpVatInOrEx { get; set; }
        public string FTRteCode { get; set; }
        public string FTVatCode { get; set; }
    }
}
