/*
 * Tax document lookup filter with an optional limit, date and document type.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Required.Tax
{
    public class cmlReqTax
    {
        public string ptBchCode { get; set; }
        public string ptCstCode { get; set; }
        public string ptXshDocNo { get; set; }
        public int? pnLimit { get; set; }
        public DateTime? pdDocDate { get; set; }
        public int? pnDocType { get; set; }
        /// <summary>
        /// Carries a list of document types alongside the single pnDocType; the class does not keep
        /// the two consistent.
        /// </summary>
        public List<int> panDocType { get; set; }
        public string ptAgnCode { get; set; }
    }
}
