using System.Data;
using TeldeVan.Class;
using TeldeVan.Models.Other;

namespace TeldeVan.Popup.wAppInternal
{
    /// <summary>
    /// Pick the reason of an action from a reason group (TCNMRsn of FTRsgCode ptRsnGrp, names in
    /// the current language); the choice goes to cVB.oVB_Reason.
    /// </summary>
    public class wReason : Popup.All.wPickList
    {
        private readonly string tW_RsnGrp;

        public wReason(string ptRsnGrp) : base("Reason")
        {
            tW_RsnGrp = ptRsnGrp ?? "";
            cVB.oVB_Reason = null;
        }

        protected override DataTable W_GEToData()
        {
            return new cDatabase().C_GEToDataTablePrm(
                "SELECT M.FTRsnCode AS tCode, ISNULL(L.FTRsnName,'') AS tName FROM TCNMRsn M LEFT JOIN TCNMRsn_L L ON M.FTRsnCode = L.FTRsnCode AND L.FNLngID = @pnLng WHERE M.FTRsgCode = @ptRsnGrp ORDER BY M.FTRsnCode",
                new { pnLng = cVB.nVB_Language, ptRsnGrp = tW_RsnGrp }, cVB.nVB_CmdTimeout);
        }

        protected override bool W_SETbChosen(DataRow poRow)
        {
            cVB.oVB_Reason = new cmlSearch { tCode = poRow["tCode"].ToString(), tName = poRow["tName"].ToString() };
            return true;
        }
    }
}
