/*
 * Event handlers and helpers for the receive-payment form, working on three grids: documents to
 * pay (ogdDataPayDoc), documents offset against them (ogdDataPaidDoc) and file attachments
 * (ogdDataAttach). Adding or deleting a document goes through oW_RcvPayment first, then its
 * summary and temp data are recomputed, and the affected grid and the summary are reloaded from
 * that object. The chosen customer lives in the static cVB fields, which W_SETxCst copies into the
 * form and into oW_RcvPayment. W_SETxGenNewDoc clears the form, those cVB fields, the grids and
 * oW_RcvPayment to start a new document.
 */
using TeldeVan.Class;
using TeldeVan.Models.Database;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Forms
{
    public partial class wRcvPayment : Form
    {
        /// <summary>
        /// Picks documents in a chooser popup and registers each one not already listed, according
        /// to its type. Then it recomputes the payment once and redraws the paid-document grid and
        /// the summary.
        /// </summary>
        private void ocmAddPaidDoc_Click(object sender, EventArgs e)
        {

            try
            {
                // If no customer is set yet, the customer search opens first; the handler still
                // goes on to the chooser if that search is cancelled.
                if (string.IsNullOrEmpty(cVB.tVB_CstCode)) { ocmSchCst_Click(ocmSchCst, new EventArgs()); }

                this.Cursor = Cursors.WaitCursor;
                DataTable dt;
                // The chooser is opened with "RcvPayment" and "1"; its selected rows come back in
                // oW_TblDataSelect with otbColDocNo and otbColDocType columns.
                using (Popup.All.wChooseDoc wDoc = new Popup.All.wChooseDoc("RcvPayment", "1"))
                {
                    if (wDoc.ShowDialog() == DialogResult.OK)
                    {
                        foreach (DataRow dr in wDoc.oW_TblDataSelect.Rows)
                        {
                            //row not exist
                            if (ogdDataPaidDoc.FindRow(dr.Field<string>("otbColDocNo"), ogdDataPaidDoc.Rows.Fixed, ogdDataPaidDoc.Cols["otbColPayDocNo"].Index, true) <= 0)
                            {
                                // A fresh empty table is set on every pass. A document type other
                                // than 3, 5 or 6 therefore leaves it empty and reaches the
                                // not-found message below.
                                dt = new DataTable();
                                switch (dr.Field<string>("otbColDocType"))
                                {
                                    case "3": //credit note
                                        // Each case first fetches the document and then has
                                        // oW_RcvPayment fold it into the payment summary; the
                                        // deposit case passes "3" to both calls.
                                        dt = cRcvPayment.C_GEToCreditNoteDoc(dr.Field<string>("otbColDocNo"));
                                        oW_RcvPayment.C_PRCbSummaryCreditNoteToRcvPay(dr.Field<string>("otbColDocNo"));
                                        break;
                                    case "5": //WH TAX
                                        dt = cRcvPayment.C_GEToWHTaxDoc(dr.Field<string>("otbColDocNo"));
                                        oW_RcvPayment.C_PRCbSummaryWHTaxToRcvPay(dr.Field<string>("otbColDocNo"));
                                        break;
                                    case "6": //Deposit
                                        dt = cRcvPayment.C_GEToRcvDepositDoc(dr.Field<string>("otbColDocNo"), "3");
                                        oW_RcvPayment.C_PRCbSummaryRcvDepToRcvPay(dr.Field<string>("otbColDocNo"), "3");
                                        break;
                                }

                                // A message is shown for each document that returns no rows, and
                                // the loop carries on with the remaining selections.
                                if (dt == null || dt.Rows.Count == 0) { oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound") + " : " + dr.Field<string>("otbColDocNo")); }
                            }
                        }

                        // Recomputing the summary once after the loop, before reloading the temp
                        // data, means the grids below show every document just added.
                        oW_RcvPayment.C_PRCbSummaryRcvPayment();
                        oW_RcvPayment.C_PRCbLoadRcvPaymentTemp();

                        // When the form shows no customer code yet but the payment header now
                        // carries one, the customer fields are filled from the cVB values.
                        if (string.IsNullOrEmpty(otbCstName.Tag.ToString()) && !string.IsNullOrEmpty(oW_RcvPayment.oC_SpHD.FTCstCode))
                        {
                            W_SETxCst();

                        }

                        W_DATxLoadPaidDoc();
                        W_DATxLoadSummary();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            // This sits outside the try, so the wait cursor is restored even when an exception was
            // logged.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds the file picked in a dialog as a new attachment row, but only when
        /// SP_CHKbFileAttachSize accepts its size.
        /// </summary>
        private void ocmAddAttach_Click(object sender, EventArgs e)
        {
            try
            {
                using (System.Windows.Forms.OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.RestoreDirectory = true;
                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(ofd.FileName))
                    {
                        if (oW_SP.SP_CHKbFileAttachSize(ofd.FileName))
                        {
                            ogdDataAttach.Rows.Add();
                            // The sequence is the count of data rows after the add. With one fixed
                            // row and two attachments already listed, the new row gets 3.
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFileSeq", (ogdDataAttach.Rows.Count - ogdDataAttach.Rows.Fixed).ToString());
                            // Only the part after the last backslash is shown as the name; the
                            // full path is kept in otbColFilePath.
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFileName", ofd.FileName.Split(new[] { '\\' }).Last());
                            // The delete icon stored in the cell is what ogdDataAttach_EnterCell
                            // reacts to.
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "ocmColFileDel", Properties.Resources.DeleteB_32);
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFilePath", ofd.FileName);

                            W_SETxColGrid(ogdDataAttach);
                        }
                    }
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Deletes an attachment row when the delete-icon column is entered and the user confirms,
        /// then renumbers the rows that remain.
        /// </summary>
        private void ogdDataAttach_EnterCell(object sender, EventArgs e)
        {
            // HitTest with no arguments resolves the cell under the current mouse position, so
            // fixed rows, fixed columns and positions outside the grid are rejected below.
            HitTestInfo hit = ogdDataAttach.HitTest();
            try
            {
                if (hit.Row < ogdDataAttach.Rows.Fixed || hit.Row >= ogdDataAttach.Rows.Count) { return; }
                if (hit.Column < ogdDataAttach.Cols.Fixed || hit.Column >= ogdDataAttach.Cols.Count) { return; }

                if (hit.Column == ogdDataAttach.Cols["ocmColFileDel"].Index)
                {
                    if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgDelItem"), 1) == DialogResult.Yes)
                    {
                        ogdDataAttach.Rows.Remove(hit.Row);

                        // Each remaining row's sequence is set to its grid row index. With one
                        // fixed row, the rows read 1, 2, 3 after a delete.
                        for (int nRowAttach = ogdDataAttach.Rows.Fixed; nRowAttach < ogdDataAttach.Rows.Count; nRowAttach++)
                        {
                            ogdDataAttach.SetData(nRowAttach, "otbColFileSeq", nRowAttach.ToString());
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Opens the customer search. When it returns OK and a customer code has been set in cVB,
        /// that customer is applied to the form.
        /// </summary>
        private void ocmSchCst_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                using (Popup.All.wCstSearch oW_Search = new Popup.All.wCstSearch(cVB.tVB_KbdScreen))
                {
                    if (oW_Search.ShowDialog() == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(cVB.tVB_CstCode))
                        {
                            W_SETxCst();
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Removes a pay document from oW_RcvPayment when its delete-icon cell is clicked and the
        /// user confirms. The payment is then recomputed and the pay grid and summary are rebuilt
        /// from it.
        /// </summary>
        private void ogdDataPayDoc_Click(object sender, EventArgs e)
        {
            HitTestInfo hit = ogdDataPayDoc.HitTest();
            try
            {
                if (hit.Row < ogdDataPayDoc.Rows.Fixed || hit.Row >= ogdDataPayDoc.Rows.Count) { return; }
                if (hit.Column < ogdDataPayDoc.Cols.Fixed || hit.Column >= ogdDataPayDoc.Cols.Count) { return; }

                if (hit.Column == ogdDataPayDoc.Cols["ocmColPayDel"].Index)
                {
                    if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgDelItem"), 1) == DialogResult.Yes)
                    {
                        // The document is identified by the text in otbColPayDocNo of the clicked
                        // row.
                        oW_RcvPayment.C_PRCbDeleteDocument(ogdDataPayDoc.GetData(hit.Row, "otbColPayDocNo").SP_PRCtParseString());
                        oW_RcvPayment.C_PRCbSummaryRcvPayment();
                        oW_RcvPayment.C_PRCbLoadRcvPaymentTemp();
                        W_DATxLoadPayDoc();
                        W_DATxLoadSummary();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }


        /// <summary>
        /// Copies the customer held in cVB onto the form, keeping the code in otbCstName.Tag for
        /// the check in ocmAddPaidDoc_Click, and updates the customer on oW_RcvPayment. The last
        /// two arguments are passed as empty strings.
        /// </summary>
        private void W_SETxCst()
        {
            try
            {
                otbCstName.Text = cVB.tVB_CstName;
                otbCstName.Tag = cVB.tVB_CstCode;
                otbCstTel.Text = cVB.tVB_CstTel;
                otbCstFax.Text = cVB.tVB_CstFax;
                otbCstAddr.Text = cVB.tVB_CstAddress;

                oW_RcvPayment.C_PRCbUpdateCst(cVB.tVB_CstCode, cVB.tVB_CstName, "", "");

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Resets the form for a new document: header text boxes, the customer kept in cVB, all
        /// three grids and oW_RcvPayment. The layout and text are reapplied afterwards.
        /// </summary>
        private void W_SETxGenNewDoc()
        {
            try
            {
                otbDocNo.Text = "";
                otbDocDate.Text = "";
                otbDocTime.Text = "";
                otbCstName.Text = "";
                // Clearing the Tag as well lets the add-document handler see that no customer is
                // set.
                otbCstName.Tag = "";
                otbCstAddr.Text = "";
                otbCstTel.Text = "";
                otbCstFax.Text = "";
                otbRemark.Text = "";
                cVB.tVB_CstCardID = "";
                cVB.tVB_CstName = "";
                cVB.tVB_CstCode = "";
                cVB.tVB_CstLevCode = "";
                cVB.tVB_CstTel = "";
                cVB.tVB_CstFax = "";
                cVB.tVB_CstAddress = "";
                cVB.tVB_CstBchCode = "";

                // Setting the row count to the fixed count drops every data row but keeps the
                // header rows.
                ogdDataPayDoc.Rows.Count = ogdDataPayDoc.Rows.Fixed;
                ogdDataPaidDoc.Rows.Count = ogdDataPaidDoc.Rows.Fixed;
                ogdDataAttach.Rows.Count = ogdDataAttach.Rows.Fixed;


                // These static payment settings are set back to 2 and 0 before oW_RcvPayment is
                // cleared.
                cPayment.nC_ModePayment = 2;
                cPayment.nC_SeqRC = 0;

                oW_RcvPayment.C_PRCxClearGenNewDoc(1);
                W_SETxDesign();
                W_SETxText();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }


        //load PayDoc
        private void W_DATxLoadPayDoc(int pnOrderBy = 0)
        {
            // Rebuilds the pay-document grid from the detail lines in oW_RcvPayment.aoC_SpDT. Only
            // invoice types 1, 2 and 4 appear, ordered by sequence number.
            try
            {
                // The grid is emptied before the guards, so when there are no document references
                // it is left blank rather than stale.
                ogdDataPayDoc.Rows.Count = ogdDataPayDoc.Rows.Fixed;

                if (oW_RcvPayment.aoC_SpHDDocRef == null) { return; }
                if (oW_RcvPayment.aoC_SpHDDocRef.Count == 0) { return; }


                // Sorting by FNXsdSeqNo makes the grid rows follow the detail sequence, whatever
                // order the list is held in.
                foreach (cmlTARTSpDT oDT in oW_RcvPayment.aoC_SpDT.OrderBy(oDT => oDT.FNXsdSeqNo).ToList())
                {
                    if (oDT.FNXsdInvType.SP_PRCnParseInt() == 1 || oDT.FNXsdInvType.SP_PRCnParseInt() == 2 || oDT.FNXsdInvType.SP_PRCnParseInt() == 4)
                    {
                        ogdDataPayDoc.Rows.Add();

                        // The type column shows a localized label from oW_Resource. Types 2 and 6
                        // both display the deposit label.
                        switch (oDT.FNXsdInvType)
                        {
                            case 1:
                                ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tSale"));
                                break;
                            case 2:
                                ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tRcvDep"));
                                break;
                            case 3:
                                ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tCreditNote"));
                                break;
                            case 4:
                                ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tDebitNote"));
                                break;
                            case 5:
                                ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tWhTax"));
                                break;
                            case 6:
                                ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tRcvDep"));
                                break;
                        }


                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDocNo", oDT.FTXsdInvNo);
                        // Dates are formatted with the en-US culture so the day/month/year digits
                        // use the Gregorian calendar on any machine culture. A missing date shows
                        // as empty.
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDocDate", (oDT.FDXsdInvDate.HasValue ? oDT.FDXsdInvDate.Value.ToString("dd/MM/yyyy", new CultureInfo("en-US")) : ""));
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayDueDate", (oDT.FDXsdDueDate.HasValue ? oDT.FDXsdDueDate.Value.ToString("dd/MM/yyyy", new CultureInfo("en-US")) : ""));

                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayRefDoc", oDT.FTXsdRefExt);
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayRmk", oDT.FTXsdRmk);
                        // Amounts are formatted by SP_SETtDecShwSve with cVB.nVB_DecShow decimal
                        // places: total, amount already paid, amount remaining and amount paid in
                        // this receipt.
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayTotalAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDT.FCXsdInvGrand), cVB.nVB_DecShow));
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayPaidAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDT.FCXsdInvPaid), cVB.nVB_DecShow));
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayLefAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDT.FCXsdInvRem), cVB.nVB_DecShow));
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "otbColPayAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDT.FCXsdInvPay), cVB.nVB_DecShow));
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "ocmColPayDel", Properties.Resources.DeleteB_32);

                        // This column holds the due date with its time, or the current time when
                        // there is no due date. FNXsdSeqNo below keeps each row linked to its
                        // detail line.
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "FDXshDocDate", (oDT.FDXsdDueDate.HasValue ? oDT.FDXsdDueDate.Value.ToString("dd/MM/yyyy HH:mm:ss", new CultureInfo("en-US")) : DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", new CultureInfo("en-US"))));
                        ogdDataPayDoc.SetData(ogdDataPayDoc.Rows.Count - 1, "FNXsdSeqNo", oDT.FNXsdSeqNo);

                    }
                }


                // Column layout is applied once after all rows are filled.
                W_SETxColGrid(ogdDataPayDoc);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            finally
            {
            }

        }


    }
}
