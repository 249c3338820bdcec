using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Models.Webservice.Respond.Card;
using TeldeVan.Popup.wTopUpPop;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Card top-up: card info, top-up, void, history and slip (wTopUp, wTopUpPop, cCard)
    /// against the wallet of the back-office stand-in (card C000000011) and the SQL Server stand-in.
    /// </summary>
    public class TopUpTests : IDisposable
    {
        private const string tC_Card = "C000000011";

        public TopUpTests()
        {
            cTestUI.C_PRCoLogin();
            C_DWNxPosOfBranch();
            cVB.nVB_DecShow = 2;
            cVB.tVB_ShpCode = "";
            cVB.nVB_PrnSlipCopy = 0;
            new cDatabase().C_SETnDataQueryPrm("DELETE FROM TFNTCrdPmtColTmp WHERE FTCtyCode IN ('001', 'T11')", null);
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// The POS set of the login's branch (task 27): the tests move POS T17 between branches, which
        /// a POS doesn't do; moved, it downloads master again ("Download master"), as after an activation.
        /// </summary>
        internal static void C_DWNxPosOfBranch()
        {
            if (new cDatabase().C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TCNMPos WHERE FTBchCode = @ptBch AND FTPosCode = @ptPos", new { ptBch = cVB.tVB_BchCode, ptPos = cVB.tVB_PosCode }) == 0)
            {
                using (wProgress oProgress = new wProgress(1, true)) oProgress.ShowDialog();
            }
        }

        /// <summary>Balance of a card (C000000011 unless told) in the wallet (/Card/CardInfo).</summary>
        internal static decimal C_GETcWalletBalance(string ptCard = tC_Card)
        {
            using (HttpClient oHttp = new HttpClient())
            {
                string tJson = oHttp.PostAsync(cVB.tVB_API2FNWallet + "/Card/CardInfo", new StringContent("{\"ptCrdCode\":\"" + ptCard + "\",\"pnLngID\":2}", System.Text.Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
                return JObject.Parse(tJson).Value<decimal>("rcCardAmt");
            }
        }

        /// <summary>
        /// Card info: a card the wallet knows comes back with its balance; an unknown card
        /// comes back without a code, which wTopUp and wStoreDebit take as "not found".
        /// </summary>
        [Fact]
        public void C_GETxCardInfo_KnownCardHasBalance_UnknownHasNoCode()
        {
            cmlResCrdInfoData oInfo = new cCard().C_GETxCardInfo(tC_Card);
            Assert.Equal(tC_Card, oInfo.rtCrdCode);
            Assert.Equal("001", oInfo.rtCtyCode);
            Assert.Equal(C_GETcWalletBalance(), oInfo.rcCardAmt);
            Assert.Equal("1", cCard.tC_CheckStatus);

            Assert.Null(new cCard().C_GETxCardInfo("NO-SUCH-CARD").rtCrdCode);
        }

        /// <summary>
        /// From wHome's "Top Up": an unknown card gives the scanning message; two top-ups
        /// numbered one after the other from the top-up format of the schema, each moved to
        /// TFNTCrdTopUpHD and booked by the wallet, the slip of each printed with its number, the
        /// card and the POS registration of the master download; the history lists the last, and
        /// its void takes it back.
        /// </summary>
        [Fact]
        public void W_PRCbTopUp_TwiceNumbersBooksPrintsListsAndVoids()
        {
            cDatabase oDB = new cDatabase();
            wHome oHome = Application.OpenForms.OfType<wHome>().Single();
            oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(oBtn => oBtn.Text == "Top Up").PerformClick();
            wTopUp oW = Application.OpenForms.OfType<wTopUp>().Single();
            try
            {
                List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => Assert.False(oW.W_PRCbReadCard("NO-SUCH-CARD")));
                Assert.Equal(new[] { cVB.oVB_GBResource.GetString("tMsgCardScan") }, atMsg);

                Assert.True(oW.W_PRCbReadCard(tC_Card));
                decimal cBefore = cVB.oVB_CardInfo.rcCardAmt;
                string tFirst = null;
                foreach (int nTopUp in new[] { 1, 2 })
                {
                    DateTime dStart = DateTime.UtcNow.AddSeconds(-2);
                    Assert.True(oW.W_PRCbReadCard(tC_Card));
                    Assert.True(oW.W_PRCbTopUp(100m, 10m, 0m, "PMT11", ""));
                    string tDocNo = cVB.tVB_DocNoPrn;
                    Assert.Matches("^TU00001T17-[0-9]{5}$", tDocNo);
                    if (tFirst == null) tFirst = tDocNo;
                    else Assert.Equal(int.Parse(tFirst.Substring(tFirst.Length - 5)) + 1, int.Parse(tDocNo.Substring(tDocNo.Length - 5)));
                    Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TFNTCrdTopUpHD WHERE FTBchCode = '00001' AND FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }));
                    Assert.Equal(0, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM " + cCard.tC_TblTopUpHD + " WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }));
                    Assert.Equal(100m, oDB.C_GEToDataQueryPrm<decimal>("SELECT FCTxnValue FROM TFNTCrdTopUp WHERE FTTxnDocNoRef = @ptDoc AND FTTxnDocType = '1'", new { ptDoc = tDocNo }));

                    // As the background upload of C_PRCbSetComplete (booked once per document).
                    new cCard().C_PRCxSyncUldTopUp();
                    Assert.Equal(cBefore + 110m * nTopUp, C_GETcWalletBalance());
                    Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTXsdStaPrc FROM TFNTCrdTopUpDT WHERE FTBchCode = '00001' AND FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }));

                    // The slip on paper: its number, the card and the POS registration (task 27).
                    string tSlip = PrintTests.C_GETtPrintedPdf(dStart, tDocNo);
                    Assert.NotNull(tSlip);
                    Assert.Contains(tC_Card, tSlip);
                    Assert.Contains("ID: E0001T17REG", tSlip);
                }

                // History: the newest movement is the second top-up.
                Assert.True(oW.W_PRCbReadCard(tC_Card));
                new cCard().C_GETxCardHistory(tC_Card, 10);
                using (wTopUpPop oHis = new wTopUpPop("C_KBDxCardHistory", "History"))
                {
                    var oGrid = (C1.Win.C1FlexGrid.C1FlexGrid)oHis.Controls.Find("ogdCardHis", true).Single();
                    Assert.True(oGrid.Rows.Count > 1);
                    Assert.Equal(100m, Convert.ToDecimal(oGrid.GetData(1, oGrid.Cols["otbColAmt"].Index)));
                    Assert.Equal(10m, Convert.ToDecimal(oGrid.GetData(1, oGrid.Cols["otbColPmt"].Index)));
                }

                // Void: the popup allows it (last movement is a top-up) with its value and promotion.
                Assert.True(oW.W_PRCbReadCard(tC_Card));
                oW.W_GETxHistory();
                using (wTopUpPop oVoid = new wTopUpPop("C_KBDxVoidCardTopUp", "Void"))
                {
                    Assert.Equal("1", oVoid.tW_TypeDoc);
                    Assert.Equal(100m, oVoid.cW_VoidTopup);
                    Assert.Equal(10m, oVoid.cW_VoidPmt);
                    Assert.True(oW.W_PRCbVoid(oVoid.cW_VoidTopup, oVoid.cW_VoidPmt, oVoid.cW_NoRefund));
                }
                Assert.Matches("^TV00001T17-[0-9]{5}$", cVB.tVB_DocNoPrn);
                Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TFNTCrdTopUpHD WHERE FTBchCode = '00001' AND FTXshDocNo = @ptDoc", new { ptDoc = cVB.tVB_DocNoPrn }));
                new cCard().C_PRCxSyncUldTopUp();
                Assert.Equal(cBefore + 110m, C_GETcWalletBalance());
            }
            finally
            {
                oW.Close();
            }
        }

        /// <summary>
        /// Two terminals of one database: T17 writes a top-up and has not moved it yet when T08
        /// completes one; each card movement takes its own FNTxnID, and T17's document then moves
        /// to TFNTCrdTopUp too.
        /// </summary>
        [Fact]
        public void W_PRCbTopUp_TwoPosOneDatabase_BothMoved()
        {
            cDatabase oDB = new cDatabase();
            string tDocT17;
            long nIdT17;
            using (wTopUp oW = new wTopUp())
            {
                Assert.True(oW.W_PRCbReadCard(tC_Card));
                oW.W_PRCxNewDoc(3);
                oW.W_SETxDoc(100m, 10m, "PMT11", "", 100m, "");
                new cCard().C_PRCxTopUp(tC_Card, cVB.oVB_CardInfo.rcCardAmt, 100m, 10m, 1, 0m);
                tDocT17 = cVB.tVB_DocNo;
                nIdT17 = oDB.C_GEToDataQueryPrm<long>("SELECT FNTxnID FROM " + cCard.tC_TblTopUp + " WHERE FTTxnDocNoRef = @ptDoc", new { ptDoc = tDocT17 });
                Assert.True(nIdT17 > 0);
                oW.Hide();
            }

            cTestUI.C_DELxLogin();
            cTestUI.C_PRCoLogin(cTestUI.tC_Bch, "T08");
            using (wTopUp oW = new wTopUp())
            {
                Assert.True(oW.W_PRCbReadCard(tC_Card));
                Assert.True(oW.W_PRCbTopUp(100m, 10m, 0m, "PMT11", ""));
                cCard.oC_UldTopUp?.Join();
                Assert.NotEqual(nIdT17, oDB.C_GEToDataQueryPrm<long>("SELECT FNTxnID FROM TFNTCrdTopUp WHERE FTTxnDocNoRef = @ptDoc", new { ptDoc = cVB.tVB_DocNoPrn }));
                oW.Hide();
            }

            cTestUI.C_DELxLogin();
            cTestUI.C_PRCoLogin();
            using (wTopUp oW = new wTopUp())
            {
                Assert.True(oW.W_PRCbReadCard(tC_Card));
                cCard.nC_DocType = 3;
                cVB.tVB_DocNo = tDocT17;
                Assert.True(oW.W_PRCbComplete(100m, 10m));
                cCard.oC_UldTopUp?.Join();
                Assert.Equal(1, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TFNTCrdTopUp WHERE FTTxnDocNoRef = @ptDoc", new { ptDoc = tDocT17 }));
                oW.Hide();
            }
        }

        /// <summary>
        /// Top-up popup: the new balance shown is the card's balance plus the amount typed;
        /// an amount typed and then cleared is refused on accept instead of topping up the old amount.
        /// </summary>
        [Fact]
        public void TopUpPop_NewBalanceAddsCard_ClearedAmountRefused()
        {
            using (wTopUp oW = new wTopUp())
            {
                Assert.True(oW.W_PRCbReadCard(tC_Card));
                using (wTopUpPop oPop = new wTopUpPop("C_KBDxCardTopUp", "Top up"))
                {
                    TextBox otbPrice = (TextBox)oPop.Controls.Find("otbPrice", true).Single();
                    otbPrice.Text = "50";
                    Assert.Equal(cVB.oVB_CardInfo.rcCardAmt + 50m, Convert.ToDecimal(oPop.Controls.Find("otbNewPrice", true).Single().Text));

                    otbPrice.Text = "";
                    List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => ProductTests.C_CALxMethod(oPop, "ocmAccept_Click"));
                    Assert.Equal(new[] { cVB.oVB_GBResource.GetString("tMsgCardTopUp") }, atMsg);
                    Assert.NotEqual(DialogResult.OK, oPop.DialogResult);
                }
                oW.Hide();
            }
        }

        /// <summary>
        /// Slip: a top-up document printed through a print controller gives a page with its
        /// number, its line and a Code 128 barcode of the number.
        /// </summary>
        [Fact]
        public void C_PRNxSlip_PrintsNumberLinesAndBarcode()
        {
            using (wTopUp oW = new wTopUp())
            {
                Assert.True(oW.W_PRCbReadCard(tC_Card));
                oW.W_PRCxNewDoc(3);
                oW.W_SETxDoc(100m, 10m, "PMT11", "", 100m, "");
                cVB.tVB_DocNoPrn = cVB.tVB_DocNo;
                cVB.oVB_CardType = new DataTable();
                cVB.oVB_CardType.Columns.Add("FTDesc");
                cVB.oVB_CardType.Columns.Add("FTAmount");
                cVB.oVB_CardType.Rows.Add(tC_Card, "");
                cVB.nVB_ChkShowBarQR = 1;

                // The data the slip draws (header, the card line, pay lines).
                cCard.C_GETxDataPrint();
                Assert.Equal(1, cCard.oDbSetPri.Tables[1].Rows.Count);
                Assert.Equal(tC_Card, cCard.oDbSetPri.Tables[1].Rows[0]["FTCrdCode"]);

                Bitmap oPage = null;
                using (PrintDocument oPD = new PrintDocument())
                {
                    PreviewPrintController oCtl = new PreviewPrintController();
                    oPD.PrintController = oCtl;
                    oPD.DefaultPageSettings.PaperSize = new PaperSize("Slip", 300, 900);
                    oPD.PrintPage += (s, e) => cCard.C_PRNxSlip(e.Graphics);
                    try
                    {
                        oPD.Print();
                        oPage = new Bitmap(oCtl.GetPreviewPageInfo()[0].Image);
                    }
                    catch (InvalidPrinterException)
                    {
                        // No printer known to the system: the page is drawn on a bitmap of its size.
                        oPage = new Bitmap(300, 900);
                        using (Graphics oG = Graphics.FromImage(oPage))
                        {
                            oG.Clear(Color.White);
                            cCard.C_PRNxSlip(Graphics.FromImage(oPage));
                        }
                    }
                }

                var oReader = new ZXing.BarcodeReader { Options = new ZXing.Common.DecodingOptions { PossibleFormats = new[] { ZXing.BarcodeFormat.CODE_128 }, TryHarder = true } };
                ZXing.Result oBar = oReader.Decode(oPage);
                Assert.NotNull(oBar);
                Assert.Equal(cVB.tVB_DocNoPrn, oBar.Text);
                oW.Hide();
            }
        }

        /// <summary>
        /// Promotion rule: FCPmcAmtGet per whole FCPmcAmtPay paid; the flags "2" make the paid steps
        /// and the bonus not refundable; no promotion of the card type gives 0.
        /// </summary>
        [Fact]
        public void C_PRCcPromotion_BonusPerWholeStepAndNoRefund()
        {
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("INSERT INTO TFNTCrdPmtColTmp (FTBchCode, FTPmhDocNo, FDPmhDocDate, FTPmhDocType, FDPmhDStart, FDPmhDStop, FTPmhTStart, FTPmhTStop, FTPmhStaAlwRetMnyPay, FTPmhStaAlwRetMnyGet, FTCtyCode, FCPmcAmtPay, FCPmcAmtGet, FTPmhName, FTPmcRefIn)"
                + " VALUES ('00001', 'PMT11', @pdNow, '1', @pdStart, @pdStop, '00:00:00', '23:59:59', '2', '2', 'T11', 100, 10, 'Ten per hundred', 'CPN11')",
                new { pdNow = DateTime.Now, pdStart = DateTime.Now.AddDays(-1), pdStop = DateTime.Now.AddDays(1) });

            decimal cBonus = new cCard().C_PRCcPromotion("T11", 250m, out string tPmtDocNo, out decimal cNoRfn, out string tCoupon, out string tDocType);
            Assert.Equal(20m, cBonus);
            Assert.Equal("PMT11", tPmtDocNo);
            Assert.Equal(220m, cNoRfn);
            Assert.Equal("CPN11", tCoupon);
            Assert.Equal("1", tDocType);

            Assert.Equal(0m, new cCard().C_PRCcPromotion("NONE", 250m, out tPmtDocNo, out cNoRfn, out tCoupon, out tDocType));
            Assert.Equal("", tPmtDocNo);
            Assert.Equal(0m, cNoRfn);
        }

        /// <summary>
        /// Pre-/post-paid rule: both are the checkout value of the card read last, whatever is paid.
        /// </summary>
        [Fact]
        public void C_GETxPrePaidPostPaid_AreCardCheckout()
        {
            cmlResCrdInfoData oInfo = new cCard().C_GETxCardInfo(tC_Card);
            Assert.True(oInfo.rcCardCheckout > 0);
            Assert.Equal(oInfo.rcCardCheckout, new cCard().C_GETxPrePaid(100m, oInfo.rcCardAmt, 10m, 0m));
            Assert.Equal(oInfo.rcCardCheckout, new cCard().C_GETxPostPaid(100m, oInfo.rcCardAmt + 110m, 10m, 0m));
        }
    }
}
