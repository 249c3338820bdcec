/*
 * Holds one CstPoint row with three decimal? amounts, five nullable dates, two int? counts and a
 * set of strings, all set straight from the reply without checks.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// One CstPoint row of the download reply.
    /// </summary>
    public class cmlResInfoCstPoint
    {
        public decimal? rcPntBillAmt { get; set; }
        public decimal? rcPntOptBuyAmt { get; set; }
        public decimal? rcPntOptGetAmt { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdPntDate { get; set; }
        public DateTime? rdPntSplExpired { get; set; }
        public DateTime? rdPntSplStart { get; set; }
        public int? rnPntB4Bill { get; set; }
        public int? rnPntBillQty { get; set; }
        public string rtBchCode { get; set; }
        /// <summary>
        /// rtCptJDate and rtCptTime are strings while the other date members are DateTime?, so
        /// these two are never parsed here and keep whatever format the reply sends.
        /// </summary>
        public string rtCptJDate { get; set; }
        public string rtCptTime { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCstCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPntCardType { get; set; }
        public string rtPntExpired { get; set; }
        public string rtPntRefDoc { get; set; }
        public string rtPntStaExpired { get; set; }
        public string rtPntStaPrcDoc { get; set; }
        public string rtSplCode { get; set; }
    }
}
