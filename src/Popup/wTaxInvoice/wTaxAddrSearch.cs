/*
 * A wPickList picker for tax addresses. W_GEToData lists tax number, name and customer code in the
 * POS language, and W_SETbChosen loads the full chosen row into the shared cVB.oVB_TaxAddr.
 */
using System.Data;
using System.Linq;
using TeldeVan.Class;
using TeldeVan.Models.Database;

namespace TeldeVan.Popup.wTaxInvoice
{
    /// <summary>
    /// Pick a saved tax address (TCNMTaxAddress_L of the POS language: tax number, name,
    /// customer); the choice goes to cVB.oVB_TaxAddr.
    /// </summary>
    public class wTaxAddrSearch : Popup.All.wPickList
    {
        public wTaxAddrSearch() : base("Tax address")
        {
        }

        protected override DataTable W_GEToData()
        {
            return new cDatabase().C_GEToDataTablePrm(
                "SELECT FTAddTaxNo, ISNULL(FTAddName,'') AS FTAddName, ISNULL(FTCstCode,'') AS FTCstCode FROM TCNMTaxAddress_L WHERE FNLngID = @pnLng ORDER BY FTAddName", new { pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
        }

        protected override bool W_SETbChosen(DataRow poRow)
        {
            // The customer code is compared through ISNULL, the same way the list shows it, so an
            // address with no customer still matches. If no row is found, oVB_TaxAddr is set to
            // null, replacing any earlier choice, and false is returned.
            cVB.oVB_TaxAddr = new cDatabase().C_GETaDataQueryPrm<cmlTCNMTaxAddress>(
                "SELECT * FROM TCNMTaxAddress_L WHERE FTAddTaxNo = @ptTaxNo AND ISNULL(FTCstCode,'') = @ptCstCode AND FNLngID = @pnLng",
                new { ptTaxNo = poRow["FTAddTaxNo"].ToString(), ptCstCode = poRow["FTCstCode"].ToString(), pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout).FirstOrDefault();
            return cVB.oVB_TaxAddr != null;
        }
    }
}
