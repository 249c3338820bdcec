namespace TeldeVan.Models.Other
{
    /// <summary>
    /// A product chosen for a document line (search popup, scan): code, barcode, unit, price,
    /// quantity, VAT and the fashion attributes shown on its picture.
    /// </summary>
    public class cmlPdtOrder
    {
        public string tPdtCode { get; set; }
        public string tPdtName { get; set; }
        public string tBarcode { get; set; }
        public string tUnit { get; set; }
        public decimal cFactor { get; set; }
        public decimal cQty { get; set; }
        public decimal cSalePrice { get; set; }
        public string tPdtStaVat { get; set; }
        public decimal cPdtVatRate { get; set; }
        public string tRemark { get; set; }
        public string tSystem { get; set; }
        public string tPgpChain { get; set; }
        public string tFhnRefCode { get; set; }
        public string tSeaName { get; set; }
        public string tFabName { get; set; }
        public string tClrName { get; set; }
        public string tPszName { get; set; }
        public string tStaPdt { get; set; }
        public string tStkControl { get; set; }
        public decimal cSetPrice { get; set; }
        public string tStaAlwDis { get; set; }
        public string tPunCode { get; set; }
        public string tVatCode { get; set; }
        public string tPdtStaSet { get; set; }
        public string tPdtSetOrSN { get; set; }
    }
}
