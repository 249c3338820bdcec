/*
 * Deposit lookup filter by branch, document and customer, with an optional limit and date and a
 * paid status kept as text.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.RevDeposit
{
    public class cmlReqRcvDeposit
    {
        public string ptBchCode { get; set; }
        public string ptDocNo { get; set; }
        public string ptCstCode { get; set; }
        public int? pnLimit { get; set; }
        public DateTime? pdDocDate { get; set; }
        public string ptStaPaid { get; set; }
    }
}
