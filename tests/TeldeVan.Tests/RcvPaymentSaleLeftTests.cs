using System;
using System.Linq;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Receive payment: what the receipts uploaded paid of a sale is no longer
    /// offered to the next receipt of its customer.
    /// </summary>
    public class RcvPaymentSaleLeftTests : IDisposable
    {
        // the login and the pay functions' licence rows of the receipt flow tests
        private readonly RcvPaymentFlowTests oW_Flow = new RcvPaymentFlowTests();

        public void Dispose()
        {
            oW_Flow.Dispose();
        }

        /// <summary>
        /// 200.00 of S0000124000003 (500.00 left) paid in cash: once uploaded, the documents
        /// offered for CST0001 show it with 300.00 left; that receipt cancelled, with 500.00 again.
        /// Paid in full by the next receipt, it is not offered; cancelled, it is offered again.
        /// </summary>
        [Fact]
        public void PaidSale_OfferedWithWhatIsLeft_CancelGivesItBack()
        {
            foreach (var oCase in new[] { new { tPay = "200.00", cLeft = 300m }, new { tPay = "500.00", cLeft = 0m } })
            {
                using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToGathered(true))
                {
                    oRcv.Controls.Find("otbPayAmt", true).First().Text = oCase.tPay;
                    RcvPaymentFlowTests.C_RUNaWithPopup<Forms.wPaymentDoc>(oRcv, "ocmPayment_Click", oPay =>
                    {
                        oPay.Controls.Find("otbAmount", true).First().Text = oCase.tPay;
                        RcvPaymentFlowTests.C_GEToPayButton(oPay, "C_KBDxCash").PerformClick();
                    });
                    Assert.True(cTestMQ.C_WAITbFor(() => C_GETcOffered() == oCase.cLeft, 15000), "paid " + oCase.tPay + ": offered " + C_GETcOffered());
                    C_PRCxCancel(oRcv);
                    oRcv.Close();
                }
            }
        }

        /// <summary>
        /// Cancel of the receipt on screen, waited for until the back office has it: the sale it
        /// paid is offered again with all its 500.00 left (the receipt tests pay it each).
        /// </summary>
        internal static void C_PRCxCancel(Forms.wRcvPayment poRcv)
        {
            cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(poRcv, "ocmCancel_Click"));
            Assert.True(cTestMQ.C_WAITbFor(() => C_GETcOffered() == 500m, 15000), "cancelled: offered " + C_GETcOffered());
        }

        /// <summary>What is left of S0000124000003 as wChooseDoc offers the sales of the customer chosen; 0 when not offered.</summary>
        private static decimal C_GETcOffered()
        {
            using (Popup.All.wChooseDoc oChoose = new Popup.All.wChooseDoc("RcvPayment", ""))
            {
                oChoose.Show();
                var (ogdDataDoc, nRow) = RcvPaymentFlowTests.C_GEToChooseRow(oChoose, 1, "S0000124000003");
                return nRow < 0 ? 0m : Convert.ToDecimal(ogdDataDoc.GetData(nRow, "otbColLefAmt"));
            }
        }
    }
}
