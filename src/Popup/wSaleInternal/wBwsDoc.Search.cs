/*
 * Drives the search, filter, paging and row-picking side of a document-browse popup. Rows already
 * loaded into oW_TblData are filtered in memory through a DataView RowFilter whose columns depend
 * on tW_TableName, then copied one by one into the ogdTable grid, with a status cell filled per
 * row by a database lookup in W_CHKtResultStaDoc. Click and double-click handlers on ogdTable and
 * ogdDocOnline record the picked row in nW_RowSelect or nW_RowSelOnline, and a double-click then
 * runs ocmAccept_Click. The paging handlers move nW_MenuCurPage and set nW_StartRowCst and
 * nW_EndRowMenuCst before calling W_DATxLoadData, so those fields must be set before each reload.
 * The handlers and methods shown catch their own exceptions and write them to the log instead of
 * letting them escape.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Popup.wSaleInternal
{
    public partial class wBwsDoc : Form
    {
        #region Event

        /// <summary>
        /// A new sale date triggers a full reload through W_DATxLoadData rather than an in-memory
        /// filter.
        /// </summary>
        private void otpSaleDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                W_DATxLoadData();
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("otpSaleDate_ValueChanged " + ex.Message), true);
            }
        }

        private void ocmSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // W_SETxFilterData catches its own exceptions, so control normally comes back here
                // and the cursor is restored.
                this.Cursor = Cursors.WaitCursor;

                W_SETxFilterData();

                // The box is emptied only after the filter has run, so the grid keeps the filtered
                // rows while the box is ready for new text.
                otbFillter.Text = "";

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("ocmSearch_Click " + ex.Message), true);
            }
        }
        /// <summary>
        /// Rebuilds ogdTable from the in-memory oW_TblData without querying again. An empty filter
        /// box, or a tW_TableName the switch does not list, leaves the filter expression empty, and
        /// an empty RowFilter lets every row through. Ends by reapplying the grid column layout
        /// through W_SETxColGrid.
        /// </summary>
        public void W_SETxFilterData()
        {
            try
            {
                if (oW_TblData != null
                    && oW_TblData.Rows.Count > 0)
                {
                    DataView dvFillter = new DataView(oW_TblData);
                    StringBuilder sbFillter = new StringBuilder();
                    // Single quotes are doubled because the text is placed inside a quoted literal
                    // in the filter expression; for example O'Neil becomes O''Neil and still
                    // matches the stored name.
                    string tFillter = otbFillter.Text.Replace("'", "''");

                    // Tests the raw box text; escaping never turns a non-empty text into an empty
                    // one, so the result is the same as testing tFillter.
                    if (!string.IsNullOrEmpty(otbFillter.Text))
                    {
                        // The searchable columns depend on the source table: the three service
                        // headers match document number, customer name or car code; the sales,
                        // tax, withholding and payment headers match document number or customer
                        // name; TARTSqHD matches document number only.
                        switch (tW_TableName)
                        {
                            case "TSVTSalTwoHD":
                            case "TSVTJob2OrdHD":
                            case "TSVTJob2OrdHD(Page)":
                                sbFillter.Clear();
                                // AppendLine puts a line break between the clauses, which the
                                // filter parser treats as whitespace. Typing ab here gives
                                // otbColDocNo like '%ab%' OR otbColCstName like '%ab%' OR
                                // otbColCarCode like '%ab%'.
                                sbFillter.AppendLine("otbColDocNo like '%" + tFillter + "%'");
                                sbFillter.AppendLine("OR otbColCstName like '%" + tFillter + "%'");
                                sbFillter.AppendLine("OR otbColCarCode like '%" + tFillter + "%'");
                                break;
                            case "TPSTTaxHD"://การขาย
                            case "TPSTSalHD"://การขาย
                            case "TPSTWhTaxHD"://เงินหัก ณ ที่จ่าย
                            case "TARTSpHD"://รับชำระ
                                sbFillter.Clear();
                                sbFillter.AppendLine("otbColDocNo like '%" + tFillter + "%'");
                                sbFillter.AppendLine("OR otbColCstName like '%" + tFillter + "%'");
                                break;
                            case "TARTSqHD":
                                sbFillter.Clear();
                                sbFillter.AppendLine("otbColDocNo like '%" + tFillter + "%'");
                                break;
                        }
                    }
                    if (oW_TblData != null
                        && oW_TblData.Rows.Count > 0)
                    {
                        // Cuts the grid back to its fixed header rows so the loop below starts
                        // from an empty data area.
                        ogdTable.Rows.Count = ogdTable.Rows.Fixed;

                        dvFillter.RowFilter = sbFillter.ToString();
                        // ToTable copies only the rows that pass the filter, in view order, into a
                        // new table that the loop walks.
                        DataTable dtbFillter = dvFillter.ToTable();

                        if (dtbFillter != null
                            && dtbFillter.Rows.Count > 0)
                        {
                            // Each row fills its cells and then makes one database query for its
                            // status cell through W_CHKtResultStaDoc, so the time this loop takes
                            // grows with the number of rows.
                            foreach (DataRow drw in dtbFillter.Rows)
                            {
                                ogdTable.Rows.Add();

                                // The target row index is Rows.Count minus Rows.Fixed. With one
                                // fixed row, the first Add makes Count 2 and the index 1, which is
                                // the row just added.
                                ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed,
                                                      ogdTable.Cols["otbColDocNo"].Index,
                                                      string.IsNullOrEmpty(drw.Field<string>("otbColDocNo")) ? "" : drw.Field<string>("otbColDocNo"));

                                ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed,
                                                      ogdTable.Cols["otbColCstName"].Index,
                                                      string.IsNullOrEmpty(drw.Field<string>("otbColCstName")) ? "" : drw.Field<string>("otbColCstName"));

                                ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed,
                                                      ogdTable.Cols["otbColCarCode"].Index,
                                                      string.IsNullOrEmpty(drw.Field<string>("otbColCarCode")) ? "" : drw.Field<string>("otbColCarCode"));

                                // Field<DateTime> and Field<decimal> cannot hold DBNull, so a null
                                // date or total throws, the catch below logs it, and the grid
                                // keeps only the rows written before that. The en-US culture keeps
                                // the year Gregorian whatever the machine's culture is.
                                ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed,
                                                      ogdTable.Cols["otbColDocDate"].Index,
                                                      drw.Field<DateTime>("otbColDocDate").ToString("dd/MM/yyyy HH:mm", new System.Globalization.CultureInfo("en-US")));

                                ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed,
                                                      ogdTable.Cols["otbColGand"].Index,
                                                      drw.Field<decimal>("otbColGand"));

                                ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed,
                                                      ogdTable.Cols["otbColTable"].Index,
                                                      drw.Field<string>("otbColTable"));

                                //Check hStaDoc
                                ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed,
                                                      ogdTable.Cols["otbColStaDoc"].Index,
                                                      W_CHKtResultStaDoc(string.IsNullOrEmpty(drw.Field<string>("otbColDocNo")) ? "" : drw.Field<string>("otbColDocNo"),
                                                                        tW_TableName,
                                                                        nW_Mode));

                                // Only rows from TSVTJob1ReqHD get a reference document number.
                                // That table is not among the filter cases, so filter text adds no
                                // condition for it.
                                if (tW_TableName == "TSVTJob1ReqHD")
                                {
                                    //Add RefDocNo
                                    ogdTable.SetData(ogdTable.Rows.Count - ogdTable.Rows.Fixed,
                                                     ogdTable.Cols["otbColRefDocNo"].Index,
                                                     drw.Field<string>("otbColRefDocNo"));
                                }
                            }
                            // Selects the first row below the fixed header rows.
                            nW_RowSelect = ogdTable.Rows.Fixed;
                        }
                        else
                        {
                            // Shows the not-found message when the filter leaves no rows; the grid
                            // has already been cut back to its header rows.
                            new Class.cSP().SP_SHWxMsg(Class.cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                            nW_RowSelect = 0;
                        }
                    }
                    else
                    {
                        ogdTable.DataSource = null;
                        ogdTable.DataSource = oW_TblData;
                        nW_RowSelect = ogdTable.Rows.Fixed;
                    }

                    // The column layout is reapplied after the rows are rebuilt.
                    W_SETxColGrid(ogdTable);
                }
                else
                {
                    // When there is no source data at all, the grid is unbound and emptied as well
                    // as showing the message.
                    new Class.cSP().SP_SHWxMsg(Class.cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                    ogdTable.DataSource = null;
                    ogdTable.Rows.Count = ogdTable.Rows.Fixed;
                }
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("W_SETxFilterData : " + ex.Message), true);
            }
        }

        /// <summary>
        /// Records the clicked row. Hits on header rows, fixed columns or outside the grid return
        /// early, so nW_RowSelect keeps its earlier value.
        /// </summary>
        private void ogdTable_Click(object sender, EventArgs e)
        {
            // HitTest with no arguments tests the current mouse position against the grid.
            C1.Win.C1FlexGrid.HitTestInfo theHitTest = ogdTable.HitTest();
            try
            {
                if (theHitTest.Row < ogdTable.Rows.Fixed
                    || theHitTest.Row >= ogdTable.Rows.Count)
                {
                    return;
                }
                if (theHitTest.Column < ogdTable.Cols.Fixed
                    || theHitTest.Column >= ogdTable.Cols.Count)
                {
                    return;
                }
                nW_RowSelect = theHitTest.Row;
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("ogdTable_Click : " + ex.Message), true);
            }
        }

        /// <summary>
        /// Uses the same bounds checks as the single click, then stores the row and runs the accept
        /// handler as if the Accept button had been pressed.
        /// </summary>
        private void ogdTable_DoubleClick(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.HitTestInfo theHitTest = ogdTable.HitTest();
            try
            {
                if (theHitTest.Row < ogdTable.Rows.Fixed
                    || theHitTest.Row >= ogdTable.Rows.Count)
                {
                    return;
                }
                if (theHitTest.Column < ogdTable.Cols.Fixed
                    || theHitTest.Column >= ogdTable.Cols.Count)
                {
                    return;
                }
                nW_RowSelect = theHitTest.Row;

                // nW_RowSelect must be set before ocmAccept_Click runs, because that handler is
                // reached with this row already recorded.
                ocmAccept_Click(ocmAccept, new EventArgs());
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("ogdTable_DoubleClick : " + ex.Message), true);
            }
        }

        /// <summary>
        /// Same bounds checks as ogdTable, but for the online grid: it clears otbDocument and
        /// stores the row in nW_RowSelOnline.
        /// </summary>
        private void ogdDocOnline_Click(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.HitTestInfo theHitTest = ogdDocOnline.HitTest();
            try
            {
                if (theHitTest.Row < ogdDocOnline.Rows.Fixed
                    || theHitTest.Row >= ogdDocOnline.Rows.Count)
                {
                    return;
                }
                if (theHitTest.Column < ogdDocOnline.Cols.Fixed
                    || theHitTest.Column >= ogdDocOnline.Cols.Count)
                {
                    return;
                }
                otbDocument.Text = "";
                nW_RowSelOnline = theHitTest.Row;
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("ogdDocOnline_Click : " + ex.Message), true);
            }
        }

        private void ogdDocOnline_DoubleClick(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.HitTestInfo theHitTest = ogdDocOnline.HitTest();
            try
            {
                if (theHitTest.Row < ogdDocOnline.Rows.Fixed
                    || theHitTest.Row >= ogdDocOnline.Rows.Count)
                {
                    return;
                }
                if (theHitTest.Column < ogdDocOnline.Cols.Fixed
                    || theHitTest.Column >= ogdDocOnline.Cols.Count)
                {
                    return;
                }
                // Both the row and the cleared otbDocument are in place before the accept handler
                // runs.
                nW_RowSelOnline = theHitTest.Row;
                otbDocument.Text = "";
                ocmAccept_Click(ocmAccept, new EventArgs());
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("ogdDocOnline_DoubleClick : " + ex.Message), true);
            }
        }

        /// <summary>
        /// Enter in the filter box runs the same search as the Search button, which also empties
        /// the box afterward.
        /// </summary>
        private void otbFillter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    ocmSearch_Click(ocmSearch, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("otbFillter_KeyDown " + ex.Message), true);
            }
        }

        /// <summary>
        /// W_CHKxSelectObjStaDoc runs before the reload, so whatever it sets is already in place
        /// when W_DATxLoadData runs.
        /// </summary>
        private void ocbDocStatus_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                W_CHKxSelectObjStaDoc();
                W_DATxLoadData();
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("ocbDocStatus_SelectedValueChanged " + ex.Message), true);
            }
        }

        /// <summary>
        /// Steps back one page. An empty grid only disables both paging buttons. There is no
        /// lower-bound check here, so page 1 relies on the Previous button already being disabled.
        /// </summary>
        private void ocmDocPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if ((ogdTable.Rows.Count - ogdTable.Rows.Fixed) == 0)
                {
                    ocmDocNext.Enabled = false;
                    ocmDocPrevious.Enabled = false;
                }
                else
                {
                    nW_MenuCurPage--;
                    // The page window is worked out from the new page number: with 20 per page,
                    // moving from page 3 to page 2 gives start 20 and end 40.
                    int nStartRow = nW_MenuPerPage * (nW_MenuCurPage - 1);
                    int nEndRow = nStartRow + nW_MenuPerPage;

                    nW_StartRowCst = nStartRow;
                    nW_EndRowMenuCst = nEndRow;
                    // The grid is cleared before the reload so rows from the old page do not stay
                    // behind.
                    ogdTable.Rows.Count = ogdTable.Rows.Fixed;
                    W_DATxLoadData();

                    if (nW_MenuCurPage == 1)
                    {
                        ocmDocPrevious.Enabled = false;
                        ocmDocNext.Enabled = true;
                    }
                    else
                    {
                        ocmDocPrevious.Enabled = true;
                        ocmDocNext.Enabled = true;
                    }

                    // The tPage resource string is used as a format with three placeholders: total
                    // items, current page and page count.
                    olaPageQuickDoc.Text = string.Format(Class.cVB.oVB_GBResource.GetString("tPage"), nW_CountDataItem, nW_MenuCurPage, nW_MenuMaxPage);
                }

                // Focus goes back to the filter box after paging.
                otbFillter.Focus();
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("ocmDocPrevious_Click : " + ex.Message), true);
            }
        }

        private void ocmDocNext_Click(object sender, EventArgs e)
        {
            try
            {
                if ((ogdTable.Rows.Count - ogdTable.Rows.Fixed) == 0)
                {
                    ocmDocNext.Enabled = false;
                    ocmDocPrevious.Enabled = false;
                }
                else
                {
                    // Steps forward one page. On the last page the end is clamped to the item
                    // count: with 45 items and 20 per page, page 3 gives start 40 and end 45
                    // instead of 60.
                    nW_MenuCurPage++;
                    int nStartRow = nW_MenuPerPage * (nW_MenuCurPage - 1);
                    int nEndRow = 0;

                    if (nW_MenuCurPage == nW_MenuMaxPage)
                    {
                        nEndRow = nW_CountDataItem;
                    }
                    else
                    {
                        nEndRow = nStartRow + nW_MenuPerPage;
                    }

                    nW_StartRowCst = nStartRow;
                    nW_EndRowMenuCst = nEndRow;
                    ogdTable.Rows.Count = ogdTable.Rows.Fixed;
                    W_DATxLoadData();

                    // On the last page Next is disabled; on any other page both buttons stay
                    // enabled.
                    if (nW_MenuCurPage == nW_MenuMaxPage)
                    {
                        ocmDocPrevious.Enabled = true;
                        ocmDocNext.Enabled = false;
                    }
                    else
                    {
                        ocmDocPrevious.Enabled = true;
                        ocmDocNext.Enabled = true;
                    }

                    olaPageQuickDoc.Text = string.Format(Class.cVB.oVB_GBResource.GetString("tPage"), nW_CountDataItem, nW_MenuCurPage, nW_MenuMaxPage);
                }
                otbFillter.Focus();
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("ocmDocNext_Click : " + ex.Message), true);
            }
        }
        #endregion

        #region Method/Function

        /// <summary>
        /// Works out the page count from nW_CountDataItem and resets the row window to the first
        /// page. For example, 45 items at 20 per page gives Ceiling(2.25) = 3 pages. Zero items
        /// gives 0, which is raised to 1 so the label never shows zero pages.
        /// </summary>
        private void W_GETxListDoc()
        {
            try
            {
                int nMaxRow = 0;
                // nMaxRow is still 0 here, so nW_ResetRow is always set to 0.
                nW_ResetRow = nMaxRow;
                nMaxRow = nW_CountDataItem;
                double dLastRow = Math.Ceiling(Convert.ToDouble(nMaxRow) / nW_MenuPerPage);
                nW_StartRowCst = 0;
                nW_EndRowMenuCst = nW_MenuPerPage;

                if (dLastRow == 0)
                {
                    dLastRow = 1;
                }
                nW_MenuMaxPage = Convert.ToInt32(dLastRow);
                // The button states change only when the current page is 1; on any other page they
                // are left as they were.
                if (nW_MenuCurPage == 1)
                {
                    if (dLastRow > 1)
                    {
                        ocmDocNext.Enabled = true;
                        ocmDocPrevious.Enabled = false;
                    }
                    else
                    {
                        ocmDocNext.Enabled = false;
                        ocmDocPrevious.Enabled = false;
                    }
                }
                // The label uses nMaxRow, which by now holds the item count.
                olaPageQuickDoc.Text = string.Format(Class.cVB.oVB_GBResource.GetString("tPage"), nMaxRow, nW_MenuCurPage, nW_MenuMaxPage);
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsDoc", ("W_GETxListDoc : " + ex.Message), true);
            }
        }

        /// <summary>
        /// Resets paging to page 1 with a page count of 0 and, if the grid has any rows (fixed rows
        /// included), sets the first page window and recalculates the pages through W_GETxListDoc;
        /// otherwise it calls W_PRCxResetRow.
        /// </summary>
        private void W_PRCxSearchDocLocal()
        {
            try
            {
                nW_StartRowCst = 0;
                nW_EndRowMenuCst = 0;
                nW_MenuCurPage = 1;
                nW_MenuMaxPage = 0;
                if (ogdTable.Rows.Count > 0)
                {
                    int nStartRow = nW_MenuPerPage * (nW_MenuCurPage - 1);
                    int nEndRow = 0;

                    // nW_MenuMaxPage was just set to 0 while the current page is 1, so the end row
                    // comes out as start plus one page, for example 0 to 20.
                    if (nW_MenuCurPage == nW_MenuMaxPage)
                    {
                        nEndRow = nW_CountDataItem;
                    }
                    else
                    {
                        nEndRow = nStartRow + nW_MenuPerPage;
                    }

                    nW_StartRowCst = nStartRow;
                    nW_EndRowMenuCst = nEndRow;

                    W_GETxListDoc();
                }
                else
                {
                    W_PRCxResetRow();
                }
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wCstSearch", ("W_PRCxSearchCstLocal : " + ex.Message), true);
            }
        }


        /// <summary>
        /// Returns the localized approved or cancelled text for one document, an empty string when
        /// no rule matches, or null if anything throws. Which query runs depends on the global
        /// cVB.tVB_KbdScreen together with ptTable. Each lookup is limited to the current branch
        /// and the selected sale date.
        /// </summary>
        private string W_CHKtResultStaDoc(string ptDocNo, string ptTable, int pnMode)
        {
            StringBuilder oSql = new StringBuilder();
            Class.cDatabase oDatabase = new Class.cDatabase();
            DataTable tDbTbl = new DataTable();

            string tResult = "";
            string tStaDoc = "";
            string tStaDocAct = "";

            try
            {
                // A null document number becomes empty, and quotes are doubled because both values
                // go inside quoted SQL literals.
                string tDocNo = (ptDocNo ?? "").Replace("'", "''");
                string tBchCode = (Class.cVB.tVB_BchCode ?? "").Replace("'", "''");

                switch (Class.cVB.tVB_KbdScreen)
                {
                    case "WHTTAX"://หัก ณ ที่จ่าย
                        oSql.Clear();
                        oSql.AppendLine("SELECT FTXshStaDoc, FTXshStaApv, FNXshStaDocAct, FNXshStaRef");
                        oSql.AppendLine("FROM TPSTWhTaxHD");
                        oSql.AppendLine("WHERE FTBchCode ='" + tBchCode + "' AND FTXshDocNo = '" + tDocNo + "'");
                        // Style 121 formats a date as yyyy-mm-dd hh:mi:ss.mmm, and VARCHAR(10)
                        // keeps only the yyyy-mm-dd part. The sale date is formatted the same way
                        // with the invariant culture, so only the calendar day is compared.
                        oSql.AppendLine("AND CONVERT(VARCHAR(10), FDXshDocDate,121) = '" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "'");
                        tDbTbl = oDatabase.C_GEToDataQuery(oSql.ToString());

                        // The result is set only when exactly one row matches; no match or several
                        // matches leave it empty.
                        if (tDbTbl.Rows.Count == 1)
                        {
                            tStaDoc = tDbTbl.Rows[0]["FTXshStaDoc"].ToString();
                            string tStaApv = tDbTbl.Rows[0]["FTXshStaApv"].ToString();
                            tStaDocAct = tDbTbl.Rows[0]["FNXshStaDocAct"].ToString();

                            // Approved needs both status 1 and doc-act 1. A status of 3 gives
                            // cancelled. Values are compared as text, so a DBNull column reads as
                            // an empty string and matches neither rule.
                            if (tStaDoc == "1" && tStaDocAct == "1")
                            {
                                tResult = Class.cVB.oVB_GBResource.GetString("tApproved");
                            }

                            if (tStaDoc == "3")
                            {
                                tResult = Class.cVB.oVB_GBResource.GetString("tCancel");
                            }
                        }
                        break;
                    // Tax-receipt mode makes no query: every TPSTSalHD row shows approved, and any
                    // other table gets an empty status.
                    case "TAX"://ใบเสร็จ/ใบกำกับภาษี
                        if (ptTable == "TPSTSalHD")
                        {
                            tResult = Class.cVB.oVB_GBResource.GetString("tApproved");
                        }
                        break;
                    case "CREDITNOTE"://คืนสินค้า
                        if (ptTable == "TPSTTaxHD")
                        {
                            oSql.Clear();
                            oSql.AppendLine("SELECT ");
                            oSql.AppendLine("FTXshStaRefund,FTXshStaDoc,FTXshStaApv,FTXshStaPrcStk,FTXshStaPaid,FNXshStaDocAct,FNXshStaRef");
                            oSql.AppendLine("FROM TPSTTaxHD");
                            oSql.AppendLine("WHERE FTBchCode = '" + tBchCode + "' AND FTXshDocNo = '" + tDocNo + "'");
                            oSql.AppendLine("AND CONVERT(VARCHAR(10), FDXshDocDate,121) = '" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "'");

                            tDbTbl = oDatabase.C_GEToDataQuery(oSql.ToString());

                            if (tDbTbl.Rows.Count == 1)
                            {
                                tStaDoc = tDbTbl.Rows[0]["FTXshStaDoc"].ToString();
                                tStaDocAct = tDbTbl.Rows[0]["FNXshStaDocAct"].ToString();
                                string tStaApv = tDbTbl.Rows[0]["FTXshStaApv"].ToString();

                                // For credit notes, status 1 or 4 counts as approved only when
                                // doc-act is 1, and status 3 or 5 counts as cancelled.
                                if (tStaDoc == "1" || tStaDoc == "4")
                                {
                                    if (tStaDocAct == "1")
                                    {
                                        tResult = Class.cVB.oVB_GBResource.GetString("tApproved");
                                    }
                                }

                                if (tStaDoc == "3" || tStaDoc == "5")
                                {
                                    tResult = Class.cVB.oVB_GBResource.GetString("tCancel");
                                }

                            }

                        }
                        break;
                    // Debit notes use the same query and rules as credit notes on TPSTTaxHD.
                    case "DEBITNOTE"://เพิ่มหนี้
                        if (ptTable == "TPSTTaxHD")
                        {
                            oSql.Clear();
                            oSql.AppendLine("SELECT ");
                            oSql.AppendLine("FTXshStaRefund,FTXshStaDoc,FTXshStaApv,FTXshStaPrcStk,FTXshStaPaid,FNXshStaDocAct,FNXshStaRef");
                            oSql.AppendLine("FROM TPSTTaxHD");
                            oSql.AppendLine("WHERE FTBchCode = '" + tBchCode + "' AND FTXshDocNo = '" + tDocNo + "'");
                            oSql.AppendLine("AND CONVERT(VARCHAR(10), FDXshDocDate,121) = '" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "'");

                            tDbTbl = oDatabase.C_GEToDataQuery(oSql.ToString());

                            if (tDbTbl.Rows.Count == 1)
                            {
                                tStaDoc = tDbTbl.Rows[0]["FTXshStaDoc"].ToString();
                                tStaDocAct = tDbTbl.Rows[0]["FNXshStaDocAct"].ToString();
                                string tStaApv = tDbTbl.Rows[0]["FTXshStaApv"].ToString();

                                if (tStaDoc == "1" || tStaDoc == "4")
                                {
                                    if (tStaDocAct == "1")
                                    {
                                        tResult = Class.cVB.oVB_GBResource.GetString("tApproved");
                                    }
                                }

                                if (tStaDoc == "3" || tStaDoc == "5")
                                {
                                    tResult = Class.cVB.oVB_GBResource.GetString("tCancel");
                                }

                            }

                        }
                        break;
                    // Payment receipts use the same rule as withholding tax: status 1 with doc-act
                    // 1 gives approved, and status 3 gives cancelled.
                    case "RCVPAYMENT":
                        if (ptTable == "TARTSpHD")
                        {
                            oSql.Clear();
                            oSql.AppendLine("SELECT FTXshStaDoc, FNXshStaDocAct, FNXshStaRef");
                            oSql.AppendLine("FROM TARTSpHD");
                            oSql.AppendLine("WHERE FTBchCode = '" + tBchCode + "' AND FTXshDocNo = '" + tDocNo + "'");
                            oSql.AppendLine("AND CONVERT(VARCHAR(10), FDXshDocDate,121) = '" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", odtSaleDate.Value) + "'");

                            tDbTbl = oDatabase.C_GEToDataQuery(oSql.ToString());

                            if (tDbTbl.Rows.Count == 1)
                            {
                                tStaDoc = tDbTbl.Rows[0]["FTXshStaDoc"].ToString();
                                tStaDocAct = tDbTbl.Rows[0]["FNXshStaDocAct"].ToString();
                                string tStaRef = tDbTbl.Rows[0]["FNXshStaRef"].ToString();

                                if (tStaDoc == "1" && tStaDocAct == "1")
                                {
                                    tResult = Class.cVB.oVB_GBResource.GetString("tApproved");
                                }

                                if (tStaDoc == "3")
                                {
                                    tResult = Class.cVB.oVB_GBResource.GetString("tCancel");
                                }
                            }
                        }
                        break;
                }

                // Any screen mode not listed in the switch falls through to here and returns an
                // empty string.
                return tResult;
            }
            catch (Exception ex)
            {
                new Class.cLog().C_WRTxLog("wBwsdoc", ("W_CHKoStaDocGrideC1 : " + ex.Message), true);
                // Returning null on failure puts a null into the status cell of the row being
                // filled.
                return null;
            }
            finally
            {
                // Resetting tResult here does not change what the caller gets, because the return
                // value was already evaluated before the finally block runs.
                oSql = null;
                oDatabase = null;
                tDbTbl = null;
                tResult = "";
                tStaDoc = "";
                tStaDocAct = "";
            }
        }

        #endregion
    }
}
