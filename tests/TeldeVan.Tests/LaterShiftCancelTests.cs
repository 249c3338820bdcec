using System;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Models.Webservice.Required.Tax;
using TeldeVan.Models.Webservice.Required.WithHoldingTax;
using TeldeVan.Popup.All;
using TeldeVan.Popup.wFullTax;
using Xunit;
using static TeldeVan.Tests.TaxFromHomeTests;

namespace TeldeVan.Tests
{
    /// <summary>
    /// A full tax invoice and a certificate made and uploaded in one shift, cancelled
    /// after logging in again (a new shift): the back office's copies show the cancel.
    /// </summary>
    public class LaterShiftCancelTests : IDisposable
    {
        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        [Fact]
        public void CancelledInLaterShift_BackOfficeCopyCancelled()
        {
            cTestUI.C_PRCoLogin();
            string tShf = cVB.tVB_ShfCode, tWhNo = "WTT17" + DateTime.Now.ToString("HHmmssfff");
            cDatabase oDB = new cDatabase();
            // the back office's copy: the answer of its download ("1" found) and its status
            Func<string, string> C_GETtStaBO = ptDoc => ptDoc == tWhNo
                ? new cSyncDoc().C_DWNtWhTax(new cmlReqWhTax { ptXshDocNo = ptDoc }) + oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTWhTaxHDTmp WHERE FTXshDocNo = @ptDoc", new { ptDoc })
                : new cSyncDoc().C_DWNtTax(new cmlReqTax { ptXshDocNo = ptDoc }) + oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHDTmp WHERE FTXshDocNo = @ptDoc", new { ptDoc });

            // shift 1: a full tax invoice of a receipt (as FullTaxTests makes it) and a certificate, both uploaded approved
            string tTaxNo = FullTaxTests.C_PRCxApproveFullTax(FullTaxTests.C_INSxSale()).tC_TaxDocNo;
            AddressTypeTests.C_INSxWhTax(tWhNo, cVB.tVB_PosCode);
            cSale.C_PRCxAdd2TmpLogChg(90, tTaxNo);
            cSale.C_PRCxAdd2TmpLogChg(122, tWhNo);
            new cSyncData().C_PRCxSyncUld(false);
            Assert.True(cTestMQ.C_WAITbFor(() => C_GETtStaBO(tTaxNo) == "11" && C_GETtStaBO(tWhNo) == "11", 30000));

            // log out, log in: a new shift
            cTestUI.C_DELxLogin();
            System.Threading.Thread.Sleep(1000);
            cTestUI.C_PRCoLogin();
            Assert.NotEqual(tShf, cVB.tVB_ShfCode);

            // the invoice cancelled with a reason chosen from the list, as wFullTax's cancel opens it
            using (wCancelFullTax oCancel = new wCancelFullTax(tTaxNo, "C07"))
            {
                C_RUNxAnswer(() => C_CALxMethod(oCancel, "ocmReason_Click"), oPick =>
                {
                    if (!(oPick is wSearch2Column)) return false;
                    ((Button)C_GEToField(oPick, "ocmAccept")).PerformClick();
                    return true;
                });
                // the address in parts, as the start's settings ask for it
                foreach (string[] atBox in new[] { new[] { "otbAddV1No", "", "1" }, new[] { "otbAddV1PvnCode", "10", "Bangkok" }, new[] { "otbAddV1DstCode", "1001", "Phra Nakhon" }, new[] { "otbAddV1SubDist", "100101", "Phra Borom Maha Ratchawang" }, new[] { "otbAddV1PostCode", "", "10200" } })
                {
                    TextBox otbBox = (TextBox)C_GEToField(oCancel, atBox[0]);
                    otbBox.Tag = atBox[1]; otbBox.Text = atBox[2];
                }
                C_RUNxAnswer(() => C_CALxMethod(oCancel, "ocmAccept_Click"), oDlg => false);
            }
            Assert.True(cTestMQ.C_WAITbFor(() => C_GETtStaBO(tTaxNo) == "15", 30000));

            // the certificate found by its number and cancelled on Withholding Tax
            wWhTax oForm = C_OPNoFromHome<wWhTax>("Withholding Tax");
            try
            {
                C_OPNxOnlineDoc(oForm, tWhNo);
                C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmCancel_Click"), oDlg => false);
            }
            finally
            {
                oForm.Dispose();
            }
            Assert.True(cTestMQ.C_WAITbFor(() => C_GETtStaBO(tWhNo) == "13", 30000));
        }
    }
}
