/*
 * Order list requests: one filters by branch, customer and agency, the other by branch, document
 * and agency.
 */
namespace TeldeVan.Models.Webservice.Required.SaleOrder
{
    /// <summary>
    /// Declares no members, so it serializes as an empty object.
    /// </summary>
    public class cmlReqSO {  }
    public class cmlReqOrdersByList {
        public string ptBchCode { get; set; }
        public string ptCstCode { get; set; }
        public string ptAgnCode { get; set; }
            }
    public class cmlReqOrdersByDoc {
        public string ptBchCode { get; set; }
        public string ptDocNo { get; set; }
        public string ptAgnCode { get; set; }
    }
}
