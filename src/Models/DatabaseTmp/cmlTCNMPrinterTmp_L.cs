namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPrinter_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPrinterTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTPrnCode { get; set; }
        public string FTPrnName { get; set; }
        public string FTPrnRmk { get; set; }
    }
}
