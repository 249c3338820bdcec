using System;
using TeldeVan.Class;
using TeldeVan.Forms;
using Xunit;
using static TeldeVan.Tests.TaxFromHomeTests;

namespace TeldeVan.Tests
{
    /// <summary>A reopened certificate lists its own attached files only.</summary>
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
                AddressTypeTests.C_INSxWhTax(tDoc, cVB.tVB_PosCode);
            }
            Assert.True(new cFileAttach().C_INSbFileAttach("TPSTTaxHD", atDoc[0], cVB.tVB_BchCode, @"C:\Docs\scan1.pdf"));

            wWhTax oForm = C_OPNoFromHome<wWhTax>("Withholding Tax");
            try
            {
                C1.Win.C1FlexGrid.C1FlexGrid ogdDataAttach = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oForm, "ogdDataAttach");
                foreach (string tDoc in atDoc)
                {
                    RcvPaymentPrintCancelTests.C_OPNxFromSearch(oForm, tDoc);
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
