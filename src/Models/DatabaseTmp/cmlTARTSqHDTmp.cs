/*
 * Holds one TARTSqHDTmp header as settable properties with no logic. Its columns follow
 * cmlTPSTTaxHD, but it lacks FTAgnCode, FTRsnCode, FTXshRefTax, FTXshStaETax, FTXshETaxStatus,
 * FCXshLeftCN and FCXshLeftDN. It carries FTXshStaPrcDoc where cmlTPSTTaxHD has FTXshStaPrcStk.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Row of table TARTSqHDTmp; quotation header downloaded from the back office; property names are the column names.
    /// </summary>
    public class cmlTARTSqHDTmp
    {
        public string FTBchCode { get; set; }
        /// <summary>
        /// FTBchCode and FTXshDocNo also appear on cmlTARTSqDTTmp. With no navigation property,
        /// these values are what pairs lines with this header, so a null FTXshDocNo leaves nothing
        /// to match on.
        /// </summary>
        public string FTXshDocNo { get; set; }
        public string FTShpCode { get; set; }
        public int? FNXshDocType { get; set; }
        public DateTime? FDXshDocDate { get; set; }
        public string FTXshCshOrCrd { get; set; }
        public string FTXshVATInOrEx { get; set; }
        public string FTDptCode { get; set; }
        public string FTWahCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public string FTUsrCode { get; set; }
        public string FTSpnCode { get; set; }
        public string FTXshApvCode { get; set; }
        public string FTCstCode { get; set; }
        public string FTXshDocVatFull { get; set; }
        public string FTXshRefExt { get; set; }
        public DateTime? FDXshRefExtDate { get; set; }
        public string FTXshRefInt { get; set; }
        public DateTime? FDXshRefIntDate { get; set; }
        public string FTXshRefAE { get; set; }
        public int? FNXshDocPrint { get; set; }
        public string FTRteCode { get; set; }
        public decimal? FCXshRteFac { get; set; }
        /// <summary>
        /// The FCXsh totals, FCXshVat, FCXshVatable and FCXshGrand are stored, not computed, and
        /// each is decimal?. A sum such as FCXshTotal + FCXshRnd is null if FCXshRnd was never set,
        /// even when FCXshTotal is 250m.
        /// </summary>
        public decimal? FCXshTotal { get; set; }
        public decimal? FCXshTotalNV { get; set; }
        public decimal? FCXshTotalNoDis { get; set; }
        public decimal? FCXshTotalB4DisChgV { get; set; }
        public decimal? FCXshTotalB4DisChgNV { get; set; }
        public string FTXshDisChgTxt { get; set; }
        public decimal? FCXshDis { get; set; }
        public decimal? FCXshChg { get; set; }
        public decimal? FCXshTotalAfDisChgV { get; set; }
        public decimal? FCXshTotalAfDisChgNV { get; set; }
        public decimal? FCXshRefAEAmt { get; set; }
        public decimal? FCXshAmtV { get; set; }
        public decimal? FCXshAmtNV { get; set; }
        public decimal? FCXshVat { get; set; }
        public decimal? FCXshVatable { get; set; }
        public string FTXshWpCode { get; set; }
        public decimal? FCXshWpTax { get; set; }
        public decimal? FCXshGrand { get; set; }
        public decimal? FCXshRnd { get; set; }
        public string FTXshGndText { get; set; }
        /// <summary>
        /// FCXshPaid and FCXshLeft are independent decimal? values; setting FCXshPaid does not
        /// update FCXshLeft, so changing one leaves the other as it was.
        /// </summary>
        public decimal? FCXshPaid { get; set; }
        public decimal? FCXshLeft { get; set; }
        public string FTXshRmk { get; set; }
        public string FTXshStaRefund { get; set; }
        public string FTXshStaDoc { get; set; }
        public string FTXshStaApv { get; set; }
        public string FTXshStaPrcDoc { get; set; }
        public string FTXshStaPaid { get; set; }
        /// <summary>
        /// FNXshStaDocAct and FNXshStaRef are int? while the FTXshSta fields are strings. A null
        /// int? compares unequal to every number, so FNXshStaDocAct == 1 is false when it is unset.
        /// </summary>
        public int? FNXshStaDocAct { get; set; }
        public int? FNXshStaRef { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
