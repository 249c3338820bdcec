/*
 * Tests the VAT rate and new-product paths through the real forms, between a login in the
 * constructor and a logout in Dispose. The first test resets sync item 4, runs Download master
 * twice and checks the rates, then scans a product into Withholding Tax. The second creates a
 * product in wNewPdt, submits it from wAddPdt, downloads master and reopens the barcode for
 * editing. Private controls and handlers are reached through ProductTests helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Models.Database;
using TeldeVan.Popup.wAddPdt;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// A second VAT rate of a VAT code and products sent from the POS
    /// as they come back with "Download master"
    /// </summary>
    public class VatRatePdtTests : IDisposable
    {
        public VatRatePdtTests()
        {
            cTestUI.C_PRCoLogin();
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// The back office serves two rates of the products' VAT code 00001 (10 % from 2024-01-01,
        /// 7 % from 2026-12-01): "Download master" loads both, a second one passes, and P0002
        /// scanned into a certificate takes the rate in force (189.00 incl. 7 % => 176.64)
        /// </summary>
        [Fact]
        public void DownloadMaster_SecondVatRate_LoadsAndCertificateTakesRateInForce()
        {
            cDatabase oDB = new cDatabase();
            // Clearing FDSynLast makes the next Download master include item 4, as the Contains
            // assertion requires.
            oDB.C_SETnDataQueryPrm("UPDATE TSysSyncData SET FDSynLast = NULL WHERE FNSynSeqNo = 4", null);
            List<cmlTSysSyncData> aoRun = SyncDataTests.C_PRCaDownloadMaster();
            Assert.Contains(aoRun, oItem => oItem.FNSynSeqNo == 4);
            // The success and maximum counts are compared as one "n/n" string, so a failure shows
            // both numbers, and every item run must succeed.
            Assert.Equal(aoRun.Count + "/" + aoRun.Count, cVB.nVB_SyncSuccess + "/" + cVB.nVB_SyncMax);
            // A second run must succeed fully too, and the count checked after it is still 2, so
            // loading the rates again adds no rows.
            aoRun = SyncDataTests.C_PRCaDownloadMaster();
            Assert.Equal(aoRun.Count + "/" + aoRun.Count, cVB.nVB_SyncSuccess + "/" + cVB.nVB_SyncMax);
            Assert.Equal(2, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TCNMVatRate WHERE FTVatCode = '00001'", null));

            // The button is found by its text inside the home form's only FlowLayoutPanel;
            // PerformClick opens wWhTax, which is taken from OpenForms and disposed at the end.
            Application.OpenForms.OfType<wHome>().Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(oCmd => oCmd.Text == "Withholding Tax").PerformClick();
            using (wWhTax oForm = Application.OpenForms.OfType<wWhTax>().Single())
            {
                ProductTests.C_GEToField<ComboBox>(oForm, "ocbSchPdtBy").SelectedIndex = 0;
                ProductTests.C_GEToField<TextBox>(oForm, "otbPdtScan").Text = "P0002";
                oForm.W_PRCxScan();
                C1FlexGrid ogdPdt = ProductTests.C_GEToField<C1FlexGrid>(oForm, "ogdDataPdt");
                Assert.Equal(1, ogdPdt.Rows.Count - ogdPdt.Rows.Fixed);
                Assert.Equal("7.00", ogdPdt.GetData(ogdPdt.Rows.Fixed, "otbColPdtVatRate").ToString());
                // 189.00 / 1.07 = 176.6355…, shown rounded to two places.
                Assert.Equal("176.64", ProductTests.C_GEToField<TextBox>(oForm, "otbTotalVatable").Text);
            }
        }

        /// <summary>
        /// A new product sent from wNewPdt (the POS marks it "checked online", '2') comes back
        /// active after "Download master", and its barcode typed again opens it filled for editing
        /// </summary>
        [Fact]
        public void NewPdt_SentProduct_ComesBackActive_EditOpensFilled()
        {
            // The barcode carries the time to the millisecond after "P31", so each run uses a
            // barcode not seen before.
            string tBar = "P31" + DateTime.Now.ToString("HHmmssfff");
            string tSqlCode = "SELECT FTPdtCode FROM TCNMPdtBar WHERE FTBarCode = @ptBar";
            cDatabase oDB = new cDatabase();
            using (wAddPdt oAdd = new wAddPdt())
            {
                using (wNewPdt oNew = new wNewPdt(oAdd, 0))
                {
                    Assert.Empty(ProductTests.C_SCNxNewBarcode(oNew, tBar));
                    ProductTests.C_GEToField<TextBox>(oNew, "otbPdtName").Text = "P31 Lemon tea";
                    Assert.Empty(ProductTests.C_ADDxBarcode(oNew, tBar, "00001", "Piece", "1", "10", "15"));
                    Assert.Empty(cTestUI.C_RUNaCloseMsg(() => ProductTests.C_CALxMethod(oNew, "ocmAccept_Click")));
                }
                // wAddPdt is shown and reloaded after wNewPdt has closed, so its grid lists the
                // saved product.
                oAdd.Show();
                oAdd.W_GETxLoadData();
                C1FlexGrid ogdList = ProductTests.C_GEToField<C1FlexGrid>(oAdd, "ogdBar");
                // Only rows named "P31 Lemon tea" are ticked, and every other row is unticked, so
                // only this product is submitted.
                for (int nRow = ogdList.Rows.Fixed; nRow < ogdList.Rows.Count; nRow++)
                {
                    ogdList.SetData(nRow, ogdList.Cols["ockColSel"].Index, Convert.ToString(ogdList.GetData(nRow, ogdList.Cols["otbColPdtName"].Index)) == "P31 Lemon tea");
                }
                cTestUI.C_RUNaCloseMsg(() =>
                {
                    ProductTests.C_CALxMethod(oAdd, "ocmSubmit_Click");
                    // The loop pumps messages for up to 20 seconds and ends early once the
                    // progress bar reaches 100 and TCNMPdtBar holds a product code for the
                    // barcode.
                    DateTime dEnd = DateTime.Now.AddSeconds(20);
                    while (DateTime.Now < dEnd && (ProductTests.C_GEToField<ProgressBar>(oAdd, "opgWait").Value < 100 || string.IsNullOrEmpty(oDB.C_GEToDataQueryPrm<string>(tSqlCode, new { ptBar = tBar }))))
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                });
            }
            // After Download master, the product found through its barcode must have
            // FTPdtStaActive "1".
            SyncDataTests.C_PRCaDownloadMaster();
            string tCode = oDB.C_GEToDataQueryPrm<string>(tSqlCode, new { ptBar = tBar });
            Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTPdtStaActive FROM TCNMPdt WHERE FTPdtCode = @ptCode", new { ptCode = tCode }));

            using (wAddPdt oAdd = new wAddPdt())
            using (wNewPdt oEdit = new wNewPdt(oAdd, 0))
            {
                // A new barcode opens a blank product first; then the saved barcode is typed and
                // Add pressed, the helper must return "Yes" then "No", and the form must show the
                // saved name and barcode.
                Assert.Empty(ProductTests.C_SCNxNewBarcode(oEdit, tBar + "N"));
                ProductTests.C_GEToField<TextBox>(oEdit, "otbBarcode").Text = tBar;
                Assert.Equal(new[] { "Yes", "No" }, ProductTests.C_RUNaAnswerYes(() => ProductTests.C_CALxMethod(oEdit, "ocmAdd_Click")));
                Assert.Equal("P31 Lemon tea", ProductTests.C_GEToField<TextBox>(oEdit, "otbPdtName").Text);
                C1FlexGrid ogdBar = ProductTests.C_GEToField<C1FlexGrid>(oEdit, "ogdBar");
                Assert.Equal(tBar, Convert.ToString(ogdBar.GetData(ogdBar.Rows.Fixed, "otbColBarcode")));
            }
        }
    }
}
