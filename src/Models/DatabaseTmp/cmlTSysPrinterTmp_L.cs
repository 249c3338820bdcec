namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TSysPrinter_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTSysPrinterTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTSppCode { get; set; }
        public string FTSppName { get; set; }
    }
}
