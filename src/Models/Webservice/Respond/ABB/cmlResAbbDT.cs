/*
 * Reply row for one line of an ABB document, with no behaviour. It carries rtAgnCode, rtBchCode
 * and rtXshDocNo as cmlResAbbHD does. It also carries rnXsdSeqNo, which cmlResAbbDTDis and
 * cmlResAbbPD have too, so rows of those classes hold these same four fields. Every value field is
 * nullable, and prefixes follow the type: rt for string, rc for decimal, rd for DateTime and rn
 * for int.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResAbbDT
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int? rnXsdSeqNo { get; set; }
        public string rtPdtCode { get; set; }
        public string rtXsdPdtName { get; set; }
        public string rtPunCode { get; set; }
        public string rtPunName { get; set; }
        /// <summary>
        /// Nullable like every amount here. In C#, adding or multiplying a null decimal? gives null
        /// rather than zero, so an absent value spreads through any such arithmetic.
        /// </summary>
        public decimal? rcXsdFactor { get; set; }
        public string rtXsdBarCode { get; set; }
        public string rtSrnCode { get; set; }
        public string rtPplCode { get; set; }
        public string rtXsdVatType { get; set; }
        public string rtVatCode { get; set; }
        public decimal? rcXsdVatRate { get; set; }
        public string rtXsdSaleType { get; set; }
        public decimal? rcXsdSalePrice { get; set; }
        /// <summary>
        /// rcXsdQty and rcXsdQtyAll are separate stored values. This class does not derive one from
        /// the other or from rcXsdFactor.
        /// </summary>
        public decimal? rcXsdQty { get; set; }
        public decimal? rcXsdQtyAll { get; set; }
        public decimal? rcXsdSetPrice { get; set; }
        public decimal? rcXsdAmtB4DisChg { get; set; }
        public string rtXsdDisChgTxt { get; set; }
        public decimal? rcXsdDis { get; set; }
        public decimal? rcXsdChg { get; set; }
        /// <summary>
        /// rcXsdNet, rcXsdNetAfHD, rcXsdVat and rcXsdVatable hold what the reply sent. Nothing here
        /// recomputes them from price, quantity or rate.
        /// </summary>
        public decimal? rcXsdNet { get; set; }
        public decimal? rcXsdNetAfHD { get; set; }
        public decimal? rcXsdVat { get; set; }
        public decimal? rcXsdVatable { get; set; }
        public decimal? rcXsdWhtAmt { get; set; }
        public string rtXsdWhtCode { get; set; }
        public decimal? rcXsdWhtRate { get; set; }
        public decimal? rcXsdCostIn { get; set; }
        public decimal? rcXsdCostEx { get; set; }
        public string rtXsdStaPdt { get; set; }
        public decimal? rcXsdQtyLef { get; set; }
        public decimal? rcXsdQtyRfn { get; set; }
        public string rtXsdStaPrcStk { get; set; }
        public string rtXsdStaAlwDis { get; set; }
        public int? rnXsdPdtLevel { get; set; }
        public string rtXsdPdtParent { get; set; }
        public decimal? rcXsdQtySet { get; set; }
        public string rtPdtStaSet { get; set; }
        public string rtXsdRmk { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtWahCode { get; set; }
    }
}
