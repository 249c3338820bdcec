namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShiftSSumRcv; property names are the column names.
    /// </summary>
    public class cmlTPSTShiftSSumRcv
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public string FTRcvCode { get; set; }
        public string FTRcvDocType { get; set; }
        public decimal? FCRcvPayAmt { get; set; }
    }
}
