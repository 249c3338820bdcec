using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Models.Database;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Withholding-tax certificate: made from a quotation, saved, cancelled; the amounts
    /// the screen computes
    /// </summary>
    public class WhTaxTests : IDisposable
    {
        private const string tC_Bch = "T08";

        public WhTaxTests()
        {
            cTestUI.C_PRCoLogin(tC_Bch);
            cVB.nVB_DecShow = 2;
            cVB.nVB_DecSave = 4;
            cVB.tVB_API2ARDoc = "";
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// Quotation T08SQ0001 of branch T08: one VAT line of 107.00 (VAT 7 %, included) of a
        /// product that may be withheld
        /// </summary>
        private static void C_SETxQuotation()
        {
            cDatabase oDB = new cDatabase();
            foreach (string tTbl in new[] { "TARTSqHD", "TARTSqHDCst", "TARTSqDT", "TPSTWhTaxHD", "TPSTWhTaxHDCst", "TPSTWhTaxDT", "TPSTWhTaxHDDocRef" })
            {
                oDB.C_SETnDataQueryPrm("DELETE FROM " + tTbl + " WHERE FTBchCode = @ptBch", new { ptBch = tC_Bch });
            }
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNMPdt WHERE FTPdtCode = 'WHT01'", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNMPdt (FTPdtCode, FTPdtStaAlwWHTax) VALUES ('WHT01', '1')", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TARTSqHD (FTBchCode, FTXshDocNo, FDXshDocDate, FTXshVATInOrEx, FTXshCshOrCrd, FCXshGrand) VALUES (@ptBch, 'T08SQ0001', @pdDate, '1', '1', 107)",
                new { ptBch = tC_Bch, pdDate = new DateTime(2001, 2, 3) });
            oDB.C_SETnDataQueryPrm("INSERT INTO TARTSqDT (FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName, FTXsdBarCode, FTXsdVatType, FCXsdVatRate, FCXsdNetAfHD, FCXsdQty, FCXsdSetPrice)"
                + " VALUES (@ptBch, 'T08SQ0001', 1, 'WHT01', 'Service', 'WHT01', '1', 7, 107, 1, 107)", new { ptBch = tC_Bch });
        }

        private static object C_GEToField(wWhTax poForm, string ptName)
        {
            return typeof(wWhTax).GetField(ptName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(poForm);
        }

        /// <summary>
        /// Create: the quotation's line comes onto the screen with the default 3 %; the WHT is
        /// taken from the amount without VAT (107 incl. 7 % => 100 => 3.00) and the grand total is
        /// 107 - 3 = 104.00
        /// </summary>
        [Fact]
        public void W_DATxLoadQuotation_ComputesWhtOnVatableAmount()
        {
            C_SETxQuotation();
            using (wWhTax oForm = new wWhTax())
            {
                Assert.True(oForm.W_DATxLoadQuotation("T08SQ0001"));
                C1.Win.C1FlexGrid.C1FlexGrid oGrid = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oForm, "ogdDataPdt");
                Assert.Equal(1, oGrid.Rows.Count - oGrid.Rows.Fixed);
                Assert.Equal("3.00", oGrid.GetData(oGrid.Rows.Fixed, "otbColPdtWhtAmt").ToString());
                Assert.Equal("100.00", ((TextBox)C_GEToField(oForm, "otbTotalVatable")).Text);
                Assert.Equal("3.00", ((TextBox)C_GEToField(oForm, "otbTotalWhtAmt")).Text);
                Assert.Equal("104.00", ((Label)C_GEToField(oForm, "olaGrand")).Text);
            }
        }

        /// <summary>
        /// Create from a quotation with VAT excluded: a VAT line of 100.00 (7 %) and a non-VAT
        /// line of 50.00; the VAT box shows the 7.00 of the VAT line, the total takes in both lines
        /// (100 + 7 + 50 = 157.00) and the grand total is 157 - 3 = 154.00
        /// </summary>
        [Fact]
        public void W_DATxLoadQuotation_VatExcludedWithNonVatLine_ShowsVatAndWholeTotal()
        {
            C_SETxQuotation();
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("UPDATE TARTSqHD SET FTXshVATInOrEx = '2' WHERE FTXshDocNo = 'T08SQ0001'", null);
            oDB.C_SETnDataQueryPrm("UPDATE TARTSqDT SET FCXsdNetAfHD = 100, FCXsdSetPrice = 100 WHERE FTXshDocNo = 'T08SQ0001'", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TARTSqDT (FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName, FTXsdBarCode, FTXsdVatType, FCXsdVatRate, FCXsdNetAfHD, FCXsdQty, FCXsdSetPrice)"
                + " VALUES (@ptBch, 'T08SQ0001', 2, 'WHT01', 'Fee', 'WHT01', '2', 0, 50, 1, 50)", new { ptBch = tC_Bch });
            using (wWhTax oForm = new wWhTax())
            {
                Assert.True(oForm.W_DATxLoadQuotation("T08SQ0001"));
                Assert.Equal("150.00", ((TextBox)C_GEToField(oForm, "otbTotalVatable")).Text);
                Assert.Equal("7.00", ((TextBox)C_GEToField(oForm, "otbTotalVat")).Text);
                Assert.Equal("3.00", ((TextBox)C_GEToField(oForm, "otbTotalWhtAmt")).Text);
                Assert.Equal("157.00", ((Label)C_GEToField(oForm, "olaTotal")).Text);
                Assert.Equal("154.00", ((Label)C_GEToField(oForm, "olaGrand")).Text);
            }
        }

        /// <summary>
        /// Create from a quotation only the back office holds (/Quotation/Download of the
        /// stand-in): the download lands in the TARTSq*Tmp tables with every field of its models
        /// and its two lines come onto the screen
        /// </summary>
        [Fact]
        public void W_DATxLoadQuotation_FromBackOffice()
        {
            cVB.tVB_API2ARDoc = System.Configuration.ConfigurationManager.AppSettings["API2ARDoc"];
            cTestUI.C_DELxLogin();
            cTestUI.C_PRCoLogin();
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("UPDATE TCNMPdt SET FTPdtStaAlwWHTax = '1' WHERE FTPdtCode IN ('P0001', 'P0002')", null);
            using (wWhTax oForm = new wWhTax())
            {
                bool bLoaded = false;
                cTestUI.C_RUNaCloseMsg(() => bLoaded = oForm.W_DATxLoadQuotation("SQ0000124000001"));
                Assert.True(bLoaded);
                Assert.Equal("09:30", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshDocTime FROM TARTSqHDTmp WHERE FTXshDocNo = 'SQ0000124000001'", null));
                Assert.Equal(2, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TARTSqDTTmp WHERE FTXshDocNo = 'SQ0000124000001'", null));
                C1.Win.C1FlexGrid.C1FlexGrid oGrid = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oForm, "ogdDataPdt");
                Assert.Equal(2, oGrid.Rows.Count - oGrid.Rows.Fixed);
            }
        }

        /// <summary>
        /// From wHome, a certificate made from products scanned by code (P0002 189.00 and P0003
        /// 45.00, VAT 7 % included, the rate of their VAT code as downloaded): 3 % withheld of the
        /// price without VAT (234.00 => 218.69 => 6.56); the side menu's back button leads home.
        /// </summary>
        [Fact]
        public void FromHome_ProductsWithheldWithoutVat_MenuBackLeadsHome()
        {
            Button ocmWhTax = Application.OpenForms.OfType<wHome>().Single().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(oCmd => oCmd.Text == "Withholding Tax");
            ocmWhTax.PerformClick();
            wWhTax oForm = Application.OpenForms.OfType<wWhTax>().Single();
            ((ComboBox)C_GEToField(oForm, "ocbSchPdtBy")).SelectedIndex = 0;
            foreach (string tPdt in new[] { "P0002", "P0003" })
            {
                ((TextBox)C_GEToField(oForm, "otbPdtScan")).Text = tPdt;
                oForm.W_PRCxScan();
            }
            Assert.Equal("218.69", ((TextBox)C_GEToField(oForm, "otbTotalVatable")).Text);
            Assert.Equal("6.56", ((TextBox)C_GEToField(oForm, "otbTotalWhtAmt")).Text);

            Button ocmBack = ((TableLayoutPanel)C_GEToField(oForm, "opnMenuT")).Controls.OfType<Button>().Single(oCmd => Equals(oCmd.Tag, "C_KBDxBack"));
            Assert.Equal("Back", ocmBack.Text.Trim());
            ocmBack.PerformClick();
            Assert.True(oForm.IsDisposed);
            Assert.True(Application.OpenForms.OfType<wHome>().Single().Visible);
        }

        /// <summary>
        /// From wHome, a certificate of P0003 whose withheld total box the user emptied is
        /// approved: it is saved under its number with nothing withheld in its header.
        /// </summary>
        [Fact]
        public void FromHome_WithheldBoxEmptied_ApprovedWithNothingWithheld()
        {
            // on a POS of its own: the certificates of POS T17 are numbered alike and reopened by number
            cTestUI.C_DELxLogin();
            cTestUI.C_PRCoLogin(tC_Bch, "T08");
            wWhTax oForm = TaxFromHomeTests.C_OPNoFromHome<wWhTax>("Withholding Tax");
            try
            {
                ((ComboBox)C_GEToField(oForm, "ocbSchPdtBy")).SelectedIndex = 0;
                ((TextBox)C_GEToField(oForm, "otbPdtScan")).Text = "P0003";
                oForm.W_PRCxScan();
                foreach (string[] atBox in new[] { new[] { "otbRefExt", "PO-38" }, new[] { "otbCstTaxName", "Buyer Co." }, new[] { "otbCstTaxID", "0105553700001" }, new[] { "otbAddV1PostCode", "10200" } })
                {
                    ((TextBox)C_GEToField(oForm, atBox[0])).Text = atBox[1];
                }
                foreach (string[] atBox in new[] { new[] { "otbAddV1PvnCode", "10", "Bangkok" }, new[] { "otbAddV1DstCode", "1001", "Phra Nakhon" }, new[] { "otbAddV1SubDist", "100101", "Phra Borom Maha Ratchawang" } })
                {
                    TextBox otbBox = (TextBox)C_GEToField(oForm, atBox[0]);
                    otbBox.Tag = atBox[1]; otbBox.Text = atBox[2];
                }
                ((TextBox)C_GEToField(oForm, "otbTotalWhtAmt")).Text = "";
                TaxFromHomeTests.C_RUNxAnswer(() => TaxFromHomeTests.C_CALxMethod(oForm, "ocmApprove_Click"), oDlg => false);

                string tDocNo = ((TextBox)C_GEToField(oForm, "otbDocNo")).Text;
                Assert.Equal(0m, new cDatabase().C_GEToDataQueryPrm<decimal?>("SELECT FCXshWpTax FROM TPSTWhTaxHD WHERE FTBchCode = @ptBch AND FTXshDocNo = @ptDoc", new { ptBch = tC_Bch, ptDoc = tDocNo }));
            }
            finally
            {
                oForm.Dispose();
            }
        }

        /// <summary>A line removed from the grid leaves no WHT: totals go back to zero.</summary>
        [Fact]
        public void W_DATxDeletePdt_TotalsAgain()
        {
            C_SETxQuotation();
            using (wWhTax oForm = new wWhTax())
            {
                Assert.True(oForm.W_DATxLoadQuotation("T08SQ0001"));
                C1.Win.C1FlexGrid.C1FlexGrid oGrid = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oForm, "ogdDataPdt");
                oForm.W_DATxDeletePdt(oGrid.Rows.Fixed);
                Assert.Equal(0, oGrid.Rows.Count - oGrid.Rows.Fixed);
                Assert.Equal("0.00", ((TextBox)C_GEToField(oForm, "otbTotalWhtAmt")).Text);
            }
        }

        private static cmlTPSTWhTax C_GEToDoc(string ptDocNo)
        {
            return new cmlTPSTWhTax
            {
                aoTPSTWhTaxHD = new List<cmlTPSTWhTaxHD> { new cmlTPSTWhTaxHD { FTBchCode = tC_Bch, FTXshDocNo = ptDocNo, FTCstCode = "CST0001", FDXshDocDate = DateTime.Now, FTXshVATInOrEx = "1", FTXshStaDoc = "1", FTXshStaApv = "1", FNXshDocPrint = 0, FCXshTotal = 107, FCXshVat = 7, FCXshVatable = 100, FCXshWpTax = 3, FCXshGrand = 107 } },
                aoTPSTWhTaxHDCst = new List<cmlTPSTWhTaxHDCst> { new cmlTPSTWhTaxHDCst { FTBchCode = tC_Bch, FTXshDocNo = ptDocNo, FTXshCstName = "Customer", FTXshAddrTax = "1100100000001" } },
                aoTPSTWhTaxDT = new List<cmlTPSTWhTaxDT> { new cmlTPSTWhTaxDT { FTBchCode = tC_Bch, FTXshDocNo = ptDocNo, FNXsdSeqNo = 1, FTPdtCode = "WHT01", FCXsdNet = 107, FCXsdWhtRate = 3, FCXsdWhtAmt = 3, FTXsdWhType = "2" } },
                aoTPSTWhTaxHDDocRef = new List<cmlTPSTWhTaxHDDocRef> { new cmlTPSTWhTaxHDDocRef { FTBchCode = tC_Bch, FTXshDocNo = ptDocNo, FTXshRefDocNo = "T08SQ0001", FTXshRefType = "1", FTXshRefKey = "QUOTATION", FDXshRefDocDate = DateTime.Now } }
            };
        }

        /// <summary>
        /// Save: the number is the next of the branch and header, lines, customer and reference
        /// are written; reopened, the customer's tax address is the one of the POS's language.
        /// </summary>
        [Fact]
        public void C_DATbInsertWht_SavesNumberedDocument()
        {
            C_SETxQuotation();
            cWhTax oWhTax = new cWhTax();
            oWhTax.C_PRCbSetClearTmp();
            string tDocNo = oWhTax.C_GENtWhTaxDocNo();
            Assert.False(string.IsNullOrEmpty(tDocNo));
            Assert.True(oWhTax.C_DATbInsertWht(C_GEToDoc(tDocNo)));

            cDatabase oDB = new cDatabase();
            Assert.Equal(1, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TPSTWhTaxHD WHERE FTBchCode = @ptBch AND FTXshDocNo = @ptDoc", new { ptBch = tC_Bch, ptDoc = tDocNo }));
            Assert.Equal(3m, oDB.C_GEToDataQueryPrm<decimal>("SELECT FCXsdWhtAmt FROM TPSTWhTaxDT WHERE FTBchCode = @ptBch AND FTXshDocNo = @ptDoc", new { ptBch = tC_Bch, ptDoc = tDocNo }));
            Assert.Equal(1, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TPSTWhTaxHDCst WHERE FTBchCode = @ptBch AND FTXshDocNo = @ptDoc", new { ptBch = tC_Bch, ptDoc = tDocNo }));
            Assert.Equal(1, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TPSTWhTaxHDDocRef WHERE FTBchCode = @ptBch AND FTXshDocNo = @ptDoc", new { ptBch = tC_Bch, ptDoc = tDocNo }));
            // the next number follows the saved one
            Assert.NotEqual(tDocNo, oWhTax.C_GENtWhTaxDocNo());

            // reopened, a certificate of customer CST0001 (a number of this branch only) shows its
            // downloaded tax address in the POS's language (English)
            Assert.True(oWhTax.C_DATbInsertWht(C_GEToDoc("T08WHTADR")));
            using (wWhTax oForm = new wWhTax())
            {
                List<cmlTCNMTaxAddress> aoAddr = (List<cmlTCNMTaxAddress>)typeof(wWhTax).GetMethod("W_GETaTaxAddress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oForm, new object[] { "T08WHTADR" });
                Assert.Equal("Somchai Jaidee", aoAddr[0].FTAddName);
            }

            // printing raises the print count
            oWhTax.tC_DocNo = tDocNo;
            oWhTax.C_PRCxIncreasePrnCount();
            Assert.Equal(1, oDB.C_GEToDataQueryPrm<int>("SELECT FNXshDocPrint FROM TPSTWhTaxHD WHERE FTBchCode = @ptBch AND FTXshDocNo = @ptDoc", new { ptBch = tC_Bch, ptDoc = tDocNo }));
        }

        /// <summary>Cancel: an approved certificate ('1') becomes cancelled ('3'); another branch's is not touched.</summary>
        [Fact]
        public void W_PRCbCancelWhTax_CancelsApprovedDocumentOfBranch()
        {
            C_SETxQuotation();
            cWhTax oWhTax = new cWhTax();
            oWhTax.C_PRCbSetClearTmp();
            Assert.True(oWhTax.C_DATbInsertWht(C_GEToDoc("T08WHT0001")));
            cDatabase oDB = new cDatabase();

            Assert.True(oWhTax.W_PRCbCancelWhTax("XXX", "T08WHT0001"));
            Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTWhTaxHD WHERE FTXshDocNo = 'T08WHT0001'", null));

            Assert.True(oWhTax.W_PRCbCancelWhTax(tC_Bch, "T08WHT0001"));
            Assert.Equal("3", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTWhTaxHD WHERE FTXshDocNo = 'T08WHT0001'", null));
        }
    }
}
