/*
 * Lists code and name pairs of one master table for the pick dialog. W_GEToData chooses a query
 * from the table name and passes the session language and the optional parent code as named
 * parameters. Every query aliases its columns to tCode and tName, which W_SETbChosen reads into
 * oW_DataSearch. The caller reads that after OK.
 */
using System.Data;
using TeldeVan.Class;
using TeldeVan.Models.Other;

namespace TeldeVan.Popup.All
{
    /// <summary>
    /// Pick a code / name pair of a master table in the current language: TCNMProvince,
    /// TCNMDistrict (ptPara: province), TCNMSubDistrict (ptPara: district), TCNMCountry,
    /// TCNMRsn_L (ptPara: reason group), TCNMBranch, TCNMBranchTmp. The choice is oW_DataSearch.
    /// </summary>
    public class wSearch2Column : wPickList
    {
        /// <summary>
        /// The same string is also used as the window title through base(ptTable).
        /// </summary>
        private readonly string tW_Table;
        private readonly string tW_Para;

        /// <summary>The pair picked (tCode, tName).</summary>
        public cmlSearch oW_DataSearch;

        public wSearch2Column(string ptTable, string ptPara = "") : base(ptTable)
        {
            tW_Table = ptTable;
            // A null parameter becomes empty, which makes every "@ptPara = ''" test true, so all
            // rows are listed.
            tW_Para = ptPara ?? "";
        }

        protected override DataTable W_GEToData()
        {
            string tSql;
            // An unknown table name falls to the default branch and lists branches.
            switch (tW_Table)
            {
                case "TCNMProvince":
                    tSql = "SELECT M.FTPvnCode AS tCode, ISNULL(L.FTPvnName,'') AS tName FROM TCNMProvince M LEFT JOIN TCNMProvince_L L ON M.FTPvnCode = L.FTPvnCode AND L.FNLngID = @pnLng ORDER BY M.FTPvnCode";
                    break;
                case "TCNMDistrict":
                    // With a province code only that province's districts come back. Without one,
                    // all districts do.
                    tSql = "SELECT M.FTDstCode AS tCode, ISNULL(L.FTDstName,'') AS tName FROM TCNMDistrict M LEFT JOIN TCNMDistrict_L L ON M.FTDstCode = L.FTDstCode AND L.FNLngID = @pnLng WHERE (@ptPara = '' OR M.FTPvnCode = @ptPara) ORDER BY M.FTDstCode";
                    break;
                case "TCNMSubDistrict":
                    tSql = "SELECT M.FTSudCode AS tCode, ISNULL(L.FTSudName,'') AS tName FROM TCNMSubDistrict M LEFT JOIN TCNMSubDistrict_L L ON M.FTSudCode = L.FTSudCode AND L.FNLngID = @pnLng WHERE (@ptPara = '' OR M.FTDstCode = @ptPara) ORDER BY M.FTSudCode";
                    break;
                case "TCNMCountry":
                    // The join uses FTCtyCode but returns FTCtyCode2 as the code.
                    tSql = "SELECT M.FTCtyCode2 AS tCode, ISNULL(L.FTCtyName,'') AS tName FROM TCNMCountry M LEFT JOIN TCNMCountry_L L ON M.FTCtyCode = L.FTCtyCode AND L.FNLngID = @pnLng ORDER BY M.FTCtyCode2";
                    break;
                case "TCNMRsn_L":
                    tSql = "SELECT M.FTRsnCode AS tCode, ISNULL(L.FTRsnName,'') AS tName FROM TCNMRsn M LEFT JOIN TCNMRsn_L L ON M.FTRsnCode = L.FTRsnCode AND L.FNLngID = @pnLng WHERE (@ptPara = '' OR M.FTRsgCode = @ptPara) ORDER BY M.FTRsnCode";
                    break;
                case "TCNMBranchTmp":
                    // There is no language join here. The name comes straight from the table, and
                    // both parameters go unused.
                    tSql = "SELECT FTBchCode AS tCode, ISNULL(FTBchName,'') AS tName FROM TCNMBranchTmp ORDER BY FTBchCode";
                    break;
                default:
                    // The LEFT JOIN keeps codes that have no name in the current language, and
                    // ISNULL turns their name into "".
                    tSql = "SELECT M.FTBchCode AS tCode, ISNULL(L.FTBchName,'') AS tName FROM TCNMBranch M LEFT JOIN TCNMBranch_L L ON M.FTBchCode = L.FTBchCode AND L.FNLngID = @pnLng ORDER BY M.FTBchCode";
                    break;
            }
            // Both parameters are always sent, even to queries that do not use them.
            return new cDatabase().C_GEToDataTablePrm(tSql, new { pnLng = cVB.nVB_Language, ptPara = tW_Para }, cVB.nVB_CmdTimeout);
        }

        protected override bool W_SETbChosen(DataRow poRow)
        {
            // The aliases guarantee these two columns. A DBNull code gives "" through ToString.
            oW_DataSearch = new cmlSearch { tCode = poRow["tCode"].ToString(), tName = poRow["tName"].ToString() };
            // It always returns true, so any chosen row closes the dialog with OK.
            return true;
        }
    }
}
