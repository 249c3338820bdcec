/*
 * Builds and approves a withholding-tax certificate on a Windows Forms screen. The constructor
 * numbers a blank document through cWhTax and fills the rate list. Lines then come from a
 * quotation loaded into oW_WhTax (header, customer, tax address, lines) or from a product search,
 * and grid edits rerun the line and document totals. Customer search works through shared cVB
 * fields: the popup fills them and this form reads them back. Approval checks the tax address,
 * saves it, then inserts header, customer, line and reference rows in one call, stores
 * attachments, queues change-log entries, starts a background upload and locks the screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using TeldeVan.Class;
using System.Threading;
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;

namespace TeldeVan.Forms
{
    public partial class wWhTax : Form
    {
        #region Variable

        /// <summary>Shared helpers (messages, number formats, grid format).</summary>
        private cSP oW_SP;
        /// <summary>Strings of this screen in the current language (set by W_SETxText).</summary>
        private ResourceManager oW_Resource;
        /// <summary>The document on screen: number, date, VAT mode and the quotation it comes from.</summary>
        private cWhTax oW_WhTax;
        /// <summary>Number of the document being made.</summary>
        private string tW_DocNo = "";
        /// <summary>Document whose attachments are listed (TCNMFleObj.FTFleRefID1).</summary>
        private string tW_DocRefFile;
        /// <summary>Withholding rates offered in the rate column; the index of a rate is its FTXsdWhType.</summary>
        private List<string> atW_PdtType = new List<string>();
        /// <summary>Quotation lines put on the grid.</summary>
        private List<string> atW_SqPdtDT = new List<string>();
        /// <summary>Quantity of a scanned product.</summary>
        private decimal cW_SetQty = 1;

        #endregion

        /// <summary>
        /// Withholding-tax certificate screen: a new document is numbered at once; its lines come
        /// from a quotation (ocmSchSQ) or from products (scan / search).
        /// </summary>
        public wWhTax()
        {
            // InitializeComponent runs outside the try, so the designer controls exist before
            // anything below touches them; a failure here is not caught by this handler.
            InitializeComponent();
            try
            {
                oW_SP = new cSP();
                oW_WhTax = new cWhTax();
                cVB.tVB_KbdScreen = "WHTTAX";
                // Text is set before design. oW_Resource, filled by W_SETxText, is read later by
                // the approval messages.
                W_SETxText();
                W_SETxDesign();

                // Rates offered: 1, 2, 3 and 5 percent, written as the grid shows them.
                foreach (decimal cRate in new decimal[] { 1, 2, 3, 5 })
                {
                    // Each rate is formatted with the display decimal count and gets a "%" suffix.
                    // Approval finds a line's FTXsdWhType by looking its rate text up in this
                    // list, so a rate whose text differs from an entry, even only in decimals, is
                    // not found.
                    atW_PdtType.Add(oW_SP.SP_SETtDecShwSve(1, cRate, cVB.nVB_DecShow) + "%");
                }
                // the rate column offers them (a leading "|": another rate may still be typed)
                ogdDataPdt.Cols["ocbColPdtWhRte"].ComboList = "|" + string.Join("|", atW_PdtType);

                W_SHWxButtonBar();

                // A blank document, numbered, as after "new document" without the question.
                oW_WhTax.tC_VatInOrEx = "1";
                oW_WhTax.C_PRCxClearGenNewDoc();
                // Every row written by approval is keyed by the generated number kept in tW_DocNo:
                // address, header, customer, lines, references, attachments and change logs.
                tW_DocNo = oW_WhTax.tC_DocNo;
                otbDocNo.Text = tW_DocNo;
                otbDocDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                otbDocTime.Text = DateTime.Now.ToString("HH:mm:ss");
                // These three boxes keep their codes in each box's Tag. Approval requires and
                // stores those Tags, while the shown text only feeds the free-form address lines.
                otbAddV1SubDist.ReadOnly = true;
                otbAddV1DstCode.ReadOnly = true;
                otbAddV1PvnCode.ReadOnly = true;
                otbSQDocNo.ReadOnly = true;
                // Cancel stays off until approval succeeds, which turns it on.
                ocmCancel.Enabled = false;
                // The shared customer fields are cleared so a customer picked on an earlier screen
                // is not carried into this document; the customer search fills them again.
                cVB.tVB_CstCode = "";
                cVB.tVB_CstName = "";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "wWhTax : " + oEx.Message, true);
            }
        }

        #region Event (screen)

        /// <summary>
        /// Quotation: pick one (browser of quotations), download it into the TARTSq*Tmp tables,
        /// check its products may be withheld (C_CHKbAlwPdtWHTax) and put its lines on the grid
        /// with the default rate. Lines not wanted are removed with their delete cell.
        /// </summary>
        private void ocmSchSQ_Click(object sender, EventArgs e)
        {
            try
            {
                string tSqDocNo;
                // The number is copied out inside the using block so the browser is disposed
                // before the quotation loads. A cancelled dialog or an empty selection leaves the
                // screen unchanged.
                using (Popup.wSaleInternal.wBwsDoc oBwsDoc = new Popup.wSaleInternal.wBwsDoc("TARTSqHD", "8", ""))
                {
                    if (oBwsDoc.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(oBwsDoc.rtDocNo)) return;
                    tSqDocNo = oBwsDoc.rtDocNo;
                }
                W_DATxLoadQuotation(tSqDocNo);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmSchSQ_Click " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Load a quotation by number: header, customer, tax address and lines. False when it is
        /// not found or one of its products is refused.
        /// </summary>
        internal bool W_DATxLoadQuotation(string ptSqDocNo)
        {
            try
            {
                // After C_GETtQuotaion, the lists on oW_WhTax (atC_SqHD, atC_SqHDCst, atC_SqDT)
                // are read as this quotation's data, both here and later by approval.
                string tDocNo = oW_WhTax.C_GETtQuotaion(ptSqDocNo);
                if (string.IsNullOrEmpty(tDocNo) || oW_WhTax.atC_SqDT == null || oW_WhTax.atC_SqDT.Count == 0)
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                    return false;
                }

                // Sequence numbers without a value are passed as 0. The same list chooses which
                // lines are checked and which are fetched for the grid.
                List<int> anSeq = oW_WhTax.atC_SqDT.Select(oDT => oDT.FNXsdSeqNo ?? 0).ToList();
                // A refused product stops the load before any header field or grid line on screen
                // is changed.
                if (!cWhTax.C_CHKbAlwPdtWHTax(tDocNo, anSeq))
                {
                    return false;
                }

                // Only the first header row is used. With no header row, the customer and tax
                // address on screen stay as they were.
                otbSQDocNo.Text = tDocNo;
                if (oW_WhTax.atC_SqHD.Count > 0)
                {
                    cmlTARTSqHDTmp oHD = oW_WhTax.atC_SqHD[0];
                    if (oHD.FDXshDocDate != null) odtSqDocDate.Value = oHD.FDXshDocDate.Value;
                    // An empty VAT mode falls back to "1", the same default the constructor sets.
                    oW_WhTax.tC_VatInOrEx = string.IsNullOrEmpty(oHD.FTXshVATInOrEx) ? "1" : oHD.FTXshVATInOrEx;
                    if (!string.IsNullOrEmpty(oHD.FTCstCode))
                    {
                        // The customer code goes both to the shared cVB field and to
                        // otbCstName.Tag; approval reads the Tag as FTCstCode.
                        cVB.tVB_CstCode = oHD.FTCstCode;
                        otbCstName.Tag = oHD.FTCstCode;
                        // The name comes from TCNMCst_L in the current language. When no row
                        // matches, the box is set to an empty string instead of keeping the
                        // previous name.
                        otbCstName.Text = new cDatabase().C_GEToDataQueryPrm<string>("SELECT TOP 1 FTCstName FROM TCNMCst_L WHERE FTCstCode = @ptCstCode AND FNLngID = @pnLng", new { ptCstCode = oHD.FTCstCode, pnLng = cVB.nVB_Language }) ?? "";
                        cVB.tVB_CstName = otbCstName.Text;
                        // The tax number saved on the quotation's customer row, or an empty string
                        // when there is none, is passed to the tax address lookup.
                        string tTaxNo = oW_WhTax.atC_SqHDCst.Count > 0 ? oW_WhTax.atC_SqHDCst[0].FTXshAddrTax : "";
                        W_DATxLoadTaxAddress(oHD.FTCstCode, tTaxNo);
                    }
                }
                // Lines are fetched again by document number and sequence list, then handed to
                // W_DATxQuotationDT for the grid.
                W_DATxQuotationDT(oW_WhTax.C_GETaTARTSqDT(tDocNo, anSeq));
                return true;
            }
            catch (Exception oEx)
            {
                // Any exception is logged and the method returns false, like a missing quotation
                // but without the not-found message.
                new cLog().C_WRTxLog("wWhTax", "W_DATxLoadQuotation " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>Customer: pick one and fill its tax address.</summary>
        private void ocmSchCst_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup reports its choice only through the shared cVB fields. After OK, the
                // code, name and card ID are read back from there, and the card ID is used as the
                // tax number for the address lookup.
                using (Popup.All.wCstSearch oCst = new Popup.All.wCstSearch("WHTTAX"))
                {
                    if (oCst.ShowDialog() != DialogResult.OK) return;
                }
                otbCstName.Text = cVB.tVB_CstName;
                otbCstName.Tag = cVB.tVB_CstCode;
                W_DATxLoadTaxAddress(cVB.tVB_CstCode, cVB.tVB_CstCardID);
                // Approve availability is checked again now that the customer and address fields
                // have changed.
                W_CHKxDataApprove();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmSchCst_Click " + oEx.Message, true);
            }
        }

        /// <summary>Tax address: look it up by the tax number typed (or the customer's).</summary>
        private void ocmSchTaxAddr_Click(object sender, EventArgs e)
        {
            try
            {
                // With no customer picked (empty Tag), the typed tax number is passed both as the
                // lookup key and as the tax number.
                string tCstCode = otbCstName.Tag.SP_PRCtParseString("");
                string tTaxNo = otbCstTaxID.Text;
                W_DATxLoadTaxAddress(string.IsNullOrEmpty(tCstCode) ? tTaxNo : tCstCode, tTaxNo);
                W_CHKxDataApprove();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmSchTaxAddr_Click " + oEx.Message, true);
            }
        }

        /// <summary>Product: search and add one line.</summary>
        private void ocmAddPdt_Click(object sender, EventArgs e)
        {
            W_SCHxSearchPdt("1");
        }

        /// <summary>Attachment: choose a file and list it (saved with the document on approval).</summary>
        private void ocmAddAttach_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog oOpen = new OpenFileDialog())
                {
                    // All file types are accepted. Only the file name is shown; the full path goes
                    // to otbColFilePath, where approval reads it.
                    oOpen.Filter = "files (*.*)|*.*";
                    if (oOpen.ShowDialog() != DialogResult.OK) return;
                    ogdDataAttach.Rows.Add();
                    int nRow = ogdDataAttach.Rows.Count - 1;
                    // Sequence numbers start at 1 below the fixed rows: with one fixed row, the
                    // first file lands on row 1 and is numbered "1".
                    ogdDataAttach.SetData(nRow, "otbColFileSeq", (nRow - ogdDataAttach.Rows.Fixed + 1).ToString());
                    ogdDataAttach.SetData(nRow, "otbColFileName", System.IO.Path.GetFileName(oOpen.FileName));
                    ogdDataAttach.SetData(nRow, "ocmColFileDel", Properties.Resources.DeleteB_32);
                    ogdDataAttach.SetData(nRow, "otbColFilePath", oOpen.FileName);
                    // Column formats are reapplied after each new row.
                    W_SETxColGrid(ogdDataAttach);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmAddAttach_Click " + oEx.Message, true);
            }
        }

        /// <summary>Attachment grid: a click on the delete cell of a new document removes the file.</summary>
        private void ogdDataAttach_EnterCell(object sender, EventArgs e)
        {
            try
            {
                int nRow = ogdDataAttach.Row, nCol = ogdDataAttach.Col;
                // A successful approval disables ocmAddAttach, so this gate stops rows from being
                // deleted once the document is approved. Header rows and a negative column are
                // ignored.
                if (!ocmAddAttach.Enabled || nRow < ogdDataAttach.Rows.Fixed || nCol < 0) return;
                if (ogdDataAttach.Cols[nCol].Name != "ocmColFileDel") return;
                ogdDataAttach.Rows.Remove(nRow);
                // The remaining rows are renumbered so the shown numbers run 1..n without a gap;
                // deleting file 2 of 3, for example, turns the old "3" into "2".
                for (int nI = ogdDataAttach.Rows.Fixed; nI < ogdDataAttach.Rows.Count; nI++)
                {
                    ogdDataAttach.SetData(nI, "otbColFileSeq", (nI - ogdDataAttach.Rows.Fixed + 1).ToString());
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataAttach_EnterCell " + oEx.Message, true);
            }
        }

        /// <summary>Line grid: a click on the delete cell removes the line and renumbers the rest.</summary>
        private void ogdDataPdt_Click(object sender, EventArgs e)
        {
            // HitTest uses the current mouse position. A click on a header row, outside the
            // columns or on any cell other than the delete cell does nothing.
            C1.Win.C1FlexGrid.HitTestInfo oHT = ogdDataPdt.HitTest();
            try
            {
                if (oHT.Row < ogdDataPdt.Rows.Fixed || oHT.Row >= ogdDataPdt.Rows.Count) return;
                if (oHT.Column < ogdDataPdt.Cols.Fixed || oHT.Column >= ogdDataPdt.Cols.Count) return;
                if (ogdDataPdt.Cols[oHT.Column].Name != "ocmColPdtDel") return;
                W_DATxDeletePdt(oHT.Row);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_Click " + oEx.Message, true);
            }
        }

        /// <summary>Remove one line of the grid, renumber the lines and total again.</summary>
        internal void W_DATxDeletePdt(int pnRow)
        {
            // pnRow must be a data row, which callers check. Renumbering only changes otbColPdtSeq
            // and leaves otbColPdtSqSeqNo alone, so each remaining row still matches the same
            // quotation line at approval.
            ogdDataPdt.Rows.Remove(pnRow);
            for (int nRow = ogdDataPdt.Rows.Fixed; nRow < ogdDataPdt.Rows.Count; nRow++)
            {
                ogdDataPdt.SetData(nRow, "otbColPdtSeq", (nRow - ogdDataPdt.Rows.Fixed + 1).ToString());
            }
            // Totals are recalculated last so they reflect the removed row.
            W_DATxSummaryAmount();
        }

        /// <summary>A rate picked in the list is totalled at once.</summary>
        private void ogdDataPdt_ComboCloseUp(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // Ending the edit commits the picked rate right away, so it is totalled without
                // the user having to leave the cell.
                ogdDataPdt.FinishEditing(false);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_ComboCloseUp " + oEx.Message, true);
            }
        }

        /// <summary>Any cell change may change whether the document can be approved.</summary>
        private void ogdDataPdt_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Runs only while lines can still be added; approval disables ocmAddPdt, after which
            // edits no longer trigger this check.
            if (ocmAddPdt.Enabled) W_CHKxDataApprove();
        }

        /// <summary>The tax number is needed to approve.</summary>
        private void otbCstTaxID_TextChanged(object sender, EventArgs e)
        {
            // Same gate as the line grid: after approval, changing the tax number triggers no
            // check.
            if (ocmAddPdt.Enabled) W_CHKxDataApprove();
        }

        /// <summary>
        /// Approve shows the shared dark colour when enabled and grey when disabled.
        /// </summary>
        private void ocmApprove_EnabledChanged(object sender, EventArgs e)
        {
            ocmApprove.BackColor = ocmApprove.Enabled ? cVB.oVB_ColDark : Color.Gray;
        }

        /// <summary>
        /// Print follows the same colour rule.
        /// </summary>
        private void ocmPrint_EnabledChanged(object sender, EventArgs e)
        {
            ocmPrint.BackColor = ocmPrint.Enabled ? cVB.oVB_ColDark : Color.Gray;
        }

        /// <summary>Menu: open or fold the side menu.</summary>
        private void ocmMenu_Click(object sender, EventArgs e)
        {
            // Width toggles between 50 (folded) and 310 (open). Any width of 50 or less counts as
            // folded, so the next click opens the menu.
            opnMenu.Width = opnMenu.Width <= 50 ? 310 : 50;
        }

        /// <summary>
        /// A function of the side menu (its Tag is FTGdtCallByName): home goes back to wHome,
        /// the others are the buttons of this screen.
        /// </summary>
        private void ocmMenuBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Approve, print and cancel run only when their buttons are enabled, so the menu
                // keeps the state approval leaves. Any other tag, a missing tag, or a sender that
                // is not a Button closes this form.
                switch ((sender as Button)?.Tag?.ToString())
                {
                    case "C_KBDxNewDoc": ocmNewDoc_Click(ocmNewDoc, e); break;
                    case "C_KBDxSearchDoc": ocmSchDoc_Click(ocmSchDoc, e); break;
                    case "C_KBDxApprove": if (ocmApprove.Enabled) ocmApprove_Click(ocmApprove, e); break;
                    case "C_KBDxPrint": if (ocmPrint.Enabled) ocmPrint_Click(ocmPrint, e); break;
                    case "C_KBDxCancel": if (ocmCancel.Enabled) ocmCancel_Click(ocmCancel, e); break;
                    case "C_KBDxSearchPdt": ocmAddPdt_Click(ocmAddPdt, e); break;
                    default: Close(); break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmMenuBar_Click " + oEx.Message, true);
            }
        }

        #endregion

        /// <summary>
        /// Recalculates after a grid edit; edits outside the data area are ignored. Editing the
        /// withholding amount runs W_DATxWhTaxAmount and any other column runs W_DATxSummaryAmount.
        /// The switch then runs the matching routine once more, after capping the rate.
        /// </summary>
        private void ogdDataPdt_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (e.Row < ogdDataPdt.Rows.Fixed || e.Row >= ogdDataPdt.Rows.Count) return;
                if (e.Col < ogdDataPdt.Cols.Fixed || e.Col >= ogdDataPdt.Cols.Count) return;

                if (e.Col == ogdDataPdt.Cols["otbColPdtWhtAmt"].Index)
                {
                    W_DATxWhTaxAmount();
                }
                else
                {
                    W_DATxSummaryAmount();
                }
                switch (ogdDataPdt.Cols[e.Col].Name)
                {
                    case "ocbColPdtWhRte":
                        // The rate text is parsed with "%" removed. Above 100, the cell is set to
                        // "100" and the totals run again with it, so typing 150 leaves 100. Text
                        // that is not a number throws, and the catch only logs it.
                        if (Convert.ToDecimal(ogdDataPdt.GetData(e.Row, "ocbColPdtWhRte").SP_PRCtParseString("0").Replace("%", "")) > Convert.ToDecimal("100"))
                        {
                            ogdDataPdt.SetData(e.Row, e.Col, "100");
                        }
                        W_DATxSummaryAmount();
                        break;
                    case "otbColPdtWhtAmt":
                        W_DATxWhTaxAmount();
                        break;
                    default:
                        W_DATxSummaryAmount();
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_AfterEdit " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Double-clicking a line's rate cell fills its withholding amount from the line total as
        /// total × rate ÷ 100; total 1500 at "3%" gives 45, shown with the display decimals. Other
        /// cells do nothing, and this handler does not recalculate the document totals.
        /// </summary>
        private void ogdDataPdt_DoubleClick(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.HitTestInfo oHT = ogdDataPdt.HitTest();
            try
            {
                if (oHT.Row < ogdDataPdt.Rows.Fixed || oHT.Row >= ogdDataPdt.Rows.Count) return;
                if (oHT.Column < ogdDataPdt.Cols.Fixed || oHT.Column >= ogdDataPdt.Cols.Count) return;

                if (oHT.Column == ogdDataPdt.Cols["ocbColPdtWhRte"].Index)
                {
                    decimal nTotalAmt = Convert.ToDecimal(ogdDataPdt.GetData(oHT.Row, "otbColPdtTotalAmt").SP_PRCtParseString("0"));
                    decimal nRate = Convert.ToDecimal(ogdDataPdt.GetData(oHT.Row, "ocbColPdtWhRte").SP_PRCtParseString("0").Replace("%", ""));
                    decimal nWhtAmt = (nTotalAmt * nRate) / 100;
                    ogdDataPdt.SetData(oHT.Row, "otbColPdtWhtAmt", oW_SP.SP_SETtDecShwSve(1, nWhtAmt, cVB.nVB_DecShow));
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_DoubleClick " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Each failed check shows a message and stops at its field. The address save must succeed
        /// before any document row is built, and the insert must succeed before attachments, logs
        /// and upload run.
        /// </summary>
        private void ocmApprove_Click(object sender, EventArgs e)
        {
            try
            {
                // The external reference is required first, so the external-reference block
                // further down has text to store.
                if (string.IsNullOrEmpty(otbRefExt.Text))
                {
                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgReqDocRefExt"), 3);
                    otbRefExt.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(otbCstTaxName.Text))
                {
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgInputAddr"), 3);
                    otbCstTaxName.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(otbCstTaxID.Text))
                {
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgInputAddr"), 3);
                    otbCstTaxID.Focus();
                    return;
                }

                // Province, district and sub-district are checked by their Tag codes. When one is
                // missing, its picker opens at once instead of the box getting focus.
                if (string.IsNullOrEmpty(otbAddV1PvnCode.Tag.SP_PRCtParseString("")))
                {
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgInputAddr"), 3);
                    ocmSchPvt_Click(ocmSchPvt, new EventArgs());
                    return;
                }

                if (string.IsNullOrEmpty(otbAddV1DstCode.Tag.SP_PRCtParseString("")))
                {
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgInputAddr"), 3);
                    ocmSchDis_Click(ocmSchDis, new EventArgs());
                    return;
                }

                if (string.IsNullOrEmpty(otbAddV1SubDist.Tag.SP_PRCtParseString("")))
                {
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgInputAddr"), 3);
                    ocmSchSDis_Click(ocmSchSDis, new EventArgs());
                    return;
                }

                if (string.IsNullOrEmpty(otbAddV1PostCode.Text))
                {
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgInputAddr"), 3);
                    otbAddV1PostCode.Focus();
                    return;
                }

                // Answering No leaves everything unsaved, because nothing has been written before
                // this point.
                if (oW_SP.SP_SHWoMsg(string.Format(cVB.oVB_GBResource.GetString("tWarnApproveDoc"), olaTitle.Text), 1, cVB.oVB_GBResource.GetString("tTitleApprove")) == System.Windows.Forms.DialogResult.No) return;

                // When both free-form lines are empty, they are built from the structured fields
                // using the shown names of sub-district, district and province. Only the ends are
                // trimmed, so an empty middle part leaves a double space. The built text stays in
                // the boxes and is saved as FTAddV2Desc1 and FTAddV2Desc2.
                if (string.IsNullOrEmpty(otbAdd1V2.Text) && string.IsNullOrEmpty(otbAdd2V2.Text))
                {
                    otbAdd1V2.Text = otbAddV1Village.Text + " " + otbAddV1No.Text + " " + otbAddV1Soi.Text + " " + otbAddV1Road.Text; otbAdd1V2.Text = otbAdd1V2.Text.Trim();
                    otbAdd2V2.Text = otbAddV1SubDist.Text + " " + otbAddV1DstCode.Text + " " + otbAddV1PvnCode.Text + " " + otbAddV1PostCode.Text; otbAdd2V2.Text = otbAdd2V2.Text.Trim();
                }

                //-- Start Data --
                cmlTPSTWhTax oPdtParam = new cmlTPSTWhTax();
                oPdtParam.aoTPSTWhTaxHD = new List<cmlTPSTWhTaxHD>();
                oPdtParam.aoTPSTWhTaxHDCst = new List<cmlTPSTWhTaxHDCst>();
                oPdtParam.aoTPSTWhTaxDT = new List<cmlTPSTWhTaxDT>();
                oPdtParam.aoTPSTWhTaxHDDocRef = new List<cmlTPSTWhTaxHDDocRef>();

                List<cmlTARTSqDTTmp> atDT = new List<cmlTARTSqDTTmp>();
                //-- Start Data --

                cmlTPSTWhTaxHD oPdtHD;
                cmlTPSTWhTaxHDCst oPdtHDCst;
                cmlTPSTWhTaxDT oPdtDT;
                cmlTPSTWhTaxHDDocRef oPdtDocRef;

                cmlTPSTWhTaxAddress_L oAddress = new cmlTPSTWhTaxAddress_L();

                #region Data address
                // The address row carries the tax number, language and customer code.
                oAddress.FTAddTaxNo = otbCstTaxID.Text.SP_PRCtParseString("");
                oAddress.FNLngID = cVB.nVB_Language;
                oAddress.FTCstCode = otbCstName.Tag.SP_PRCtParseString("");
                oAddress.FTAddName = otbCstTaxName.Text.SP_PRCtParseString("");

                // Optional parts are set only when their box has text. Sub-district, district and
                // province store the code from the box's Tag, not the shown name.
                if (!string.IsNullOrEmpty(otbAddV1No.Text)) oAddress.FTAddV1No = otbAddV1No.Text.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAddV1Village.Text)) oAddress.FTAddV1Village = otbAddV1Village.Text.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAddV1Soi.Text)) oAddress.FTAddV1Soi = otbAddV1Soi.Text.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAddV1Road.Text)) oAddress.FTAddV1Road = otbAddV1Road.Text.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAddV1SubDist.Text)) oAddress.FTAddV1SubDist = otbAddV1SubDist.Tag.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAddV1DstCode.Text)) oAddress.FTAddV1DstCode = otbAddV1DstCode.Tag.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAddV1PvnCode.Text)) oAddress.FTAddV1PvnCode = otbAddV1PvnCode.Tag.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAddV1PostCode.Text)) oAddress.FTAddV1PostCode = otbAddV1PostCode.Text.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAdd1V2.Text)) oAddress.FTAddV2Desc1 = otbAdd1V2.Text.SP_PRCtParseString("");
                if (!string.IsNullOrEmpty(otbAdd2V2.Text)) oAddress.FTAddV2Desc2 = otbAdd2V2.Text.SP_PRCtParseString("");

                // Combo positions are stored counting from 1, so the first entry is "1". With
                // nothing selected, SelectedIndex is -1 and "0" is stored.
                oAddress.FTAddStaBusiness = (ocbBsnType.SelectedIndex + 1).ToString();
                oAddress.FTAddStaHQ = (ocbStaHQ.SelectedIndex + 1).ToString();
                // The branch code is kept only for the first business-type entry and blanked for
                // any other, so a code typed under another type is dropped.
                if (ocbBsnType.SelectedIndex == 0  /* สาขา */)
                {
                    oAddress.FTAddStaBchCode = otbBchCode.Text.SP_PRCtParseString("");
                }
                else
                {
                    oAddress.FTAddStaBchCode = "";
                }

                oAddress.FTAddTel = otbCstTel.Text.SP_PRCtParseString("");
                oAddress.FTAddFax = otbCstFax.Text.SP_PRCtParseString("");
                oAddress.FTLastUpdBy = cVB.tVB_UsrCode;
                oAddress.FTCreateBy = cVB.tVB_UsrCode;
                #endregion

                // The address is saved before any document row. A result of 0 or less stops
                // approval with the failure message.
                if (oW_WhTax.C_SAVnWhTaxAddress(tW_DocNo, oAddress) <= 0)
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproveFail"), 2);
                    return;
                }

                #region DocRef

                #region อ้างถึง SQ
                // The quotation reference (type "1", key "QUOTATION") is added even when no
                // quotation was loaded, using whatever otbSQDocNo and odtSqDocDate hold.
                oPdtDocRef = new cmlTPSTWhTaxHDDocRef();

                oPdtDocRef.FTBchCode = cVB.tVB_BchCode;
                oPdtDocRef.FTXshDocNo = tW_DocNo;
                oPdtDocRef.FTXshRefDocNo = otbSQDocNo.Text.SP_COVtSQLString("");
                oPdtDocRef.FTXshRefType = "1";
                oPdtDocRef.FTXshRefKey = "QUOTATION";
                oPdtDocRef.FDXshRefDocDate = odtSqDocDate.Value;
                oPdtParam.aoTPSTWhTaxHDDocRef.Add(oPdtDocRef);
                #endregion

                #region External Ref
                // The external reference uses type "3" and its own date picker.
                if (!string.IsNullOrEmpty(otbRefExt.Text))
                {
                    oPdtDocRef = new cmlTPSTWhTaxHDDocRef();

                    oPdtDocRef.FTBchCode = cVB.tVB_BchCode;
                    oPdtDocRef.FTXshDocNo = tW_DocNo;
                    oPdtDocRef.FTXshRefDocNo = otbRefExt.Text.SP_COVtSQLString("");
                    oPdtDocRef.FTXshRefType = "3";
                    oPdtDocRef.FTXshRefKey = "RefExt";
                    oPdtDocRef.FDXshRefDocDate = odtRefExtDate.Value;
                    oPdtParam.aoTPSTWhTaxHDDocRef.Add(oPdtDocRef);
                }
                #endregion

                #endregion

                #region Data details

                int nRow, nSeq = 1, nWhTaxType;
                for (nRow = ogdDataPdt.Rows.Fixed; nRow < ogdDataPdt.Rows.Count; nRow++)
                {
                    oPdtDT = new cmlTPSTWhTaxDT();
                    oPdtDT.FTBchCode = cVB.tVB_BchCode;
                    oPdtDT.FTXshDocNo = tW_DocNo;
                    oPdtDT.FNXsdSeqNo = nSeq;
                    oPdtDT.FTPdtCode = ogdDataPdt.GetData(nRow, "otbColPdtCode").SP_COVtSQLString("");
                    oPdtDT.FTXsdBarCode = ogdDataPdt.GetData(nRow, "otbColPdtBar").SP_COVtSQLString("");
                    oPdtDT.FTXsdPdtName = ogdDataPdt.GetData(nRow, "otbColPdtName").SP_COVtSQLString("");
                    // FTXsdWhType is the rate's position in atW_PdtType: "0" to "3" for 1, 2, 3
                    // and 5 percent. Text not in the list, such as a typed "7%", gives -1 and is
                    // saved as "3".
                    nWhTaxType = atW_PdtType.IndexOf(ogdDataPdt.GetData(nRow, "ocbColPdtWhRte").SP_COVtSQLString(""));
                    oPdtDT.FTXsdWhType = nWhTaxType <= -1 ? "3" : nWhTaxType.SP_COVtSQLString("");
                    oPdtDT.FCXsdNet = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "otbColPdtTotalAmt").SP_PRCtParseString("0"));
                    oPdtDT.FTXsdWhtCode = null;
                    // The numeric rate is saved on its own with "%" removed, so a typed rate keeps
                    // its value even when its type falls back to "3".
                    oPdtDT.FCXsdWhtRate = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "ocbColPdtWhRte").SP_PRCtParseString("0").Replace("%", ""));
                    oPdtDT.FCXsdWhtAmt = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "otbColPdtWhtAmt").SP_PRCtParseString("0"));
                    oPdtDT.FTXsdRmk = ogdDataPdt.GetData(nRow, "otbColPdtRemark").SP_COVtSQLString("");
                    oPdtDT.FDLastUpdOn = DateTime.Now;
                    oPdtDT.FTLastUpdBy = cVB.tVB_UsrCode;
                    oPdtDT.FDCreateOn = DateTime.Now;
                    oPdtDT.FTCreateBy = cVB.tVB_UsrCode;

                    // The grid row is matched to its quotation line by otbColPdtSqSeqNo (0 when
                    // missing). A match copies unit, quantity, VAT and price fields; a row without
                    // a match, such as a searched product, leaves them unset.
                    cmlTARTSqDTTmp oDT = oW_WhTax.atC_SqDT.Where(oSqDT => oSqDT.FNXsdSeqNo == ogdDataPdt.GetData(nRow, "otbColPdtSqSeqNo").SP_PRCnParseInt(0)).FirstOrDefault();

                    if (oDT != null)
                    {
                        oPdtDT.FTPunCode = oDT.FTPunCode;
                        oPdtDT.FTPunName = oDT.FTPunName;
                        oPdtDT.FCXsdFactor = Convert.ToDecimal(oDT.FCXsdFactor);
                        oPdtDT.FCXsdQty = Convert.ToDecimal(oDT.FCXsdQty);
                        oPdtDT.FCXsdQtyAll = Convert.ToDecimal(oDT.FCXsdQtyAll);
                        oPdtDT.FTXsdVatType = oDT.FTXsdVatType;
                        oPdtDT.FTVatCode = oDT.FTVatCode;
                        oPdtDT.FCXsdVatRate = Convert.ToDecimal(oDT.FCXsdVatRate);
                        oPdtDT.FTXsdSaleType = oDT.FTXsdSaleType;
                        oPdtDT.FCXsdSetPrice = Convert.ToDecimal(oDT.FCXsdSetPrice);
                        oPdtDT.FCXsdVat = Convert.ToDecimal(oDT.FCXsdVat);
                        oPdtDT.FCXsdVatable = Convert.ToDecimal(oDT.FCXsdVatable);
                    }

                    oPdtParam.aoTPSTWhTaxDT.Add(oPdtDT);
                    nSeq += 1;
                }

                #endregion

                #region Data header cst

                // Card ID and card number are saved empty, and the tax number goes into
                // FTXshAddrTax.
                oPdtHDCst = new cmlTPSTWhTaxHDCst();
                oPdtHDCst.FTBchCode = cVB.tVB_BchCode;
                oPdtHDCst.FTXshDocNo = tW_DocNo;
                oPdtHDCst.FTXshCardID = "";
                oPdtHDCst.FTXshCstTel = otbCstTel.Text.SP_COVtSQLString("");
                oPdtHDCst.FTXshCstName = otbCstName.Text.SP_COVtSQLString("");
                oPdtHDCst.FTXshCardNo = "";
                oPdtHDCst.FTXshAddrTax = oAddress.FTAddTaxNo.SP_COVtSQLString("");
                oPdtParam.aoTPSTWhTaxHDCst.Add(oPdtHDCst);
                #endregion

                #region Data header

                oPdtHD = new cmlTPSTWhTaxHD();

                oPdtHD.FTBchCode = cVB.tVB_BchCode;
                oPdtHD.FTXshDocNo = tW_DocNo;
                oPdtHD.FDXshDocDate = DateTime.Now;
                oPdtHD.FTXshVATInOrEx = oW_WhTax.tC_VatInOrEx;
                oPdtHD.FTPosCode = cVB.tVB_PosCode;
                oPdtHD.FTShfCode = cVB.tVB_ShfCode;
                oPdtHD.FTUsrCode = cVB.tVB_UsrCode;
                oPdtHD.FTXshApvCode = cVB.tVB_UsrCode;
                oPdtHD.FTCstCode = otbCstName.Tag.SP_PRCtParseString("");
                oPdtHD.FNXshDocPrint = 0;
                oPdtHD.FTRteCode = cVB.tVB_RateCode;
                // The total is VAT plus VAT-able amount, both read from the summary boxes, so 70 +
                // 1000 gives 1070. The grand total equals it, and the spelled-out text is made
                // from it formatted with the saved decimals.
                oPdtHD.FCXshTotal = Convert.ToDecimal(otbTotalVat.Text.SP_PRCtParseString("0")) + Convert.ToDecimal(otbTotalVatable.Text.SP_PRCtParseString("0"));
                oPdtHD.FCXshVat = Convert.ToDecimal(otbTotalVat.Text.SP_PRCtParseString("0"));
                oPdtHD.FCXshVatable = Convert.ToDecimal(otbTotalVatable.Text.SP_PRCtParseString("0"));
                oPdtHD.FTXshGndText = cSale.C_GETtGndTextTH(oW_SP.SP_SETtDecShwSve(2, Convert.ToDecimal(oPdtHD.FCXshTotal), cVB.nVB_DecSave));
                oPdtHD.FTXshRmk = otbRemark.Text.SP_COVtSQLString("");
                // These status fields mark the document active and approved in the same insert.
                oPdtHD.FTXshStaDoc = "1";
                oPdtHD.FNXshStaDocAct = 1;
                oPdtHD.FNXshStaRef = 0;
                oPdtHD.FDLastUpdOn = DateTime.Now;
                oPdtHD.FTLastUpdBy = cVB.tVB_UsrCode;
                oPdtHD.FDCreateOn = DateTime.Now;
                oPdtHD.FTCreateBy = cVB.tVB_UsrCode;
                oPdtHD.FTXshStaApv = "1";
                oPdtHD.FTXshApvCode = cVB.tVB_UsrCode;
                oPdtHD.FTXshCshOrCrd = "1";

                // With a loaded quotation whose header has a cash-or-credit value, this header
                // takes that value and records the quotation's number and date as its internal
                // reference. Otherwise it keeps "1" and gets no internal reference.
                if (oW_WhTax.atC_SqHD != null && oW_WhTax.atC_SqHD.Count > 0
                    && !string.IsNullOrEmpty(otbSQDocNo.Text) && oW_WhTax.atC_SqHD[0] != null && !string.IsNullOrEmpty(oW_WhTax.atC_SqHD[0].FTXshCshOrCrd))
                {
                    oPdtHD.FTXshCshOrCrd = oW_WhTax.atC_SqHD[0].FTXshCshOrCrd;
                    oPdtHD.FTXshRefInt = oW_WhTax.atC_SqHD[0].FTXshDocNo;
                    oPdtHD.FDXshRefIntDate = oW_WhTax.atC_SqHD[0].FDXshDocDate;
                }

                // Like the totals above, empty text counts as 0. Non-numeric text throws here and
                // ends the approval in the catch below, after the address save at 195 has already
                // run.
                oPdtHD.FCXshWpTax = Convert.ToDecimal(otbTotalWhtAmt.Text.SP_PRCtParseString("0"));
                oPdtHD.FCXshGrand = Convert.ToDecimal(oPdtHD.FCXshTotal);
                oPdtParam.aoTPSTWhTaxHD.Add(oPdtHD);

                #endregion

                // A false result stops here with the failure message, and no attachment, log or
                // upload step runs.
                if (oW_WhTax.C_DATbInsertWht(oPdtParam) == false)
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproveFail"), 2);
                    return;
                }

                // Each listed file is stored under the "TPSTTaxHD" key with the document number
                // and branch, from the full path kept in otbColFilePath.
                for (int nI = ogdDataAttach.Rows.Fixed; nI < ogdDataAttach.Rows.Count; nI++)
                {
                    string tFilePath = ogdDataAttach.GetData(nI, "otbColFilePath").SP_PRCtParseString("");
                    new cFileAttach().C_INSbFileAttach("TPSTTaxHD", tW_DocNo, cVB.tVB_BchCode, tFilePath);
                }

                #region Log
                // Two change-log entries are queued for the same document: the certificate and its files.
                cSale.C_PRCxAdd2TmpLogChg((int)eTable.TMPvPSaleWhtTax, tW_DocNo, false);
                cSale.C_PRCxAdd2TmpLogChg((int)eTable.TCNMFleObj, tW_DocNo, false);
                #endregion

                // The upload runs on a new thread that is not awaited, so the screen goes on at
                // once and the upload's outcome is not reported here.
                new Thread(() =>
                {
                    new cSyncData().C_PRCxSyncUld(false);
                }).Start();

                otbDocNo.Text = tW_DocNo;

                oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgPrcComplete"), 1);

                // From here the screen switches to approved: cancel and print turn on, while
                // approve and the inputs for customer, address, lines, totals and attachments are
                // locked.
                olaStaDoc.Text = cVB.oVB_GBResource.GetString("tApproved");
                olaStaDoc.ForeColor = Color.Green;
                ocmCancel.Enabled = true;
                ocmPrint.Enabled = true;
                otbCstName.ReadOnly = true;
                otbCstTaxName.ReadOnly = true;
                otbCstTel.ReadOnly = true;
                otbCstFax.ReadOnly = true;
                otbAdd1V2.ReadOnly = true;
                otbAdd2V2.ReadOnly = true;
                otbCstTaxID.ReadOnly = true;
                otbDocDate.ReadOnly = true;
                otbDocTime.ReadOnly = true;

                // The external reference box ends enabled but read-only (set further down), so its
                // text can be selected but not changed.
                otbRefExt.Enabled = true;
                odtRefExtDate.Enabled = false;

                // Disabling ocmAddAttach also closes the delete gate in ogdDataAttach_EnterCell.
                // Disabling ocmAddPdt below stops the approval checks in the grid and tax-number
                // handlers.
                ocmAddAttach.Enabled = false;
                ogdDataAttach.Enabled = false;

                otbCstName.ReadOnly = true;
                ocmSchCst.Enabled = false;
                otbCstTaxName.ReadOnly = true;
                otbCstTaxID.ReadOnly = true;
                ocbBsnType.Enabled = false;
                ocbStaHQ.Enabled = false;
                otbBchCode.ReadOnly = true;
                otbCstTel.ReadOnly = true;
                otbCstFax.ReadOnly = true;
                otbAdd1V2.ReadOnly = true;
                otbAdd2V2.ReadOnly = true;

                ocmAddPdt.Enabled = false;
                ogdDataPdt.Enabled = false;
                otbRemark.ReadOnly = true;

                ocmSchTaxAddr.Enabled = false;

                ocmApprove.Enabled = false;
                otbSQDocNo.ReadOnly = true;
                odtSqDocDate.Enabled = false;
                otbRefExt.ReadOnly = true;

                otbTotalVatable.ReadOnly = true;
                otbTotalVat.ReadOnly = true;
                ocmDefVatable.Enabled = false;
                ocmDefTotalVat.Enabled = false;
                ocmDefTotalWhtAmt.Enabled = false;

                otbAddV1No.ReadOnly = true;
                otbAddV1Village.ReadOnly = true;
                otbAddV1Soi.ReadOnly = true;
                otbAddV1Road.ReadOnly = true;
                otbAddV1SubDist.ReadOnly = true;
                otbAddV1DstCode.ReadOnly = true;
                otbAddV1PvnCode.ReadOnly = true;
                otbAddV1PostCode.ReadOnly = true;
                ocmSchPvt.Enabled = false;
                ocmSchDis.Enabled = false;
                ocmSchSDis.Enabled = false;
                // The quotation button is disabled so another quotation cannot replace the lines
                // of the approved document.
                ocmSchSQ.Enabled = false;

                // Column formats are reapplied to both grids after their enabled state changes.
                W_SETxColGrid(ogdDataAttach);
                W_SETxColGrid(ogdDataPdt);
            }
            catch (Exception oEx)
            {
                // Failures are logged and reported to the user. Steps that already
                // succeeded, such as the address save, stay in place.
                new cLog().C_WRTxLog("wWhTax", "ocmApprove_Click " + oEx.Message, true);
                oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproveFail"), 2);
            }
        }
    }
}
