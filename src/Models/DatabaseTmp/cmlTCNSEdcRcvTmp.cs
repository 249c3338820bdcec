namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNSEdcRcv: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNSEdcRcvTmp
    {
        public long? FNErcLenData { get; set; }
        public long? FNErcSeq { get; set; }
        public string FTErcFedType { get; set; }
        public string FTErcKey { get; set; }
        public string FTErcTransCode { get; set; }
        public string FTErcType { get; set; }
        public string FTErcValType { get; set; }
        public string FTErcValue { get; set; }
        public string FTFmtCode { get; set; }
        public string FTSedCode { get; set; }
    }
}
