/*
 * Holds one row of response data; unlike the nullable numbers, rnXsdSeqNo is a plain int, so it
 * reads 0 when never set.
 */
namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    public class cmlResInfoSalDTSN
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int rnXsdSeqNo { get; set; }
        public string rtPdtSerial { get; set; }
        public string rtXsdStaRet { get; set; }
        public string rtPdtBatchID { get; set; }
        public decimal? rcXsdQty { get; set; }
    }
}
