/*
 * Holds one TCNMCstAddress_L row as auto-properties that start null and accept any value
 * unchanged. It shares most FTAdd* members with cmlTCNMAddressTmp_L but has no FTAddFax, FTAddTel,
 * FTAddTaxNo or FTAddRefCode, and it adds FTCstCode, FTAreCode and FTZneCode.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstAddress_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstAddressTmp_L
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// Nothing in this class stops two staged rows from carrying the same FTCstCode, FNAddSeqNo
        /// and FNLngID; duplicates pass through unchanged.
        /// </summary>
        public int? FNAddSeqNo { get; set; }
        public int? FNLngID { get; set; }
        public string FTAddCountry { get; set; }
        public string FTAddGrpType { get; set; }
        public string FTAddLatitude { get; set; }
        public string FTAddLongitude { get; set; }
        public string FTAddName { get; set; }
        public string FTAddRefNo { get; set; }
        public string FTAddRmk { get; set; }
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
        public string FTAddVersion { get; set; }
        public string FTAddWebsite { get; set; }
        public string FTAreCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCstCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTZneCode { get; set; }
    }
}
