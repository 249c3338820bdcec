/*
 * Holds one row of response data and has no behaviour of its own; the nullable int and decimal
 * properties let a missing value stay null instead of turning into zero.
 */
namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    public class cmlResInfoSalDTFhn
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int? rnXsdSeqNo { get; set; }
        public int? rnXsfSeqNo { get; set; }
        public string rtPdtCode { get; set; }
        public string rtFhnRefCode { get; set; }
        public decimal? rcXsdQty { get; set; }
        public decimal? rcXsdQtyLef { get; set; }
        public decimal? rcXsdQtyRfn { get; set; }
        public string rtClrName { get; set; }
        public string rtPszName { get; set; }
        public string rtFabName { get; set; }
        public string rtSeaName { get; set; }
    }
}
