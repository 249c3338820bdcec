/*
 * Holds one PdtApv4Pdt row; compared with cmlResInfoPdtApv4Cst it carries only rcPgdPriceRet among
 * the prices and adds rtCreateBy and rdCreateOn.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ProductPrice
{
    /// <summary>
    /// One PdtApv4Pdt row of the download reply.
    /// </summary>
    public class cmlResInfoPdtApv4Pdt
    {
        public decimal? rcPgdPriceRet { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rdPghDStart and rdPghDStop are DateTime? and rtPghTStart and rtPghTStop are strings,
        /// unchecked against each other, so an inverted range is kept as sent.
        /// </summary>
        public DateTime? rdPghDStart { get; set; }
        public DateTime? rdPghDStop { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPghDocNo { get; set; }
        public string rtPghDocType { get; set; }
        public string rtPghStaAdj { get; set; }
        public string rtPghTStart { get; set; }
        public string rtPghTStop { get; set; }
        public string rtPplCode { get; set; }
        public string rtPunCode { get; set; }
    }
}
