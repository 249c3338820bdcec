using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Popup.All;
using TeldeVan.Popup.wFullTax;
using TeldeVan.Popup.wSaleInternal;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Full tax invoices (JOBS 5, 6) and a withholding-tax certificate (JOBS 8) from wHome, on the
    /// receipts and quotations of the back office (stand-in): the dialogs they open are answered
    /// as a user would (a timer acts on the one shown).
    /// </summary>
    public class TaxFromHomeTests
    {
        private const BindingFlags nC_Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public TaxFromHomeTests()
        {
            cTestUI.C_OPNxDB();
            Program.C_GETxConfig();
            cVB.oVB_GBResource = new ResourceManager(typeof(Resources_String.Global.resGlobal_EN));
            cVB.nVB_Language = 2;
            cVB.nVB_DecShow = 2;
            cVB.tVB_AgnCode = "00001";
            cVB.tVB_BchCode = "00002";
            cVB.tVB_PosCode = "001";
            cVB.tVB_UsrCode = "tester21";
            cVB.nVB_PdtPerPage = 10;
        }

        private static object C_GEToField(object poForm, string ptName)
        {
            return poForm.GetType().GetField(ptName, nC_Flags).GetValue(poForm);
        }

        private static void C_CALxMethod(object poForm, string ptName)
        {
            poForm.GetType().GetMethod(ptName, nC_Flags).Invoke(poForm, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Run an action; while it runs, each dialog shown is handed to poAnswer (true: answered),
        /// and message boxes are answered Yes (or closed).
        /// </summary>
        private static void C_RUNxAnswer(Action poAction, Func<Form, bool> poAnswer)
        {
            HashSet<Form> aoDone = new HashSet<Form>();
            Timer oTimer = new Timer { Interval = 300 };
            oTimer.Tick += (s, e) =>
            {
                foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(oForm => oForm.Visible).ToList())
                {
                    if (oForm.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        Button ocmYes = oForm.Controls.OfType<Button>().FirstOrDefault(oBtn => oBtn.Text.Replace("&", "") == "Yes");
                        if (ocmYes != null) ocmYes.PerformClick(); else oForm.Close();
                    }
                    else if (!aoDone.Contains(oForm))
                    {
                        // answered after the tick, so that the dialogs it opens are answered too
                        aoDone.Add(oForm);
                        oForm.BeginInvoke((MethodInvoker)(() => { if (!poAnswer(oForm)) aoDone.Remove(oForm); }));
                    }
                }
            };
            oTimer.Start();
            try
            {
                poAction();
            }
            finally
            {
                oTimer.Stop();
                oTimer.Dispose();
            }
        }

        /// <summary>
        /// wBwsDoc of the receipts: accept with no number (the back office's receipts of the branch
        /// come down into the list), then pick the row of ptDocNo and accept it.
        /// </summary>
        private static bool C_PRCbPickOnline(Form poForm, string ptDocNo)
        {
            if (!(poForm is wBwsDoc oBws)) return false;
            C1.Win.C1FlexGrid.C1FlexGrid ogdDocOnline = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oBws, "ogdDocOnline");
            if (ogdDocOnline.Rows.Count <= ogdDocOnline.Rows.Fixed) C_CALxMethod(oBws, "ocmAccept_Click");
            for (int nRow = ogdDocOnline.Rows.Fixed; nRow < ogdDocOnline.Rows.Count; nRow++)
            {
                if (Convert.ToString(ogdDocOnline.GetData(nRow, "otbColDocNo")) != ptDocNo) continue;
                typeof(wBwsDoc).GetField("nW_RowSelOnline", nC_Flags).SetValue(oBws, nRow);
                C_CALxMethod(oBws, "ocmAccept_Click");
                return true;
            }
            return false;
        }

        /// <summary>The full tax screen opened by wHome's button.</summary>
        private static wFullTax C_OPNoFullTax()
        {
            wHome oHome = new wHome();
            oHome.Show();
            Button ocmMenu = oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(oBtn => oBtn.Text == "Full Tax");
            cTestUI.C_RUNaCloseMsg(() => ocmMenu.PerformClick());
            return Application.OpenForms.OfType<wFullTax>().Single(oForm => oForm.Visible);
        }

        /// <summary>
        /// JOBS 5 and 6 from wHome: each of the two receipts of branch 00002 that have no full tax
        /// invoice (S0000124000002 of 189.00, S0000124000003 of 120.00) is picked from the back
        /// office's list, shows its own VAT (12.36, 7.85) and is approved as a full tax invoice;
        /// the first is then cancelled with a reason chosen from the list, and is "5" (cancelled).
        /// </summary>
        [Fact]
        public void FullTax_FromHome_TwoReceiptsApproved_OneCancelledWithReason()
        {
            cDatabase oDB = new cDatabase();
            // setup: what the master download brings (role allowing another day's receipt, a
            // cancel reason of group 017), and no earlier invoice of these receipts
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNMUsrActRole WHERE FTUsrCode = 'tester21' DELETE FROM TCNTUsrFuncRpt WHERE FTRolCode = 'R21A'" +
                " DELETE FROM TCNMRsn WHERE FTRsnCode = 'R21A' DELETE FROM TCNMRsn_L WHERE FTRsnCode = 'R21A'" +
                " INSERT INTO TCNMUsrActRole (FTUsrCode, FTRolCode) VALUES ('tester21', 'R21A')" +
                " INSERT INTO TCNTUsrFuncRpt (FTRolCode, FTUfrType, FTUfrGrpRef, FTUfrRef, FTUfrStaAlw) VALUES ('R21A', '1', 'TAX', 'C_KBDxAlwTaxInvDiffDate', '1')" +
                " INSERT INTO TCNMRsn (FTRsnCode, FTRsgCode) VALUES ('R21A', '017') INSERT INTO TCNMRsn_L (FTRsnCode, FNLngID, FTRsnName) VALUES ('R21A', 2, 'Wrong address')" +
                " DELETE FROM TPSTTaxHDDocRef WHERE FTXshRefDocNo IN ('S0000124000002', 'S0000124000003')", null);

            List<string> atTaxNo = new List<string>();
            foreach (var oRcp in new[] { new { tDocNo = "S0000124000002", tVat = "12.36", tGrand = "189.00" }, new { tDocNo = "S0000124000003", tVat = "7.85", tGrand = "120.00" } })
            {
                wFullTax oForm = C_OPNoFullTax();
                try
                {
                    C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmAddABB_Click"), oDlg => C_PRCbPickOnline(oDlg, oRcp.tDocNo));
                    Assert.Equal(oRcp.tVat, ((Label)C_GEToField(oForm, "olaTotalVat")).Text);
                    Assert.Equal(oRcp.tGrand, ((Label)C_GEToField(oForm, "olaNetAmtTotal")).Text);

                    ((TextBox)C_GEToField(oForm, "otbCstTaxName")).Text = "Buyer Co.";
                    ((TextBox)C_GEToField(oForm, "otbCstTaxID")).Text = "0105551234567";
                    ((TextBox)C_GEToField(oForm, "otbCstTel")).Text = "021234567";
                    ((TextBox)C_GEToField(oForm, "otbCstAddr")).Text = "1 Main Road, Bangkok";
                    C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmApprove_Click"), oDlg => false);
                    string tTaxNo = oDB.C_GEToDataQueryPrm<string>("SELECT FTXshDocNo FROM TPSTTaxHDDocRef WHERE FTXshRefDocNo = @ptDoc AND FTXshRefKey = 'ABB'", new { ptDoc = oRcp.tDocNo });
                    Assert.False(string.IsNullOrEmpty(tTaxNo));
                    Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tTaxNo }));
                    Assert.Equal(decimal.Parse(oRcp.tVat), oDB.C_GEToDataQueryPrm<decimal>("SELECT FCXshVat FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tTaxNo }));
                    atTaxNo.Add(tTaxNo);

                    if (atTaxNo.Count == 1)
                    {
                        // cancel the first: the reason is chosen from the list, the address is the invoice's
                        C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmCancel_Click"), oDlg =>
                        {
                            if (oDlg is wCancelFullTax oCancel)
                            {
                                C_RUNxAnswer(() => C_CALxMethod(oCancel, "ocmReason_Click"), oPick =>
                                {
                                    if (!(oPick is wSearch2Column)) return false;
                                    DataGridView ogdList = (DataGridView)C_GEToField(oPick, "ogdList");
                                    ogdList.CurrentCell = ogdList.Rows.Cast<DataGridViewRow>().Single(oRow => Convert.ToString(oRow.Cells["tCode"].Value) == "R21A").Cells[0];
                                    ((Button)C_GEToField(oPick, "ocmAccept")).PerformClick();
                                    return true;
                                });
                                Assert.Equal("Wrong address", ((TextBox)C_GEToField(oCancel, "otbReason")).Text);
                                C_CALxMethod(oCancel, "ocmAccept_Click");
                                return true;
                            }
                            return false;
                        });
                        Assert.Equal("5", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tTaxNo }));
                        Assert.Equal("R21A", oDB.C_GEToDataQueryPrm<string>("SELECT H.FTRsnCode FROM TPSTTaxHD H INNER JOIN TPSTTaxHDDocRef R ON R.FTXshDocNo = H.FTXshDocNo WHERE R.FTXshRefDocNo = @ptDoc AND R.FTXshRefKey = 'ABBFULLTAX'", new { ptDoc = tTaxNo }));
                    }
                }
                finally
                {
                    oForm.Dispose();
                }
            }
            Assert.Equal(2, atTaxNo.Distinct().Count());
        }
    }
}
