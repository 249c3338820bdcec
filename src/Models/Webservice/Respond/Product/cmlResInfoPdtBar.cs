/*
 * Holds one PdtBar row with two int? sequences, two nullable dates and string codes.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Product
{
    /// <summary>
    /// One PdtBar row of the download reply.
    /// </summary>
    public class cmlResInfoPdtBar
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnBarRefSeq { get; set; }
        public int? rnPldSeq { get; set; }
        /// <summary>
        /// rtBarCode is a string, so any leading zeros in the value are kept; nothing here checks
        /// that it is unique across rows.
        /// </summary>
        public string rtBarCode { get; set; }
        public string rtBarStaAlwSale { get; set; }
        public string rtBarStaByGen { get; set; }
        public string rtBarStaUse { get; set; }
        public string rtCreateBy { get; set; }
        public string rtFhnRefCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPlcCode { get; set; }
        public string rtPunCode { get; set; }
    }
}
