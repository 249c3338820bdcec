using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TeldeVan.Class;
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

        /// <summary>
        /// Two certificates of this POS found claimed by one upload pass, each with its buyer's
        /// tax address: the upload carries the address of each, not of the first only
        /// </summary>
        [Fact]
        public void WhTax_TwoClaimedInOnePass_UploadCarriesEachAddress()
        {
            cTestUI.C_PRCoLogin();
            string tRun = DateTime.Now.ToString("HHmmssfff");
            string[] atDoc = { "WTA1" + tRun, "WTA2" + tRun }, atTaxNo = { "A1" + tRun, "A2" + tRun };
            cDatabase oDB = new cDatabase();
            for (int nDoc = 0; nDoc < 2; nDoc++)
            {
                AddressTypeTests.C_INSxWhTax(atDoc[nDoc], cVB.tVB_PosCode);
                oDB.C_SETnDataQueryPrm("UPDATE TPSTWhTaxHDCst SET FTXshAddrTax = @ptTaxNo WHERE FTXshDocNo = @ptDoc", new { ptTaxNo = atTaxNo[nDoc], ptDoc = atDoc[nDoc] });
                oDB.C_SETnDataQueryPrm("INSERT INTO TPSTWhTaxAddress_L (FTAddTaxNo, FNLngID, FTCstCode, FTAddName) VALUES (@ptTaxNo, 1, 'CST0002', 'Suda Rakthai')", new { ptTaxNo = atTaxNo[nDoc] });
                cSale.C_PRCxAdd2TmpLogChg(122, atDoc[nDoc]);
            }
            // both claimed, as a pass finds them after an upload that did not go through
            oDB.C_SETnDataQueryPrm("UPDATE TCNTTmpLogChg SET FTLogStaPrc = '1' WHERE FNLogType = 122 AND FTLogDocNo IN (@ptDoc1, @ptDoc2)", new { ptDoc1 = atDoc[0], ptDoc2 = atDoc[1] });
            new cSyncData().C_PRCxSyncUld(false);

            // the back office's log of the certificates received: the addresses sent with the first
            Func<List<string>> C_GETaTaxNo = () => JArray.Parse(cTestUI.C_GETtUploadLog("log_WhTax.json")).Select(oLog => oLog["body"])
                .Where(oBody => oBody.SelectTokens("$..aoTPSTWhTaxHD[*].FTXshDocNo").Any(oDoc => (string)oDoc == atDoc[0]))
                .SelectMany(oBody => oBody.SelectTokens("$..aoTPSTWhTaxAddress[*].FTAddTaxNo")).Select(oNo => (string)oNo).ToList();
            Assert.True(cTestMQ.C_WAITbFor(() => C_GETaTaxNo().Count > 0, 60000));
            Assert.Contains(atTaxNo[0], C_GETaTaxNo());
            Assert.Contains(atTaxNo[1], C_GETaTaxNo());
        }
    }
}
