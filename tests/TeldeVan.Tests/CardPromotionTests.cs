using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Popup.wTopUpPop;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Card top-up from wHome's "Top Up" with the promotions of the master download (task 110,
    /// promotion CPM500 of the back-office stand-in: pay 500 get 50 for card type 002), and the
    /// balance the screen shows after a top-up or a void, against the stand-in's wallet.
    /// </summary>
    public class CardPromotionTests : IDisposable
    {
        public CardPromotionTests()
        {
            cTestUI.C_PRCoLogin();
            TopUpTests.C_DWNxPosOfBranch();
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>wHome's "Download master", until its progress closes.</summary>
        private static void C_DWNxMaster()
        {
            wProgress oProgress = TaxFromHomeTests.C_OPNoFromHome<wProgress>("Download master");
            DateTime dEnd = DateTime.Now.AddMinutes(3);
            while (!oProgress.IsDisposed && oProgress.Visible && DateTime.Now < dEnd) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.False(oProgress.Visible, "download not complete in 3 minutes");
        }

        /// <summary>wTopUp's top-up: the amount typed in wTopUpPop and Enter.</summary>
        private static void C_PRCxTopUp(wTopUp poW, string ptAmt)
        {
            RcvPaymentFlowTests.C_RUNaWithPopup<wTopUpPop>(poW, "ocmTopUp_Click", oPop =>
            {
                TextBox otbPrice = (TextBox)oPop.Controls.Find("otbPrice", true).Single();
                Assert.True(otbPrice.Visible, "the POS of the master download shows no amount to top up");
                otbPrice.Text = ptAmt;
                CouponTests.C_PRCxEnter(otbPrice);
            });
        }

        /// <summary>The balance line of the card as wTopUp shows it (its own resource text).</summary>
        private static string C_GETtShown(wTopUp poW, decimal pcAmt)
        {
            var oRes = (System.Resources.ResourceManager)typeof(wTopUp).GetField("oW_Resource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(poW);
            return oRes.GetString("tBalance") + " " + new cSP().SP_SETtDecShwSve(1, pcAmt, cVB.nVB_DecShow);
        }

        /// <summary>
        /// Two top-ups and a void in a row through wTopUp's buttons; after each the
        /// screen shows the balance the wallet holds.
        /// </summary>
        [Fact]
        public void TopUpTwiceAndVoid_ScreenShowsWalletBalance()
        {
            wTopUp oW = TaxFromHomeTests.C_OPNoFromHome<wTopUp>("Top Up");
            try
            {
                Assert.True(oW.W_PRCbReadCard("C000000011"));
                Label olaCrdInfo = (Label)oW.Controls.Find("olaCrdInfo", true).Single();
                foreach (string tButton in new[] { "ocmTopUp_Click", "ocmTopUp_Click", "ocmVoid_Click" })
                {
                    decimal cBefore = TopUpTests.C_GETcWalletBalance("C000000011");
                    if (tButton == "ocmTopUp_Click") C_PRCxTopUp(oW, "100");
                    else RcvPaymentFlowTests.C_RUNaWithPopup<wTopUpPop>(oW, tButton, oPop => RcvPaymentFlowTests.C_CALxMethod(oPop, "ocmAccept_Click"));
                    decimal cWallet = TopUpTests.C_GETcWalletBalance("C000000011");
                    Assert.Equal(cBefore + (tButton == "ocmTopUp_Click" ? 100m : -100m), cWallet);
                    Assert.Contains(C_GETtShown(oW, cWallet), olaCrdInfo.Text);
                }
            }
            finally
            {
                oW.Close();
            }
        }

        /// <summary>
        /// After wHome's "Download master" a top-up of 500 on card C000000002 (type
        /// 002) gets the 50 of promotion CPM500: booked at the wallet, on the slip and in the
        /// history; a top-up of 100 gets none. Downloaded again (all, as from 1999), the promotion is
        /// replaced, not doubled.
        /// </summary>
        [Fact]
        public void DownloadMaster_TopUp500Gets50_100GetsNone()
        {
            C_DWNxMaster();
            using (wProgress oProgress = new wProgress(1, true) { tW_DateSync = "1999-01-01" }) oProgress.ShowDialog();
            Assert.Equal(1, new cDatabase().C_GEToDataQuery<int>("SELECT COUNT(*) FROM TFNTCrdPmtHD WHERE FTPmhDocNo = 'CPM500'"));
            Assert.Equal(1, new cDatabase().C_GEToDataQuery<int>("SELECT COUNT(*) FROM TFNTCrdPmtColTmp WHERE FTPmhDocNo = 'CPM500'"));
            wTopUp oW = TaxFromHomeTests.C_OPNoFromHome<wTopUp>("Top Up");
            try
            {
                Assert.True(oW.W_PRCbReadCard("C000000002"));
                foreach (var (cAmt, cPmt) in new[] { (500m, 50m), (100m, 0m) })
                {
                    decimal cBefore = TopUpTests.C_GETcWalletBalance("C000000002");
                    DateTime dStart = DateTime.UtcNow.AddSeconds(-2);
                    C_PRCxTopUp(oW, cAmt.ToString());
                    Assert.Equal(cBefore + cAmt + cPmt, TopUpTests.C_GETcWalletBalance("C000000002"));
                    // the slip: printed with its promotion line, of this amount (on paper Mono loses the amounts, README)
                    Assert.Contains("Promotion", PrintTests.C_GETtPrintedPdf(dStart, cVB.tVB_DocNoPrn));
                    Assert.Equal(new cSP().SP_SETtDecShwSve(1, cPmt, cVB.nVB_DecShow), cVB.oVB_CardType.Rows[2]["FTAmount"]);
                }
                // the history: the two top-ups (of one second, maybe) with their promotions
                RcvPaymentFlowTests.C_RUNaWithPopup<wTopUpPop>(oW, "ocmHistory_Click", oHis =>
                {
                    var ogdHis = new[] { "ogdCardHisTxn", "ogdCardHis" }.Select(tGrid => (C1.Win.C1FlexGrid.C1FlexGrid)oHis.Controls.Find(tGrid, true).Single()).First(oGrid => oGrid.Visible);
                    Assert.Equal(new[] { "100/0", "500/50" }, new[] { 1, 2 }.Select(n => Convert.ToDecimal(ogdHis.GetData(n, ogdHis.Cols["otbColAmt"].Index)).ToString("0") + "/" + Convert.ToDecimal(ogdHis.GetData(n, ogdHis.Cols["otbColPmt"].Index)).ToString("0")).OrderBy(t => t));
                    oHis.Close();
                });
            }
            finally
            {
                oW.Close();
            }
        }
    }
}
