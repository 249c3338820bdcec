/*
 * Holds one CstAddrLng row: two int? members, two nullable dates and many string members, none of
 * them validated or combined here; a missing member stays null.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.CustomerAddress
{
    /// <summary>
    /// One CstAddrLng row of the download reply.
    /// </summary>
    public class cmlResInfoCstAddrLng
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnAddSeqNo { get; set; }
        public int? rnLngID { get; set; }
        public string rtAddCountry { get; set; }
        public string rtAddGrpType { get; set; }
        /// <summary>
        /// rtAddLatitude and rtAddLongitude are strings, so no numeric range is enforced; a caller
        /// that needs numbers must parse them and handle null or malformed text.
        /// </summary>
        public string rtAddLatitude { get; set; }
        public string rtAddLongitude { get; set; }
        public string rtAddName { get; set; }
        public string rtAddRefNo { get; set; }
        public string rtAddRmk { get; set; }
        /// <summary>
        /// The rtAddV1 members and the rtAddV2Desc members form separate groups alongside
        /// rtAddVersion; this class stores all of them and does not choose between them.
        /// </summary>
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
        public string rtAddVersion { get; set; }
        public string rtAddWebsite { get; set; }
        public string rtAreCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCstCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtZneCode { get; set; }
    }
}
