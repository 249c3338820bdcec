/*
 * Supplies the rows and the choice handling for a wPickList product picker. W_GEToData lists every
 * product with its barcode, name and unit in the POS language and its pack-size retail price.
 * W_SETbChosen reloads the chosen product through cPdt and stores a new cmlPdtOrder, with the
 * quantity given, in the shared cVB.oVB_PdtOrder. When the lookup finds no product, it returns
 * false and stores nothing.
 */
using System.Data;
using TeldeVan.Class;
using TeldeVan.Models.Other;
using TeldeVan.Popup.All;

namespace TeldeVan.Popup.wSale
{
    /// <summary>
    /// Pick a product (code, barcode, name, unit, price): the list starts filtered by the text
    /// typed or scanned; the choice becomes cVB.oVB_PdtOrder with the quantity asked for.
    /// </summary>
    public class wSearchPdt : wPickList
    {
        private readonly decimal cW_SetQty;
        private readonly int nW_Mode;

        /// <param name="ptValue">text to filter the list with</param>
        /// <param name="pcSetQty">quantity of the line</param>
        /// <param name="pnMode">1 = product of a document line</param>
        public wSearchPdt(string ptValue, decimal pcSetQty, int pnMode) : base("Product")
        {
            // A quantity of zero or less becomes 1; for example 0 gives 1, while 3 stays 3.
            cW_SetQty = pcSetQty <= 0 ? 1 : pcSetQty;
            nW_Mode = pnMode;
            Load += (s, e) => otbFilter.Text = ptValue ?? "";
        }

        protected override DataTable W_GEToData()
        {
            // The LEFT JOINs give one row per barcode. A product with two barcodes shows twice,
            // and one with no barcode shows once with empty text and a price of 0.
            return new cDatabase().C_GEToDataTablePrm(
                "SELECT P.FTPdtCode, ISNULL(B.FTBarCode,'') AS FTBarCode, ISNULL(L.FTPdtName,'') AS FTPdtName, ISNULL(U.FTPunName,'') AS FTPunName, ISNULL(S.FCPdtPriceRET,0) AS FCPdtPrice" +
                " FROM TCNMPdt P LEFT JOIN TCNMPdt_L L ON P.FTPdtCode = L.FTPdtCode AND L.FNLngID = @pnLng" +
                " LEFT JOIN TCNMPdtBar B ON P.FTPdtCode = B.FTPdtCode" +
                    " LEFT JOIN TCNMPdtPackSize S ON B.FTPdtCode = S.FTPdtCode AND B.FTPunCode = S.FTPunCode" +
                " LEFT JOIN TCNMPdtUnit_L U ON B.FTPunCode = U.FTPunCode AND U.FNLngID = @pnLng ORDER BY P.FTPdtCode",
                new { pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
        }

        protected override bool W_SETbChosen(DataRow poRow)
        {
            string tBarcode = poRow["FTBarCode"].ToString();
            // A row with a barcode is looked up by barcode with "2", and a row without one by
            // product code with "1". Only the first product returned is used.
            var aoPdt = new cPdt().C_GETaPdt(string.IsNullOrEmpty(tBarcode) ? poRow["FTPdtCode"].ToString() : tBarcode, string.IsNullOrEmpty(tBarcode) ? "1" : "2");
            if (aoPdt == null || aoPdt.Count == 0) return false;
            cmlPdtDetail oPdt = aoPdt[0];
            // Sale price and set price both start from the product price.
            cVB.oVB_PdtOrder = new cmlPdtOrder
            {
                tPdtCode = oPdt.tPdtCode, tPdtName = oPdt.tPdtName, tBarcode = oPdt.tBarcode, tUnit = oPdt.tUnitName,
                tPunCode = oPdt.tPunCode, cFactor = oPdt.cUnitFactor, cQty = cW_SetQty, cSalePrice = oPdt.cPdtPrice,
                cSetPrice = oPdt.cPdtPrice, tPdtStaVat = oPdt.tPdtStaVat, tVatCode = oPdt.tVatCode, cPdtVatRate = oPdt.cPdtVatRate,
                tRemark = oPdt.tRemark, tPgpChain = oPdt.tPgpChain, tStkControl = oPdt.tStkControl, tStaAlwDis = oPdt.tStaAlwDis,
                tPdtStaSet = oPdt.tPdtStaSet, tPdtSetOrSN = oPdt.tPdtSetOrSN, tStaPdt = "1"
            };
            return true;
        }
    }
}
