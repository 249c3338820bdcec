/*
 * Withholding-tax lookup by branch, customer and document, with an optional date and row limit.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.WithHoldingTax
{
    public class cmlReqWhTax
    {
        public string ptBchCode { get; set; }
        public string ptCstCode { get; set; }
        public string ptXshDocNo { get; set; }
        public DateTime? pdDocDate { get; set; }
        public int? pnLimit { get; set; }
    }
}
