using System;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Popup.All;
using Xunit;
using static TeldeVan.Tests.TaxFromHomeTests;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The form of the buyers' addresses that the start's settings give (in parts, as the back
    /// office serves them) in Full Tax and the certificates.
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

        /// <summary>The certificate printed with the screen's print button: the first row of ptTable that the report is handed.</summary>
        private static System.Data.DataRow C_PRNoCertificate(wWhTax poForm, string ptTable)
        {
            Stimulsoft.Report.StiReport oPrinted = null;
            Stimulsoft.Report.StiReport.PrintHandler = (oRpt, oSet) => oPrinted = oRpt;
            try
            {
                C_RUNxAnswer(() => C_CALxMethod(poForm, "ocmPrint_Click"), oDlg => false);
            }
            finally
            {
                Stimulsoft.Report.StiReport.PrintHandler = null;
            }
            return ((System.Data.DataTable)oPrinted.Dictionary.Data.Single(oData => oData.Key == ptTable).Value).Rows[0];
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

                Assert.Equal(tRoad, C_PRNoCertificate(oForm, "TPSTWhTaxAddress_L")["FTAddV1Road"]);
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
    }
}
