namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTSalRD; property names are the column names.
    /// </summary>
    public class cmlTPSTSalRD
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public int? FNXrdSeqNo { get; set; }
        public string FTRdhDocType { get; set; }
        public int? FNXrdRefSeq { get; set; }
        public string FTXrdRefCode { get; set; }
        public decimal? FCXrdPdtQty { get; set; }
        public int? FNXrdPntUse { get; set; }
    }
}
