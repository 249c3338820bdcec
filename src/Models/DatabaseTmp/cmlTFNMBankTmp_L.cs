namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMBank_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMBankTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTBnkCode { get; set; }
        public string FTBnkName { get; set; }
        public string FTBnkRmk { get; set; }
    }
}
