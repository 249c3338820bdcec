using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Popup.wPayment;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Receive payment (JOBS 9) and payment of a document (JOBS 10): receipt numbering, the pay
    /// lines and their change, the currency rate of wChooseRate.
    /// </summary>
    public class RcvPaymentTests
    {
        public RcvPaymentTests()
        {
            cTestUI.C_OPNxDB();
            cVB.oVB_GBResource = new ResourceManager(typeof(Resources_String.Global.resGlobal_EN));
            cVB.nVB_Language = 2;
            cVB.nVB_DecShow = 2;
            cVB.nVB_DecSaveRate = 4;
            cVB.tVB_PosCode = "T9";
            cVB.tVB_BchCode = "B09";
            cVB.tVB_AgnCode = "A09";
            cVB.tVB_ShpCode = "";
            cVB.tVB_UsrCode = "tester";
            cVB.tVB_BchName = "Branch 9";
            cVB.tVB_SaleDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A receipt with its work tables (TSPHDT9, TSPRCT9) and one header of 100.00 due.
        /// </summary>
        private static cRcvPayment C_GEToReceipt(string ptDocNo)
        {
            cRcvPayment oRcv = new cRcvPayment();
            cDatabase oDB = new cDatabase();
            oDB.C_PRCxCreateDatabaseTmp("TARTSpHD", cRcvPayment.tC_TblSpHD);
            oDB.C_PRCxCreateDatabaseTmp("TARTSpRC", cRcvPayment.tC_TblSpRC);
            oDB.C_SETnDataQueryPrm("INSERT INTO " + cRcvPayment.tC_TblSpHD + " (FTAgnCode, FTBchCode, FTXshDocNo, FCXshTotal, FCXshAmt) VALUES ('A09', 'B09', @ptDoc, 100, 100)",
                new { ptDoc = ptDocNo });
            oRcv.oC_SpHD = new cmlTARTSpHD { FTAgnCode = "A09", FTBchCode = "B09", FTXshDocNo = ptDocNo, FCXshTotal = 100, FCXshAmt = 100 };
            cRcvPayment.tC_DocNo = ptDocNo;
            cRcvPayment.bC_SetComplete = false;
            cVB.oVB_RcvPayment = oRcv;
            cVB.cVB_AmtTotalCal = 100m;
            return oRcv;
        }

        /// <summary>
        /// JOBS 9: the receipt number is the TCNTAuto prefix, the POS and the next running number
        /// after the highest one of the posted receipts (TARTSpHD) and the work table.
        /// </summary>
        [Fact]
        public void C_GENtDocNo_FollowsHighestReceipt()
        {
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNTAuto WHERE FTSatTblName = 'TARTSpHD'", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNTAuto (FTSatTblName, FTSatStaDocType, FTSatStaDefUsage, FTSatDefChar, FTSatDefBch, FTSatDefPosShp, FTSatDefYear, FTSatDefMonth, FTSatDefDay, FTSatDefSep, FTSatDefNum)"
                + " VALUES ('TARTSpHD', '1', '1', 'RP', '0', '0', '0', '0', '0', '0', '00000')", null);
            oDB.C_SETnDataQueryPrm("DELETE FROM TARTSpHD WHERE FTBchCode = 'B09'", null);
            cRcvPayment oRcv = C_GEToReceipt("X");
            oDB.C_SETnDataQueryPrm("DELETE FROM " + cRcvPayment.tC_TblSpHD, null);

            Assert.Equal("RPT900001", oRcv.C_GENtDocNo(1));

            oDB.C_SETnDataQueryPrm("INSERT INTO TARTSpHD (FTAgnCode, FTBchCode, FTXshDocNo) VALUES ('A09', 'B09', 'RPT900041')", null);
            Assert.Equal("RPT900042", oRcv.C_GENtDocNo(1));
        }

        /// <summary>
        /// JOBS 10: paying 150.00 cash on 100.00 due writes a line of 100.00 net with 50.00 change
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
        /// JOBS 10, rate rule: wChooseRate (mode 2) shows the amount due in the currency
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
                otbAmt.Text = "40";
                typeof(wChooseRate).GetMethod("ocmAccept_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(oRate, new object[] { oRate, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, oRate.DialogResult);
                Assert.Equal(40m, oRate.rcPayAmt);
                Assert.Equal(10.15m, oRate.rcChage);
            }
        }

        /// <summary>
        /// JOBS 9 and 10 from wHome: the receive-payment screen opens on a new receipt, and the
        /// payment screen opens on it with the amount due.
        /// </summary>
        [Fact]
        public void wRcvPayment_OpensAndPaysThroughPaymentDoc()
        {
            using (Forms.wRcvPayment oRcv = new Forms.wRcvPayment())
            {
                oRcv.Show();
                Assert.True(oRcv.Visible);
                C_GEToReceipt("RPT9FORM1");
                cVB.cVB_Amount = 100m;
                using (Forms.wPaymentDoc oPay = new Forms.wPaymentDoc())
                {
                    oPay.Show();
                    TextBox otbAmount = (TextBox)oPay.Controls.Find("otbAmount", true).First();
                    Assert.Equal(100m, Convert.ToDecimal(otbAmount.Text));
                }
            }
        }

        /// <summary>
        /// Call a private handler (button click ...) of a screen.
        /// </summary>
        private static void C_CALxMethod(object poObj, string ptName, object poSender = null)
        {
            poObj.GetType().GetMethod(ptName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Invoke(poObj, new object[] { poSender, EventArgs.Empty });
        }

        /// <summary>
        /// The pay-type button of wPaymentDoc for a pay function of the seeded list (cVB.oVB_PayType):
        /// named "ocm-" + its code and flags, as W_GETxPaymentType names it.
        /// </summary>
        private static Button C_GEToPayButton(string ptCallByName)
        {
            cmlTPSMFunc oFunc = cVB.oVB_PayType.First(oPay => oPay.FTGdtCallByName == ptCallByName && oPay.FNLngID == cVB.nVB_Language);
            return new Button { Name = "ocm-" + oFunc.FTSysCode, Tag = oFunc.FTGdtCallByName, Text = oFunc.FTGdtName };
        }

        /// <summary><c>nW_Step</c> Pay steps done on the payment screen (0 none, 1 currency, 2 cash).</summary>
        private int nW_Step;
        /// <summary><c>bW_Rate</c> The currency popup was answered.</summary>
        private bool bW_Rate;

        /// <summary>
        /// Once wPaymentDoc is open: pay in the currency, then 500.00 in cash.
        /// </summary>
        private void C_PRCxPayTick()
        {
            Forms.wPaymentDoc oPay = Application.OpenForms.OfType<Forms.wPaymentDoc>().FirstOrDefault(oForm => oForm.Visible);
            if (oPay == null || nW_Step != 0) return;
            nW_Step = 1;
            C_CALxMethod(oPay, "ocmPaymentType_Click", C_GEToPayButton("C_KBDxCurrency"));
            Assert.Equal(330m, cVB.cVB_AmtTotalCal);
            oPay.Controls.Find("otbAmount", true).First().Text = "500.00";
            C_CALxMethod(oPay, "ocmPaymentType_Click", C_GEToPayButton("C_KBDxCash"));
            nW_Step = 2;
        }

        /// <summary>
        /// Answer the currency popup (wChooseRate) with 20 US dollars; a timer of its own, as the
        /// pay step that opened it waits for it.
        /// </summary>
        private void C_PRCxRateTick()
        {
            wChooseRate oRate = Application.OpenForms.OfType<wChooseRate>().FirstOrDefault(oForm => oForm.Visible);
            if (oRate != null && !bW_Rate)
            {
                bW_Rate = true;
                // three currencies a page: the next page until US dollar shows
                System.Windows.Forms.Control oTile = null;
                for (int nPage = 0; nPage < 10 && oTile == null; nPage++)
                {
                    oTile = oRate.Controls.Find("olaRteCode", true).FirstOrDefault(oLa => oLa.Text == "USD");
                    if (oTile == null) C_CALxMethod(oRate, "ocmNext_Click");
                }
                while (!(oTile is TeldeVan.Control.uExchangeRate)) oTile = oTile.Parent;
                C_CALxMethod(oTile, "uExchangeRate_Click");
                oRate.Controls.Find("otbAmt", true).First().Text = "20";
                C_CALxMethod(oRate, "ocmAccept_Click");
            }
        }

        /// <summary>
        /// A step that failed leaves no popup waiting: the payment popups are cancelled.
        /// </summary>
        private static void C_PRCxCancelPopups()
        {
            foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(oForm => oForm is wChooseRate || oForm is Forms.wPaymentDoc).ToList())
            {
                oForm.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// JOBS 9 and 10 end to end: Receive Payment numbers a new receipt; Payment opens wPaymentDoc on
        /// 1,000.00 due; 20 US dollars from wChooseRate (33.50) pay 670.00, then 500.00 cash pays the
        /// remaining 330.00 with 170.00 change; the receipt is written to TARTSpHD paid in full with
        /// both pay lines, and printed.
        /// </summary>
        [Fact]
        public void ocmPayment_PaysInCurrencyAndCashAndWritesReceipt()
        {
            cDatabase oDB = new cDatabase();
            using (Forms.wRcvPayment oRcv = new Forms.wRcvPayment())
            {
                oRcv.Show();
                string tDocNo = cRcvPayment.tC_DocNo;
                Assert.Matches("^RPT9[0-9]{5}$", tDocNo);
                // the documents gathered come to 1,000.00, all of it paid now
                ((Label)oRcv.Controls.Find("olaNetTotalAmt", true).First()).Text = "1,000.00";
                ((TextBox)oRcv.Controls.Find("otbPayAmt", true).First()).Text = "1,000.00";

                nW_Step = 0;
                bW_Rate = false;
                Exception oTickEx = null;
                Timer oRateTimer = new Timer { Interval = 200 };
                oRateTimer.Tick += (s, e) =>
                {
                    try
                    {
                        C_PRCxRateTick();
                    }
                    catch (Exception oEx)
                    {
                        oTickEx = oTickEx ?? oEx;
                        C_PRCxCancelPopups();
                    }
                };
                Timer oTimer = new Timer { Interval = 200 };
                oTimer.Tick += (s, e) =>
                {
                    try
                    {
                        C_PRCxPayTick();
                    }
                    catch (Exception oEx)
                    {
                        oTickEx = oTickEx ?? oEx;
                        C_PRCxCancelPopups();
                    }
                };
                oRateTimer.Start();
                oTimer.Start();
                List<string> atMsg;
                try
                {
                    atMsg = cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(oRcv, "ocmPayment_Click"));
                }
                finally
                {
                    oTimer.Stop();
                    oTimer.Dispose();
                    oRateTimer.Stop();
                    oRateTimer.Dispose();
                }

                Assert.Null(oTickEx);
                Assert.True(bW_Rate);
                Assert.Equal(2, nW_Step);
                Assert.Empty(atMsg);
                Assert.Equal(170m, cVB.cVB_Change);
                DataTable oHD = oDB.C_GEToDataTablePrm("SELECT FTXshStaDoc, FTXshStaPaid, FCXshMnyCsh, FCXshPay FROM TARTSpHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo });
                Assert.Single(oHD.Rows);
                Assert.Equal("1", oHD.Rows[0]["FTXshStaDoc"]);
                Assert.Equal("3", oHD.Rows[0]["FTXshStaPaid"]);
                Assert.Equal(1000m, Convert.ToDecimal(oHD.Rows[0]["FCXshPay"]));
                DataTable oRC = oDB.C_GEToDataTablePrm("SELECT FTRcvCode, FTRteCode, FCXrcFAmt, FCXrcNet, FCXrcChg FROM TARTSpRC WHERE FTXshDocNo = @ptDoc ORDER BY FNXrcSeqNo", new { ptDoc = tDocNo });
                Assert.Equal(2, oRC.Rows.Count);
                Assert.Equal("USD", oRC.Rows[0]["FTRteCode"]);
                Assert.Equal(20m, Convert.ToDecimal(oRC.Rows[0]["FCXrcFAmt"]));
                Assert.Equal(670m, Convert.ToDecimal(oRC.Rows[0]["FCXrcNet"]));
                Assert.Equal(330m, Convert.ToDecimal(oRC.Rows[1]["FCXrcNet"]));
                Assert.Equal(170m, Convert.ToDecimal(oRC.Rows[1]["FCXrcChg"]));
            }
        }

        /// <summary>
        /// JOBS 9 print: the receipt slip printed on a page (cRcvPayment prints it through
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
        /// JOBS 9 cancel: cancelling the receipt on the screen writes it to TARTSpHD with state 3.
        /// </summary>
        [Fact]
        public void ocmCancel_WritesReceiptCancelled()
        {
            using (Forms.wRcvPayment oRcv = new Forms.wRcvPayment())
            {
                oRcv.Show();
                string tDocNo = cRcvPayment.tC_DocNo;
                Assert.False(string.IsNullOrEmpty(tDocNo));

                cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(oRcv, "ocmCancel_Click"));

                Assert.Equal("3", new cDatabase().C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TARTSpHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }, 60));
            }
        }
    }
}
