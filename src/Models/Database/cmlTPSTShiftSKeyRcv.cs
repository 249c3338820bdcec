namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShiftSKeyRcv; property names are the column names.
    /// </summary>
    public class cmlTPSTShiftSKeyRcv
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public string FTRcvCode { get; set; }
        public decimal? FCRcvPayAmt { get; set; }
        public decimal? FCRcvRndAmt { get; set; }
    }
}
