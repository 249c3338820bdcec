using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Receive payment end to end on the back office's documents of branch 00001:
    /// customer, documents gathered through wChooseDoc, each pay type through wPaymentDoc's own
    /// buttons, the receipt written, uploaded and cancelled.
    /// </summary>
    public class RcvPaymentFlowTests : IDisposable
    {
        public RcvPaymentFlowTests()
        {
            // the start, the master download (customers, pay types, pay functions, rates) and the login: POS T17 of branch 00001
            cTestUI.C_PRCoLogin();
            cDatabase oDB = new cDatabase();
            // The licence of the pay functions (no stand-in serves it): put in by the test itself.
            oDB.C_SETnDataQueryPrm("DELETE FROM TRGSFuncDTLic WHERE FTLicPdtCode LIKE 'PS031%'", null);
            foreach (string tCode in new[] { "001", "007", "004", "011", "016" })
            {
                oDB.C_SETnDataQueryPrm("INSERT INTO TRGSFuncDTLic (FTLicPdtCode, FTLicStartFinish, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) VALUES (@ptCode, @ptDates, GETDATE(), 'test', GETDATE(), 'test')",
                    new { ptCode = "PS031" + tCode, ptDates = "PS031" + tCode + ";1;" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + ";" + DateTime.Today.AddYears(1).ToString("yyyy-MM-dd") });
            }
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>Call a private handler (button click ...) of a screen.</summary>
        internal static void C_CALxMethod(object poObj, string ptName, object poSender = null)
        {
            poObj.GetType().GetMethod(ptName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Invoke(poObj, new object[] { poSender, EventArgs.Empty });
        }

        /// <summary>
        /// Runs ptHandler of poForm while a timer answers the popup of type T once it shows
        /// (poAnswer); message boxes are closed. Returns the messages shown.
        /// </summary>
        internal static List<string> C_RUNaWithPopup<T>(object poForm, string ptHandler, Action<T> poAnswer) where T : Form
        {
            return C_RUNaAnswered(() => cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(poForm, ptHandler)), poAnswer);
        }

        /// <summary>
        /// Runs poRun while a timer answers the popup of type T once it shows (poAnswer); a popup
        /// still open after its answer is cancelled so the test ends. Returns what poRun returns.
        /// </summary>
        private static List<string> C_RUNaAnswered<T>(Func<List<string>> poRun, Action<T> poAnswer) where T : Form
        {
            bool bDone = false, bBusy = false;
            Exception oTickEx = null;
            Timer oTimer = new Timer { Interval = 200 };
            oTimer.Tick += (s, e) =>
            {
                T oPopup = Application.OpenForms.OfType<T>().FirstOrDefault(oForm => oForm.Visible);
                if (oPopup == null) return;
                // answered, still open: the step failed; it is closed so the test ends
                if (bBusy) return;
                if (bDone) { oTickEx = oTickEx ?? new Exception(typeof(T).Name + " left open"); oPopup.DialogResult = DialogResult.Cancel; return; }
                bDone = true;
                bBusy = true;
                try { poAnswer(oPopup); }
                catch (Exception oEx) { oTickEx = oEx; oPopup.DialogResult = DialogResult.Cancel; }
                finally { bBusy = false; }
            };
            oTimer.Start();
            List<string> atMsg;
            try { atMsg = poRun(); }
            finally { oTimer.Stop(); oTimer.Dispose(); }
            Assert.Null(oTickEx);
            Assert.True(bDone, typeof(T).Name + " did not show");
            return atMsg;
        }

        /// <summary>In wChooseDoc: the document type of value pnType, search, tick ptDocNo, accept.</summary>
        private static void C_PRCxChooseDoc(Popup.All.wChooseDoc poChoose, int pnType, string ptDocNo)
        {
            var (ogdDataDoc, nRow) = C_GEToChooseRow(poChoose, pnType, ptDocNo);
            Assert.True(nRow >= 0, ptDocNo + " not listed");
            ogdDataDoc.SetData(nRow, "ockColSelect", true);
            C_CALxMethod(poChoose, "ocmAccept_Click");
        }

        /// <summary>In wChooseDoc: the document type of value pnType searched; its grid and the row of ptDocNo, -1 when not listed.</summary>
        internal static (C1.Win.C1FlexGrid.C1FlexGrid ogdDataDoc, int nRow) C_GEToChooseRow(Popup.All.wChooseDoc poChoose, int pnType, string ptDocNo)
        {
            ComboBox ocbDocType = (ComboBox)poChoose.Controls.Find("ocbDocType", true).First();
            ocbDocType.SelectedItem = ocbDocType.Items.Cast<KeyValuePair<string, int>>().First(oItem => oItem.Value == pnType);
            C_CALxMethod(poChoose, "ocmRefresh_Click");
            C1.Win.C1FlexGrid.C1FlexGrid ogdDataDoc = (C1.Win.C1FlexGrid.C1FlexGrid)poChoose.Controls.Find("ogdDataDoc", true).First();
            return (ogdDataDoc, Enumerable.Range(ogdDataDoc.Rows.Fixed, ogdDataDoc.Rows.Count - ogdDataDoc.Rows.Fixed)
                .Where(n => Convert.ToString(ogdDataDoc.GetData(n, "otbColDocNo")) == ptDocNo).DefaultIfEmpty(-1).First());
        }

        /// <summary>The pay-type button wPaymentDoc drew for a pay function.</summary>
        internal static Button C_GEToPayButton(Forms.wPaymentDoc poPay, string ptCallByName)
        {
            return poPay.Controls.Find("opnPaymentType", true).First().Controls.OfType<Button>().First(ocm => Convert.ToString(ocm.Tag) == ptCallByName);
        }

        /// <summary>
        /// wRcvPayment opened by wHome's button, which starts empty though the POS paid receipts
        /// before (a restart): no customer, no document, nothing to pay.
        /// </summary>
        internal static Forms.wRcvPayment C_GEToRcv()
        {
            Button ocmHome = Application.OpenForms.OfType<Forms.wHome>().Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(ocm => ocm.Text == "Receive Payment");
            cTestUI.C_RUNaCloseMsg(() => ocmHome.PerformClick());
            Forms.wRcvPayment oRcv = Application.OpenForms.OfType<Forms.wRcvPayment>().Single();
            C_CHKxEmpty(oRcv);
            return oRcv;
        }

        /// <summary>A receipt that starts empty: no customer, no document, nothing to pay, Payment open.</summary>
        private static void C_CHKxEmpty(Forms.wRcvPayment poRcv)
        {
            Assert.Equal("", poRcv.Controls.Find("otbCstName", true).First().Text);
            C1.Win.C1FlexGrid.C1FlexGrid ogdPay = (C1.Win.C1FlexGrid.C1FlexGrid)poRcv.Controls.Find("ogdDataPayDoc", true).First();
            Assert.Equal(ogdPay.Rows.Fixed, ogdPay.Rows.Count);
            Assert.Equal(0m, Convert.ToDecimal(poRcv.Controls.Find("olaNetTotalAmt", true).First().Text));
            Assert.True(poRcv.Controls.Find("ocmPayment", true).First().Enabled);
        }

        /// <summary>
        /// wRcvPayment with customer CST0001 and, from the back office, its part-paid sale
        /// (500.00 left), its open deposit (200.00) and its credit note (20.00); the sale only
        /// for the pay tests (a paid receipt uploaded lowers what is left of the deposit and the
        /// sale: each pay test cancels its receipt, RcvPaymentSaleLeftTests.C_PRCxCancel).
        /// </summary>
        internal static Forms.wRcvPayment C_GEToGathered(bool pbSaleOnly = false)
        {
            return C_PRCxGather(C_GEToRcv(), pbSaleOnly);
        }

        /// <summary>The customer and documents of C_GEToGathered gathered on an open receipt.</summary>
        internal static Forms.wRcvPayment C_PRCxGather(Forms.wRcvPayment oRcv, bool pbSaleOnly)
        {
            C_RUNaWithPopup<Popup.All.wCstSearch>(oRcv, "ocmSchCst_Click", oCst =>
            {
                DataGridView ogdList = (DataGridView)oCst.Controls.OfType<DataGridView>().First();
                ogdList.CurrentCell = ogdList.Rows.Cast<DataGridViewRow>().First(oRow => Convert.ToString(oRow.Cells["FTCstCode"].Value) == "CST0001").Cells[0];
                oCst.AcceptButton.PerformClick();
            });
            C_RUNaWithPopup<Popup.All.wChooseDoc>(oRcv, "ocmAddPayDoc_Click", oDoc => C_PRCxChooseDoc(oDoc, 1, "S0000124000003"));
            if (pbSaleOnly) return oRcv;
            C_RUNaWithPopup<Popup.All.wChooseDoc>(oRcv, "ocmAddPayDoc_Click", oDoc => C_PRCxChooseDoc(oDoc, 2, "DP0000124000004"));
            C_RUNaWithPopup<Popup.All.wChooseDoc>(oRcv, "ocmAddPaidDoc_Click", oDoc => C_PRCxChooseDoc(oDoc, 3, "CN0000124000001"));
            return oRcv;
        }

        /// <summary>
        /// Two receipts in a row. The first: the sale only, paid with a
        /// certificate of the customer (wShowTable "WHTAX", 21.00: the pay line's reference) and
        /// 479.00 cash; the certificate paid is offered no more; cancelled, the sale is offered whole
        /// again. "New document" then starts empty,
        /// numbered next. The second: the sale, the open deposit and the credit note (which only
        /// the back office holds) gathered; the net total is the code's sum of what is left of
        /// each (500.00 + 200.00 + the credit note's 0.00). Paid with 750.00 cash it gives 50.00
        /// change; the receipt is written to TARTSp* paid in full with its three documents and
        /// uploaded. After "New document", the receipt opened from the search lists its
        /// credit note on the paid side; cancelling it then writes state 3; the back office's
        /// SP0000124000001 (no credit note) opened next on the online tab lists none. Each slip
        /// printed carries its pay lines.
        /// </summary>
        [Fact]
        public void TwoReceipts_CertificateThenCash_NewDocumentStartsEmpty()
        {
            cDatabase oDB = new cDatabase();
            // A certificate of the branch for the customer, saved as wWhTax saves it, numbered for this run.
            string tWht = "T8W" + DateTime.Now.ToString("HHmmssfff");
            Assert.True(new cWhTax().C_DATbInsertWht(new Models.Database.cmlTPSTWhTax
            {
                aoTPSTWhTaxHD = new List<Models.Database.cmlTPSTWhTaxHD> { new Models.Database.cmlTPSTWhTaxHD { FTBchCode = "00001", FTXshDocNo = tWht, FDXshDocDate = DateTime.Now, FTXshRefInt = "SQ8", FTXshStaDoc = "1", FCXshWpTax = 21, FTCstCode = "CST0001" } },
                aoTPSTWhTaxHDCst = new List<Models.Database.cmlTPSTWhTaxHDCst>(),
                aoTPSTWhTaxDT = new List<Models.Database.cmlTPSTWhTaxDT> { new Models.Database.cmlTPSTWhTaxDT { FTBchCode = "00001", FTXshDocNo = tWht, FNXsdSeqNo = 1, FCXsdWhtAmt = 21 } },
                aoTPSTWhTaxHDDocRef = new List<Models.Database.cmlTPSTWhTaxHDDocRef>()
            }));
            using (Forms.wRcvPayment oRcv = C_GEToGathered(true))
            {
                string tDocNo1 = C_PRCxPay<Popup.All.wShowTable>(oRcv, oPay =>
                {
                    C_GEToPayButton(oPay, "C_KBDxWhTax").PerformClick();
                    C_GEToPayButton(oPay, "C_KBDxCash").PerformClick();
                }, oList =>
                {
                    C1.Win.C1FlexGrid.C1FlexGrid ogdTable = (C1.Win.C1FlexGrid.C1FlexGrid)oList.Controls.Find("ogdTable", true).First();
                    int nRow = Enumerable.Range(ogdTable.Rows.Fixed, ogdTable.Rows.Count - ogdTable.Rows.Fixed).First(n => Convert.ToString(ogdTable.GetData(n, "otbColDocNo")) == tWht);
                    // double-clicked, as the list takes a certificate
                    ogdTable.Select(nRow, ogdTable.Cols.Fixed);
                    int nX = ogdTable.Width / 2;
                    int nY = Enumerable.Range(0, ogdTable.Height).First(nI => ogdTable.HitTest(nX, nI).Row == nRow);
                    typeof(C1.Win.C1FlexGrid.C1FlexGrid).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ogdTable, new object[] { new MouseEventArgs(MouseButtons.None, 0, nX, nY, 0) });
                    typeof(System.Windows.Forms.Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ogdTable, new object[] { EventArgs.Empty });
                });
                DataTable oRC = C_GEToPayLines(tDocNo1);
                Assert.Equal(2, oRC.Rows.Count);
                Assert.Equal("016", oRC.Rows[0]["FTRcvCode"]);
                Assert.Equal(tWht, oRC.Rows[0]["FTXrcRefNo1"]);
                Assert.Equal(21m, Convert.ToDecimal(oRC.Rows[0]["FCXrcNet"]));
                Assert.Equal(479m, Convert.ToDecimal(oRC.Rows[1]["FCXrcNet"]));
                Assert.Contains(C_GETaSlip(), tLine => tLine.Contains(tWht) && tLine.EndsWith("|21.00"));
                // the certificate paid is not in the list again
                using (Popup.All.wShowTable oList = new Popup.All.wShowTable("WHTAX"))
                {
                    Assert.True(oList.IsDisposed || !oList.Controls.Find("ogdTable", true).OfType<C1.Win.C1FlexGrid.C1FlexGrid>().Any(ogd =>
                        Enumerable.Range(ogd.Rows.Fixed, ogd.Rows.Count - ogd.Rows.Fixed).Any(n => Convert.ToString(ogd.GetData(n, "otbColDocNo")) == tWht)));
                }
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);

                // New document (answered Yes): empty, numbered after the first
                C_RUNaAnswerYes(() => C_CALxMethod(oRcv, "ocmNewDoc_Click"));
                C_CHKxEmpty(oRcv);
                string tDocNo = cRcvPayment.tC_DocNo;
                Assert.Equal(tDocNo1.Substring(0, tDocNo1.Length - 5) + (int.Parse(tDocNo1.Substring(tDocNo1.Length - 5)) + 1).ToString("00000"), tDocNo);

                C_PRCxGather(oRcv, false);
                Assert.Equal("Somchai Jaidee", oRcv.Controls.Find("otbCstName", true).First().Text);
                C1.Win.C1FlexGrid.C1FlexGrid ogdPay = (C1.Win.C1FlexGrid.C1FlexGrid)oRcv.Controls.Find("ogdDataPayDoc", true).First();
                Assert.Equal(2, ogdPay.Rows.Count - ogdPay.Rows.Fixed);
                C1.Win.C1FlexGrid.C1FlexGrid ogdPaid = (C1.Win.C1FlexGrid.C1FlexGrid)oRcv.Controls.Find("ogdDataPaidDoc", true).First();
                Assert.Equal(1, ogdPaid.Rows.Count - ogdPaid.Rows.Fixed);
                Assert.Equal(700m, Convert.ToDecimal(oRcv.Controls.Find("olaNetTotalAmt", true).First().Text));
                Assert.Equal(700m, Convert.ToDecimal(oRcv.Controls.Find("otbPayAmt", true).First().Text));

                List<string> atMsg = C_RUNaWithPopup<Forms.wPaymentDoc>(oRcv, "ocmPayment_Click", oPay =>
                {
                    oPay.Controls.Find("otbAmount", true).First().Text = "750.00";
                    C_GEToPayButton(oPay, "C_KBDxCash").PerformClick();
                });
                Assert.Empty(atMsg);
                Assert.Equal(50m, cVB.cVB_Change);
                DataTable oHD = oDB.C_GEToDataTablePrm("SELECT FTXshStaDoc, FTXshStaPaid, FCXshGnd, FTCstCode FROM TARTSpHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo });
                Assert.Single(oHD.Rows);
                Assert.Equal("1", oHD.Rows[0]["FTXshStaDoc"]);
                Assert.Equal("3", oHD.Rows[0]["FTXshStaPaid"]);
                Assert.Equal(700m, Convert.ToDecimal(oHD.Rows[0]["FCXshGnd"]));
                Assert.Equal("CST0001", oHD.Rows[0]["FTCstCode"]);
                Assert.Equal(3, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TARTSpDT WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }, 60));
                Assert.Equal(50m, oDB.C_GEToDataQueryPrm<decimal>("SELECT FCXrcChg FROM TARTSpRC WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }, 60));
                // the slip: the cash line of 750.00, then its change
                List<string> atSlip = C_GETaSlip();
                Assert.StartsWith(tDocNo + "|", atSlip[1]);
                Assert.Equal("Change|50.00", atSlip[atSlip.FindIndex(tLine => tLine.EndsWith("|750.00")) + 1]);
                // uploaded: the back office keeps it (its receipts of payment)
                Assert.True(cTestMQ.C_WAITbFor(() => cTestUI.C_GETtUploadLog("log_RcvPayment.json").Contains(tDocNo), 10000), tDocNo);
                // After New document, the receipt opened from the search lists its credit note on the paid side
                C_RUNaAnswerYes(() => C_CALxMethod(oRcv, "ocmNewDoc_Click"));
                Assert.Equal(ogdPaid.Rows.Fixed, ogdPaid.Rows.Count);
                RcvPaymentPrintCancelTests.C_OPNxFromSearch(oRcv, tDocNo);
                Assert.Equal(1, ogdPaid.Rows.Count - ogdPaid.Rows.Fixed);
                Assert.Equal("CN0000124000001", Convert.ToString(ogdPaid.GetData(ogdPaid.Rows.Fixed, "otbColPayDocNo")));
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
                Assert.Equal("3", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TARTSpHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }, 60));
                // the back office's receipt without a credit note, opened next: the paid side lists none
                TaxFromHomeTests.C_OPNxOnlineDoc(oRcv, "SP0000124000001");
                Assert.Equal(ogdPaid.Rows.Fixed, ogdPaid.Rows.Count);
            }
        }

        /// <summary>Lines of the slip the receipt just paid printed (cPrint), "left|right".</summary>
        private static List<string> C_GETaSlip()
        {
            return cPrint.C_GETaRcvPaymentSlip(cVB.oVB_RcvPayment).Select(atCol => (atCol[0] + "|" + atCol[1]).Trim()).ToList();
        }

        /// <summary>Runs poRun while a timer answers Yes to the question it asks.</summary>
        private static void C_RUNaAnswerYes(Action poRun)
        {
            Timer oTimer = new Timer { Interval = 200 };
            oTimer.Tick += (s, e) =>
            {
                foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(oForm => oForm.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) >= 0).ToList())
                {
                    oForm.DialogResult = DialogResult.Yes;
                }
            };
            oTimer.Start();
            try { poRun(); }
            finally { oTimer.Stop(); oTimer.Dispose(); }
        }

        /// <summary>
        /// Runs ptHandler of the gathered receipt's screen with wPaymentDoc answered by poPay and a
        /// popup of type T (opened by a pay button) answered by poAnswer; the receipt number.
        /// </summary>
        internal static string C_PRCxPay<T>(Forms.wRcvPayment poRcv, Action<Forms.wPaymentDoc> poPay, Action<T> poAnswer) where T : Form
        {
            C_RUNaAnswered(() => C_RUNaWithPopup(poRcv, "ocmPayment_Click", poPay), poAnswer);
            return cRcvPayment.tC_DocNo;
        }

        /// <summary>Pay lines of a receipt written to TARTSpRC, in order.</summary>
        private static DataTable C_GEToPayLines(string ptDocNo)
        {
            return new cDatabase().C_GEToDataTablePrm("SELECT FTRcvCode, FTXrcRefNo1, FTRteCode, FCXrcFAmt, FCXrcNet, FCXrcChg FROM TARTSpRC WHERE FTXshDocNo = @ptDoc ORDER BY FNXrcSeqNo", new { ptDoc = ptDocNo });
        }

        /// <summary>
        /// Currency: the currency button opens wChooseRate; 25 US dollars at 33.50 are
        /// 837.50, which pay the sale's 500.00 with 337.50 change in baht.
        /// </summary>
        [Fact]
        public void PayCurrency_ChooseRateComputesChange()
        {
            using (Forms.wRcvPayment oRcv = C_GEToGathered(true))
            {
                string tDocNo = C_PRCxPay<Popup.wPayment.wChooseRate>(oRcv, oPay => C_GEToPayButton(oPay, "C_KBDxCurrency").PerformClick(), oRate =>
                {
                    System.Windows.Forms.Control oTile = null;
                    for (int nPage = 0; nPage < 10 && oTile == null; nPage++)
                    {
                        oTile = oRate.Controls.Find("olaRteCode", true).FirstOrDefault(oLa => oLa.Text == "USD");
                        if (oTile == null) C_CALxMethod(oRate, "ocmNext_Click");
                    }
                    while (!(oTile is TeldeVan.Control.uExchangeRate)) oTile = oTile.Parent;
                    C_CALxMethod(oTile, "uExchangeRate_Click");
                    oRate.Controls.Find("otbAmt", true).First().Text = "25";
                    C_CALxMethod(oRate, "ocmAccept_Click");
                });
                Assert.Equal(337.5m, cVB.cVB_Change);
                DataTable oRC = C_GEToPayLines(tDocNo);
                Assert.Single(oRC.Rows);
                Assert.Equal("USD", oRC.Rows[0]["FTRteCode"]);
                Assert.Equal(25m, Convert.ToDecimal(oRC.Rows[0]["FCXrcFAmt"]));
                Assert.Equal(500m, Convert.ToDecimal(oRC.Rows[0]["FCXrcNet"]));
                Assert.Equal(337.5m, Convert.ToDecimal(oRC.Rows[0]["FCXrcChg"]));
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
            }
        }

        /// <summary>
        /// Store debit card: the card button opens wStoreDebit; card C000000011 (150.00 to
        /// use: 200.00 less its 50.00 deposit) pays 100.00 of the sale's 500.00 through the
        /// wallet, the line refers to the card, and 400.00 cash completes it.
        /// </summary>
        [Fact]
        public void PayStoreDebit_CardPaysPartThenCash()
        {
            using (Forms.wRcvPayment oRcv = C_GEToGathered(true))
            {
                string tDocNo = C_PRCxPay<Popup.wPayment.wStoreDebit>(oRcv, oPay =>
                {
                    C_GEToPayButton(oPay, "C_KBDxStoreDebit").PerformClick();
                    oPay.Controls.Find("otbAmount", true).First().Text = "400.00";
                    C_GEToPayButton(oPay, "C_KBDxCash").PerformClick();
                }, oCard =>
                {
                    oCard.Controls.Find("otbScan", true).First().Text = "C000000011";
                    C_CALxMethod(oCard, "ocmVerify_Click");
                    oCard.Controls.Find("otbPay", true).First().Text = "100.00";
                    C_CALxMethod(oCard, "ocmAccept_Click");
                });
                DataTable oRC = C_GEToPayLines(tDocNo);
                Assert.Equal(2, oRC.Rows.Count);
                Assert.Equal("011", oRC.Rows[0]["FTRcvCode"]);
                Assert.Equal("C000000011", oRC.Rows[0]["FTXrcRefNo1"]);
                Assert.Equal(100m, Convert.ToDecimal(oRC.Rows[0]["FCXrcNet"]));
                Assert.Equal(400m, Convert.ToDecimal(oRC.Rows[1]["FCXrcNet"]));
                Assert.Equal("1", new cDatabase().C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TARTSpHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }, 60));
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
            }
        }

        /// <summary>
        /// Mistake: Payment with nothing gathered says so and opens no payment screen.
        /// </summary>
        [Fact]
        public void Payment_NothingGathered_SaysAmountMustBeOverZero()
        {
            using (Forms.wRcvPayment oRcv = C_GEToRcv())
            {
                List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(oRcv, "ocmPayment_Click"));
                Assert.Equal(new[] { cVB.oVB_GBResource.GetString("tMsgTotalPayAmtZero") }, atMsg);
                Assert.Empty(Application.OpenForms.OfType<Forms.wPaymentDoc>());
            }
        }

        /// <summary>
        /// The sale gathered, then removed again as the pay list's delete removes it
        /// (ogdDataPayDoc_Click): nothing is left to pay, the net total is 0.00 again.
        /// </summary>
        [Fact]
        public void RemoveLastDocument_NetTotalBackToZero()
        {
            using (Forms.wRcvPayment oRcv = C_GEToGathered(true))
            {
                System.Windows.Forms.Control olaNetTotalAmt = oRcv.Controls.Find("olaNetTotalAmt", true).First();
                Assert.Equal(500m, Convert.ToDecimal(olaNetTotalAmt.Text));

                cRcvPayment oW_RcvPayment = (cRcvPayment)typeof(Forms.wRcvPayment).GetField("oW_RcvPayment", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(oRcv);
                Assert.True(oW_RcvPayment.C_PRCbDeleteDocument("S0000124000003"));
                oW_RcvPayment.C_PRCbSummaryRcvPayment();
                oW_RcvPayment.C_PRCbLoadRcvPaymentTemp();
                typeof(Forms.wRcvPayment).GetMethod("W_DATxLoadSummary", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(oRcv, null);

                Assert.Equal(0m, oW_RcvPayment.oC_SpHD.FCXshTotal);
                Assert.Equal(0m, Convert.ToDecimal(olaNetTotalAmt.Text));
            }
        }

        /// <summary>
        /// The back office's credit note (Paid list) and debit note (Pay list) are listed by
        /// wChooseDoc with their amounts in their own columns; ticked, the footer totals the
        /// credit note's amount and what is left of the debit note (0.00: paid).
        /// </summary>
        [Fact]
        public void ChooseDoc_CreditAndDebitNote_ListedWithTheirAmounts()
        {
            foreach (var oCase in new[] { new { tPara = "1", nType = 3, tDoc = "CN0000124000001", cTotal = 20m, tFooter = "20.00" }, new { tPara = "", nType = 4, tDoc = "DN0000124000001", cTotal = 30m, tFooter = "0.00" } })
            {
                using (Popup.All.wChooseDoc oChoose = new Popup.All.wChooseDoc("RcvPayment", oCase.tPara))
                {
                    oChoose.Show();
                    var (ogdDataDoc, nRow) = C_GEToChooseRow(oChoose, oCase.nType, oCase.tDoc);
                    Assert.True(nRow >= 0, oCase.tDoc + " not listed");
                    Assert.Equal(oCase.cTotal, Convert.ToDecimal(ogdDataDoc.GetData(nRow, "otbColTotalAmt")));
                    Assert.Equal(oCase.nType, Convert.ToInt32(ogdDataDoc.GetData(nRow, "otbColDocType")));
                    ((CheckBox)oChoose.Controls.Find("ockSelectAll", true).First()).Checked = true;
                    Assert.Equal(oCase.tFooter, oChoose.Controls.Find("olaTotal", true).First().Text);
                }
            }
        }
    }
}
