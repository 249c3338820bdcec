using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Models.Database;
using TeldeVan.Popup.wSaleInternal;
using Xunit;
using static TeldeVan.Tests.TaxFromHomeTests;

namespace TeldeVan.Tests
{
    /// <summary>A reopened certificate lists its own attached files only (issue 37, part 3).</summary>
    public class WhTaxReopenFilesTests : IDisposable
    {
        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// Two certificates of the branch, saved as wWhTax saves them, the first with a file: from
        /// wHome, the first opened with the search (its file listed), then the second, which lists none.
        /// </summary>
        [Fact]
        public void WhTax_WithoutFiles_OpenedAfterOneWithFiles_ListsNone()
        {
            cTestUI.C_PRCoLogin();
            string tRun = DateTime.Now.ToString("HHmmssfff");
            string[] atDoc = { "T47F" + tRun, "T47N" + tRun };
            foreach (string tDoc in atDoc)
            {
                Assert.True(new cWhTax().C_DATbInsertWht(new cmlTPSTWhTax
                {
                    aoTPSTWhTaxHD = new List<cmlTPSTWhTaxHD> { new cmlTPSTWhTaxHD { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tDoc, FDXshDocDate = DateTime.Now, FTXshVATInOrEx = "1", FTXshStaDoc = "1", FTXshStaApv = "1", FNXshStaDocAct = 1, FTCstCode = "CST0001", FCXshTotal = 107, FCXshVat = 7, FCXshVatable = 100, FCXshWpTax = 3, FCXshGrand = 107 } },
                    aoTPSTWhTaxHDCst = new List<cmlTPSTWhTaxHDCst> { new cmlTPSTWhTaxHDCst { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tDoc, FTXshCstName = "Customer", FTXshAddrTax = "1100100000001" } },
                    aoTPSTWhTaxDT = new List<cmlTPSTWhTaxDT> { new cmlTPSTWhTaxDT { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tDoc, FNXsdSeqNo = 1, FTPdtCode = "P0001", FCXsdNet = 107, FCXsdWhtRate = 3, FCXsdWhtAmt = 3, FTXsdWhType = "2" } },
                    aoTPSTWhTaxHDDocRef = new List<cmlTPSTWhTaxHDDocRef>()
                }));
            }
            Assert.True(new cFileAttach().C_INSbFileAttach("TPSTTaxHD", atDoc[0], cVB.tVB_BchCode, @"C:\Docs\scan1.pdf"));

            wWhTax oForm = C_OPNoFromHome<wWhTax>("Withholding Tax");
            try
            {
                C1.Win.C1FlexGrid.C1FlexGrid ogdDataAttach = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oForm, "ogdDataAttach");
                foreach (string tDoc in atDoc)
                {
                    // the search's tab of this terminal's documents, found by its number
                    C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmSchDoc_Click"), oDlg =>
                    {
                        if (!(oDlg is wBwsDoc oBws)) return false;
                        TabControl opnTapMain = (TabControl)C_GEToField(oBws, "opnTapMain");
                        opnTapMain.SelectedTab = opnTapMain.TabPages["opnTapLocal"];
                        oBws.otbFillter.Text = tDoc;
                        C_CALxMethod(oBws, "ocmSearch_Click");
                        C_CALxMethod(oBws, "ocmAccept_Click");
                        return true;
                    });
                    Assert.Equal(tDoc, ((TextBox)C_GEToField(oForm, "otbDocNo")).Text);
                    Assert.Equal(tDoc == atDoc[0] ? 1 : 0, ogdDataAttach.Rows.Count - ogdDataAttach.Rows.Fixed);
                }
            }
            finally
            {
                oForm.Dispose();
            }
        }
    }
}
