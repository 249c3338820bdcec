namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShiftSKeyBN; property names are the column names.
    /// </summary>
    public class cmlTPSTShiftSKeyBN
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public string FTBntCode { get; set; }
        public decimal? FCKbnRateAmt { get; set; }
        public int? FNKbnQty { get; set; }
        public decimal? FCKbnAmt { get; set; }
    }
}
