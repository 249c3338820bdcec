/*
 * A stock check that adds a unit code and two document numbers to the standard check's product,
 * branch, warehouse, quantity and agency fields.
 */
namespace TeldeVan.Models.Webservice.Required.StockADA
{
    public class cmlReqChkStockADA
    {
        public string ptPdtCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptWahCode { get; set; }
        public string ptWahStaType { get; set; }
        public decimal pcQty { get; set; }
        public string ptAgnCode { get; set; }
        public string ptPunCode { get; set; }
        public string ptDocNo { get; set; }
        public string ptRefDocNo { get; set; }

    }
}
