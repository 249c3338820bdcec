namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TFNMBankNote (quick amounts of the payment screen) with its image (TCNMImgObj).
    /// </summary>
    public class cmlTFNMBankNote
    {
        public string FTAgnCode { get; set; }
        public string FTBntCode { get; set; }
        public string FTRteCode { get; set; }
        public decimal? FCBntRateAmt { get; set; }
        public string FTBntStaShw { get; set; }
        public string FTImgObj { get; set; }
    }
}
