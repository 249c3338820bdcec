/*
 * Payment lookup filter by agency, document and customer; the limit and date are nullable, so
 * either can be left out.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.RcvPayment
{
    public class cmlReqRcvPayment
    {
        public string ptAgnCode { get; set; }
        public string ptDocNo { get; set; }
        public string ptCstCode { get; set; }
        public int? pnLimit { get; set; }
        public DateTime? pdDocDate { get; set; }
    }
}
