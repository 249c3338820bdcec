/*
 * Request with branch, agency and warehouse codes and an optional date. pnRow and pnStartRow are
 * plain ints, so they default to zero when not set.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.AdjustPrice
{
    public class cmlReqAdjPriItemDwn
    {
        public string ptBchCode { get; set; }
        public string ptAgnCode { get; set; }
        public string ptWahCode { get; set; }
        public DateTime? pdDate { get; set; }
        public int pnRow { get; set; }
        public int pnStartRow { get; set; }
    }
}
