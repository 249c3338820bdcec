/*
 * Both request shapes carry a branch code and a document number. cmlReqUpdateDocVatFull adds one
 * more string, ptDocVatFull.
 */
namespace TeldeVan.Models.Webservice.Required.ABB
{
    public class cmlReqABB
    {
        public string ptBchCode { get; set; }
        public string ptDocNo { get; set; }
    }

    public class cmlReqUpdateDocVatFull
    {
        public string ptBchCode { get; set; }
        public string ptDocNo { get; set; }
        public string ptDocVatFull { get; set; }
    }

}
