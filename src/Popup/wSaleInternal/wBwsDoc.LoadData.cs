/*
 * Fills the document-browse grid of the wBwsDoc form with one page of header documents for the
 * current branch, the chosen sale date and the chosen status. W_DATxLoadData picks a SQL text by
 * the form's table name tW_TableName and mode nW_Mode. It runs that text once without paging to
 * set nW_CountDataItem and nW_MenuMaxPage, then appends ORDER BY with OFFSET/FETCH and runs it
 * again for the visible page. The paging fields nW_StartRowCst and nW_MenuPerPage must be set
 * before the call. Each result row is copied into ogdTable by otbCol column alias, and text values
 * spliced into the SQL go through W_SQLtEscape.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using C1.Win.C1FlexGrid;
using TeldeVan.Class;

namespace TeldeVan.Popup.wSaleInternal
{
    public partial class wBwsDoc : Form
    {
        #region "Methods"

        /// <summary>
        /// Function: Load Data
        /// Parameter:
        /// Return:
        /// Create Date: 28/04/2018
        /// Update Date: 03/07/2018
        /// Time: 18:34
        /// </summary>
        public void W_DATxLoadData()
        {
            // Assigned inside the try and cleared in the finally; the finally only assigns them,
            // so it is valid even when the try fails early.
            cDatabase oDB;
            StringBuilder oSQL;
            String tStaDoc = "";

            try
            {

                oDB = new cDatabase();
                oSQL = new StringBuilder();
                // Starts from an empty table; every branch that builds a query replaces it with
                // the query result.
                oW_TblData = new DataTable();

                // Turns the status combo index into the status code text for a table. Only the
                // TARTSqHD, TARTRcvDepositHD and TPSTTaxHD mode 3/6 queries read tStaDoc. The
                // other branches test ocbDocStatus.SelectedIndex directly.
                switch (tW_TableName)
                {
                    // A single code, compared with '=' in the TARTSqHD query. Index 0 gives 1,
                    // index 1 gives 2, any other index gives 3.
                    case "TARTSqHD":
                        if (ocbDocStatus.SelectedIndex == 0) { tStaDoc = "1"; }
                        else if (ocbDocStatus.SelectedIndex == 1) { tStaDoc = "2"; }
                        else { tStaDoc = "3"; }
                        break;
                    // For the tax table the value is a ready-made list for an SQL IN clause. Index
                    // 0 leaves it empty, so that query adds no status filter at all.
                    case "TPSTTaxHD":
                        if (ocbDocStatus.SelectedIndex == 0)
                        {
                            tStaDoc = "";
                        }
                        else
                        {
                            // Index 1 gives '1','4'. Index 2 or above gives '3','5'. These are the
                            // same code pairs the CASE at the mode 3/6 query maps to the approved
                            // and cancelled labels.
                            if (ocbDocStatus.SelectedIndex == 1) { tStaDoc = "'1','4'"; }
                            else { tStaDoc = "'3','5'"; }
                        }
                        break;
                    // This table has no query branch below either, so the SQL builder stays empty.
                    case "TSVTSalTwoHD":
                        break;
                    default:
                        // Used by TARTRcvDepositHD and any other table. Index 1 gives 3, and every
                        // other index gives 1.
                        if (ocbDocStatus.SelectedIndex == 0) { tStaDoc = "1"; }
                        else if (ocbDocStatus.SelectedIndex == 1) { tStaDoc = "3"; }
                        else { tStaDoc = "1"; }
                        break;
                }

                // Each case builds its SQL in oSQL. The count and max-page fields are set inside
                // the case from the unpaged result, before the paging clauses are appended.
                switch (tW_TableName)
                {
                    case "TPSTTaxHD":
                        // Modes other than 3, 4, 5 and 6 add nothing, which leaves the builder
                        // empty.
                        switch (nW_Mode)
                        {
                            case 4:


                                oSQL.Clear();
                                oSQL.AppendLine("SELECT ");
                                oSQL.AppendLine("HD.FTXshDocNo AS otbColDocNo ,HDC.FTXshCstName AS otbColCstName");
                                oSQL.AppendLine(",HD.FTXshStaDoc AS otbColCarCode,HD.FDXshDocDate AS otbColDocDate");
                                oSQL.AppendLine(", ISNULL(HD.FCXshGrand,0) AS otbColGand, FTCstCode AS otbColTable");
                                oSQL.AppendLine(", '' AS otbColRefDocNo");
                                oSQL.AppendLine(" FROM TPSTTaxHD HD WITH(NOLOCK) ");
                                oSQL.AppendLine("INNER JOIN TPSTTaxHDCst HDC WITH(NOLOCK) ON ");
                                oSQL.AppendLine(" HD.FTXshDocNo = HDC.FTXshDocNo");
                                // The branch filter is in the JOIN's ON clause. Because this is an
                                // inner join, it filters the result the same way a WHERE condition
                                // would.
                                oSQL.AppendLine(" AND HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' ");
                                // Modes 4 and 5 filter on the form's tW_DocType. Modes 3 and 6
                                // instead take document types 4 and 5.
                                oSQL.AppendLine("WHERE HD.FNXshDocType = '" + W_SQLtEscape(tW_DocType) + "' ");
                                // CONVERT style 121 yields 'yyyy-mm-dd', so only the calendar day
                                // is compared, not the time. The C# side is formatted with the
                                // invariant culture, so both strings use the Gregorian
                                // calendar.
                                oSQL.AppendLine("AND CONVERT(VARCHAR(10),HD.FDXshDocDate,121) = '" + string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "' ");
                                // Index 0 lists active documents with status 1 or 3. Index 1 lists
                                // only status 1, and index 2 only status 3. Any other index, such
                                // as -1 when nothing is selected, adds no status filter.
                                if (ocbDocStatus.SelectedIndex == 0) { oSQL.AppendLine("AND HD.FNXshStaDocAct = '1'"); oSQL.AppendLine("AND (HD.FTXshStaDoc = '1' OR HD.FTXshStaDoc = '3')"); }
                                else if (ocbDocStatus.SelectedIndex == 1) { oSQL.AppendLine("AND HD.FTXshStaDoc = '1'"); }
                                else if (ocbDocStatus.SelectedIndex == 2) { oSQL.AppendLine("AND HD.FTXshStaDoc = '3'"); }

                                //Get Last Page
                                oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());
                                // This row count covers every matching document, not just one
                                // page.
                                nW_CountDataItem = oW_TblData.Rows.Count;
                                // Decimal division keeps the fraction so Ceiling rounds up: 23
                                // rows at 10 per page gives 2.3, which becomes 3 pages. If
                                // nW_MenuPerPage is 0, decimal division throws
                                // DivideByZeroException, which the catch below logs.
                                nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));
                                // Get Paging.
                                oSQL.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                                // nW_StartRowCst is the number of matching rows skipped before the
                                // page starts.
                                oSQL.AppendLine("OFFSET " + nW_StartRowCst.ToString() + " ROWS ");
                                // Both arms append the same FETCH clause, so each page returns at
                                // most nW_MenuPerPage rows whatever nW_EndRowMenuCst holds.
                                if (nW_EndRowMenuCst == 0)
                                {
                                    oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                                }
                                else
                                {
                                    oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                                }

                                break;
                            case 5:


                                oSQL.Clear();
                                oSQL.AppendLine("SELECT ");
                                oSQL.AppendLine("HD.FTXshDocNo AS otbColDocNo ,HDC.FTXshCstName AS otbColCstName");
                                oSQL.AppendLine(",HD.FTXshStaDoc AS otbColCarCode,HD.FDXshDocDate AS otbColDocDate");
                                // ISNULL turns a missing grand total into zero. The grid loop
                                // reads otbColGand as a non-nullable Decimal.
                                oSQL.AppendLine(", ISNULL(HD.FCXshGrand,0.00) AS otbColGand, FTCstCode AS otbColTable");
                                oSQL.AppendLine(", '' AS otbColRefDocNo");
                                oSQL.AppendLine(" FROM TPSTTaxHD HD WITH(NOLOCK) ");
                                oSQL.AppendLine("INNER JOIN TPSTTaxHDCst HDC WITH(NOLOCK) ON ");
                                oSQL.AppendLine(" HD.FTXshDocNo = HDC.FTXshDocNo");
                                oSQL.AppendLine(" AND HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' ");
                                oSQL.AppendLine("WHERE HD.FNXshDocType = '" + W_SQLtEscape(tW_DocType) + "'");
                                oSQL.AppendLine("AND CONVERT(VARCHAR(10),HD.FDXshDocDate,121) = '" + string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "' ");
                                if (ocbDocStatus.SelectedIndex == 0) { oSQL.AppendLine("AND HD.FNXshStaDocAct = '1'"); oSQL.AppendLine("AND (HD.FTXshStaDoc = '1' OR HD.FTXshStaDoc = '3')"); }
                                else if (ocbDocStatus.SelectedIndex == 1) { oSQL.AppendLine("AND HD.FTXshStaDoc = '1'"); }
                                else if (ocbDocStatus.SelectedIndex == 2) { oSQL.AppendLine("AND HD.FTXshStaDoc = '3'"); }

                                //Get Last Page
                                oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());
                                nW_CountDataItem = oW_TblData.Rows.Count;
                                nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));
                                // Get Paging.
                                oSQL.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                                oSQL.AppendLine("OFFSET " + nW_StartRowCst.ToString() + " ROWS ");
                                if (nW_EndRowMenuCst == 0)
                                {
                                    oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                                }
                                else
                                {
                                    oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                                }

                                break;
                            // Modes 3 and 6 return a readable status label in place of the raw
                            // status code.
                            case 3:
                            case 6:
                                oSQL.Clear();
                                oSQL.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo ,HDC.FTXshCstName AS otbColCstName");
                                // The labels come from the resource set for the current UI
                                // language and are escaped before being embedded. The N prefix
                                // keeps them as Unicode literals.
                                oSQL.AppendLine(",CASE WHEN HD.FTXshStaDoc IN ('1','4') THEN N'" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tApproved")) + "' ");
                                oSQL.AppendLine(" WHEN HD.FTXshStaDoc IN ('3','5') THEN N'" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tCancel")) + "'");
                                // Any status outside 1 to 5 shows as an empty label.
                                oSQL.AppendLine(" WHEN HD.FTXshStaDoc IN ('2') THEN N'" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tNotApprove")) + "' ELSE '' END  AS otbColCarCode ");
                                oSQL.AppendLine(" , HD.FDXshDocDate AS otbColDocDate, HD.FCXshGrand AS otbColGand, FTCstCode AS otbColTable ");
                                oSQL.AppendLine(", '' AS otbColRefDocNo");
                                oSQL.AppendLine(" FROM TPSTTaxHD HD WITH(NOLOCK) ");
                                oSQL.AppendLine("INNER JOIN TPSTTaxHDCst HDC WITH(NOLOCK) ON ");
                                oSQL.AppendLine(" HD.FTXshDocNo = HDC.FTXshDocNo");
                                oSQL.AppendLine(" AND HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' ");
                                oSQL.AppendLine("WHERE HD.FNXshDocType IN ('4','5') ");
                                oSQL.AppendLine("AND CONVERT(VARCHAR(10),HD.FDXshDocDate,121) = '" + string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "' ");
                                // When a current customer code is set, the list is limited to that
                                // customer's documents.
                                if (!string.IsNullOrEmpty(cVB.tVB_CstCode)) { oSQL.AppendLine("AND HD.FTCstCode = '" + W_SQLtEscape(cVB.tVB_CstCode) + "' "); }
                                // tStaDoc is spliced in without escaping. It only ever holds the
                                // fixed code lists set in the first switch.
                                if (!string.IsNullOrEmpty(tStaDoc)) { oSQL.AppendLine("AND HD.FTXshStaDoc IN (" + tStaDoc + ") "); }
                                // The ordering sits before the count query here. SQL Server
                                // accepts ORDER BY without OFFSET, and adding the paging
                                // afterwards still leaves the statement valid. The document number
                                // breaks ties between equal dates.
                                oSQL.AppendLine("ORDER BY HD.FDXshDocDate DESC, HD.FTXshDocNo DESC ");
                                //Get Last Page
                                oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());
                                nW_CountDataItem = oW_TblData.Rows.Count;
                                nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));

                                // Get Paging.
                                oSQL.AppendLine("OFFSET " + nW_StartRowCst.ToString() + " ROWS ");
                                if (nW_EndRowMenuCst == 0)
                                {
                                    oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                                }
                                else
                                {
                                    oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                                }
                                break;
                        }

                        break;
                    // Withholding-tax documents are always restricted to the current branch. They
                    // have no table or status column, so both are returned as empty strings.
                    case "TPSTWhTaxHD":
                        oSQL.Clear();

                        oSQL.Clear();
                        oSQL.AppendLine("SELECT ");
                        oSQL.AppendLine("HD.FTXshDocNo AS otbColDocNo,HDC.FTXshCstName AS otbColCstName");
                        oSQL.AppendLine(",HD.FDXshDocDate AS otbColDocDate, FCXshTotal AS otbColGand, '' AS otbColTable, '' AS otbColCarCode");
                        oSQL.AppendLine(", '' AS otbColRefDocNo");
                        oSQL.AppendLine("FROM TPSTWhTaxHD HD WITH(NOLOCK)");
                        oSQL.AppendLine("INNER JOIN TPSTWhTaxHDCst HDC WITH(NOLOCK) ON");
                        oSQL.AppendLine("HD.FTXshDocNo = HDC.FTXshDocNo");
                        oSQL.AppendLine("WHERE HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "'");
                        oSQL.AppendLine("AND CONVERT(VARCHAR(10), HD.FDXshDocDate,121) = '" + string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "'");
                        // Status 2 is excluded first. Index 0 then keeps status 1 or 3, and index
                        // 1 or 2 narrows the list to a single status.
                        oSQL.AppendLine("AND HD.FTXshStaDoc != '2'");
                        if (ocbDocStatus.SelectedIndex == 0) { oSQL.AppendLine("AND HD.FNXshStaDocAct = '1'"); oSQL.AppendLine("AND (HD.FTXshStaDoc = '1' OR HD.FTXshStaDoc = '3')"); }
                        else if (ocbDocStatus.SelectedIndex == 1) { oSQL.AppendLine("AND HD.FTXshStaDoc = '1'"); }
                        else if (ocbDocStatus.SelectedIndex == 2) { oSQL.AppendLine("AND HD.FTXshStaDoc = '3'"); }
                        //Get Last Page
                        oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());
                        nW_CountDataItem = oW_TblData.Rows.Count;
                        nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));

                        // Get Paging.
                        oSQL.AppendLine("ORDER BY otbColDocDate DESC ");
                        oSQL.AppendLine("OFFSET " + nW_StartRowCst.ToString() + " ROWS ");
                        if (nW_EndRowMenuCst == 0)
                        {
                            oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                        }
                        else
                        {
                            oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                        }
                        break;
                    case "TARTSqHD":
                        oSQL.Clear();
                        // The customer name comes from a left join, so a quotation whose customer
                        // has no name row for the language nVB_Language still appears, with a NULL
                        // name.
                        oSQL.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo ,CSTL.FTCstName AS otbColCstName");
                        oSQL.AppendLine(",CASE WHEN HD.FTXshStaDoc = 1 THEN '" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tStaComplete")) + "' ");
                        // Status 1 shows as complete and 2 as failure. Every other value shows the
                        // cancel text.
                        oSQL.AppendLine(" WHEN HD.FTXshStaDoc = 2 THEN '" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tStaFailure")) + "' ELSE '" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tCancel")) + "' END  AS otbColCarCode ");
                        oSQL.AppendLine(", HD.FDXshDocDate AS otbColDocDate, HD.FCXshGrand AS otbColGand, HD.FTCstCode AS otbColTable");
                        oSQL.AppendLine(", '' AS otbColRefDocNo");
                        oSQL.AppendLine("FROM TARTSqHD HD WITH(NOLOCK) ");
                        oSQL.AppendLine("LEFT JOIN TCNMCst_L CSTL WITH(NOLOCK) ON HD.FTCstCode = CSTL.FTCstCode AND CSTL.FNLngID =" + cVB.nVB_Language.ToString());
                        oSQL.AppendLine("WHERE HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' ");
                        oSQL.AppendLine("AND CONVERT(VARCHAR(10),HD.FDXshDocDate,121) = '" + string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "' ");
                        // tStaDoc always holds a single code here (1, 2 or 3), so the equality
                        // test matches exactly one status.
                        oSQL.AppendLine("AND HD.FTXshStaDoc = '" + tStaDoc + "' ");
                        // Quotations whose document number is already listed as a reference in the
                        // withholding-tax document reference table of this branch are left out.
                        oSQL.AppendLine("AND HD.FTXshDocNo NOT IN (SELECT FTXshRefDocNo FROM TPSTWhTaxHDDocRef WHERE FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "') ");
                        //Get Last Page
                        oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());
                        nW_CountDataItem = oW_TblData.Rows.Count;
                        nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));
                        // Get Paging.
                        oSQL.AppendLine("ORDER BY otbColDocDate DESC ");
                        oSQL.AppendLine("OFFSET " + nW_StartRowCst.ToString() + " ROWS ");
                        if (nW_EndRowMenuCst == 0)
                        {
                            oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                        }
                        else
                        {
                            oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                        }
                        break;
                    case "TPSTSalHD":
                        // Both dates are formatted the same way, so only the calendar day decides
                        // which query runs. A date equal to today's date on this machine takes the
                        // union query.
                        if (odtSaleDate.Value.ToString("yyyy-MM-dd") == DateTime.Now.ToString("yyyy-MM-dd"))
                        {
                            oSQL.Clear();
                            oSQL.AppendLine("SELECT * ");
                            // The two sale selects are wrapped in the derived table SAL, so the
                            // ORDER BY and OFFSET appended later page through the combined result
                            // and not just the second select.
                            oSQL.AppendLine("FROM ( ");
                            oSQL.AppendLine("SELECT DISTINCT HD.FTXshDocNo AS otbColDocNo, ISNULL(HDCst.FTXshCstName,'') AS otbColCstName ");
                            oSQL.AppendLine(", '' AS otbColCarCode, HD.FDXshDocDate AS otbColDocDate, HD.FCXshGrand AS otbColGand ");
                            // The raw FDXshDocDate is also returned under its own name so the
                            // outer ORDER BY on SAL can refer to it.
                            oSQL.AppendLine(", 'TPSTSalHD' AS otbColTable, HD.FDXshDocDate ");
                            oSQL.AppendLine(", '' AS otbColRefDocNo");
                            // The first half reads the table named in cSale.tC_TblSalHD; the
                            // second half below reads TPSTSalHD. Documents that already carry a
                            // full VAT document number are left out of both.
                            oSQL.AppendLine("FROM " + cSale.tC_TblSalHD + " HD WITH(NOLOCK) ");
                            oSQL.AppendLine("LEFT JOIN " + cSale.tC_TblSalHDCst + " HDCst WITH(NOLOCK) ON ");
                            oSQL.AppendLine("    HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                            oSQL.AppendLine("WHERE CONVERT(VARCHAR(10), HD.FDXshDocDate, 121) = '" + odtSaleDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' ");
                            oSQL.AppendLine("    AND HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' AND ISNULL(HD.FTXshDocVatFull,'') = '' ");
                            oSQL.AppendLine("    AND HD.FTXshStaDoc = '1' ");
                            // On today's date, a set customer code still lets through sales that
                            // have no customer code.
                            if (!string.IsNullOrEmpty(cVB.tVB_CstCode)) { oSQL.AppendLine("    AND (ISNULL(HD.FTCstCode,'') = '' OR ISNULL(HD.FTCstCode,'') = '" + W_SQLtEscape(cVB.tVB_CstCode) + "') "); }

                            // Mode 5 lists document type 9 whose FTXshRefInt points to a document,
                            // in either sale table, that has a full VAT number. Every other mode
                            // lists type 1.
                            switch (nW_Mode)
                            {
                                case 4: oSQL.AppendLine("    AND HD.FNXshDocType = '1' "); break;
                                case 5:
                                    oSQL.AppendLine("    AND HD.FNXshDocType = '9' ");
                                    oSQL.AppendLine("    AND ISNULL((SELECT FTXshDocVatFull FROM " + cSale.tC_TblSalHD + " WHERE FTXshDocNo = HD.FTXshRefInt UNION SELECT FTXshDocVatFull FROM TPSTSalHD WHERE FTXshDocNo = HD.FTXshRefInt),'') <> ''");
                                    break;//หาใบกำกับภาษี ถ้าหาไม่เจอดูว่าเป็นขายปกติรึเปล่า
                                default: oSQL.AppendLine("    AND HD.FNXshDocType = '1' "); break;
                            }

                            //ขายปลีก
                            oSQL.AppendLine("UNION ALL ");
                            oSQL.AppendLine("SELECT DISTINCT HD.FTXshDocNo AS otbColDocNo, ISNULL(HDCst.FTXshCstName,'') AS otbColCstName ");
                            oSQL.AppendLine(", '' AS otbColCarCode, HD.FDXshDocDate AS otbColDocDate, HD.FCXshGrand AS otbColGand ");
                            oSQL.AppendLine(", 'TPSTSalHD' AS otbColTable, HD.FDXshDocDate ");
                            oSQL.AppendLine(", '' AS otbColRefDocNo");
                            oSQL.AppendLine("FROM TPSTSalHD HD WITH(NOLOCK) ");
                            oSQL.AppendLine("LEFT JOIN TPSTSalHDCst HDCst WITH(NOLOCK) ON ");
                            oSQL.AppendLine("    HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                            oSQL.AppendLine("WHERE CONVERT(VARCHAR(10), HD.FDXshDocDate, 121) = '" + odtSaleDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' ");
                            oSQL.AppendLine("    AND HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' AND ISNULL(HD.FTXshDocVatFull,'') = '' ");
                            oSQL.AppendLine("    AND HD.FTXshStaDoc = '1' ");
                            if (!string.IsNullOrEmpty(cVB.tVB_CstCode)) { oSQL.AppendLine("    AND (ISNULL(HD.FTCstCode,'') = '' OR ISNULL(HD.FTCstCode,'') = '" + W_SQLtEscape(cVB.tVB_CstCode) + "') "); }
                            switch (nW_Mode)
                            {
                                case 4: oSQL.AppendLine("    AND HD.FNXshDocType = '1' "); break;
                                case 5:
                                    oSQL.AppendLine("    AND HD.FNXshDocType = '9' ");
                                    oSQL.AppendLine("    AND ISNULL((SELECT FTXshDocVatFull FROM " + cSale.tC_TblSalHD + " WHERE FTXshDocNo = HD.FTXshRefInt UNION SELECT FTXshDocVatFull FROM TPSTSalHD WHERE FTXshDocNo = HD.FTXshRefInt),'') <> ''");
                                    break;//หาใบกำกับภาษี ถ้าหาไม่เจอดูว่าเป็นขายปกติรึเปล่า
                                default: oSQL.AppendLine("    AND HD.FNXshDocType = '1' "); break;
                            }
                            // Closes the derived table. The alias SAL is needed because SQL Server
                            // requires a name for a subquery in FROM.
                            oSQL.AppendLine(")SAL ");
                            //Get Last Page
                            oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());

                            nW_CountDataItem = oW_TblData.Rows.Count;
                            nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));

                            // Get Paging.
                            oSQL.AppendLine("ORDER BY FDXshDocDate DESC ");
                            oSQL.AppendLine(string.Format("OFFSET {0} ROWS ", nW_StartRowCst));
                            oSQL.AppendLine(string.Format("FETCH NEXT {0} ROWS ONLY ", nW_MenuPerPage));
                        }
                        else
                        {
                            // Past dates read only TPSTSalHD. A set customer code here must match
                            // exactly, so sales with no customer are excluded.
                            oSQL.Clear();
                            oSQL.AppendLine("SELECT DISTINCT HD.FTXshDocNo AS otbColDocNo, ISNULL(HDCst.FTXshCstName,'') AS otbColCstName ");
                            oSQL.AppendLine(", '' AS otbColCarCode, HD.FDXshDocDate AS otbColDocDate, HD.FCXshGrand AS otbColGand ");
                            oSQL.AppendLine(", 'TPSTSalHD' AS otbColTable ");
                            oSQL.AppendLine(", '' AS otbColRefDocNo");
                            oSQL.AppendLine("FROM TPSTSalHD HD WITH(NOLOCK) ");
                            oSQL.AppendLine("LEFT JOIN TPSTSalHDCst HDCst WITH(NOLOCK) ON ");
                            oSQL.AppendLine("    HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                            oSQL.AppendLine("WHERE CONVERT(VARCHAR(10), HD.FDXshDocDate, 121) = '" + odtSaleDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' ");
                            oSQL.AppendLine("    AND HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' AND ISNULL(HD.FTXshDocVatFull,'') = '' ");
                            oSQL.AppendLine("    AND HD.FTXshStaDoc = '1' ");
                            if (!string.IsNullOrEmpty(cVB.tVB_CstCode)) { oSQL.AppendLine("    AND ISNULL(HD.FTCstCode,'') = '" + W_SQLtEscape(cVB.tVB_CstCode) + "' "); }
                            switch (nW_Mode)
                            {
                                case 4: oSQL.AppendLine("    AND HD.FNXshDocType = '1' "); break;
                                case 5:
                                    oSQL.AppendLine("    AND HD.FNXshDocType = '9' ");
                                    // Unlike the today query, the mode 5 reference lookup searches
                                    // only TPSTSalHD.
                                    oSQL.AppendLine("    AND ISNULL((SELECT FTXshDocVatFull FROM TPSTSalHD WHERE FTXshDocNo = HD.FTXshRefInt),'') <> ''");
                                    break;//หาใบกำกับภาษี ถ้าหาไม่เจอดูว่าเป็นขายปกติรึเปล่า
                                default: oSQL.AppendLine("    AND HD.FNXshDocType = '1' "); break;
                            }

                            //Get Last Page
                            oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());

                            nW_CountDataItem = oW_TblData.Rows.Count;
                            nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));

                            // Get Paging.
                            oSQL.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                            oSQL.AppendLine(string.Format("OFFSET {0} ROWS ", nW_StartRowCst));
                            oSQL.AppendLine(string.Format("FETCH NEXT {0} ROWS ONLY ", nW_MenuPerPage));
                        }
                        break;
                    // Deposit receipts use the same status labels and single-status filter as
                    // quotations. For this table tStaDoc comes from the default arm of the first
                    // switch.
                    case "TARTRcvDepositHD":
                        oSQL.Clear();
                        oSQL.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo ,CSTL.FTCstName AS otbColCstName");
                        oSQL.AppendLine(",CASE WHEN HD.FTXshStaDoc = 1 THEN '" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tStaComplete")) + "' ");
                        oSQL.AppendLine(" WHEN HD.FTXshStaDoc = 2 THEN '" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tStaFailure")) + "' ELSE '" + W_SQLtEscape(cVB.oVB_GBResource.GetString("tCancel")) + "' END  AS otbColCarCode ");
                        oSQL.AppendLine(", HD.FDXshDocDate AS otbColDocDate, HD.FCXshGrand AS otbColGand, HD.FTCstCode AS otbColTable");
                        oSQL.AppendLine(", '' AS otbColRefDocNo");
                        oSQL.AppendLine("FROM TARTRcvDepositHD HD WITH(NOLOCK) ");
                        oSQL.AppendLine("LEFT JOIN TCNMCst_L CSTL WITH(NOLOCK) ON HD.FTCstCode = CSTL.FTCstCode AND CSTL.FNLngID =" + cVB.nVB_Language.ToString());
                        oSQL.AppendLine("WHERE HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' ");
                        oSQL.AppendLine("AND CONVERT(VARCHAR(10),HD.FDXshDocDate,121) = '" + string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "' ");
                        oSQL.AppendLine("AND HD.FTXshStaDoc = '" + tStaDoc + "' ");
                        //Get Last Page
                        oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());
                        nW_CountDataItem = oW_TblData.Rows.Count;
                        nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));
                        // Get Paging.
                        oSQL.AppendLine("ORDER BY otbColDocDate DESC ");
                        oSQL.AppendLine("OFFSET " + nW_StartRowCst.ToString() + " ROWS ");
                        if (nW_EndRowMenuCst == 0)
                        {
                            oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                        }
                        else
                        {
                            oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                        }
                        break;
                    // Status combo handling matches the tax and withholding branches. The status
                    // code itself is shown in otbColCarCode.
                    case "TARTSpHD":
                        oSQL.Clear();
                        oSQL.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo ,CSTL.FTCstName AS otbColCstName");
                        oSQL.AppendLine(",HD.FTXshStaDoc AS otbColCarCode,HD.FDXshDocDate AS otbColDocDate");
                        oSQL.AppendLine(",HD.FCXshGnd AS otbColGand, HD.FTCstCode AS otbColTable");
                        oSQL.AppendLine(", HD.FDXshDocDate AS otbColDocDate, HD.FCXshGnd AS otbColGand, HD.FTCstCode AS otbColTable");
                        oSQL.AppendLine(", '' AS otbColRefDocNo");
                        oSQL.AppendLine("FROM TARTSpHD HD WITH(NOLOCK) ");
                        oSQL.AppendLine("LEFT JOIN TCNMCst_L CSTL WITH(NOLOCK) ON HD.FTCstCode = CSTL.FTCstCode AND CSTL.FNLngID =" + cVB.nVB_Language.ToString());
                        oSQL.AppendLine("WHERE HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' ");
                        oSQL.AppendLine("AND CONVERT(VARCHAR(10),HD.FDXshDocDate,121) = '" + string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "' ");
                        if (ocbDocStatus.SelectedIndex == 0) { oSQL.AppendLine("AND HD.FNXshStaDocAct = '1'"); oSQL.AppendLine("AND (HD.FTXshStaDoc = '1' OR HD.FTXshStaDoc = '3')"); }
                        else if (ocbDocStatus.SelectedIndex == 1) { oSQL.AppendLine("AND HD.FTXshStaDoc = '1'"); }
                        else if (ocbDocStatus.SelectedIndex == 2) { oSQL.AppendLine("AND HD.FTXshStaDoc = '3'"); }
                        //Get Last Page
                        oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());
                        nW_CountDataItem = oW_TblData.Rows.Count;
                        nW_MenuMaxPage = Convert.ToInt32(Math.Ceiling((decimal)nW_CountDataItem / (decimal)nW_MenuPerPage));
                        // Get Paging.
                        oSQL.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                        oSQL.AppendLine("OFFSET " + nW_StartRowCst.ToString() + " ROWS ");
                        if (nW_EndRowMenuCst == 0)
                        {
                            oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                        }
                        else
                        {
                            oSQL.AppendLine("FETCH NEXT " + nW_MenuPerPage.ToString() + " ROWS ONLY ");
                        }
                        break;
                    case "TARTSoHD":
                        // Only mode 1 builds a query for sale orders, and it has no paging
                        // clauses, so the whole result is shown at once. Any other mode leaves the
                        // builder empty.
                        if (nW_Mode == 1)
                        {
                            oSQL.Clear();
                            oSQL.AppendLine("SELECT FTBchCode AS rtBchCode, FTXshDocNo AS otbColDocNo, FDXshDocDate AS otbColDocDate, FCXshGrand AS otbColGand,");
                            // User names are looked up for language ID 1, whatever the current
                            // language is.
                            oSQL.AppendLine("(SELECT FTUsrName FROM TCNMUser_L WHERE FTUsrCode = TARTSoHD.FTUsrCode AND FNLngID = '1') AS rtUsrKey,");
                            oSQL.AppendLine("(SELECT FTUsrName FROM TCNMUser_L  WHERE FTUsrCode = TARTSoHD.FTXshApvCode AND FNLngID = '1') AS rtUsrApv,");
                            oSQL.AppendLine("FTXshCshOrCrd AS rtCshOrCrd, '' AS otbColCstName, '' AS otbColCarCode, FTCstCode AS otbColTable");
                            oSQL.AppendLine("FROM TARTSoHD WITH(NOLOCK)");
                            oSQL.AppendLine("WHERE FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "'");
                            // Only approved orders with FNXshStaRef other than 2 are listed.
                            oSQL.AppendLine("AND FTXshStaApv = '1'");
                            oSQL.AppendLine("AND FNXshStaRef != '2'");
                            // Without a current customer, the orders are limited to the date in
                            // odtDateOnline. With one, every date is allowed and only that
                            // customer's orders are listed.
                            if (string.IsNullOrEmpty(cVB.tVB_CstCode))
                            {
                                oSQL.AppendLine("AND CONVERT(VARCHAR(10), FDXshDocDate,121) = CONVERT(VARCHAR(10), '" + odtDateOnline.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "', 121)");
                            }
                            else
                            {
                                oSQL.AppendLine("AND FTCstCode = '" + W_SQLtEscape(cVB.tVB_CstCode) + "'");
                            }
                        }
                        break;
                    default:
                        break;

                }
                // An empty builder means no branch matched the table and mode, and the form is
                // closed.
                if (string.IsNullOrEmpty(oSQL.ToString()))
                {
                    Close();
                }
                // This second run returns only the current page for the branches that appended
                // OFFSET/FETCH.
                oW_TblData = oDB.C_GEToDataQuery(oSQL.ToString());
                // Removes every data row and keeps only the fixed header rows, so results from an
                // earlier page do not remain.
                ogdTable.Rows.Count = ogdTable.Rows.Fixed;
                W_CHKxSelectObjStaDoc();

                if (oW_TblData != null && oW_TblData.Rows.Count > 0)
                {
                    foreach (DataRow oItem in oW_TblData.Rows)
                    {
                        ogdTable.Rows.Add();
                        // With one fixed header row, the first Add makes Rows.Count 2, so the
                        // index is 1, the row just added. Null or empty text is stored as an empty
                        // string.
                        ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColDocNo"].Index, (String.IsNullOrEmpty(oItem.Field<String>("otbColDocNo")) ? "" : oItem.Field<String>("otbColDocNo")));
                        ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColCstName"].Index, (String.IsNullOrEmpty(oItem.Field<String>("otbColCstName")) ? "" : oItem.Field<String>("otbColCstName")));
                        ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColCarCode"].Index, (String.IsNullOrEmpty(oItem.Field<String>("otbColCarCode")) ? "" : oItem.Field<String>("otbColCarCode")));
                        // An explicit en-US culture keeps the year Gregorian, whatever calendar
                        // the machine's culture uses.
                        ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColDocDate"].Index, oItem.Field<DateTime>("otbColDocDate").ToString("dd/MM/yyyy HH:mm", new System.Globalization.CultureInfo("en-US")));

                        // Booking documents also fill a booking-date column, so such a query must
                        // return otbColBookDate.
                        if (tW_TableName == "TSVTBookHD")
                        {
                            ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColBookDate"].Index, oItem.Field<DateTime>("otbColBookDate").ToString("dd/MM/yyyy HH:mm", new System.Globalization.CultureInfo("en-US")));
                        }
                        // Field<Decimal> cannot take a database NULL. The queries for tax modes 4
                        // and 5 wrap the total in ISNULL.
                        ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColGand"].Index, oItem.Field<Decimal>("otbColGand"));
                        ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColTable"].Index, oItem.Field<String>("otbColTable"));
                        // The status column is filled by W_CHKtResultStaDoc from the document
                        // number, table name and mode of each row.
                        ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColStaDoc"].Index, W_CHKtResultStaDoc(String.IsNullOrEmpty(oItem.Field<String>("otbColDocNo")) ? "" : oItem.Field<String>("otbColDocNo"), tW_TableName, nW_Mode));

                        // Only TSVTJob1ReqHD fills the reference-document column. The other tables
                        // return an empty otbColRefDocNo.
                        if (tW_TableName == "TSVTJob1ReqHD")
                        {
                            ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed, ogdTable.Cols["otbColRefDocNo"].Index, (String.IsNullOrEmpty(oItem.Field<String>("otbColRefDocNo")) ? "" : oItem.Field<String>("otbColRefDocNo")));
                        }
                    }
                }
                else
                {
                    W_SETxColGrid(ogdTable);
                }

                // Selection goes back to the first data row, whose index equals the number of
                // fixed rows.
                nW_RowSelect = ogdTable.Rows.Fixed;
                W_GETxListDoc();

                W_SETxColGrid(ogdTable);
            }
            catch (Exception oEx)
            {
                // Any failure, in SQL building, the query or the grid fill, is written to the log
                // under the method name and not rethrown. The grid may then hold only the rows
                // added before the error.
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wBwsDoc", "W_DATxLoadData " + oEx.Message, true);
            }
            finally
            {
                oSQL = null;
                oDB = null;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside an SQL string literal: O'Neil
        /// becomes O''Neil. Null is returned as null, which string concatenation turns into empty
        /// text.
        /// </summary>
        private static string W_SQLtEscape(string ptValue)
        {
            return ptValue == null ? null : ptValue.Replace("'", "''");
        }
        #endregion

    }
}
