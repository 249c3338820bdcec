/*
 * Carries one TaxAddr reply row. Its address text is split across rtAddV1* and rtAddV2* members,
 * alongside rtCstCode, rnLngID and audit data. Every member is settable, with no checks.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.TaxAddress
{
    /// <summary>
    /// One TaxAddr row of the download reply.
    /// </summary>
    public class cmlResInfoTaxAddr
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// A row with no rnLngID holds null, which is distinct from 0.
        /// </summary>
        public int? rnLngID { get; set; }
        public string rtAddCountry { get; set; }
        public string rtAddFax { get; set; }
        public string rtAddLatitude { get; set; }
        /// <summary>
        /// Latitude and longitude are strings, so no numeric range is enforced.
        /// </summary>
        public string rtAddLongitude { get; set; }
        public string rtAddName { get; set; }
        public string rtAddRefNo { get; set; }
        public string rtAddRmk { get; set; }
        public string rtAddStaBchCode { get; set; }
        public string rtAddStaBusiness { get; set; }
        public string rtAddStaHQ { get; set; }
        /// <summary>
        /// rtAddTaxNo is text, so leading zeros survive, and no format or length is checked.
        /// </summary>
        public string rtAddTaxNo { get; set; }
        public string rtAddTel { get; set; }
        public string rtAddV1DstCode { get; set; }
        public string rtAddV1No { get; set; }
        public string rtAddV1PostCode { get; set; }
        public string rtAddV1PvnCode { get; set; }
        public string rtAddV1Road { get; set; }
        public string rtAddV1Soi { get; set; }
        public string rtAddV1SubDist { get; set; }
        public string rtAddV1Village { get; set; }
        public string rtAddV2Desc1 { get; set; }
        public string rtAddV2Desc2 { get; set; }
        /// <summary>
        /// rtAddVersion is a plain string; nothing here ties it to which rtAddV1* or rtAddV2*
        /// members are filled.
        /// </summary>
        public string rtAddVersion { get; set; }
        public string rtAddWebsite { get; set; }
        public string rtAgnCode { get; set; }
        public string rtAreCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCstCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtZneCode { get; set; }
    }
}
