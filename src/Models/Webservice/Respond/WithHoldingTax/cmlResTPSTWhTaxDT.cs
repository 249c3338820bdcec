/*
 * Holds one detail line of a withholding tax document: product and unit, quantities, VAT data,
 * rtXsdWhType, Wht code, rate and amount, and audit fields. Unlike cmlResTPSTTaxDT, every number
 * here is nullable, including rnXsdSeqNo.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.WithHoldingTax
{
    public class cmlResTPSTWhTaxDT
    {
        #region Data Model
        public String rtBchCode { get; set; }
        public String rtXshDocNo { get; set; }
        /// <summary>
        /// Nullable, so compare with HasValue before using it to match this row to its header
        /// through rtBchCode and rtXshDocNo.
        /// </summary>
        public Int32? rnXsdSeqNo { get; set; }
        public String rtPdtCode { get; set; }
        public String rtXsdPdtName { get; set; }
        public String rtXsdBarCode { get; set; }
        public String rtPunCode { get; set; }
        public String rtPunName { get; set; }
        public Decimal? rcXsdFactor { get; set; }
        /// <summary>
        /// Decimal quantities and amounts stay null when absent, and arithmetic with null gives
        /// null unless the caller coalesces.
        /// </summary>
        public Decimal? rcXsdQty { get; set; }
        public Decimal? rcXsdQtyAll { get; set; }
        public String rtXsdVatType { get; set; }
        public String rtVatCode { get; set; }
        public Decimal? rcXsdVatRate { get; set; }
        public String rtXsdSaleType { get; set; }
        public Decimal? rcXsdSetPrice { get; set; }
        public String rtXsdWhType { get; set; }
        public Decimal? rcXsdNet { get; set; }
        public Decimal? rcXsdVat { get; set; }
        public Decimal? rcXsdVatable { get; set; }
        public String rtXsdWhtCode { get; set; }
        public Decimal? rcXsdWhtRate { get; set; }
        public Decimal? rcXsdWhtAmt { get; set; }
        public String rtXsdRmk { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public String rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public String rtCreateBy { get; set; }
        #endregion

    }
}
