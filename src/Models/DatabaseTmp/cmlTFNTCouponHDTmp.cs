/*
 * Holds one TFNTCouponHD row as auto-properties that start null. Start and stop are split between
 * the DateTime? members FDCphDateStart/FDCphDateStop and the string members
 * FTCphTimeStart/FTCphTimeStop, so reading a full start or stop means joining a date with a parsed
 * string.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNTCouponHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNTCouponHDTmp
    {
        /// <summary>
        /// FCCphDisValue and FCCphMinValue are decimal?, which keeps base-10 values exact: 0.10
        /// plus 0.20 gives exactly 0.30, with no rounding drift.
        /// </summary>
        public decimal? FCCphDisValue { get; set; }
        public decimal? FCCphMinValue { get; set; }
        public DateTime? FDCphDateStart { get; set; }
        public DateTime? FDCphDateStop { get; set; }
        public DateTime? FDCphDocDate { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// FNCphFmtLen and FNCphLimitUsePerBill are int? with no range check, so 0, negative values
        /// and null all pass through unchanged.
        /// </summary>
        public int? FNCphFmtLen { get; set; }
        public int? FNCphLimitUsePerBill { get; set; }
        public string FTBchCode { get; set; }
        public string FTCphDisType { get; set; }
        public string FTCphDocNo { get; set; }
        public string FTCphFmtPrefix { get; set; }
        public string FTCphRefAccCode { get; set; }
        public string FTCphRefInt { get; set; }
        public string FTCphStaApv { get; set; }
        public string FTCphStaClosed { get; set; }
        public string FTCphStaDelMQ { get; set; }
        public string FTCphStaDoc { get; set; }
        public string FTCphStaOnTopPmt { get; set; }
        public string FTCphStaPrcDoc { get; set; }
        public string FTCphTimeStart { get; set; }
        public string FTCphTimeStop { get; set; }
        public string FTCphUsrApv { get; set; }
        public string FTCptCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPplCode { get; set; }
        public string FTStaChkMember { get; set; }
        public string FTUsrCode { get; set; }
    }
}
