/*
 * Holds one TPSTTaxHDAddress row as plain settable properties. Apart from the audit dates, every
 * column is a string, including FTAddLatitude and FTAddLongitude, and any of them may be null.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTTaxHDAddress; property names are the column names.
    /// </summary>
    public class cmlTPSTTaxHDAddress
    {
        /// <summary>
        /// Two groups of address text sit side by side: the FTAddV1 fields split into parts, and
        /// FTAddV2Desc1 and FTAddV2Desc2 as free lines. FTAddVersion is a plain string, and nothing
        /// here stops both groups from being filled at once.
        /// </summary>
        public string FTAddV1DstCode { get; set; }
        public string FTAddV1No { get; set; }
        public string FTAddV1PostCode { get; set; }
        public string FTAddV1PvnCode { get; set; }
        public string FTAddV1Road { get; set; }
        public string FTAddV1Soi { get; set; }
        public string FTAddV1SubDist { get; set; }
        public string FTAddV1Village { get; set; }
        public string FTAddV2Desc1 { get; set; }
        public string FTAddV2Desc2 { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public string FTAddTaxNo { get; set; }
        public string FTAddName { get; set; }
        public string FTAddRmk { get; set; }
        public string FTAddCountry { get; set; }
        public string FTAreCode { get; set; }
        public string FTZneCode { get; set; }
        public string FTAddVersion { get; set; }
        public string FTAddWebsite { get; set; }
        /// <summary>
        /// These coordinates are strings, unlike the decimal? cLatitude and cLongitude on
        /// cmlTPSTShift. Parse them with decimal.TryParse and an invariant culture, so that a
        /// locale using a comma as decimal separator does not misread "13.75".
        /// </summary>
        public string FTAddLongitude { get; set; }
        public string FTAddLatitude { get; set; }
        public string FTAddStaBusiness { get; set; }
        public string FTAddStaHQ { get; set; }
        public string FTAddStaBchCode { get; set; }
        public string FTAddTel { get; set; }
        public string FTAddFax { get; set; }
        public string FTAddRefNo { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTAddPostCode { get; set; }
        public string FTAddEmail { get; set; }
    }
}
