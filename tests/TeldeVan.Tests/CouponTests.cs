using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Popup.wPayment;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Popups of the payment: the coupon (wRcvCoupon, from wPaymentDoc's coupon button)
    /// and the EDC list of a return (wListPayEdcRet, opened as the sale screen would).
    /// </summary>
    public class CouponTests : IDisposable
    {
        private static readonly ResourceManager oC_ResPopup = new ResourceManager("TeldeVan.Resources_String.Local.resPopup_EN", typeof(wHome).Assembly);

        public CouponTests()
        {
            cTestUI.C_PRCoLogin();
            TopUpTests.C_DWNxPosOfBranch();
            // The licence of the coupon pay function (no stand-in serves it): put in by the test itself.
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("DELETE FROM TRGSFuncDTLic WHERE FTLicPdtCode = 'PS031004'", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TRGSFuncDTLic (FTLicPdtCode, FTLicStartFinish, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) VALUES ('PS031004', @ptDates, GETDATE(), 'test', GETDATE(), 'test')",
                new { ptDates = "PS031004;1;" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + ";" + DateTime.Today.AddYears(1).ToString("yyyy-MM-dd") });
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>Runs poRun while a timer answers the first visible popup of type T once (poAnswer).</summary>
        private static void C_RUNxAnswer<T>(Action poRun, Action<T> poAnswer) where T : Form
        {
            bool bDone = false;
            Timer oTimer = new Timer { Interval = 200 };
            oTimer.Tick += (s, e) =>
            {
                T oPopup = Application.OpenForms.OfType<T>().FirstOrDefault(oForm => oForm.Visible);
                if (oPopup == null || bDone) return;
                bDone = true;
                try { poAnswer(oPopup); }
                finally { oPopup.DialogResult = DialogResult.Cancel; }
            };
            oTimer.Start();
            try { poRun(); }
            finally { oTimer.Stop(); oTimer.Dispose(); }
            Assert.True(bDone, typeof(T).Name + " did not show");
        }

        /// <summary>Enter in a box (the coupon code, an amount, a product scan): its KeyDown as the keyboard raises it.</summary>
        internal static void C_PRCxEnter(TextBox poBox)
        {
            typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(poBox, new object[] { new KeyEventArgs(Keys.Return) });
        }

        /// <summary>
        /// From wHome's "Receive Payment": customer CST0001 and its sale gathered, wPaymentDoc's
        /// coupon button opens wRcvCoupon with its data types; Enter without a code asks for one,
        /// Enter with a code is refused (a receipt has no sale's lines for a coupon), each with its
        /// own message.
        /// </summary>
        [Fact]
        public void CouponFromPayment_EnterAsksForCodeThenRefusesWithoutSaleLines()
        {
            wHome oHome = Application.OpenForms.OfType<wHome>().Single();
            oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(oBtn => oBtn.Text == "Receive Payment").PerformClick();
            wRcvPayment oRcv = Application.OpenForms.OfType<wRcvPayment>().Single();
            try
            {
                RcvPaymentFlowTests.C_RUNaWithPopup<Popup.All.wCstSearch>(oRcv, "ocmSchCst_Click", oCst =>
                {
                    DataGridView ogdList = oCst.Controls.OfType<DataGridView>().First();
                    ogdList.CurrentCell = ogdList.Rows.Cast<DataGridViewRow>().First(oRow => Convert.ToString(oRow.Cells["FTCstCode"].Value) == "CST0001").Cells[0];
                    oCst.AcceptButton.PerformClick();
                });
                RcvPaymentFlowTests.C_RUNaWithPopup<Popup.All.wChooseDoc>(oRcv, "ocmAddPayDoc_Click", oDoc =>
                {
                    ComboBox ocbDocType = (ComboBox)oDoc.Controls.Find("ocbDocType", true).First();
                    ocbDocType.SelectedItem = ocbDocType.Items.Cast<KeyValuePair<string, int>>().First(oItem => oItem.Value == 1);
                    RcvPaymentFlowTests.C_CALxMethod(oDoc, "ocmRefresh_Click");
                    C1.Win.C1FlexGrid.C1FlexGrid ogdDataDoc = (C1.Win.C1FlexGrid.C1FlexGrid)oDoc.Controls.Find("ogdDataDoc", true).First();
                    int nRow = Enumerable.Range(ogdDataDoc.Rows.Fixed, ogdDataDoc.Rows.Count - ogdDataDoc.Rows.Fixed).First(n => Convert.ToString(ogdDataDoc.GetData(n, "otbColDocNo")) == "S0000124000003");
                    ogdDataDoc.SetData(nRow, "ockColSelect", true);
                    RcvPaymentFlowTests.C_CALxMethod(oDoc, "ocmAccept_Click");
                });

                List<string> atDataType = null;
                List<string> atMsg = RcvPaymentFlowTests.C_RUNaWithPopup<wPaymentDoc>(oRcv, "ocmPayment_Click", oPay =>
                {
                    C_RUNxAnswer<wRcvCoupon>(() => RcvPaymentFlowTests.C_GEToPayButton(oPay, "C_KBDxCoupon").PerformClick(), oCoupon =>
                    {
                        atDataType = ((ComboBox)oCoupon.Controls.Find("ocbDataType", true).First()).Items.Cast<string>().ToList();
                        TextBox otbBarCode = (TextBox)oCoupon.Controls.Find("otbBarCode", true).First();
                        C_PRCxEnter(otbBarCode);
                        otbBarCode.Text = "CPN20-0001";
                        C_PRCxEnter(otbBarCode);
                    });
                    oPay.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal(new[] { "tDataNone", "tDataTel", "tDataBlueCardNo" }.Select(oC_ResPopup.GetString), atDataType);
                Assert.Equal(new[] { oC_ResPopup.GetString("tMsgInputPmtCode") ?? "", oC_ResPopup.GetString("tMsgNoItemOrUsed") }, atMsg);
            }
            finally
            {
                oRcv.Close();
            }
        }

        /// <summary>
        /// The EDC list of a return, opened as the sale screen opens it for a sale of this POS paid
        /// on its EDC (hardware 004 of the POS set the master download brought): the payment is
        /// listed with the EDC's name and code.
        /// </summary>
        [Fact]
        public void EdcListOfReturn_ListsSalePaidOnPosEdc()
        {
            // The sale screen's own sale (it writes TPSTSalRC; no screen of this program does), paid on the EDC.
            string tSale = "S" + DateTime.Now.ToString("HHmmssfff");
            new cDatabase().C_SETnDataQueryPrm("INSERT INTO TPSTSalRC (FTAgnCode, FTBchCode, FTXshDocNo, FNXrcSeqNo, FTRcvCode, FTXrcRefNo1, FTXrcRefNo2, FCXrcNet, FTPhwCode) VALUES ('00001', '00001', @ptDoc, 1, '002', '4111XXXXXXXX1111', '123456;789', 150, '00001T17004')", new { ptDoc = tSale });
            // what the sale screen sets before it opens the list: the sale returned, the pay type chosen
            cVB.tVB_RefDocNo = tSale;
            cPayment.tC_RcvCode = "002";
            cPayment.tC_RcvName = "Credit card";
            using (wListPayEdcRet oList = new wListPayEdcRet())
            {
                C1.Win.C1FlexGrid.C1FlexGrid ogdShwVoid = (C1.Win.C1FlexGrid.C1FlexGrid)oList.Controls.Find("ogdShwVoid", true).First();
                Assert.Equal(1, ogdShwVoid.Rows.Count - ogdShwVoid.Rows.Fixed);
                Assert.Equal("EDC KBank", ogdShwVoid.GetData(1, "otbColEDC"));
                Assert.Equal("EDC01", ogdShwVoid.GetData(1, "otbColEdcCode"));
                Assert.Equal("123456", ogdShwVoid.GetData(1, "otbColTransCode"));
            }
        }
    }
}
