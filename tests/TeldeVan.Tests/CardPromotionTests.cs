using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Popup.wTopUpPop;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Card top-up from wHome's "Top Up": the balance the screen shows after a top-up or a void,
    /// against the stand-in's wallet.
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

        /// <summary>Clicks a button of wHome and returns the screen it opens.</summary>
        private static T C_OPNoHome<T>(string ptButton) where T : Form
        {
            Form[] aoBefore = Application.OpenForms.Cast<Form>().ToArray();
            Application.OpenForms.OfType<wHome>().Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(oBtn => oBtn.Text == ptButton).PerformClick();
            return Application.OpenForms.OfType<T>().Except(aoBefore.OfType<T>()).Single();
        }

        /// <summary>Balance of a card in the wallet (/Card/CardInfo).</summary>
        private static decimal C_GETcWallet(string ptCard)
        {
            using (HttpClient oHttp = new HttpClient())
            {
                string tJson = oHttp.PostAsync(cVB.tVB_API2FNWallet + "/Card/CardInfo", new StringContent("{\"ptCrdCode\":\"" + ptCard + "\",\"pnLngID\":2}", System.Text.Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
                return JObject.Parse(tJson).Value<decimal>("rcCardAmt");
            }
        }

        /// <summary>wTopUp's top-up: the amount typed in wTopUpPop and Enter.</summary>
        private static void C_PRCxTopUp(wTopUp poW, string ptAmt)
        {
            RcvPaymentFlowTests.C_RUNaWithPopup<wTopUpPop>(poW, "ocmTopUp_Click", oPop =>
            {
                TextBox otbPrice = (TextBox)oPop.Controls.Find("otbPrice", true).Single();
                otbPrice.Text = ptAmt;
                typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(otbPrice, new object[] { new KeyEventArgs(Keys.Return) });
            });
        }

        /// <summary>The balance line of the card as wTopUp shows it (its own resource text).</summary>
        private static string C_GETtShown(wTopUp poW, decimal pcAmt)
        {
            var oRes = (System.Resources.ResourceManager)typeof(wTopUp).GetField("oW_Resource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(poW);
            return oRes.GetString("tBalance") + " " + new cSP().SP_SETtDecShwSve(1, pcAmt, cVB.nVB_DecShow);
        }

        /// <summary>
        /// Issue 30 item 4: two top-ups and a void in a row through wTopUp's buttons; after each the
        /// screen shows the balance the wallet holds.
        /// </summary>
        [Fact]
        public void TopUpTwiceAndVoid_ScreenShowsWalletBalance()
        {
            wTopUp oW = C_OPNoHome<wTopUp>("Top Up");
            try
            {
                Assert.True(oW.W_PRCbReadCard("C000000011"));
                Label olaCrdInfo = (Label)oW.Controls.Find("olaCrdInfo", true).Single();
                foreach (string tButton in new[] { "ocmTopUp_Click", "ocmTopUp_Click", "ocmVoid_Click" })
                {
                    decimal cBefore = C_GETcWallet("C000000011");
                    if (tButton == "ocmTopUp_Click") C_PRCxTopUp(oW, "100");
                    else RcvPaymentFlowTests.C_RUNaWithPopup<wTopUpPop>(oW, tButton, oPop => RcvPaymentFlowTests.C_CALxMethod(oPop, "ocmAccept_Click"));
                    decimal cWallet = C_GETcWallet("C000000011");
                    Assert.Equal(cBefore + (tButton == "ocmTopUp_Click" ? 100m : -100m), cWallet);
                    Assert.Contains(C_GETtShown(oW, cWallet), olaCrdInfo.Text);
                }
            }
            finally
            {
                oW.Close();
            }
        }

    }
}
