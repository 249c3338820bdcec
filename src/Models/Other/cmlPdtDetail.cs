/*
 * Holds one product lookup result as settable auto-properties with no logic. Text fields default
 * to null. The decimals cUnitFactor, cPdtPrice and cPdtVatRate default to 0 until they are
 * assigned.
 */
namespace TeldeVan.Models.Other
{
    /// <summary>
    /// A product found by code or barcode (cPdt.C_GETaPdt): its unit, price, VAT and flags.
    /// </summary>
    public class cmlPdtDetail
    {
        public string tPdtCode { get; set; }
        public string tPdtName { get; set; }
        public string tBarcode { get; set; }
        public string tPunCode { get; set; }
        public string tUnitName { get; set; }
        /// <summary>
        /// Not nullable, so a factor that was never set reads 0, the same as an explicit zero.
        /// </summary>
        public decimal cUnitFactor { get; set; }
        public decimal cPdtPrice { get; set; }
        public string tPdtStaVat { get; set; }
        public string tVatCode { get; set; }
        public decimal cPdtVatRate { get; set; }
        public string tPgpChain { get; set; }
        public string tStkControl { get; set; }
        public string tRemark { get; set; }
        public string tStaAlwDis { get; set; }
        public string tPdtStaSet { get; set; }
        public string tPdtSetOrSN { get; set; }
    }
}
