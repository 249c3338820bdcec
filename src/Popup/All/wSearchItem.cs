using System.Data;
using TeldeVan.Class;
using TeldeVan.Models.Other;
using TeldeVan.Popup.All;

namespace TeldeVan
{
    /// <summary>
    /// Pick an item: a touch group (TCNMPdtTouchGrp) or a unit (TCNMPdtUnit) of the current
    /// language, or one row of a list the caller gives (ListPdt: FTPdtCode, FTPdtName ...;
    /// CstBch: rtBchCode, rtBchName): its first column is the code, its second the name.
    /// The choice is oW_DataSearch.
    /// </summary>
    public class wSearchItem : wPickList
    {
        private readonly string tW_Table;
        private readonly DataTable oW_Data;

        /// <summary>The item picked (tCode, tName).</summary>
        public cmlSearch oW_DataSearch;

        /// <param name="ptTable">TCNMPdtTouchGrp, TCNMPdtUnit, or the name of the list in poData</param>
        /// <param name="ptFilter">text the filter box starts with</param>
        /// <param name="poData">rows to pick from (code, name, ...), null for a table of the database</param>
        public wSearchItem(string ptTable, string ptFilter = "", DataTable poData = null) : base(ptTable)
        {
            tW_Table = ptTable;
            oW_Data = poData;
            otbFilter.Text = ptFilter ?? "";
        }

        protected override DataTable W_GEToData()
        {
            if (oW_Data != null) return oW_Data;
            string tSql;
            switch (tW_Table)
            {
                case "TCNMPdtTouchGrp":
                    tSql = "SELECT FTTcgCode AS tCode, ISNULL(FTTcgName,'') AS tName FROM TCNMPdtTouchGrp_L WITH(NOLOCK) WHERE FNLngID = @pnLng ORDER BY FTTcgCode";
                    break;
                case "TCNMPdtUnit":
                    tSql = "SELECT FTPunCode AS tCode, ISNULL(FTPunName,'') AS tName FROM TCNMPdtUnit_L WITH(NOLOCK) WHERE FNLngID = @pnLng ORDER BY FTPunCode";
                    break;
                default:
                    return new DataTable();
            }
            return new cDatabase().C_GEToDataTablePrm(tSql, new { pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
        }

        protected override bool W_SETbChosen(DataRow poRow)
        {
            oW_DataSearch = new cmlSearch
            {
                tCode = poRow[0].ToString(),
                tName = poRow.Table.Columns.Count > 1 ? poRow[1].ToString() : poRow[0].ToString()
            };
            return true;
        }
    }
}
