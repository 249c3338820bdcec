/*
 * Holds one Rate row as settable properties, with no logic or validation.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Rate
{
    /// <summary>
    /// One Rate row of the download reply.
    /// </summary>
    public class cmlResInfoRate
    {
        public decimal? rcRteFraction { get; set; }
        public decimal? rcRteLastRate { get; set; }
        public decimal? rcRteMaxUnit { get; set; }
        /// <summary>
        /// rcRteRate and rcRteLastRate are separate decimal? values, and nothing here updates one
        /// from the other. Multiplying an amount by a null rate gives null, so 250 * (decimal?)null
        /// is null; use GetValueOrDefault() only where a result of 0 is acceptable.
        /// </summary>
        public decimal? rcRteRate { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdRteLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtRteCode { get; set; }
        public string rtRteIsoCode { get; set; }
        public string rtRteSign { get; set; }
        public string rtRteStaAlwChange { get; set; }
        public string rtRteStaLocal { get; set; }
        public string rtRteStaUse { get; set; }
        public string rtRteType { get; set; }
        public string rtRteTypeChg { get; set; }
    }
}
