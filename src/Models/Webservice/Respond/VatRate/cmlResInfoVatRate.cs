/*
 * Carries one VatRate reply row. rcVatRate is a nullable decimal and rdVatStart a nullable date,
 * and both stay null when unset.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.VatRate
{
    /// <summary>
    /// One VatRate row of the download reply.
    /// </summary>
    public class cmlResInfoVatRate
    {
        public decimal? rcVatRate { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdVatStart { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtVatCode { get; set; }
    }
}
