using System;
using System.Linq;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Receive payment: a back-office receipt opened from the search's online tab.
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
        /// The back office's SP0000124000001 opened by its number on the online tab;
        /// New document then starts a receipt of the POS's own numbering that is gathered, paid
        /// with 600.00 cash and saved, and its slip holds its own sale only. Opened online
        /// after the back office's receipt, it stands alone; Cancel cancels it only, and New document
        /// starts a new receipt.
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
                // The back office's receipt, then this one, opened online: this one alone
                Assert.True(cTestMQ.C_WAITbFor(() => cTestUI.C_GETtUploadLog("log_RcvPayment.json").Contains(tDocNo), 10000), tDocNo);
                TaxFromHomeTests.C_OPNxOnlineDoc(oRcv, "SP0000124000001");
                TaxFromHomeTests.C_OPNxOnlineDoc(oRcv, tDocNo);
                Assert.Equal(new[] { tDocNo }, new cDatabase().C_GETaDataQueryPrm<string>("SELECT FTXshDocNo FROM " + cRcvPayment.tC_TblSpDT, null, 60).Distinct());
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
                Assert.Equal(0, new cDatabase().C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TARTSpHD WHERE FTXshDocNo = 'SP0000124000001'", null, 60));
                cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(oRcv, "ocmNewDoc_Click"));
                Assert.NotEqual(tDocNo, cRcvPayment.tC_DocNo);
                Assert.Equal(cVB.oVB_GBResource.GetString("tNotApprove"), oRcv.Controls.Find("olaStaDoc", true).First().Text);
            }
        }
    }
}
