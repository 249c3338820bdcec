/*
 * Request filter of four fields. pdDate is nullable, so a request may carry no date at all.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.Product
{
    public class cmlReqPdtItemDwn
    {
        public DateTime? pdDate { get; set; }
        public string ptAgnCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptWahCode { get; set; }
    }
}
