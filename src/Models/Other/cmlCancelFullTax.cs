/*
 * Every member is a string auto-property, so everything starts null and is kept exactly as set,
 * with no parsing. Many members share names with cmlTCNMTaxAddressTmp_L, so those can be copied
 * across one for one. FTAddV1PvnName, FTAddV1DstName and FTAddV1SubDistName sit beside their
 * matching code members, and nothing keeps a name in step with its code.
 */
namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Result of wCancelFullTax: the reissued full tax invoice (new number) with the customer and
    /// tax address entered on the dialog; wFullTax shows it after the cancel.
    /// </summary>
    public class cmlCancelFullTax
    {
        public string FTXshDocNo { get; set; }
        public string FTRsnCode { get; set; }
        public string FTCstCode { get; set; }
        public string FTCstName { get; set; }
        public string FTAddName { get; set; }
        public string FTAddTaxNo { get; set; }
        public string FTAddStaBusiness { get; set; }
        public string FTAddStaHQ { get; set; }
        public string FTAddStaBchCode { get; set; }
        public string FTAddTel { get; set; }
        public string FTAddFax { get; set; }
        public string FTAddV1No { get; set; }
        public string FTAddV1Village { get; set; }
        public string FTAddV1Soi { get; set; }
        public string FTAddV1Road { get; set; }
        public string FTAddV1PvnCode { get; set; }
        public string FTAddV1DstCode { get; set; }
        public string FTAddV1SubDist { get; set; }
        public string FTAddV1PvnName { get; set; }
        public string FTAddV1DstName { get; set; }
        public string FTAddV1SubDistName { get; set; }
        /// <summary>
        /// FTAddV1PostCode and FTAddPostCode are separate members; setting one leaves the other
        /// unchanged.
        /// </summary>
        public string FTAddV1PostCode { get; set; }
        public string FTAddV2Desc1 { get; set; }
        public string FTAddV2Desc2 { get; set; }
        public string FTAddPostCode { get; set; }
        public string FTAddEmail { get; set; }
        public string FTAddCountry { get; set; }
    }
}
