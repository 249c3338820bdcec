/*
 * Lays out the columns of the receive-payment form's grids and handles adding documents to the
 * payment grid. W_SETxColGrid picks a layout by grid name and sets widths as fractions of the grid
 * width, plus captions from the shared resource set and alignment. For the pay-document and
 * paid-document grids, the header document's FTXshStaDoc decides whether a fixed-width delete
 * column is shown. ocmAddPayDoc_Click takes the documents picked in a popup and adds each one not
 * already listed, using the handler that matches its type code. It then refreshes the summaries,
 * the customer fields and the grids, in that order.
 */
using System;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Forms
{
    public partial class wRcvPayment : Form
    {
        /// <summary>
        /// กำหนดความกว้างของ grid
        /// </summary>
        /// <param name="poGD">grid object</param>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            // The grid's current pixel width is the base that every proportional width below is
            // computed from, so the layout fits the grid at the moment of the call.
            int nW_PrintableWidth = 0;
            try
            {
                //// Define Width of Grid : +++++++++
                nW_PrintableWidth = poGD.Width;
                // The last column stretches to fill leftover space, which takes up the pixels lost
                // when each fractional width is truncated to int.
                poGD.ExtendLastCol = true;
                // Grids whose name matches no case are left unchanged.
                switch (poGD.Name)
                {
                    case "ogdDataAttach":
                        // With a 1000-pixel grid these give 150, 700 and 140 pixels, a total of
                        // 990; the remaining 10 pixels are left for ExtendLastCol to take up.
                        poGD.Cols["otbColFileSeq"].Width = (int)(nW_PrintableWidth * .15M);
                        poGD.Cols["otbColFileName"].Width = (int)(nW_PrintableWidth * .7M);
                        poGD.Cols["ocmColFileDel"].Width = (int)(nW_PrintableWidth * .14M);

                        poGD.Cols["otbColFileSeq"].Caption = cVB.oVB_GBResource.GetString("tSeq");
                        poGD.Cols["otbColFileName"].Caption = cVB.oVB_GBResource.GetString("tFileName");
                        poGD.Cols["ocmColFileDel"].Caption = cVB.oVB_GBResource.GetString("tDel");

                        poGD.Cols["otbColFileSeq"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColFileName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["ocmColFileDel"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                        poGD.Cols["otbColFileSeq"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColFileName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        poGD.Cols["ocmColFileDel"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                        // Typing the delete column as Image makes cells hold a picture rather than
                        // text, and the next line centres that picture.
                        poGD.Cols["ocmColFileDel"].DataType = typeof(System.Drawing.Image);
                        poGD.Cols["ocmColFileDel"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                        break;
                    case "ogdDataPayDoc":
                        // The checks run left to right, so a null form object or null header skips
                        // the property read and falls to the else branch. When the status is "1",
                        // the pay-amount column is shown and the delete column hidden.
                        if (oW_RcvPayment != null && oW_RcvPayment.oC_SpHD != null && oW_RcvPayment.oC_SpHD.FTXshStaDoc == "1")
                        {
                            // The fractions here add up to exactly 1.0; an 800-pixel grid gives
                            // 80, 160, 120, 120, 120, 120 and 80 pixels.
                            poGD.Cols["otbColPayDocType"].Width = (int)(nW_PrintableWidth * .1M);
                            poGD.Cols["otbColPayDocNo"].Width = (int)(nW_PrintableWidth * .2M);
                            poGD.Cols["otbColPayTotalAmt"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayPaidAmt"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayLefAmt"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayDocDate"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayAmt"].Width = (int)(nW_PrintableWidth * .1M);

                            poGD.Cols["otbColPayAmt"].Visible = true;
                            poGD.Cols["ocmColPayDel"].Visible = false;
                        }
                        else
                        {
                            // 100 pixels are taken off first for the fixed-width delete column,
                            // and the rest is split by fractions that again add up to 1.0. For
                            // example, 800 becomes 700, split into 70, 210, 105, 105, 105 and 105,
                            // with 100 for delete, for 800 in total.
                            nW_PrintableWidth -= 100;
                            poGD.Cols["otbColPayDocType"].Width = (int)(nW_PrintableWidth * .1M);
                            poGD.Cols["otbColPayDocNo"].Width = (int)(nW_PrintableWidth * .3M);
                            poGD.Cols["otbColPayTotalAmt"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayPaidAmt"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayLefAmt"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayDocDate"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["ocmColPayDel"].Width = 100;

                            poGD.Cols["otbColPayAmt"].Visible = false;
                            poGD.Cols["ocmColPayDel"].Visible = true;
                        }

                        // Captions are set in both branches, including for columns that are hidden
                        // now or are hidden further down.
                        poGD.Cols["otbColPayDocType"].Caption = cVB.oVB_GBResource.GetString("tType");
                        poGD.Cols["otbColPayDocNo"].Caption = cVB.oVB_GBResource.GetString("tDoc");
                        poGD.Cols["otbColPayDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                        poGD.Cols["otbColPayDueDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDueDate");
                        poGD.Cols["otbColPayRefDoc"].Caption = cVB.oVB_GBResource.GetString("tDocRef");
                        poGD.Cols["otbColPayRmk"].Caption = cVB.oVB_GBResource.GetString("tRemark");
                        poGD.Cols["otbColPayTotalAmt"].Caption = cVB.oVB_GBResource.GetString("tAmt");
                        poGD.Cols["otbColPayPaidAmt"].Caption = cVB.oVB_GBResource.GetString("tPaid");
                        poGD.Cols["otbColPayLefAmt"].Caption = cVB.oVB_GBResource.GetString("tLefPay");
                        poGD.Cols["otbColPayAmt"].Caption = cVB.oVB_GBResource.GetString("tPayAmt");
                        poGD.Cols["ocmColPayDel"].Caption = cVB.oVB_GBResource.GetString("tDel");

                        poGD.Cols["otbColPayDocType"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayDueDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayRefDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayRmk"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayTotalAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayPaidAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayLefAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["ocmColPayDel"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                        poGD.Cols["otbColPayDocType"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        poGD.Cols["otbColPayDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayDueDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayRefDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        poGD.Cols["otbColPayRmk"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        poGD.Cols["otbColPayTotalAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        poGD.Cols["otbColPayPaidAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        poGD.Cols["otbColPayLefAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        poGD.Cols["otbColPayAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        poGD.Cols["ocmColPayDel"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                        poGD.Cols["ocmColPayDel"].DataType = typeof(System.Drawing.Image);
                        poGD.Cols["ocmColPayDel"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

                        // These three columns are hidden in the pay-document grid whatever the
                        // status, and no width is given to them here.
                        poGD.Cols["otbColPayDueDate"].Visible = false;
                        poGD.Cols["otbColPayRefDoc"].Visible = false;
                        poGD.Cols["otbColPayRmk"].Visible = false;

                        break;
                    case "ogdDataPaidDoc":
                        // Same status test as the pay-document grid, but here only the delete
                        // column's visibility changes; all six data columns stay visible in both
                        // branches.
                        if (oW_RcvPayment != null && oW_RcvPayment.oC_SpHD != null && oW_RcvPayment.oC_SpHD.FTXshStaDoc == "1")
                        {
                            // The fractions add up to 1.0: 0.1 + 0.25 + 0.15 + 0.15 + 0.2 + 0.15.
                            poGD.Cols["otbColPayDocType"].Width = (int)(nW_PrintableWidth * .1M);
                            poGD.Cols["otbColPayDocNo"].Width = (int)(nW_PrintableWidth * .25M);
                            poGD.Cols["otbColPayDocDate"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayRefDoc"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayRmk"].Width = (int)(nW_PrintableWidth * .2M);
                            poGD.Cols["otbColPayTotalAmt"].Width = (int)(nW_PrintableWidth * .15M);

                            poGD.Cols["ocmColPayDel"].Visible = false;
                        }
                        else
                        {
                            // The same 100-pixel reservation is made for the delete column before
                            // the proportional split.
                            nW_PrintableWidth -= 100;
                            poGD.Cols["otbColPayDocType"].Width = (int)(nW_PrintableWidth * .1M);
                            poGD.Cols["otbColPayDocNo"].Width = (int)(nW_PrintableWidth * .25M);
                            poGD.Cols["otbColPayDocDate"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayRefDoc"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["otbColPayRmk"].Width = (int)(nW_PrintableWidth * .2M);
                            poGD.Cols["otbColPayTotalAmt"].Width = (int)(nW_PrintableWidth * .15M);
                            poGD.Cols["ocmColPayDel"].Width = 100;

                            poGD.Cols["ocmColPayDel"].Visible = true;
                        }

                        poGD.Cols["otbColPayDocType"].Caption = cVB.oVB_GBResource.GetString("tType");
                        poGD.Cols["otbColPayDocNo"].Caption = cVB.oVB_GBResource.GetString("tDoc");
                        poGD.Cols["otbColPayDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                        poGD.Cols["otbColPayRefDoc"].Caption = cVB.oVB_GBResource.GetString("tDocRef");
                        poGD.Cols["otbColPayRmk"].Caption = cVB.oVB_GBResource.GetString("tRemark");
                        poGD.Cols["otbColPayTotalAmt"].Caption = cVB.oVB_GBResource.GetString("tAmt");
                        poGD.Cols["ocmColPayDel"].Caption = cVB.oVB_GBResource.GetString("tDel");

                        poGD.Cols["otbColPayDocType"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayRefDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayRmk"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayTotalAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["ocmColPayDel"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                        poGD.Cols["otbColPayDocType"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        poGD.Cols["otbColPayDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColPayRefDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        poGD.Cols["otbColPayRmk"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        poGD.Cols["otbColPayTotalAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        poGD.Cols["ocmColPayDel"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                        poGD.Cols["ocmColPayDel"].DataType = typeof(System.Drawing.Image);
                        poGD.Cols["ocmColPayDel"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                        break;
                }
            }
            catch (Exception oEx)
            {
                // A failure partway through keeps the settings already applied, skips the rest and
                // is only logged with the method name, so the caller gets no error.
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        private void ocmAddPayDoc_Click(object sender, EventArgs e)
        {
            try
            {
                // ถ้ายังไม่ได้ Search Customer ให้ Search ก่อน
                if (string.IsNullOrEmpty(cVB.tVB_CstCode))
                {
                    // The customer-search handler is called directly when no customer code is set.
                    // The popup below opens whatever the result of that search.
                    ocmSchCst_Click(ocmSchCst, new EventArgs());
                }

                // The wait cursor is reset at the end of the method, outside the try/catch, so it
                // is restored even when an exception is logged.
                this.Cursor = Cursors.WaitCursor;
                // The using block disposes the popup once its selected rows have been read,
                // whatever the outcome.
                using (Popup.All.wChooseDoc oChoosePayDoc = new Popup.All.wChooseDoc("RcvPayment", ""))
                {
                    // Only an OK result goes on; any other result leaves the grids, summaries and
                    // customer fields as they were.
                    if (oChoosePayDoc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // For each selected row, FindRow searches the document-number column from
                        // the first non-fixed row. A result of zero or less is taken as not yet
                        // listed, so a document already in the grid is skipped silently.
                        DataTable otbTmp;
                        // Loop รายการที่เลือก
                        foreach (DataRow oRow in oChoosePayDoc.oW_TblDataSelect.Rows)
                        {
                            // Check Dupicate RcpNo
                            if (ogdDataPayDoc.FindRow(oRow.Field<string>("otbColDocNo"), ogdDataPayDoc.Rows.Fixed, ogdDataPayDoc.Cols["otbColPayDocNo"].Index, true) <= 0)
                            {
                                // A new empty table is made for each document, so a type code that
                                // matches no case leaves it empty and triggers the not-found
                                // message.
                                otbTmp = new DataTable();
                                //Distinguish by Type
                                switch (oRow.Field<string>("otbColDocType"))
                                {
                                    // Type codes "1", "2" and "4" each pair a fetch through
                                    // cRcvPayment with a summary call on oW_RcvPayment for the
                                    // same document number; any other code matches no case.
                                    case "1":
                                        otbTmp = cRcvPayment.C_GEToSaleDoc(oRow.Field<string>("otbColDocNo"));
                                        // The summary call runs even if the fetch above returned
                                        // no rows, and its return value is not checked.
                                        oW_RcvPayment.C_PRCbSummarySaleToRcvPay(oRow.Field<string>("otbColDocNo"));
                                        break;
                                    case "2":
                                        // The deposit fetch and its summary call both receive an
                                        // empty string as their second argument.
                                        otbTmp = cRcvPayment.C_GEToRcvDepositDoc(oRow.Field<string>("otbColDocNo"),"");
                                        oW_RcvPayment.C_PRCbSummaryRcvDepToRcvPay(oRow.Field<string>("otbColDocNo"), "");
                                        break;
                                    case "4":
                                        // The debit-note case follows the same pattern: fetch the
                                        // rows first, then summarize into the payment.
                                        otbTmp = cRcvPayment.C_GEToDebitNoteDoc(oRow.Field<string>("otbColDocNo"));
                                        oW_RcvPayment.C_PRCbSummaryDebitNoteToRcvPay(oRow.Field<string>("otbColDocNo"));
                                        break;
                                }

                                // Show Error : Data not Found.
                                if (otbTmp == null || otbTmp.Rows.Count == 0)
                                {
                                    // Each document that has no rows gets its own message, and the
                                    // loop goes on with the next selected document.
                                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound") + " : " + oRow.Field<string>("otbColDocNo"), 3);
                                }
                            }
                        }
                        // Refresh ข้อมูลผังเงิน
                        oW_RcvPayment.C_PRCbSummaryRcvPayment()
                            ;
                        // These steps run once after all documents are processed: the overall
                        // summary is rebuilt first, and then the temporary payment data is
                        // reloaded.
                        oW_RcvPayment.C_PRCbLoadRcvPaymentTemp();

                        // กรณีที่ลูกค้าเคยกรอกจะไม่ให้เข้าไป SELECT ใหม่ 
                        // กรณีที่ไม่เคยดึงเลขลูกค้าจากบิลเลย
                        if (string.IsNullOrEmpty(otbCstName.Tag.ToString()) && !string.IsNullOrEmpty(oW_RcvPayment.oC_SpHD.FTCstCode))
                        {
                            // The customer is filled in from the header only when the name box's
                            // Tag is empty and the header has a customer code, so a customer
                            // already set on the form is not replaced.
                            W_SETxCst();
                        }
                        // Refresh ข้อมูล Doc ที่ชำระเรียบร้อยทั้งหมด
                        W_DATxLoadPayDoc();
                        // Refresh ข้อมูล Summary  ทันที เพราะจะได้เห็นเรื่องของ Now  จ่ายในหน้านี้
                        // แต่ยังไม่บันทึกลง Database
                        W_DATxLoadSummary();
                    }
                }
            }
            catch (Exception oEx)
            {
                // Any exception is logged with the method name; documents already processed before
                // the failure stay processed.
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            // Runs on success, on cancel and after a logged exception, since the catch does not
            // rethrow.
            this.Cursor = Cursors.Default;
        }
    }
}
