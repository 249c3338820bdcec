/*
 * Holds one CreditCard row; rcCrdChgPer is decimal?, which keeps the value exact in base ten and
 * lets it be null when the reply omits it.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.CreditCard
{
    /// <summary>
    /// One CreditCard row of the download reply.
    /// </summary>
    public class cmlResInfoCreditCard
    {
        public decimal? rcCrdChgPer { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtBnkCode { get; set; }
        public string rtCrdCode { get; set; }
        public string rtCrdCrdFmt { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
