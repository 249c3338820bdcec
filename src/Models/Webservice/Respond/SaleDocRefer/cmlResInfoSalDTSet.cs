/*
 * Holds one row of response data; both sequence numbers are plain ints that default to 0 when
 * unset, while quantity and price stay nullable.
 */
namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    public class cmlResInfoSalDTSet
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int rnXsdSeqNo { get; set; }
        public int rnPstSeqNo { get; set; }
        public string rtPdtCode { get; set; }
        public string rtXsdPdtName { get; set; }
        public string rtPunCode { get; set; }
        public decimal? rcXsdQtySet { get; set; }
        public decimal? rcXsdSalePrice { get; set; }
    }
}
