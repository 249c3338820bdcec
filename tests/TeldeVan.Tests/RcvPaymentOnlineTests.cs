using System;
using System.Linq;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Receive payment (JOBS 9): a back-office receipt opened from the search's online tab.
    /// </summary>
    public class RcvPaymentOnlineTests : IDisposable
    {
        // the login and the pay functions' licence rows of the receipt flow tests
        private readonly RcvPaymentFlowTests oW_Flow = new RcvPaymentFlowTests();

        public void Dispose()
        {
            oW_Flow.Dispose();
        }

        /// <summary>
        /// Issue 37.1: the back office's SP0000124000001 opened by its number on the online tab;
        /// New document then starts a receipt of the POS's own numbering that is gathered, paid
        /// with 600.00 cash and saved, and its slip holds its own sale only.
        /// </summary>
        [Fact]
        public void BackOfficeReceiptOpenedOnline_NewDocument_PaysANewReceipt()
        {
            using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToRcv())
            {
                TaxFromHomeTests.C_OPNxOnlineDoc(oRcv, "SP0000124000001");

                cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(oRcv, "ocmNewDoc_Click"));
                string tDocNo = cRcvPayment.tC_DocNo;
                Assert.StartsWith("RP", tDocNo);
                Assert.Equal(tDocNo, oRcv.Controls.Find("otbDocNo", true).First().Text);
                RcvPaymentFlowTests.C_PRCxGather(oRcv, true);
                DateTime dPay = DateTime.UtcNow.AddSeconds(-2);
                Assert.Equal(tDocNo, RcvPaymentPrintCancelTests.C_PRCtPayCash(oRcv));
                Assert.Equal("1", new cDatabase().C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TARTSpHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }, 60));
                string tSlip = PrintTests.C_GETtPrintedPdf(dPay, tDocNo);
                Assert.Contains("S0000124000003", tSlip);
                Assert.DoesNotContain("SP0000124000001", tSlip);
                Assert.DoesNotContain("S0000124000001", tSlip);
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
            }
        }
    }
}
