/*
 * Holds one TPSTWhTaxHD header as settable properties; it is a reduced form of cmlTPSTTaxHD. It
 * keeps FTBchCode and FTXshDocNo but has no FTAgnCode, so cmlTPSTWhTaxDT rows, which also lack
 * FTAgnCode, pair with it on FTBchCode and FTXshDocNo alone.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTWhTaxHD; property names are the column names.
    /// </summary>
    public class cmlTPSTWhTaxHD
    {
        /// <summary>
        /// FCXshGrand, FCXshTotal, FCXshVat, FCXshVatable and FCXshWpTax are separate decimal?
        /// values. The class computes none of them, so each is only as current as whatever code
        /// last set it.
        /// </summary>
        public decimal? FCXshGrand { get; set; }
        public decimal? FCXshTotal { get; set; }
        public decimal? FCXshVat { get; set; }
        public decimal? FCXshVatable { get; set; }
        public decimal? FCXshWpTax { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDXshDocDate { get; set; }
        public DateTime? FDXshRefIntDate { get; set; }
        public int? FNXshDocPrint { get; set; }
        /// <summary>
        /// FNXshStaDocAct and FNXshStaRef are int? while FTXshStaApv and FTXshStaDoc are strings,
        /// so a status check must match each field's type.
        /// </summary>
        public int? FNXshStaDocAct { get; set; }
        public int? FNXshStaRef { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCstCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPosCode { get; set; }
        public string FTRteCode { get; set; }
        public string FTShfCode { get; set; }
        public string FTUsrCode { get; set; }
        public string FTXshApvCode { get; set; }
        public string FTXshCshOrCrd { get; set; }
        public string FTXshDocNo { get; set; }
        public string FTXshGndText { get; set; }
        public string FTXshRefInt { get; set; }
        public string FTXshRmk { get; set; }
        public string FTXshStaApv { get; set; }
        public string FTXshStaDoc { get; set; }
        public string FTXshVATInOrEx { get; set; }
        public string FTXshRefExt { get; set; }
        public DateTime? FDXshRefExtDate { get; set; }
    }
}
