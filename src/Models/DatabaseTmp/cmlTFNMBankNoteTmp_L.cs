namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMBankNote_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMBankNoteTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTBntCode { get; set; }
        public string FTBntName { get; set; }
        public string FTBntRmk { get; set; }
        public string FTRteCode { get; set; }
    }
}
