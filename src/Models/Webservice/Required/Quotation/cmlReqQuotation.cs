/*
 * Two quotation lookup requests. The first is keyed by agency, branch, document, reference table
 * and customer, with an optional item limit and date. The second is keyed by branch, customer, car
 * and two job numbers.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.Quotation
{
    public class cmlReqQuotation
    {
        public string ptAgnCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptDocNo { get; set; }
        public string ptRefTable { get; set; }
        public string ptCstCode { get; set; }
        public int? pnLimitItems { get; set; }
        public string ptStaNoRefWhTax { get; set; }
        /// <summary>
        /// A nullable DateTime, so a missing date is distinct from DateTime.MinValue.
        /// </summary>
        public DateTime? pdDocDate { get; set; }
    }

    public class cmlReqSrvQuotation
    {
        public string ptBchCode { get; set; }
        public string ptCstCode { get; set; }
        public string ptCarCode { get; set; }
        public int? pnTopRow { get; set; }
        public string ptJob1ReqNo { get; set; }
        public string ptJob2OrdNo { get; set; }
    }

}
