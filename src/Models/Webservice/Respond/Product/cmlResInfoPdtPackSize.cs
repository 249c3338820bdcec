/*
 * Holds one PdtPackSize row: five decimal? values, two nullable dates and string codes and flags,
 * none validated here.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Product
{
    /// <summary>
    /// One PdtPackSize row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPackSize
    {
        /// <summary>
        /// rcPdtPriceNET, rcPdtPriceRET and rcPdtPriceWHS are separate decimal? values; none is
        /// derived from another or from rcPdtUnitFact, so a null price stays null and is not
        /// treated as 0.
        /// </summary>
        public decimal? rcPdtPriceNET { get; set; }
        public decimal? rcPdtPriceRET { get; set; }
        public decimal? rcPdtPriceWHS { get; set; }
        public decimal? rcPdtUnitFact { get; set; }
        public decimal? rcPdtWeight { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtClrCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPdtGrade { get; set; }
        /// <summary>
        /// rtPdtPkgDim and rtPdtUnitDim are strings, so any sizes held in them are not parsed here.
        /// </summary>
        public string rtPdtPkgDim { get; set; }
        public string rtPdtStaAlwBuy { get; set; }
        public string rtPdtStaAlwPick { get; set; }
        public string rtPdtStaAlwPoHQ { get; set; }
        public string rtPdtStaAlwRet { get; set; }
        public string rtPdtStaAlwSale { get; set; }
        public string rtPdtUnitDim { get; set; }
        public string rtPszCode { get; set; }
        public string rtPunCode { get; set; }
    }
}
