/*
 * Holds one detail line of a tax document: product and unit, quantities, prices, Dis and Chg
 * amounts, VAT and Wht figures, costs, set and parent data, and audit fields. The line is
 * identified by rtBchCode, rtXshDocNo and rnXsdSeqNo. The same three fields appear on
 * cmlResTPSTTaxDTDis and cmlResTPSTTaxDTSN, which lets those rows be lined up with this one.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Tax
{
    public class cmlResTPSTTaxDT
    {
        #region Data Model
        public String rtBchCode { get; set; }
        public String rtXshDocNo { get; set; }
        /// <summary>
        /// A plain Int32, unlike most numbers here, so it always has a value and defaults to 0 when
        /// absent.
        /// </summary>
        public Int32 rnXsdSeqNo { get; set; }
        public String rtPdtCode { get; set; }
        public String rtXsdPdtName { get; set; }
        public String rtPunCode { get; set; }
        public String rtPunName { get; set; }
        /// <summary>
        /// Decimal fields are nullable. Arithmetic on a null operand yields null in C#, so callers
        /// must coalesce before summing: for example, rcXsdNet null plus rcXsdVat 7 gives null, not
        /// 7.
        /// </summary>
        public Decimal? rcXsdFactor { get; set; }
        public String rtXsdBarCode { get; set; }
        public String rtSrnCode { get; set; }
        public String rtXsdVatType { get; set; }
        public String rtVatCode { get; set; }
        public Decimal? rcXsdVatRate { get; set; }
        public String rtXsdSaleType { get; set; }
        public Decimal? rcXsdSalePrice { get; set; }
        public Decimal? rcXsdQty { get; set; }
        public Decimal? rcXsdQtyAll { get; set; }
        public Decimal? rcXsdSetPrice { get; set; }
        public Decimal? rcXsdAmtB4DisChg { get; set; }
        public String rtXsdDisChgTxt { get; set; }
        public Decimal? rcXsdDis { get; set; }
        public Decimal? rcXsdChg { get; set; }
        public Decimal? rcXsdNet { get; set; }
        public Decimal? rcXsdNetAfHD { get; set; }
        public Decimal? rcXsdVat { get; set; }
        public Decimal? rcXsdVatable { get; set; }
        public Decimal? rcXsdWhtAmt { get; set; }
        public String rtXsdWhtCode { get; set; }
        public Decimal? rcXsdWhtRate { get; set; }
        public Decimal? rcXsdCostIn { get; set; }
        public Decimal? rcXsdCostEx { get; set; }
        public String rtXsdStaPdt { get; set; }
        public Decimal? rcXsdQtyLef { get; set; }
        public Decimal? rcXsdQtyRfn { get; set; }
        public String rtXsdStaPrcStk { get; set; }
        public String rtXsdStaAlwDis { get; set; }
        /// <summary>
        /// Together with rtXsdPdtParent, this describes where the line sits in a product hierarchy.
        /// Being nullable, it can be absent, which is different from level 0.
        /// </summary>
        public Int32? rnXsdPdtLevel { get; set; }
        public String rtXsdPdtParent { get; set; }
        public Decimal? rcXsdQtySet { get; set; }
        public String rtPdtStaSet { get; set; }
        public String rtXsdRmk { get; set; }
        public String rtPplCode { get; set; }
        /// <summary>
        /// Nullable audit dates stay null when absent.
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }
        public String rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public String rtCreateBy { get; set; }
        #endregion
    }
}
