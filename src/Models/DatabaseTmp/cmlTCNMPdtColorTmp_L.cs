namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtColor_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtColorTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTClrCode { get; set; }
        public string FTClrName { get; set; }
        public string FTClrRmk { get; set; }
    }
}
