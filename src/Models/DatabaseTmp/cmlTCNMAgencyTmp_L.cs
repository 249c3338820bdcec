namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMAgency_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMAgencyTmp_L
    {
        public long? FNLngID { get; set; }
        public string FTAgnCode { get; set; }
        public string FTAgnName { get; set; }
        public string FTAgnRmk { get; set; }
    }
}
