/*
 * Holds one Pdt row, the widest row class here: seven decimal? amounts, four nullable dates and
 * many string codes and flags. Every member has a public setter and no check, so a row is kept
 * exactly as the reply sends it and any missing member stays null.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Product
{
    /// <summary>
    /// One Pdt row of the download reply.
    /// </summary>
    public class cmlResInfoPdt
    {
        public decimal? rcPdtCostDef { get; set; }
        public decimal? rcPdtCostOth { get; set; }
        public decimal? rcPdtCostStd { get; set; }
        /// <summary>
        /// rcPdtMax and rcPdtMin are independent decimal? values; nothing here ensures min is at
        /// most max, so a row with min 10 and max 5 is kept as is.
        /// </summary>
        public decimal? rcPdtMax { get; set; }
        public decimal? rcPdtMin { get; set; }
        public decimal? rcPdtPointTime { get; set; }
        public decimal? rcPdtQtyOrdBuy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdPdtSaleStart { get; set; }
        public DateTime? rdPdtSaleStop { get; set; }
        public string rtCreateBy { get; set; }
        public string rtEvhCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPbnCode { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPdtCtrlRole { get; set; }
        public string rtPdtForSystem { get; set; }
        public string rtPdtGrpControl { get; set; }
        public string rtPdtPoint { get; set; }
        public string rtPdtSaleType { get; set; }
        public string rtPdtSetOrSN { get; set; }
        /// <summary>
        /// The rtPdtSta members are string flags, not bools, so tests on them compare text and must
        /// allow for null.
        /// </summary>
        public string rtPdtStaActive { get; set; }
        public string rtPdtStaAlwDis { get; set; }
        public string rtPdtStaAlwReCalOpt { get; set; }
        public string rtPdtStaAlwReturn { get; set; }
        public string rtPdtStaCsm { get; set; }
        public string rtPdtStaSetPri { get; set; }
        public string rtPdtStaSetShwDT { get; set; }
        public string rtPdtStaVat { get; set; }
        public string rtPdtStaVatBuy { get; set; }
        public string rtPdtStkControl { get; set; }
        public string rtPdtType { get; set; }
        public string rtPgpChain { get; set; }
        public string rtPmoCode { get; set; }
        public string rtPtyCode { get; set; }
        public string rtTcgCode { get; set; }
        public string rtVatCode { get; set; }
    }
}
