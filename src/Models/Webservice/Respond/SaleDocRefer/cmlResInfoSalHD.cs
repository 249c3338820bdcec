/*
 * Holds one SalHD row as settable properties: codes, reference fields, a long series of decimal?
 * totals, status strings and audit fields. The class has no logic, so none of its totals is
 * derived from or checked against the others, and every value-typed field stays null when it is
 * not set.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    /// <summary>
    /// One SalHD row of the download reply.
    /// </summary>
    public class cmlResInfoSalHD
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtShpCode { get; set; }
        public int? rnXshDocType { get; set; }
        /// <summary>
        /// rdXshDocDate and the two reference dates are DateTime?, while rtXshRefExt and
        /// rtXshRefInt are strings. Each date may be null even when its matching string is set,
        /// because nothing ties them together.
        /// </summary>
        public DateTime? rdXshDocDate { get; set; }
        public string rtXshCshOrCrd { get; set; }
        public string rtXshVATInOrEx { get; set; }
        public string rtDptCode { get; set; }
        public string rtWahCode { get; set; }
        public string rtPosCode { get; set; }
        public string rtShfCode { get; set; }
        public int? rnSdtSeqNo { get; set; }
        public string rtUsrCode { get; set; }
        public string rtSpnCode { get; set; }
        public string rtXshApvCode { get; set; }
        public string rtCstCode { get; set; }
        public string rtXshDocVatFull { get; set; }
        public string rtXshRefExt { get; set; }
        public DateTime? rdXshRefExtDate { get; set; }
        public string rtXshRefInt { get; set; }
        public DateTime? rdXshRefIntDate { get; set; }
        public string rtXshRefAE { get; set; }
        /// <summary>
        /// rnXshDocPrint is int? here but Int64? on cmlResInfoTARTSqHD, so copying from that type
        /// needs an explicit cast.
        /// </summary>
        public int? rnXshDocPrint { get; set; }
        public string rtRteCode { get; set; }
        /// <summary>
        /// rcXshRteFac is a decimal? kept apart from rtRteCode. Multiplying an amount by it yields
        /// null when it is missing, so 100 * null is null.
        /// </summary>
        public decimal? rcXshRteFac { get; set; }
        /// <summary>
        /// The totals from rcXshTotal to rcXshLeft are independent decimal? values. Adding or
        /// subtracting them propagates null, so rcXshGrand - rcXshPaid is null if either one is
        /// missing; use GetValueOrDefault() only where treating a missing value as 0 is acceptable.
        /// </summary>
        public decimal? rcXshTotal { get; set; }
        public decimal? rcXshTotalNV { get; set; }
        public decimal? rcXshTotalNoDis { get; set; }
        public decimal? rcXshTotalB4DisChgV { get; set; }
        public decimal? rcXshTotalB4DisChgNV { get; set; }
        public string rtXshDisChgTxt { get; set; }
        public decimal? rcXshDis { get; set; }
        public decimal? rcXshChg { get; set; }
        public decimal? rcXshTotalAfDisChgV { get; set; }
        public decimal? rcXshTotalAfDisChgNV { get; set; }
        public decimal? rcXshRefAEAmt { get; set; }
        public decimal? rcXshAmtV { get; set; }
        public decimal? rcXshAmtNV { get; set; }
        public decimal? rcXshVat { get; set; }
        public decimal? rcXshVatable { get; set; }
        public string rtXshWpCode { get; set; }
        public decimal? rcXshWpTax { get; set; }
        public decimal? rcXshGrand { get; set; }
        public decimal? rcXshRnd { get; set; }
        public string rtXshGndText { get; set; }
        public decimal? rcXshPaid { get; set; }
        public decimal? rcXshLeft { get; set; }
        public string rtXshRmk { get; set; }
        public string rtXshStaRefund { get; set; }
        public string rtXshStaDoc { get; set; }
        public string rtXshStaApv { get; set; }
        public string rtXshStaPrcStk { get; set; }
        public string rtXshStaPaid { get; set; }
        /// <summary>
        /// rnXshStaDocAct and rnXshStaRef are int?, while the other Sta fields are strings, so they
        /// cannot be compared with those directly.
        /// </summary>
        public int? rnXshStaDocAct { get; set; }
        public int? rnXshStaRef { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtRsnCode { get; set; }
        public string rtXshAppVer { get; set; }
        public string rtChnCode { get; set; }
        public string rtAppCode { get; set; }
        public string rtXshRefTax { get; set; }
        public string rtXshStaETax { get; set; }
        public string rtXshStaPrcDoc { get; set; }
        public string rtXshStaDelMQ { get; set; }
        public string rtXshETaxStatus { get; set; }
    }
}
