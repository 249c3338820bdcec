using System.Data;
using TeldeVan.Class;

namespace TeldeVan.Popup.All
{
    /// <summary>
    /// Pick a customer (TCNMCst with its name in the current language); the choice becomes the
    /// customer of the sale (cVB.tVB_CstCode, tVB_CstName, tVB_CstTel, tVB_CstCardID). Back
    /// leaves them as they were.
    /// </summary>
    public class wCstSearch : wPickList
    {
        private readonly string tW_Screen;

        /// <param name="ptScreen">screen that opens the search (FULLTAX, RCVPAY ...)</param>
        public wCstSearch(string ptScreen) : base("Customer")
        {
            tW_Screen = ptScreen;
        }

        protected override DataTable W_GEToData()
        {
            return new cDatabase().C_GEToDataTablePrm(
                "SELECT C.FTCstCode, ISNULL(L.FTCstName,'') AS FTCstName, ISNULL(C.FTCstTel,'') AS FTCstTel, ISNULL(C.FTCstTaxNo,'') AS FTCstTaxNo FROM TCNMCst C LEFT JOIN TCNMCst_L L ON C.FTCstCode = L.FTCstCode AND L.FNLngID = @pnLng ORDER BY C.FTCstCode",
                new { pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
        }

        protected override bool W_SETbChosen(DataRow poRow)
        {
            cVB.tVB_CstCode = poRow["FTCstCode"].ToString();
            cVB.tVB_CstName = poRow["FTCstName"].ToString();
            cVB.tVB_CstTel = poRow["FTCstTel"].ToString();
            cVB.tVB_CstCardID = poRow["FTCstTaxNo"].ToString();
            return true;
        }
    }
}
