namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShiftSLastDoc; property names are the column names.
    /// </summary>
    public class cmlTPSTShiftSLastDoc
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public int? FNLstDocType { get; set; }
        public string FTLstDocNoFrm { get; set; }
        public string FTLstDocNoTo { get; set; }
    }
}
