using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Popup.wPayment;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Receive payment and payment of a document: the pay lines and their
    /// change, the currency rate of wChooseRate, the slip, cancel.
    /// </summary>
    public class RcvPaymentTests : IDisposable
    {
        public RcvPaymentTests()
        {
            cTestUI.C_PRCoLogin();
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// A receipt with its work tables (TSPHDT17, TSPRCT17) and one header of 100.00 due.
        /// </summary>
        private static cRcvPayment C_GEToReceipt(string ptDocNo)
        {
            cRcvPayment oRcv = new cRcvPayment();
            cDatabase oDB = new cDatabase();
            oDB.C_PRCxCreateDatabaseTmp("TARTSpHD", cRcvPayment.tC_TblSpHD);
            oDB.C_PRCxCreateDatabaseTmp("TARTSpRC", cRcvPayment.tC_TblSpRC);
            oDB.C_SETnDataQueryPrm("INSERT INTO " + cRcvPayment.tC_TblSpHD + " (FTAgnCode, FTBchCode, FTXshDocNo, FCXshTotal, FCXshAmt) VALUES ('00001', '00001', @ptDoc, 100, 100)",
                new { ptDoc = ptDocNo });
            oRcv.oC_SpHD = new cmlTARTSpHD { FTAgnCode = "00001", FTBchCode = "00001", FTXshDocNo = ptDocNo, FCXshTotal = 100, FCXshAmt = 100 };
            cRcvPayment.tC_DocNo = ptDocNo;
            cRcvPayment.bC_SetComplete = false;
            cVB.oVB_RcvPayment = oRcv;
            cVB.cVB_AmtTotalCal = 100m;
            return oRcv;
        }

        /// <summary>
        /// Paying 150.00 cash on 100.00 due writes a line of 100.00 net with 50.00 change
        /// and completes the receipt; a pay type that gives no change pays at most what is due.
        /// </summary>
        [Fact]
        public void C_KBDxCash_ComputesChangeAndCompletes()
        {
            C_GEToReceipt("RPT9CASH1");
            new cDatabase().C_SETnDataQueryPrm("DELETE FROM " + cRcvPayment.tC_TblSpRC, null);
            cPayment.tC_RcvCode = "001";
            cPayment.tC_FmtCode = "001";
            cPayment.tC_RcvName = "Cash";
            cPayment.bC_StaAlwRet = true;
            cVB.cVB_Amount = 150m;

            new cFunctionKeyboard().C_PRCxCallByName("C_KBDxCash");

            Assert.True(cVB.bVB_PaySuccess);
            Assert.Equal(50m, cVB.cVB_Change);
            Assert.True(cRcvPayment.bC_SetComplete);
            DataTable oRC = new cDatabase().C_GEToDataQuery("SELECT FCXrcAmt, FCXrcNet, FCXrcChg FROM " + cRcvPayment.tC_TblSpRC + " WHERE FTXshDocNo = 'RPT9CASH1'");
            Assert.Single(oRC.Rows);
            Assert.Equal(100m, Convert.ToDecimal(oRC.Rows[0]["FCXrcNet"]));
            Assert.Equal(50m, Convert.ToDecimal(oRC.Rows[0]["FCXrcChg"]));

            C_GEToReceipt("RPT9CASH2");
            cPayment.bC_StaAlwRet = false;
            cVB.cVB_Amount = 150m;
            Assert.True(cPayment.C_PRCbAddPayDoc(cVB.cVB_Amount));
            Assert.Equal(100m, cVB.cVB_Amount);
            Assert.Equal(0m, cVB.cVB_Change);
        }

        /// <summary>
        /// Rate rule: wChooseRate (mode 2) shows the amount due in the currency
        /// (1000.00 at 33.5 = 29.8507), and tendering 40 in it gives the change in that currency.
        /// </summary>
        [Fact]
        public void wChooseRate_ConvertsAmountAndChange()
        {
            DataTable oList = new DataTable();
            oList.Columns.Add("FTRteCode", typeof(string));
            oList.Columns.Add("FTRteType", typeof(string));
            oList.Columns.Add("FTRteName", typeof(string));
            oList.Columns.Add("FCRteRate", typeof(decimal));
            oList.Columns.Add("FCRteFraction", typeof(decimal));
            oList.Columns.Add("FTImgObj", typeof(string));
            oList.Columns.Add("cAmt", typeof(decimal));
            oList.Columns.Add("cMaxChg", typeof(decimal));
            oList.Columns.Add("cRteMed", typeof(decimal));
            oList.Rows.Add("ZZT", "3", "Test dollar", 33.5m, 0m, null, 1000m, 1000m, 0m);
            cPayment.bC_StaPayLast = false;

            using (wChooseRate oRate = new wChooseRate(2, oList))
            {
                Assert.Equal(29.8507m, oRate.rcAmtOfRate);
                TextBox otbAmt = (TextBox)oRate.Controls.Find("otbAmt", true).First();
                // the amount box takes digits only
                KeyPressEventArgs oKey = new KeyPressEventArgs('a');
                typeof(System.Windows.Forms.Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(otbAmt, new object[] { oKey });
                Assert.True(oKey.Handled);
                otbAmt.Text = "40";
                typeof(wChooseRate).GetMethod("ocmAccept_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(oRate, new object[] { oRate, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, oRate.DialogResult);
                Assert.Equal(40m, oRate.rcPayAmt);
                Assert.Equal(10.15m, oRate.rcChage);
            }
        }

        /// <summary>
        /// Print: the receipt slip printed on a page (cRcvPayment prints it through
        /// System.Drawing.Printing) carries the number, customer, the documents paid, the total
        /// and the pay line with its change.
        /// </summary>
        [Fact]
        public void C_PRNxRcvPaymentSlip_PrintsReceiptData()
        {
            cRcvPayment oRcv = C_GEToReceipt("RPT9PRN1");
            oRcv.oC_SpHD.FTCstCode = "C09";
            oRcv.oC_SpHDCst = new cmlTARTSpHDCst { FTXshCtrName = "Somchai" };
            oRcv.aoC_SpDT = new List<cmlTARTSpDT>
            {
                new cmlTARTSpDT { FNXsdSeqNo = 2, FTXsdInvNo = "CN9-0001", FCXsdInvPay = -20m },
                new cmlTARTSpDT { FNXsdSeqNo = 1, FTXsdInvNo = "SL9-0001", FCXsdInvPay = 120m },
            };
            oRcv.aoC_SpRC = new List<cmlTARTSpRC> { new cmlTARTSpRC { FNXrcSeqNo = 1, FTRcvName = "Cash", FCXrcAmt = 150m, FCXrcChg = 50m } };

            List<string> atLine = cPrint.C_GETaRcvPaymentSlip(oRcv).Select(atCol => (atCol[0] + "|" + atCol[1]).Trim()).ToList();
            Assert.StartsWith("RPT9PRN1|", atLine[1]);
            Assert.Equal("C09 Somchai|", atLine[2]);
            Assert.True(atLine.IndexOf("SL9-0001|120.00") < atLine.IndexOf("CN9-0001|-20.00"));
            Assert.Contains("Total|100.00", atLine);
            Assert.True(atLine.IndexOf("Change|50.00") == atLine.IndexOf("Cash |150.00") + 1);

            // The page the print handler draws is not blank.
            using (System.Drawing.Bitmap oPage = new System.Drawing.Bitmap(300, 400))
            using (System.Drawing.Graphics oG = System.Drawing.Graphics.FromImage(oPage))
            {
                oG.Clear(System.Drawing.Color.White);
                cPrint.C_PRNxRcvPaymentSlip(oG, oRcv);
                Assert.NotEqual(System.Drawing.Color.White.ToArgb(), Enumerable.Range(0, 300 * 60).Select(n => oPage.GetPixel(n % 300, n / 300).ToArgb()).Min());
            }
        }

        /// <summary>
        /// Cancel: cancelling the receipt on the screen writes it to TARTSpHD with state 3.
        /// </summary>
        [Fact]
        public void ocmCancel_WritesReceiptCancelled()
        {
            using (Forms.wRcvPayment oRcv = new Forms.wRcvPayment())
            {
                oRcv.Show();
                string tDocNo = cRcvPayment.tC_DocNo;
                Assert.False(string.IsNullOrEmpty(tDocNo));

                cTestUI.C_RUNaCloseMsg(() => RcvPaymentFlowTests.C_CALxMethod(oRcv, "ocmCancel_Click"));

                Assert.Equal("3", new cDatabase().C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TARTSpHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }, 60));
            }
        }
    }
}
