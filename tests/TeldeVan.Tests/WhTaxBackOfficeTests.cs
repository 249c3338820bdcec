using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Forms;
using Xunit;
using static TeldeVan.Tests.TaxFromHomeTests;

namespace TeldeVan.Tests
{
    /// <summary>A certificate of the back office reopened on this POS with the buyer's address it was made with.</summary>
    public class WhTaxBackOfficeTests : IDisposable
    {
        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// WT0000124000001 of the back office (buyer Suda Rakthai, tax number 0105551234567, in no
        /// customer address the master download brings), opened with wWhTax's search: no error, its
        /// buyer, address, line and amounts are shown, and the reprint hands the report the
        /// buyer's name and address.
        /// </summary>
        [Fact]
        public void WhTax_OfBackOffice_OpenedAndReprintedWithBuyerAddress()
        {
            cTestUI.C_PRCoLogin();
            wWhTax oForm = C_OPNoFromHome<wWhTax>("Withholding Tax");
            try
            {
                Assert.Empty(cTestLog.C_RUNaErrors(() => C_OPNxOnlineDoc(oForm, "WT0000124000001")));
                foreach (string[] atBox in new[] { new[] { "otbDocNo", "WT0000124000001" }, new[] { "otbCstName", "Suda Rakthai" }, new[] { "otbCstTaxName", "Suda Rakthai" },
                    new[] { "otbAddV1No", "99/1" }, new[] { "otbAddV1Road", "Sukhumvit" }, new[] { "otbAddV1PostCode", "10200" }, new[] { "otbTotalWhtAmt", "19.63" }, new[] { "olaGrand", "680.37" } })
                {
                    Assert.Equal(atBox[1], ((System.Windows.Forms.Control)C_GEToField(oForm, atBox[0])).Text);
                }
                C1.Win.C1FlexGrid.C1FlexGrid ogdDataPdt = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oForm, "ogdDataPdt");
                Assert.Equal("Dish soap 500 ml", ogdDataPdt.GetData(ogdDataPdt.Rows.Fixed, "otbColPdtName"));

                DataRow oAddr = C_PRNoCertificate(oForm, "TPSTWhTaxAddress_L").Rows.Cast<DataRow>().Single();
                Assert.Equal("Suda Rakthai", oAddr["FTAddName"]);
                Assert.Equal("Sukhumvit", oAddr["FTAddV1Road"]);
                Assert.Equal("10200", oAddr["FTAddV1PostCode"]);
            }
            finally
            {
                oForm.Dispose();
            }
        }
    }
}
