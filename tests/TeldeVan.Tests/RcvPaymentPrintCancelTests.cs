using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Receive payment: Print of a completed receipt, and the certificate a cancelled
    /// receipt was paid with.
    /// </summary>
    public class RcvPaymentPrintCancelTests : IDisposable
    {
        // the login and the pay functions' licence rows of the receipt flow tests
        private readonly RcvPaymentFlowTests oW_Flow = new RcvPaymentFlowTests();

        public void Dispose()
        {
            oW_Flow.Dispose();
        }

        /// <summary>
        /// Print: the sale paid with 600.00 cash prints its slip on completion, and Print
        /// prints it again (number, cash line, 100.00 change) to the default printer, also when
        /// the receipt is opened again from its search; a receipt not completed prints nothing
        /// and says no data was found.
        /// </summary>
        [Fact]
        public void Print_CompletedReceipt_PrintsItsSlipAgain()
        {
            string tDocNo;
            using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToGathered(true))
            {
                DateTime dPay = DateTime.UtcNow.AddSeconds(-2);
                tDocNo = C_PRCtPayCash(oRcv);
                Assert.NotNull(PrintTests.C_GETtPrintedPdf(dPay, tDocNo));
                C_CHKxPrint(oRcv, tDocNo);
                // closed: home comes back
                oRcv.Close();
            }
            using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToRcv())
            {
                Assert.Equal(new[] { cVB.oVB_GBResource.GetString("tMsgDataNotFound") }, cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(oRcv, "ocmPrint_Click")));
                // opened again from the search, found by its number
                C_OPNxFromSearch(oRcv, tDocNo);
                C_CHKxPrint(oRcv, tDocNo);
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
            }
        }

        /// <summary>
        /// A completed receipt opened from the search right after the program starts
        /// and logs in, no pay button pressed since, prints one slip on Print. The start runs in
        /// an application domain of its own: the program's globals as a new start has them.
        /// </summary>
        [Fact]
        public void Print_AfterNewStart_PrintsOneSlip()
        {
            string tDocNo;
            using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToGathered(true)) tDocNo = C_PRCtPayCash(oRcv);
            AppDomain oStart = AppDomain.CreateDomain("Start", null, AppDomain.CurrentDomain.SetupInformation);
            oStart.SetData("tDocNo", tDocNo);
            oStart.DoCallBack(() =>
            {
                string tDoc = (string)AppDomain.CurrentDomain.GetData("tDocNo");
                DateTime dStart = DateTime.UtcNow;
                using (new RcvPaymentFlowTests())
                using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToRcv())
                {
                    C_OPNxFromSearch(oRcv, tDoc);
                    cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(oRcv, "ocmPrint_Click"));
                    Assert.NotNull(PrintTests.C_GETtPrintedPdf(dStart, tDoc));
                    // one slip, not more: a second job would come within seconds
                    System.Threading.Thread.Sleep(5000);
                    Assert.Single(PrintTests.C_GETatPrintedPdf(dStart, tDoc));
                    RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
                }
            });
            AppDomain.Unload(oStart);
        }

        /// <summary>The gathered sale paid with 600.00 cash through wPaymentDoc; the receipt's number.</summary>
        internal static string C_PRCtPayCash(Forms.wRcvPayment poRcv)
        {
            RcvPaymentFlowTests.C_RUNaWithPopup<Forms.wPaymentDoc>(poRcv, "ocmPayment_Click", oPay =>
            {
                oPay.Controls.Find("otbAmount", true).First().Text = "600.00";
                RcvPaymentFlowTests.C_GEToPayButton(oPay, "C_KBDxCash").PerformClick();
            });
            return cRcvPayment.tC_DocNo;
        }

        /// <summary>
        /// The document ptDocNo picked on a screen (receipt, certificate) from its search's tab of
        /// this terminal's documents; the screen then shows ptShown (ptDocNo when not given). The
        /// messages shown.
        /// </summary>
        internal static List<string> C_OPNxFromSearch(Form poForm, string ptDocNo, string ptShown = null)
        {
            List<string> atMsg = RcvPaymentFlowTests.C_RUNaWithPopup<Popup.wSaleInternal.wBwsDoc>(poForm, "ocmSchDoc_Click", oBws =>
            {
                TabControl opnTapMain = (TabControl)oBws.Controls.Find("opnTapMain", true).First();
                opnTapMain.SelectedTab = opnTapMain.TabPages["opnTapLocal"];
                oBws.otbFillter.Text = ptDocNo;
                RcvPaymentFlowTests.C_CALxMethod(oBws, "ocmSearch_Click");
                RcvPaymentFlowTests.C_CALxMethod(oBws, "ocmAccept_Click");
            });
            Assert.Equal(ptShown ?? ptDocNo, poForm.Controls.Find("otbDocNo", true).First().Text);
            return atMsg;
        }

        /// <summary>
        /// A cancelled receipt picked in the search says no data was found; the new
        /// receipt on screen, its customer and sale chosen then, is paid and saved under its own
        /// number with its own line and cash, and is what is uploaded; the cancelled one stays
        /// cancelled with its lines, and the back office gets it no more.
        /// </summary>
        [Fact]
        public void CancelledReceiptPicked_NewReceiptOnScreenPaidAsItself()
        {
            cDatabase oDB = new cDatabase();
            Func<string, string> C_GETtRows = tDoc => string.Join(";", oDB.C_GEToDataTablePrm("SELECT HD.FTXshStaDoc, DT.FTXsdInvNo, DT.FCXsdInvPay, RC.FTRcvCode, RC.FCXrcNet FROM TARTSpHD HD LEFT JOIN TARTSpDT DT ON DT.FTXshDocNo = HD.FTXshDocNo LEFT JOIN TARTSpRC RC ON RC.FTXshDocNo = HD.FTXshDocNo WHERE HD.FTXshDocNo = @ptDoc ORDER BY DT.FNXsdSeqNo, RC.FNXrcSeqNo", new { ptDoc = tDoc })
                .Rows.Cast<System.Data.DataRow>().Select(oRow => string.Join("|", oRow.ItemArray.Select(oVal => Convert.ToString(oVal, System.Globalization.CultureInfo.InvariantCulture)))));
            using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToGathered(true))
            {
                string tCancelled = C_PRCtPayCash(oRcv);
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
                string tRows = C_GETtRows(tCancelled);
                Assert.StartsWith("3|S0000124000003|500", tRows);
                int nUploads = System.Text.RegularExpressions.Regex.Matches(cTestUI.C_GETtUploadLog("log_RcvPayment.json"), tCancelled).Count;

                cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(oRcv, "ocmNewDoc_Click"));
                string tDocNo = cRcvPayment.tC_DocNo;
                Assert.Equal(new[] { cVB.oVB_GBResource.GetString("tMsgDataNotFound") }, C_OPNxFromSearch(oRcv, tCancelled, tDocNo));
                RcvPaymentFlowTests.C_PRCxGather(oRcv, true);
                Assert.Equal(tDocNo, C_PRCtPayCash(oRcv));
                Assert.Equal(tDocNo, oRcv.Controls.Find("otbDocNo", true).First().Text);
                Assert.Equal("1|S0000124000003|500|001|500", C_GETtRows(tDocNo).Replace(".0000", "").Replace(".00", ""));
                Assert.Equal(tRows, C_GETtRows(tCancelled));
                Assert.True(cTestMQ.C_WAITbFor(() => cTestUI.C_GETtUploadLog("log_RcvPayment.json").Contains(tDocNo), 10000), tDocNo);
                Assert.Equal(nUploads, System.Text.RegularExpressions.Regex.Matches(cTestUI.C_GETtUploadLog("log_RcvPayment.json"), tCancelled).Count);
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
            }
        }

        /// <summary>Print of the receipt on screen lands as a PDF: its number, cash line and change.</summary>
        private static void C_CHKxPrint(Forms.wRcvPayment poRcv, string ptDocNo)
        {
            DateTime dStart = DateTime.UtcNow;
            Assert.Empty(cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(poRcv, "ocmPrint_Click")));
            string tSlip = PrintTests.C_GETtPrintedPdf(dStart, ptDocNo);
            Assert.NotNull(tSlip);
            Assert.Matches(@"Cash\s+600\.00", tSlip);
            Assert.Matches(@"Change\s+100\.00", tSlip);
        }

        /// <summary>
        /// Cancel: the customer's certificate WTT... pays 21.00 of a receipt, which is
        /// cancelled; the next receipt for the customer is offered the certificate again and paid
        /// with it; used once, it is not offered a third time.
        /// </summary>
        [Fact]
        public void CancelledReceipt_CertificateOfferedAgain_UsedOnce()
        {
            string tWht = "WTT" + DateTime.Now.ToString("HHmmssfff");
            Assert.True(new cWhTax().C_DATbInsertWht(new Models.Database.cmlTPSTWhTax
            {
                aoTPSTWhTaxHD = new List<Models.Database.cmlTPSTWhTaxHD> { new Models.Database.cmlTPSTWhTaxHD { FTBchCode = "00001", FTXshDocNo = tWht, FDXshDocDate = DateTime.Now, FTXshRefInt = "SQ30", FTXshStaDoc = "1", FCXshWpTax = 21, FTCstCode = "CST0001" } },
                aoTPSTWhTaxHDCst = new List<Models.Database.cmlTPSTWhTaxHDCst>(),
                aoTPSTWhTaxDT = new List<Models.Database.cmlTPSTWhTaxDT> { new Models.Database.cmlTPSTWhTaxDT { FTBchCode = "00001", FTXshDocNo = tWht, FNXsdSeqNo = 1, FCXsdWhtAmt = 21 } },
                aoTPSTWhTaxHDDocRef = new List<Models.Database.cmlTPSTWhTaxHDDocRef>()
            }));
            for (int nReceipt = 1; nReceipt <= 2; nReceipt++)
            {
                using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToGathered(true))
                {
                    // the certificate chosen in the list (Accept), the rest in cash
                    string tDocNo = RcvPaymentFlowTests.C_PRCxPay<Popup.All.wShowTable>(oRcv, oPay =>
                    {
                        RcvPaymentFlowTests.C_GEToPayButton(oPay, "C_KBDxWhTax").PerformClick();
                        RcvPaymentFlowTests.C_GEToPayButton(oPay, "C_KBDxCash").PerformClick();
                    }, oList =>
                    {
                        C1.Win.C1FlexGrid.C1FlexGrid ogdTable = (C1.Win.C1FlexGrid.C1FlexGrid)oList.Controls.Find("ogdTable", true).First();
                        int nRow = C_GETnRow(ogdTable, tWht);
                        Assert.True(nRow >= 0, tWht + " not offered");
                        ogdTable.Select(nRow, ogdTable.Cols.Fixed);
                        RcvPaymentFlowTests.C_CALxMethod(oList, "ocmAccept_Click");
                    });
                    Assert.Equal(tWht, new cDatabase().C_GEToDataQueryPrm<string>("SELECT FTXrcRefNo1 FROM TARTSpRC WHERE FTXshDocNo = @ptDoc AND FTRcvCode = '016'", new { ptDoc = tDocNo }, 60));
                    if (nReceipt == 2)
                    {
                        using (Popup.All.wShowTable oList = new Popup.All.wShowTable("WHTAX"))
                        {
                            Assert.True(oList.IsDisposed || C_GETnRow((C1.Win.C1FlexGrid.C1FlexGrid)oList.Controls.Find("ogdTable", true).First(), tWht) < 0);
                        }
                    }
                    RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
                    oRcv.Close();
                }
            }
        }

        /// <summary>Row of a list whose otbColDocNo is ptDocNo; -1 when none.</summary>
        private static int C_GETnRow(C1.Win.C1FlexGrid.C1FlexGrid poGrid, string ptDocNo)
        {
            return Enumerable.Range(poGrid.Rows.Fixed, poGrid.Rows.Count - poGrid.Rows.Fixed).Where(n => Convert.ToString(poGrid.GetData(n, "otbColDocNo")) == ptDocNo).DefaultIfEmpty(-1).First();
        }
    }
}
