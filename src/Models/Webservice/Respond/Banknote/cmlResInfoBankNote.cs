/*
 * Reply row of nullable fields in name order. rcBntRateAmt is a decimal? and rtRteCode a separate
 * string, and no conversion between them happens here.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Banknote
{
    /// <summary>
    /// One BankNote row of the download reply.
    /// </summary>
    public class cmlResInfoBankNote
    {
        public decimal? rcBntRateAmt { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtBntCode { get; set; }
        public string rtBntStaShw { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtRteCode { get; set; }
    }
}
