namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSlipMsgDT_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSlipMsgDTTmp_L
    {
        public int? FNLngID { get; set; }
        public int? FNSmgSeq { get; set; }
        public string FTSmgCode { get; set; }
        public string FTSmgName { get; set; }
        public string FTSmgType { get; set; }
    }
}
