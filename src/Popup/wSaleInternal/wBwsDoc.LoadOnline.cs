/*
 * Fills the ogdDocOnline grid with documents read from local temporary header tables, choosing one
 * SQL query by the value of tW_TableName. Every query returns the same seven aliases (otbColDocNo,
 * otbColCstName, otbColCarCode, otbColDocDate, otbColGand, otbColTable, otbColRefDocNo), so one
 * loop can copy any result into the grid. Text values placed into the SQL pass through W_SQLtQuote
 * first. The raw result stays in oW_TblDataOnline, and nW_RowSelOnline ends up at the first data
 * row, or 0 when nothing was found.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Popup.wSaleInternal
{
    public partial class wBwsDoc : Form
    {
        /// <summary>
        /// Builds the query, runs it through cDatabase.C_GEToDataQuery, clears the grid's data
        /// rows, then adds one grid row per result row; any exception is logged and not rethrown.
        /// </summary>
        public void W_DATxLoadDataOnline()
        {
            cDatabase oDB;
            StringBuilder oSql;
            try
            {
                oDB = new cDatabase();
                oSql = new StringBuilder();
                // Resets the table before the query runs, so a failure while querying leaves an
                // empty table rather than the previous load's rows.
                oW_TblDataOnline = new DataTable();

                // Each case starts with Clear(); a table name with no case leaves the builder
                // empty, which the check after the switch handles.
                switch (tW_TableName)
                {
                    case "TPSTTaxHD":
                        oSql.Clear();
                        oSql.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo ,HDC.FTXshCstName AS otbColCstName ");
                        // In this case otbColCarCode carries the raw FTXshStaDoc value and
                        // otbColTable carries the customer code, not a table name.
                        oSql.AppendLine(", HD.FTXshStaDoc AS otbColCarCode, HD.FDXshDocDate AS otbColDocDate, ISNULL(HD.FCXshGrand,0) AS otbColGand, FTCstCode AS otbColTable");
                        oSql.AppendLine(", '' AS otbColRefDocNo ");
                        oSql.AppendLine("FROM TPSTTaxHDTmp HD");
                        oSql.AppendLine("INNER JOIN TPSTTaxHDCstTmp HDC WITH(NOLOCK) ON HD.FTXshDocNo = HDC.FTXshDocNo");
                        oSql.AppendLine("WHERE HD.FTBchCode = '" + W_SQLtQuote(cVB.tVB_BchCode) + "' ");
                        // Newest documents come first; the document number breaks ties between
                        // equal dates.
                        oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC, HD.FTXshDocNo DESC ");
                        break;

                    case "TPSTWhTaxHD":
                        oSql.Clear();
                        oSql.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo ,HDC.FTXshCstName AS otbColCstName ");
                        oSql.AppendLine(",CASE ");
                        // Status codes 1 and 3 become localized text from the resource set, and
                        // any other code shows blank; for example, FTXshStaDoc = 3 shows the
                        // "tCancel" string.
                        oSql.AppendLine("WHEN HD.FTXshStaDoc = 1 THEN '" + W_SQLtQuote(cVB.oVB_GBResource.GetString("tApproved")) + "' ");
                        oSql.AppendLine("WHEN HD.FTXshStaDoc = 3 THEN '" + W_SQLtQuote(cVB.oVB_GBResource.GetString("tCancel")) + "' ");
                        oSql.AppendLine("ELSE '' END AS otbColCarCode ");
                        // Unlike the other cases, the amount shown here comes from FCXshTotal, not
                        // a grand-total column.
                        oSql.AppendLine(", HD.FDXshDocDate AS otbColDocDate, ISNULL(HD.FCXshTotal,0) AS otbColGand, FTCstCode AS otbColTable");
                        oSql.AppendLine(", '' AS otbColRefDocNo ");
                        oSql.AppendLine("FROM TPSTWhTaxHDTmp HD WITH(NOLOCK) ");
                        oSql.AppendLine("INNER JOIN TPSTWhTaxHDCstTmp HDC WITH(NOLOCK) ON HD.FTXshDocNo = HDC.FTXshDocNo");
                        oSql.AppendLine("WHERE HD.FTBchCode = '" + W_SQLtQuote(cVB.tVB_BchCode) + "' ");
                        oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                        break;
      
                    case "TARTSqHD":
                        oSql.Clear();
                        oSql.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo ,HDCst.FTXshCtrName AS otbColCstName ");
                        oSql.AppendLine(", HD.FTXshStaDoc AS otbColStaDoc, HD.FDXshDocDate AS otbColDocDate");
                        oSql.AppendLine(", ISNULL(HD.FCXshGrand,0) AS otbColGand, HD.FTCstCode AS otbColTable");
                        oSql.AppendLine(", '' AS otbColCarCode");
                        oSql.AppendLine(", '' AS otbColRefDocNo ");
                        oSql.AppendLine("FROM TARTSqHDTmp HD WITH(NOLOCK) ");
                        oSql.AppendLine("INNER JOIN TARTSqHDCstTmp HDCst WITH(NOLOCK) ON ");
                        oSql.AppendLine("\t  HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                        // Only documents with both FTXshStaDoc and FTXshStaApv equal to '1' are
                        // listed, and the customer filter is added only when cVB.tVB_CstCode is
                        // set.
                        oSql.AppendLine("WHERE HD.FTXshStaDoc = '1' AND HD.FTXshStaApv='1' ");
                        if (!string.IsNullOrEmpty(cVB.tVB_CstCode))
                        {
                            oSql.AppendLine("AND HD.FTCstCode = '" + W_SQLtQuote(cVB.tVB_CstCode) + "'");
                        }
                        oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                        break;

                    case "TPSTSalHD":
                        oSql.Clear();
                        // The LEFT JOIN keeps sales that have no customer row; for them the name
                        // falls back to cVB.tVB_CstName.
                        oSql.AppendLine("SELECT DISTINCT HD.FTXshDocNo AS otbColDocNo, ISNULL(HDCst.FTXshCstName,'" + W_SQLtQuote(cVB.tVB_CstName) + "') AS otbColCstName ");
                        oSql.AppendLine(", '' AS otbColCarCode, HD.FDXshDocDate AS otbColDocDate, ISNULL(HD.FCXshGrand,0) AS otbColGand ");
                        oSql.AppendLine(", 'TPSTSalHDTmp' AS otbColTable ");
                        oSql.AppendLine(", '' AS otbColRefDocNo ");
                        oSql.AppendLine("FROM TPSTSalHDTmp HD WITH(NOLOCK) ");
                        oSql.AppendLine("LEFT JOIN TPSTSalHDCstTmp HDCst WITH(NOLOCK) ON");
                        oSql.AppendLine("HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo");
                        // Only sales whose FTXshDocVatFull is null or empty are listed.
                        oSql.AppendLine("WHERE ISNULL(HD.FTXshDocVatFull,'') = '' ");
                        oSql.AppendLine("    AND HD.FTXshStaDoc = '1' ");
                        // Mode 5 lists document type 9; mode 4 and every other mode list type 1.
                        switch (nW_Mode)
                        {
                            case 4:
                                oSql.AppendLine("    AND HD.FNXshDocType = '1' ");
                                break;

                            case 5:
                                oSql.AppendLine("    AND HD.FNXshDocType = '9' ");
                                break;

                            default:
                                oSql.AppendLine("    AND HD.FNXshDocType = '1' ");
                                break;
                        }
                        oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                        break;

                    case "TARTRcvDepositHD":
                        oSql.Clear();
                        // There is no customer join here, so every row shows the current
                        // cVB.tVB_CstName.
                        oSql.AppendLine("SELECT DISTINCT HD.FTXshDocNo AS otbColDocNo, '" + W_SQLtQuote(cVB.tVB_CstName) + "' AS otbColCstName ");
                        oSql.AppendLine(", '' AS otbColCarCode, HD.FDXshDocDate AS otbColDocDate, ISNULL(HD.FCXshGrand,0) AS otbColGand ");
                        oSql.AppendLine(", 'TARTRcvDepositHDTmp' AS otbColTable ");
                        oSql.AppendLine(", '' AS otbColRefDocNo ");
                        oSql.AppendLine("FROM TARTRcvDepositHDTmp HD WITH(NOLOCK) ");
                        // The outstanding amount is FCXshLeft when it is not null, otherwise
                        // FCXshGrand minus FCXshPaid, with a null paid amount counted as 0. For
                        // example, grand 1000, paid 400 and left null gives 600, so the row is
                        // listed; left = 0 excludes it.
                        oSql.AppendLine("WHERE ISNULL(HD.FCXshLeft,(HD.FCXshGrand-ISNULL(HD.FCXshPaid,0))) > 0 ");
                        oSql.AppendLine("\t  AND FTBchCode = '" + W_SQLtQuote(cVB.tVB_BchCode) + "' ");
                        oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                        break;

                    case "TARTSpHD":
                        oSql.Clear();
                        oSql.AppendLine("SELECT DISTINCT HD.FTXshDocNo AS otbColDocNo, HDCst.FTXshCtrName AS otbColCstName ");
                        oSql.AppendLine(", '' AS otbColCarCode, HD.FDXshDocDate AS otbColDocDate, ISNULL(HD.FCXshGnd,0) AS otbColGand ");
                        oSql.AppendLine(", 'TARTSpHDTmp' AS otbColTable ");
                        oSql.AppendLine(", '' AS otbColRefDocNo "); 
                        oSql.AppendLine("FROM TARTSpHDTmp HD WITH(NOLOCK) ");
                        oSql.AppendLine("INNER JOIN TARTSpHDCstTmp HDCst WITH(NOLOCK) ON");
                        oSql.AppendLine("HDCst.FTBchCode = HD.FTBchCode AND HDCst.FTXshDocNo = HD.FTXshDocNo");
                        oSql.AppendLine("WHERE ISNULL(FTXshStaDoc,'') = '1' ");
                        // The branch filter applies only when the current branch differs from the
                        // HQ branch, so at HQ the documents of all branches are listed.
                        if (cVB.tVB_HQBchCode != cVB.tVB_BchCode)
                        {
                            oSql.AppendLine("\t  AND HD.FTBchCode = '" + W_SQLtQuote(cVB.tVB_BchCode) + "' ");
                        }
                        oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                        break;

                    default:
                        break;
                }
                // An empty builder means tW_TableName matched none of the cases above, and the
                // form is closed.
                if (string.IsNullOrEmpty(oSql.ToString()))
                {
                    this.Close();
                }
                oW_TblDataOnline = oDB.C_GEToDataQuery(oSql.ToString());

                // Setting the row count to the fixed-row count drops every data row and keeps the
                // header rows, so a reload replaces the earlier rows instead of appending to them.
                ogdDocOnline.Rows.Count = ogdDocOnline.Rows.Fixed;

                W_CHKxSelectObjStaDoc();
    

                // A null or empty result adds no rows and resets the selected row to 0.
                if (oW_TblDataOnline != null && oW_TblDataOnline.Rows.Count > 0)
                {
                    foreach (DataRow oRow in oW_TblDataOnline.Rows)
                    {
                        ogdDocOnline.Rows.Add();
                        // Rows.Count - 1 is the row added by the line above; each SetData call
                        // looks up its column by name, so the grid must have a column with each of
                        // these names.
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColDocNo"].Index,
                            string.IsNullOrEmpty(oRow.Field<string>("otbColDocNo")) ? "" : oRow.Field<string>("otbColDocNo"));
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColCstName"].Index,
                            string.IsNullOrEmpty(oRow.Field<string>("otbColCstName")) ? "" : oRow.Field<string>("otbColCstName"));
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColCarCode"].Index,
                            string.IsNullOrEmpty(oRow.Field<string>("otbColCarCode")) ? "" : oRow.Field<string>("otbColCarCode"));
                        // The en-US culture fixes the Gregorian calendar and the "dd/MM/yyyy
                        // HH:mm" output whatever the machine's current culture is.
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColDocDate"].Index,
                            oRow.Field<DateTime>("otbColDocDate").ToString("dd/MM/yyyy HH:mm", new CultureInfo("en-US")));

                        // Extra grid columns are filled only for these two table names; every
                        // other name skips this step.
                        switch (tW_TableName)
                        {
                            case "TSVTBookHD":
                                ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColBookDate"].Index, oRow.Field<DateTime>("otbColBookDate").ToString("dd/MM/yyyy HH:mm", new CultureInfo("en-US")));
                                break;

                            case "TSVTJob1ReqHD":
                                ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColRefDocNo"].Index,
                                oRow.Field<string>("otbColRefDocNo"));
                                break;
                            default:
                                break;
                        }

                        // otbColGand cannot be null here, because every query wraps its amount in
                        // ISNULL(..., 0); the amount and cVB.nVB_DecShow are passed to
                        // oW_SP.SP_SETtDecShwSve and its result fills the cell.
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColGand"].Index,
                            oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oRow.Field<decimal>("otbColGand")), cVB.nVB_DecShow));
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColTable"].Index,
                            oRow.Field<string>("otbColTable"));
                        // The status cell is filled per row by W_CHKtResultStaDoc from the
                        // document number, table name and mode, not from a query column, so the
                        // otbColStaDoc that the TARTSqHD query returns is not read here.
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - 1, ogdDocOnline.Cols["otbColStaDoc"].Index,
                           W_CHKtResultStaDoc(string.IsNullOrEmpty(oRow.Field<string>("otbColDocNo")) ? "" : oRow.Field<string>("otbColDocNo"), tW_TableName, nW_Mode));

                    }

                    // Selects the first data row, which sits directly below the fixed header rows.
                    nW_RowSelOnline = ogdDocOnline.Rows.Fixed;
                }
                else
                {
                    nW_RowSelOnline = 0;
                }

                // Runs whether or not any rows were added.
                W_SETxColGrid(ogdDocOnline);

            }
            catch (Exception oEx)
            {
                // The log entry names the form and the method; because the error is swallowed, the
                // grid may be left partly filled.
                new cLog().C_WRTxLog("wBwsDoc", "W_DATxLoadDataOnline " + oEx.Message, true);
            }
            finally
            {
                // Clears the locals whether or not the load succeeded.
                oSql = null;
                oDB = null;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a T-SQL string literal, and turns
        /// null into an empty string; for example, it's becomes it''s.
        /// </summary>
        private static string W_SQLtQuote(string ptValue)
        {
            return ptValue == null ? "" : ptValue.Replace("'", "''");
        }
    }
}
