using System;
using System.Data;
using System.Linq;

namespace TeldeVan.Class
{
    /// <summary>
    /// Sale: document type, document number format (TCNTAuto), sale work tables named by the
    /// receipt of documents and the coupons, cash drawer.
    /// </summary>
    public static partial class cSale
    {
        /// <summary><c>nC_DocType</c> Type of the document being made (1 sale, 9 void ...).</summary>
        public static int nC_DocType;
        /// <summary><c>tC_DocFmtLeft</c> Left part of the document number (C_GETtFormatDoc).</summary>
        public static string tC_DocFmtLeft = "";
        /// <summary><c>nC_DocRuningLength</c> Digits of the running part of the document number (C_GETtFormatDoc).</summary>
        public static int nC_DocRuningLength = 5;

        private static string tC_SalPD;
        private static string tC_RefSalRC;

        /// <summary><c>tC_TblSalPD</c> Promotions of the bill's lines (TSPD + POS code unless set).</summary>
        public static string tC_TblSalPD
        {
            get { return tC_SalPD ?? "TSPD" + cVB.tVB_PosCode; }
            set { tC_SalPD = value; }
        }

        /// <summary><c>tC_Ref_TblSalRC</c> Pay lines of the sale referred to (TPSTSalRC unless set).</summary>
        public static string tC_Ref_TblSalRC
        {
            get { return tC_RefSalRC ?? "TPSTSalRC"; }
            set { tC_RefSalRC = value; }
        }

        /// <summary>
        /// Read the number format of a table's documents (TCNTAuto: default or user format) into
        /// tC_DocFmtLeft (character, year, month, day, branch, POS or shop, separator) and
        /// nC_DocRuningLength. With no format row they keep their values.
        /// </summary>
        /// <returns>the number's mask, the running part as '#'</returns>
        public static string C_GETtFormatDoc(string ptTblName, int pnDocType, DateTime pdDate, string ptPosCode, string ptShpCode)
        {
            try
            {
                DataTable oTbl = new cDatabase().C_GEToDataTablePrm("SELECT * FROM TCNTAuto WITH(NOLOCK) WHERE FTSatTblName = @ptTblName AND FTSatStaDocType = @ptDocType",
                    new { ptTblName = ptTblName ?? "", ptDocType = pnDocType.ToString() }, cVB.nVB_CmdTimeout);
                if (oTbl == null || oTbl.Rows.Count == 0) return "";
                DataRow oRow = oTbl.Rows[0];
                string tPfx = Convert.ToString(oRow["FTSatStaDefUsage"]) == "1" ? "FTSatDef" : "FTSatUsr";
                Func<string, string> C_GETtCol = (ptCol) => oTbl.Columns.Contains(tPfx + ptCol) ? Convert.ToString(oRow[tPfx + ptCol]) : "";
                string tPosShp = C_GETtCol("PosShp") == "1" ? ptPosCode : (C_GETtCol("PosShp") == "2" ? ptShpCode : "");
                tC_DocFmtLeft = C_GETtCol("Char")
                    + (C_GETtCol("Year") == "1" ? string.Format("{0:yy}", pdDate) : "")
                    + (C_GETtCol("Month") == "1" ? string.Format("{0:MM}", pdDate) : "")
                    + (C_GETtCol("Day") == "1" ? string.Format("{0:dd}", pdDate) : "")
                    + (C_GETtCol("Bch") == "1" ? cVB.tVB_BchCode : "")
                    + tPosShp
                    + (C_GETtCol("Sep") == "1" ? "-" : "");
                nC_DocRuningLength = C_GETtCol("Num").Length;
                return tC_DocFmtLeft + new string('#', nC_DocRuningLength);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSale", "C_GETtFormatDoc : " + oEx.Message, true);
            }
            return "";
        }

        /// <summary>
        /// Open the cash drawer of this terminal (hardware TCNMPosHW code 002); without one nothing happens.
        /// </summary>
        public static void C_OPNxCashDrawer()
        {
            try
            {
                bool bDrawer = cVB.aoVB_PosHW != null && cVB.aoVB_PosHW.Any(oHW => oHW.FTShwCode == "002");
                new cLog().C_WRTxLog("cSale", "C_OPNxCashDrawer : " + (bDrawer ? "open" : "no cash drawer"), cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSale", "C_OPNxCashDrawer : " + oEx.Message, true);
            }
        }
    }
}
