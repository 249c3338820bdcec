/*
 * Reply header row of nullable auto-properties in name order, with no logic. rtBchCode, rtPplCode
 * and rtUsrCode sit beside its own rtCphDocNo.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One SolvenixHD row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenixHD
    {
        /// <summary>
        /// rcCphDisValue and rcCphMinValue are not interpreted here. rtCphDisType is a separate
        /// string, and the class applies none of them to any amount.
        /// </summary>
        public decimal? rcCphDisValue { get; set; }
        public decimal? rcCphMinValue { get; set; }
        /// <summary>
        /// The date range sits in DateTime? fields and the time range in the strings rtCphTimeStart
        /// and rtCphTimeStop. They are neither combined nor checked for order here.
        /// </summary>
        public DateTime? rdCphDateStart { get; set; }
        public DateTime? rdCphDateStop { get; set; }
        public DateTime? rdCphDocDate { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rnCphFmtLen and rtCphFmtPrefix are separate fields, and no code here builds or checks a
        /// value from them.
        /// </summary>
        public int? rnCphFmtLen { get; set; }
        public int? rnCphLimitUsePerBill { get; set; }
        public string rtBchCode { get; set; }
        public string rtCphDisType { get; set; }
        public string rtCphDocNo { get; set; }
        public string rtCphFmtPrefix { get; set; }
        public string rtCphRefAccCode { get; set; }
        public string rtCphRefInt { get; set; }
        public string rtCphStaApv { get; set; }
        public string rtCphStaClosed { get; set; }
        public string rtCphStaDelMQ { get; set; }
        public string rtCphStaDoc { get; set; }
        public string rtCphStaOnTopPmt { get; set; }
        public string rtCphStaPrcDoc { get; set; }
        public string rtCphTimeStart { get; set; }
        public string rtCphTimeStop { get; set; }
        public string rtCphUsrApv { get; set; }
        public string rtCptCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPplCode { get; set; }
        public string rtStaChkMember { get; set; }
        public string rtUsrCode { get; set; }
    }
}
