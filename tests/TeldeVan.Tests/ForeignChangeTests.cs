using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Popup.wPayment;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The change of a foreign currency is at most the amount due in that currency.
    /// </summary>
    public class ForeignChangeTests : IDisposable
    {
        readonly RcvPaymentFlowTests oC_Flow = new RcvPaymentFlowTests();

        public void Dispose()
        {
            oC_Flow.Dispose();
        }

        /// <summary>
        /// The sale's 500.00 are 14.9254 US dollars at 33.50: 30 dollars (505.00 change, 15.07
        /// dollars) are refused with a message that names the limit, 14.93 dollars, and the popup
        /// stays; 20 dollars are taken with 170.00 change in baht.
        /// </summary>
        [Fact]
        public void PayCurrency_ChangeOverAmountDue_Refused()
        {
            using (Forms.wRcvPayment oRcv = RcvPaymentFlowTests.C_GEToGathered(true))
            {
                List<string> atMsg = null;
                Action<Forms.wPaymentDoc> oPay = oPayDoc => RcvPaymentFlowTests.C_GEToPayButton(oPayDoc, "C_KBDxCurrency").PerformClick();
                Action<wChooseRate> oAnswer = oRate =>
                {
                    System.Windows.Forms.Control oTile = null;
                    // the tile of USD, on whichever page of three rates it is
                    for (int nPage = 0; nPage < 10 && oTile == null; nPage++)
                    {
                        oTile = oRate.Controls.Find("olaRteCode", true).FirstOrDefault(oLa => oLa.Text == "USD");
                        if (oTile == null) RcvPaymentFlowTests.C_CALxMethod(oRate, "ocmNext_Click");
                    }
                    while (!(oTile is TeldeVan.Control.uExchangeRate)) oTile = oTile.Parent;
                    RcvPaymentFlowTests.C_CALxMethod(oTile, "uExchangeRate_Click");
                    oRate.Controls.Find("otbAmt", true).First().Text = "30";
                    atMsg = cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(oRate, "ocmAccept_Click"));
                    Assert.NotEqual(DialogResult.OK, oRate.DialogResult);
                    oRate.Controls.Find("otbAmt", true).First().Text = "20";
                    RcvPaymentFlowTests.C_CALxMethod(oRate, "ocmAccept_Click");
                };
                string tDocNo = RcvPaymentFlowTests.C_PRCxPay(oRcv, oPay, oAnswer);
                Assert.Contains("14.93", Assert.Single(atMsg));
                Assert.Equal(170m, cVB.cVB_Change);
                DataTable oRC = new cDatabase().C_GEToDataTablePrm("SELECT FCXrcFAmt, FCXrcChg FROM TARTSpRC WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo });
                Assert.Equal(20m, Convert.ToDecimal(oRC.Rows[0]["FCXrcFAmt"]));
                Assert.Equal(170m, Convert.ToDecimal(oRC.Rows[0]["FCXrcChg"]));
                RcvPaymentSaleLeftTests.C_PRCxCancel(oRcv);
            }
        }
    }
}
