/*
 * Sale lookup filter with an optional date, document type and limit. Unlike the SaleDocRefer type
 * of the same name, it also carries a customer code and paid status.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.Sale
{
    public class cmlReqSaleDwn
    {
        public string ptBchCode { get; set; }
        public string ptDocNo { get; set; }
        public DateTime? pdSaleDate { get; set; }
        public int? pnDoctype { get; set; }
        public string ptMerCode { get; set; }
        public string ptAgnCode { get; set; }
        public string ptCstCode { get; set; }
        public int? pnLimit { get; set; }
        public string ptStaPaid { get; set; }
    }
}
