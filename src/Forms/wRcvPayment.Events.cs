/*
 * Runs the receive-payment screen: it fills the paid-document grid and the totals from the receipt
 * object oW_RcvPayment, sends the typed amount to the wPaymentDoc popup, and loads a receipt
 * picked in the search popup. It also cancels and prints receipts and stores, lists and downloads
 * file attachments. Most handlers share oW_RcvPayment, static fields on cVB and the document
 * number in cRcvPayment.tC_DocNo. After any change to the receipt, the handlers redraw the form in
 * the same order: data grids, then W_SETxDesign, then W_SETxText, then the summary. Every handler
 * catches its own exceptions and writes them to cLog instead of showing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Properties;
using TeldeVan.Models.Webservice.Required.RcvPayment;
using TeldeVan.Popup;
using System.Globalization;
using C1.Win.C1FlexGrid;

namespace TeldeVan.Forms
{
    public partial class wRcvPayment : Form
    {
        /// <summary>
        /// Rebuilds the paid-document grid from the receipt's detail rows in FNXsdSeqNo order. Only
        /// invoice types 3, 5 and 6 get a row, so each row's label comes from case 3, 5 or 6:
        /// credit note, withholding tax or deposit.
        /// </summary>
        void W_DATxLoadPaidDoc(int pnOrderBy = 0)
        {
            try
            {
                // The grid is cut back to its header rows before the reference check, so a receipt
                // without document references leaves the grid empty instead of showing the
                // previous receipt's rows.
                ogdDataPaidDoc.Rows.Count = ogdDataPaidDoc.Rows.Fixed;
                if (oW_RcvPayment.aoC_SpHDDocRef == null) return;
                if (oW_RcvPayment.aoC_SpHDDocRef.Count == 0) return;

                foreach (var loGrid in oW_RcvPayment.aoC_SpDT.OrderBy(oDT => oDT.FNXsdSeqNo).ToList())
                {
                    // A type that cannot be parsed becomes 0, which fails the filter below, so
                    // that row is skipped.
                    int nVatType = cExtensionMethods.SP_PRCnParseInt(loGrid.FNXsdInvType, 0);
                    if (nVatType == 3 || nVatType == 5 || nVatType == 6)
                    {
                        // Each new row is the last one, so every SetData in this block addresses
                        // it as Rows.Count - 1.
                        ogdDataPaidDoc.Rows.Add();
                        switch (loGrid.FNXsdInvType)
                        {
                            case 1: // ขาย
                                ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tSale"));
                                break;
                            case 2: // มัดจำ
                                ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tRcvDep"));
                                break;
                            case 3: // คืน
                                ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tCreditNote"));
                                break;
                            case 4: // ตั้งหนี้
                                ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tDebitNote"));
                                break;
                            case 5: // รับชำระ
                                ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tWhTax"));
                                break;
                            case 6: // มัดจำ
                                ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDocType", oW_Resource.GetString("tRcvDep"));
                                break;
                            default:
                                break;
                        }
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDocNo", loGrid.FTXsdInvNo);
                        // The fixed en-US culture keeps the Gregorian calendar and the
                        // day/month/year pattern whatever the machine's regional settings are. A
                        // missing date shows as an empty cell.
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDocDate", (loGrid.FDXsdInvDate.HasValue ? loGrid.FDXsdInvDate.Value.ToString("dd/MM/yyyy", new CultureInfo("en-US")) : ""));
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayDueDate", (loGrid.FDXsdDueDate.HasValue ? loGrid.FDXsdDueDate.Value.ToString("dd/MM/yyyy", new CultureInfo("en-US")) : ""));
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayRefDoc", loGrid.FTXsdRefExt);
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayRmk", loGrid.FTXsdRmk);
                        // Each amount is formatted with the shared display decimal count
                        // cVB.nVB_DecShow, so this grid matches the totals on the form.
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayTotalAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loGrid.FCXsdInvGrand), cVB.nVB_DecShow));
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayPaidAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loGrid.FCXsdInvPaid), cVB.nVB_DecShow));
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayLefAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loGrid.FCXsdInvRem), cVB.nVB_DecShow));
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "otbColPayAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loGrid.FCXsdInvPay), cVB.nVB_DecShow));
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "ocmColPayDel", Resources.DeleteB_32);
                        // The hidden FDXshDocDate column holds the due date with its time. When a
                        // row has no due date, the current time is used instead, so the cell is
                        // never empty.
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "FDXshDocDate", (loGrid.FDXsdDueDate.HasValue ? loGrid.FDXsdDueDate.Value.ToString("dd/MM/yyyy HH:mm:ss", new CultureInfo("en-US")) : DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", new CultureInfo("en-US"))));
                        // The sequence number is kept in the row so that the row can be matched
                        // back to its detail record.
                        ogdDataPaidDoc.SetData(ogdDataPaidDoc.Rows.Count - 1, "FNXsdSeqNo", loGrid.FNXsdSeqNo);
                    }
                }

                // Column widths and visibility are applied again after filling, because the row
                // count has changed.
                W_SETxColGrid(ogdDataPaidDoc);
            }
            catch (Exception oEx)
            {
                // If an exception is thrown partway through, the rows added before it stay in the
                // grid.
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;
            }

        }

        /// <summary>
        /// Shows the receipt's grand total, FCXshGnd, both as the net total and as the suggested
        /// pay amount, and stores the total written out in words on the header.
        /// </summary>
        void W_DATxLoadSummary()
        {
            try
            {
                // Both fields are first set to a formatted zero, so a form with no header shows
                // zero instead of stale values.
                olaNetTotalAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal((0)), cVB.nVB_DecShow);
                otbPayAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal((0)), cVB.nVB_DecShow);
                if (oW_RcvPayment.oC_SpHD == null) return;
                olaNetTotalAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_RcvPayment.oC_SpHD.FCXshGnd), cVB.nVB_DecShow);
                otbPayAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_RcvPayment.oC_SpHD.FCXshGnd), cVB.nVB_DecShow);

                // Language 2 takes the English wording from the decimal value. Any other language
                // takes the Thai wording, built from the formatted display string, so the Thai
                // text follows the displayed decimal places.
                if (cVB.nVB_Language == 2)
                {
                    oW_RcvPayment.oC_SpHD.FTXshGndText = cSale.C_GETtGndTextEN(Convert.ToDecimal(oW_RcvPayment.oC_SpHD.FCXshGnd));
                }
                else
                {
                    oW_RcvPayment.oC_SpHD.FTXshGndText = cSale.C_GETtGndTextTH(oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_RcvPayment.oC_SpHD.FCXshGnd), cVB.nVB_DecShow));
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        /// <summary>
        /// ocmPayment Event Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmPayment_Click(object sender, EventArgs e)
        {
            // Checks the amounts, hands the typed pay amount to the wPaymentDoc popup through cVB,
            // and after OK refreshes the form, saves new attachments and starts the upload sync.
            // After cancel, the receipt is reloaded from its temp data.
            try
            {
                
                // Both texts are parsed as decimals. A zero in either one stops with a message,
                // and text that is not a number throws, which is logged by the catch.
                if (Convert.ToDecimal(olaNetTotalAmt.Text) == 0 || Convert.ToDecimal(otbPayAmt.Text) == 0)
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgTotalPayAmtZero"), 2);
                    return;
                }

                // The popup reads the amounts from cVB. The shown total is the typed amount plus
                // the rounding difference from SP_CALcRoundDiff, while the calculated total stays
                // unrounded, and the paid amount starts at zero.
                cVB.cVB_Amount = Convert.ToDecimal(otbPayAmt.Text);
                cVB.cVB_RoundDiff = cSP.SP_CALcRoundDiff(cVB.cVB_Amount);
                cVB.cVB_AmtTotalCal = cVB.cVB_Amount;
                cVB.cVB_AmtTotalShw = cVB.cVB_Amount + cVB.cVB_RoundDiff;
                cVB.cVB_AmtTotalPay = 0;
                // The keyboard screen tag stays "PAYMENT" while the popup is open and is set back
                // to "RCVPAYMENT" once the popup closes.
                cVB.tVB_KbdScreen = "PAYMENT";
                // The current receipt object is shared with the popup through cVB.
                cVB.oVB_RcvPayment = oW_RcvPayment;
                // The header total becomes the typed pay amount, which may differ from the grand
                // total shown in olaNetTotalAmt.
                oW_RcvPayment.oC_SpHD.FCXshTotal = Convert.ToDecimal(otbPayAmt.Text);

                this.Cursor = Cursors.WaitCursor;
                using (wPaymentDoc oPopUp = new wPaymentDoc())
                {
                    if (oPopUp.ShowDialog() == DialogResult.OK)
                    {
                        // Once the payment is confirmed, the pay-document grid, the layout, the
                        // texts, the summary and the column widths are refreshed, in that order.
                        W_DATxLoadPayDoc();
                        W_SETxDesign();
                        W_SETxText();
                        W_DATxLoadSummary();
                        W_SETxColGrid(ogdDataPayDoc);

                        //save file
                        for (int nRow = ogdDataAttach.Rows.Fixed; nRow < ogdDataAttach.Rows.Count; nRow++)
                        {
                            // Each attachment row carries the full file path in a hidden column.
                            // Rows whose path is already stored for this document and branch are
                            // skipped, so paying again does not store duplicates.
                            var tFilePath = cExtensionMethods.SP_PRCtParseString(ogdDataAttach.GetData(nRow, "otbColFilePath"), "");
                            if (W_CHKbFileStored(tFilePath)) continue;
                            // New attachments are stored against TARTSpDT, the current document
                            // number and the branch code.
                            new cFileAttach().C_INSbFileAttach("TARTSpDT", cRcvPayment.tC_DocNo, cVB.tVB_BchCode, tFilePath);
                        }

                        // After saving, the delete column is hidden, so the stored attachments can
                        // no longer be removed from this grid.
                        ogdDataAttach.Cols["ocmColFileDel"].Visible = false;
                        // Records a change for the document number and then runs an upload sync
                        // with the flag true.
                        cSale.C_PRCxAdd2TmpLogChg(121, cRcvPayment.tC_DocNo);
                        new cSyncData().C_PRCxSyncUld(true);

                    }
                    else
                    {
                        // When the popup is cancelled, the callback state is cleared and the
                        // receipt is reloaded from its temp data, which discards whatever the
                        // popup changed.
                        oW_RcvPayment.C_PRCxClearCallBack();
                        oW_RcvPayment.C_PRCbLoadRcvPaymentTemp();
                    }
                }
                cVB.tVB_KbdScreen = "RCVPAYMENT";
                this.Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;

            }
        }

        private void ocmNewDoc_Click(object sender, EventArgs e)
        {
            try
            {
                // The user must confirm. Answering No leaves the current receipt untouched.
                if (oW_SP.SP_SHWoMsg(cVB.oVB_GBResource.GetString("tWarnNewDoc"), 1, cVB.oVB_GBResource.GetString("tTitleNewDoc")) == DialogResult.No) return;

                // A fresh receipt object replaces the current one. The layout and texts are
                // redrawn before W_SETxGenNewDoc creates the new document.
                oW_RcvPayment = new cRcvPayment();
                W_SETxDesign();
                W_SETxText();
                W_SETxGenNewDoc();
                
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;
            }
        }

        private void ockShwOrdByDate_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void otbPayAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // ตรวจสอบว่า Char ที่ได้รับ จะต้องเป็นตัวเลข
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) || e.KeyChar == '\r')
                {
                    e.Handled = true;
                }

                // ตรวจสอบว่า มีการพิมพ์ . ได้เพียงครั้งเดียว
                if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                {
                    // For example, with "12.5" already in the box, a second "." is rejected.
                    e.Handled = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;
            }
        }

        private void otbPayAmt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter reformats the typed amount with the display decimal count. Empty or
                // non-numeric text makes Convert.ToDecimal throw, and the exception is only
                // logged.
                if (e.KeyCode == Keys.Enter)
                {
                    otbPayAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbPayAmt.Text), cVB.nVB_DecShow);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;
            }
        }

        private void ocmSchDoc_Click(object sender, EventArgs e)
        {
            // These locals are used only when a document is picked: the customer list, the
            // download request, the query text, the database helper, the sync helper and the query
            // result.
            var loLstCst = new List<Models.Webservice.Respond.Customer.cmlResCstSch>();
            var loReqRcvPayment = new cmlReqRcvPayment();
            var loSql = new StringBuilder();
            var loDB = new cDatabase();
            var loSyncDoc = new cSyncDoc();
            var loDatTbl = new DataTable();

            try
            {
                // A receipt on screen that was opened online stands in TARTSpHDTmp, which tells it
                // from one paid here and not yet moved (cRcvPayment.C_PRCbSetClearTmp). The search's
                // downloads empty that table, so it is put back there after them.
                string tDocOnline = loDB.C_GEToDataQueryPrm<string>("SELECT TOP 1 FTXshDocNo FROM TARTSpHDTmp WHERE FTXshDocNo = @ptDocNo", new { ptDocNo = cRcvPayment.tC_DocNo ?? "" });
                // The search popup is opened on TARTSpHD. It returns the picked number in rtDocNo
                // and how it was found in rtStaGetDoc.
                using (Popup.wSaleInternal.wBwsDoc poPopUp = new Popup.wSaleInternal.wBwsDoc("TARTSpHD", "8", ""))
                {
                    DialogResult oResult = poPopUp.ShowDialog();
                    // This runs whatever the dialog result is, so the receipt opened online is put
                    // back into TARTSpHDTmp even when the search is cancelled.
                    if (tDocOnline != null) cRcvPayment.C_PRCbMoveDataTable("TSPHD", "TARTSpHDTmp", tDocOnline);
                    if (oResult == DialogResult.OK)
                    {
                        // Status "3" means the document is downloaded first and then moved from
                        // TARTSpHDTmp. Otherwise it is copied from the local TARTSpHD. It is copied
                        // next to the document on screen, whose rows stay until the check passes.
                        if (poPopUp.rtStaGetDoc == "3")
                        {
                            // The picked document is downloaded by its document number.
                            loReqRcvPayment.ptDocNo = poPopUp.rtDocNo;
                            loSyncDoc.C_DWNtRcvPayment(loReqRcvPayment);
                            // Unless the picked document is the one on screen, the on-screen
                            // receipt is put back into the temp table.
                            if (tDocOnline != null && tDocOnline != poPopUp.rtDocNo) cRcvPayment.C_PRCbMoveDataTable("TSPHD", "TARTSpHDTmp", tDocOnline);
                            cRcvPayment.C_PRCbMoveDataTable("TARTSpHDTmp", "TSPHD", poPopUp.rtDocNo);
                        }
                        else
                        {
                            cRcvPayment.C_PRCbMoveDataTable("TARTSpHD", "TSPHD", poPopUp.rtDocNo);
                        }

                        // The picked document counts as found only if its header is now in the
                        // work table with status '1'. A null status is read as empty, so it fails
                        // the check.
                        loSql.Clear();
                        loSql.AppendLine("SELECT FTBchCode, FTXshDocNo ");
                        loSql.AppendLine("FROM " + cRcvPayment.tC_TblSpHD + " WITH(NOLOCK) ");
                        loSql.AppendLine("WHERE FTXshDocNo = '" + W_PRCtSqlEsc(poPopUp.rtDocNo) + "' ");
                        loSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                        loDatTbl = loDB.C_GEToDataQuery(loSql.ToString());
                        if (loDatTbl == null || loDatTbl.Rows.Count == 0)
                        {
                            // The picked document is taken out of the work table again (unless it
                            // is the one on screen), so only the document on screen is left there.
                            foreach (string tTbl in new[] { cRcvPayment.tC_TblSpRC, cRcvPayment.tC_TblSpDT, cRcvPayment.tC_TblSpHDDocRef, cRcvPayment.tC_TblSpHDCst, cRcvPayment.tC_TblSpHD })
                            {
                                // Rows are deleted child tables first and header last. The second
                                // condition keeps everything when the picked document is the one
                                // already on screen.
                                loDB.C_SETnDataQueryPrm("DELETE FROM " + tTbl + " WHERE FTXshDocNo = @ptDocNo AND FTXshDocNo <> @ptDocShown", new { ptDocNo = poPopUp.rtDocNo, ptDocShown = cRcvPayment.tC_DocNo });
                            }
                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                            return;
                        }

                        // The temp table is cleared so rows of the document on screen do not mix
                        // in, and the picked document is copied in again.
                        oW_RcvPayment.C_PRCbSetClearTmp("TSPHD");
                        // The picked document is copied again from the same source table as above:
                        // the temp table for downloaded documents, otherwise the local TARTSpHD.
                        cRcvPayment.C_PRCbMoveDataTable(poPopUp.rtStaGetDoc == "3" ? "TARTSpHDTmp" : "TARTSpHD", "TSPHD", poPopUp.rtDocNo);
                        // The receipt object is reloaded from the work tables, so its header and
                        // detail lists now describe the picked document.
                        oW_RcvPayment.C_PRCbLoadRcvPaymentTemp();

                        if (!string.IsNullOrEmpty(oW_RcvPayment.oC_SpHD.FTCstCode))
                        {
                            // The customer is looked up by code only. The first match fills the
                            // shared customer fields on cVB. When there is no match, those fields
                            // keep their previous values.
                            loLstCst = cCustomer.C_SCHaCstSearch("", oW_RcvPayment.oC_SpHD.FTCstCode, "", "", "", "", "");
                            if (loLstCst != null && loLstCst.Count > 0)
                            {
                                cVB.tVB_CstCode = loLstCst[0].rtCstCode;
                                cVB.tVB_CstName = loLstCst[0].rtCstName;
                                cVB.tVB_CstTel = loLstCst[0].rtCstTel;
                                cVB.tVB_CstTaxNo = loLstCst[0].rtCstTaxNo;
                                cVB.tVB_CstFax = loLstCst[0].rtCstFax;

                                // The address is cleared first, so a customer without address data
                                // does not keep the previous customer's address.
                                cVB.tVB_CstAddress = string.Empty;
                                if (loLstCst[0].roCstAddrLng != null)
                                {
                                    // Address version "1" is built from number, soi, road and
                                    // postcode, with subdistrict, district and province codes
                                    // turned into names. Any other version joins the two free-text
                                    // lines.
                                    if (loLstCst[0].roCstAddrLng.rtAddVersion == "1")
                                    {
                                        cVB.tVB_CstAddress = loLstCst[0].roCstAddrLng.rtAddV1No + " " + loLstCst[0].roCstAddrLng.rtAddV1Soi + " " + loLstCst[0].roCstAddrLng.rtAddV1Road + " " + oW_SP.SP_GETtSubDistrict(loLstCst[0].roCstAddrLng.rtAddV1SubDist) + " " + oW_SP.SP_GETtDistrict(loLstCst[0].roCstAddrLng.rtAddV1DstCode) + " " + oW_SP.SP_GETtProvince(loLstCst[0].roCstAddrLng.rtAddV1PvnCode) + " " + loLstCst[0].roCstAddrLng.rtAddV1PostCode;
                                    }
                                    else
                                    {
                                        cVB.tVB_CstAddress = loLstCst[0].roCstAddrLng.rtAddV2Desc1 + " " + loLstCst[0].roCstAddrLng.rtAddV2Desc2;
                                    }
                                   
                                }
                            }
                            // The customer panel is redrawn from the cVB fields even when the
                            // lookup found nothing.
                            W_SETxCst();
                        }

                        // Both grids, the layout, the texts and the summary are reloaded for the
                        // picked document. The attachments come last and are listed by the
                        // document number shown in otbDocNo.
                        W_DATxLoadPayDoc();
                        W_DATxLoadPaidDoc();
                        W_SETxDesign();
                        W_SETxText();
                        W_DATxLoadSummary();
                        W_SETxShowAttachFile();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;
            }
        }

        private void ocmCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancels the receipt through the receipt object without asking for confirmation,
                // then redraws the layout and texts to show its new state.
                oW_RcvPayment.C_PRCbCancelDoc();
                W_SETxDesign();
                W_SETxText();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;
            }
        }

        private void ogdDataPayDoc_Resize(object sender, EventArgs e)
        {
            try
            {
                // Column widths depend on the grid width, so they are recalculated on every
                // resize.
                W_SETxColGrid(ogdDataPayDoc);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;
            }
        }

        private void ocmPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a completed receipt ('1') is printed again: the slip of its completion.
                if (oW_RcvPayment.oC_SpHD == null || oW_RcvPayment.oC_SpHD.FTXshStaDoc != "1")
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                    return;
                }
                // Printing is left to the receipt object.
                oW_RcvPayment.C_PRCxPrintRcvPayment();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
                return;
            }
        }

        private void ogdDataAttach_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click on an attachment row offers to save that file locally.
                W_PRCxLoadFileAttach(ogdDataAttach);

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataAttach_DoubleClick_1 : " + oEx.Message);
                return;
            }
        }

        /// <summary>
        /// Looks up the attachment of the selected row by document number and sequence, asks where
        /// to save it, and downloads it there.
        /// </summary>
        void W_PRCxLoadFileAttach(C1FlexGrid opGD)
        {
            int nRowSelect = 0;
            string tFilePath = "";
            string tPathDownload = "";
            string tFileType = "";
            string tFileName = "";
            byte[] local;
            StringBuilder tSql = new StringBuilder();
            cDatabase oDatabase = new cDatabase();
            DataTable dtDatabase = new DataTable();

            try
            {
                // A grid with only header rows has nothing to download.
                if (opGD.Rows.Count == opGD.Rows.Fixed) return;

                // The sequence shown in the selected row is used as FNFleSeq in the lookup below.
                nRowSelect = opGD.RowSel;

                tSql.Clear();
                tSql.AppendLine("SELECT DISTINCT FTFleObj,FTFleType,FTFleName FROM TCNMFleObj");
                // Both values are embedded as quoted SQL literals after their quotes are escaped.
                tSql.AppendLine(string.Format("WHERE FTFleRefID1 = '{0}'  AND FNFleSeq = '{1}' ", W_PRCtSqlEsc(otbDocNo.Text), W_PRCtSqlEsc(Convert.ToString(opGD.GetData(nRowSelect, "otbColFileSeq")))));

                dtDatabase = oDatabase.C_GEToDataQuery(tSql.ToString());
                // When no record matches, nothing happens. When several match, only the first is
                // used.
                if (dtDatabase != null && dtDatabase.Rows.Count >= 1)
                {
                    tFileType = dtDatabase.Rows[0]["FTFleType"].ToString();
                    tPathDownload = dtDatabase.Rows[0]["FTFleObj"].ToString();
                    tFileName = dtDatabase.Rows[0]["FTFleName"].ToString();

                    using (SaveFileDialog oDialog = new SaveFileDialog())
                    {
                        oDialog.Filter = "files (*.*)|*.*";
                        oDialog.Title = cVB.oVB_GBResource.GetString("tDoc");
                        // The suggested name is the stored name plus its type, for example "slip"
                        // and "pdf" give "slip.pdf".
                        oDialog.FileName = tFileName + "." + tFileType;

                        if (oDialog.ShowDialog() == DialogResult.OK)
                        {
                            tFilePath = oDialog.FileName;

                            using (System.Net.WebClient oWebClient = new System.Net.WebClient())
                            {
                                // FTFleObj holds the path stored when the file was attached.
                                // WebClient reads it as a URI, so it can be a local file path or a
                                // web address.
                                local = oWebClient.DownloadData(tPathDownload);
                            }

                            // WriteAllBytes overwrites an existing file at the chosen path.
                            System.IO.File.WriteAllBytes(tFilePath, local);
                            new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMstSaveSuccess"), 1);
                        }
                        else
                        {
                            // Cancelling the save dialog leaves without downloading.
                            return;
                        }
                    }
                }

                return;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_PRCxLoadFileAttach : " + oEx.Message);
                return;
            }
            finally
            {
                nRowSelect = 0;
                tFilePath = "";
                tPathDownload = "";
                tFileType = "";
                tFileName = "";
            }
        }

        
        #region Functions...

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example AB'C
        /// becomes AB''C. Null becomes an empty string.
        /// </summary>
        private static string W_PRCtSqlEsc(string ptValue)
        {
            return ptValue == null ? "" : ptValue.Replace("'", "''");
        }

        /// <summary>
        /// True when the file path is already stored as an attachment of the current document.
        /// </summary>
        private bool W_CHKbFileStored(string ptFilePath)
        {
            // Counts matching rows with the same document number, branch and exact path under
            // TARTSpDT. Any count above zero means the file is already stored. The values are
            // passed as parameters.
            return new cDatabase().C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TCNMFleObj WITH(NOLOCK) WHERE FTFleRefTable = 'TARTSpDT' AND FTFleRefID1 = @ptDocNo AND FTFleRefID2 = @ptBchCode AND FTFleObj = @ptFilePath",
                new { ptDocNo = cRcvPayment.tC_DocNo, ptBchCode = cVB.tVB_BchCode, ptFilePath }) > 0;
        }

        /// <summary>
        /// Inserts one attachment record and returns true. If anything throws, it logs the
        /// exception and returns false.
        /// </summary>
        public bool C_INSbFileAttach(string ptRefTable, string ptRefID1, string ptRefID2, string ptFullPath)
        {
            try
            {
                var loStrBld = new StringBuilder();
                var loDatabase = new cDatabase();
                // The type is the text after the last dot. For C:\docs\slip.v2.pdf this gives
                // "pdf", and the name, taken after the last backslash with ".pdf" removed, gives
                // "slip.v2".
                string tFileType = cExtensionMethods.SP_PRCtParseString(ptFullPath.Split('.').LastOrDefault(), "");
                string tFileName = cExtensionMethods.SP_PRCtParseString(ptFullPath.Split('\\').LastOrDefault(), "").Replace("." + tFileType,"");

                // บันทึกข้อมูลลงตาราง
                loStrBld.Clear();

                loStrBld.AppendLine("INSERT TCNMFleObj");
                loStrBld.AppendLine("   ( FTFleRefTable, FTFleRefID1, FTFleRefID2 ");
                loStrBld.AppendLine("   , FNFleSeq, FTFleType, FTFleObj, FTFleName");
                loStrBld.AppendLine("   , FDLastUpdOn, FTLastUpdBy , FDCreateOn, FTCreateBy ) ");
                loStrBld.AppendLine("VALUES ");
                loStrBld.AppendLine("   ( '" + W_PRCtSqlEsc(ptRefTable) +  "' , '" + W_PRCtSqlEsc(ptRefID1) +  "' , '" + W_PRCtSqlEsc(ptRefID2) +  "'  ");
                // The sequence is worked out inside the INSERT statement as the highest existing
                // sequence for the same table, document and branch plus one, so the first
                // attachment gets 1.
                loStrBld.AppendLine("   , (SELECT ISNULL(MAX(FNFleSeq),0)+1 FROM TCNMFleObj WHERE FTFleRefTable='" + W_PRCtSqlEsc(ptRefTable) + "' AND FTFleRefID1='" + W_PRCtSqlEsc(ptRefID1) + "' AND FTFleRefID2='" + W_PRCtSqlEsc(ptRefID2) + "' )  ");
                loStrBld.AppendLine("   , '" + W_PRCtSqlEsc(tFileType) + "' , '" + W_PRCtSqlEsc(ptFullPath) + "' , '" + W_PRCtSqlEsc(tFileName) + "' ");
                // The server's GETDATE and the current user code fill both the created and the
                // last-updated fields.
                loStrBld.AppendLine("   , GETDATE() , '" + W_PRCtSqlEsc(cVB.tVB_UsrCode) + "'  ");
                loStrBld.AppendLine("   , GETDATE() , '" + W_PRCtSqlEsc(cVB.tVB_UsrCode) + "'  ) ");

                // The insert runs with the shared command timeout, cVB.nVB_CmdTimeout.
                loDatabase.C_SETxDataQuery(loStrBld.ToString(), cVB.nVB_CmdTimeout);

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cmlFileAttach", "C_INSbFileAttach " + oEx.Message);
            }

            return false;
        }

        /// <summary>
        /// Binds the attachment grid to the TCNMFleObj records of the document number shown, the
        /// current branch and TARTSpDT, in sequence order.
        /// </summary>
        public void W_SETxShowAttachFile()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder tSql = new StringBuilder();
            DataTable dtDatabase = new DataTable();

            try
            {
                // The grid is unbound and cut back to its header rows first, so a document with no
                // attachments shows an empty grid.
                ogdDataAttach.DataSource = null;
                ogdDataAttach.Rows.Count = ogdDataAttach.Rows.Fixed;

                tSql.Clear();
                // The column aliases match the grid's column names, so the binding fills the
                // existing columns. The delete column is an empty placeholder.
                tSql.AppendLine("SELECT FNFleSeq AS otbColFileSeq, FTFleName AS otbColFileName ");
                tSql.AppendLine(", '' AS ocmColFileDel, FTFleObj AS otbColFilePath");
                tSql.AppendLine("FROM TCNMFleObj WITH(NOLOCK) ");
                tSql.AppendLine("WHERE FTFleRefID1 = '" + W_PRCtSqlEsc(otbDocNo.Text) + "' ");
                tSql.AppendLine("AND FTFleRefID2 = '" + W_PRCtSqlEsc(cVB.tVB_BchCode) + "' ");
                tSql.AppendLine("AND FTFleRefTable = 'TARTSpDT' ");
                tSql.AppendLine("ORDER BY FNFleSeq ASC ");

                dtDatabase = oDatabase.C_GEToDataQuery(tSql.ToString());
                // The grid is bound only when records are found.
                if (dtDatabase != null && dtDatabase.Rows.Count > 0)
                {
                    ogdDataAttach.Rows.Count = ogdDataAttach.Rows.Fixed;
                    ogdDataAttach.DataSource = dtDatabase;

                    W_SETxColGrid(ogdDataAttach);
                    ogdDataAttach.ExtendLastCol = true;
                    // The sequence column takes 15 percent of the grid width, for example 60
                    // pixels on a 400-pixel grid, and the last column takes the rest.
                    ogdDataAttach.Cols["otbColFileSeq"].Width = (int)((decimal)ogdDataAttach.Width * 0.15m);
                    ogdDataAttach.Cols["ocmColFileDel"].Visible = false;
                    // The path column stays hidden but filled, because the payment flow and the
                    // duplicate check read the stored path from it.
                    ogdDataAttach.Cols["otbColFilePath"].Visible = false;
                }

                return;
            }
            catch (Exception oEx)
            {
                // A failure is logged and the grid is left with its header rows only.
                new cLog().C_WRTxLog("wSaleInternal", "W_SETxShowAttachFFile " + oEx.Message);
            }
            finally
            {
                oDatabase = null;
                tSql = null;
            }
        }

        #endregion

        private void ocmSchInvoice_Click(object sender, EventArgs e)
        {

        }
    }
}
