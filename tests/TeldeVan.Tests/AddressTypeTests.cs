using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Models.Database;
using TeldeVan.Popup.All;
using Xunit;
using static TeldeVan.Tests.TaxFromHomeTests;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The form of the buyers' addresses that the start's settings give (in parts, as the back
    /// office serves them) in Full Tax and the certificates, and a certificate of the back office
    /// reopened on this POS with its amounts.
    /// </summary>
    public class AddressTypeTests : IDisposable
    {
        public AddressTypeTests()
        {
            cTestUI.C_PRCoLogin();
            cVB.tVB_CstCode = "";
            cVB.nVB_DecShow = 2;
            cVB.tVB_PrinterName = "";
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>The customer picker (wCstSearch) of a screen: ptCstCode chosen.</summary>
        private static void C_PRCxPickCst(Form poForm, string ptCstCode)
        {
            C_RUNxAnswer(() => C_CALxMethod(poForm, "ocmSchCst_Click"), oDlg =>
            {
                if (!(oDlg is wCstSearch)) return false;
                DataGridView ogdList = (DataGridView)C_GEToField(oDlg, "ogdList");
                ogdList.CurrentCell = ogdList.Rows.Cast<DataGridViewRow>().Single(oRow => Convert.ToString(oRow.Cells["FTCstCode"].Value) == ptCstCode).Cells[0];
                ((Button)C_GEToField(oDlg, "ocmAccept")).PerformClick();
                return true;
            });
        }

        private static string C_GETtText(Form poForm, string ptBox)
        {
            return ((TextBox)C_GEToField(poForm, ptBox)).Text;
        }

        /// <summary>
        /// Full Tax from wHome: customer CST0002 chosen fills the buyer's name, tax number and the
        /// address in parts (names of its codes)
        /// </summary>
        [Fact]
        public void FullTax_CustomerChosen_FillsNameTaxNoAndAddress()
        {
            wFullTax oForm = C_OPNoFromHome<wFullTax>("Full Tax");
            try
            {
                C_PRCxPickCst(oForm, "CST0002");
                Assert.Equal("Suda Rakthai", C_GETtText(oForm, "otbCstTaxName"));
                Assert.Equal("3100100000012", C_GETtText(oForm, "otbCstTaxID"));
                Assert.Equal("99", C_GETtText(oForm, "otbAddV1No"));
                Assert.Equal("10", ((TextBox)C_GEToField(oForm, "otbAddV1PvnCode")).Tag);
                Assert.NotEqual("", C_GETtText(oForm, "otbAddV1PvnCode"));
                Assert.Equal("10200", C_GETtText(oForm, "otbAddV1PostCode"));
            }
            finally
            {
                oForm.Dispose();
            }
        }

        /// <summary>
        /// A certificate of CST0002 whose street was edited is printed with it, and the customer's
        /// address keeps it (the next certificate is filled with it)
        /// </summary>
        [Fact]
        public void WhTax_StreetEdited_KeptAndPrinted()
        {
            string tRoad = "Sukhumvit " + DateTime.Now.ToString("HHmmss");
            wWhTax oForm = C_OPNoFromHome<wWhTax>("Withholding Tax");
            try
            {
                ((ComboBox)C_GEToField(oForm, "ocbSchPdtBy")).SelectedIndex = 0;
                ((TextBox)C_GEToField(oForm, "otbPdtScan")).Text = "P0002";
                oForm.W_PRCxScan();
                ((TextBox)C_GEToField(oForm, "otbRefExt")).Text = "PO-31";
                C_PRCxPickCst(oForm, "CST0002");
                ((TextBox)C_GEToField(oForm, "otbAddV1Road")).Text = tRoad;
                C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmApprove_Click"), oDlg => false);
                string tDocNo = C_GETtText(oForm, "otbDocNo");
                Assert.False(string.IsNullOrEmpty(tDocNo));

                Assert.Equal(tRoad, C_PRNoCertificate(oForm, "TPSTWhTaxAddress_L").Rows[0]["FTAddV1Road"]);
            }
            finally
            {
                oForm.Dispose();
            }
            using (wWhTax oNext = new wWhTax())
            {
                C_PRCxPickCst(oNext, "CST0002");
                Assert.Equal(tRoad, C_GETtText(oNext, "otbAddV1Road"));
            }
        }

        /// <summary>
        /// A certificate of the login's branch and shift, saved as wWhTax saves it, made on POS ptPos:
        /// CST0002 (Suda Rakthai, 3100100000012), P0003, 19.63 withheld of 700.00.
        /// </summary>
        internal static void C_INSxWhTax(string ptDocNo, string ptPos)
        {
            Assert.True(new cWhTax().C_DATbInsertWht(new cmlTPSTWhTax
            {
                aoTPSTWhTaxHD = new List<cmlTPSTWhTaxHD> { new cmlTPSTWhTaxHD { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = ptDocNo, FDXshDocDate = DateTime.Now, FTPosCode = ptPos, FTShfCode = cVB.tVB_ShfCode, FTUsrCode = cVB.tVB_UsrCode, FTCstCode = "CST0002", FTXshVATInOrEx = "1", FTXshCshOrCrd = "1", FTXshStaDoc = "1", FTXshStaApv = "1", FNXshStaDocAct = 1, FCXshTotal = 700, FCXshVat = 45.79m, FCXshVatable = 654.21m, FCXshWpTax = 19.63m, FCXshGrand = 700 } },
                aoTPSTWhTaxHDCst = new List<cmlTPSTWhTaxHDCst> { new cmlTPSTWhTaxHDCst { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = ptDocNo, FTXshCstName = "Suda Rakthai", FTXshAddrTax = "3100100000012" } },
                aoTPSTWhTaxDT = new List<cmlTPSTWhTaxDT> { new cmlTPSTWhTaxDT { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = ptDocNo, FNXsdSeqNo = 1, FTPdtCode = "P0003", FCXsdNet = 700, FCXsdWhtRate = 3, FCXsdWhtAmt = 19.63m, FTXsdWhType = "2" } },
                aoTPSTWhTaxHDDocRef = new List<cmlTPSTWhTaxHDDocRef>()
            }));
        }

        /// <summary>
        /// A certificate of another POS (19.63 withheld of 700.00), uploaded, reopened on this POS
        /// from the back office with wWhTax's search: it shows its withheld amount, is reprinted
        /// with it and its total, and the upload of the reprint carries both
        /// </summary>
        [Fact]
        public void WhTax_ReopenedFromBackOffice_KeepsWithheldAndGrand()
        {
            string tDocNo = "WTT23" + DateTime.Now.ToString("HHmmssfff");
            // the back office's log of the certificates received: the headers of this one
            Func<List<Newtonsoft.Json.Linq.JToken>> C_GETaHD = () => Newtonsoft.Json.Linq.JArray.Parse(cTestUI.C_GETtUploadLog("log_WhTax.json"))
                .SelectMany(oLog => oLog["body"].SelectTokens("$..aoTPSTWhTaxHD[*]")).Where(oHD => (string)oHD["FTXshDocNo"] == tDocNo).ToList();
            C_INSxWhTax(tDocNo, "T23");
            cSale.C_PRCxAdd2TmpLogChg(122, tDocNo, false);
            new cSyncData().C_PRCxSyncUld(false);
            Assert.True(cTestMQ.C_WAITbFor(() => C_GETaHD().Count == 1, 60000));
            // this POS afresh: the certificate is not here
            foreach (string tTbl in new[] { "TPSTWhTaxHD", "TPSTWhTaxHDCst", "TPSTWhTaxDT" })
            {
                new cDatabase().C_SETnDataQueryPrm("DELETE FROM " + tTbl + " WHERE FTXshDocNo = @ptDoc", new { ptDoc = tDocNo });
            }

            wWhTax oForm = C_OPNoFromHome<wWhTax>("Withholding Tax");
            try
            {
                C_OPNxOnlineDoc(oForm, tDocNo);
                Assert.Equal("19.63", C_GETtText(oForm, "otbTotalWhtAmt"));

                // reprinted: the report is handed the header with both amounts
                System.Data.DataRow oHD = C_PRNoCertificate(oForm, "TPSTWhTaxHD").Rows[0];
                Assert.Equal(19.63m, Convert.ToDecimal(oHD["FCXshWpTax"]));
                Assert.Equal(700m, Convert.ToDecimal(oHD["FCXshGrand"]));
            }
            finally
            {
                oForm.Dispose();
            }

            // the print queues the certificate again and its upload runs: the back office receives both amounts
            Assert.True(cTestMQ.C_WAITbFor(() => C_GETaHD().Count == 2, 60000));
            Assert.Equal(19.63m, (decimal)C_GETaHD()[1]["FCXshWpTax"]);
            Assert.Equal(700m, (decimal)C_GETaHD()[1]["FCXshGrand"]);
        }
    }
}
