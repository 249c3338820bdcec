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
    /// Full tax invoices and a withholding-tax certificate from wHome, on the
    /// receipts and quotations of the back office (stand-in): the dialogs they open are answered
    /// as a user would (a timer acts on the one shown).
    /// </summary>
    public class TaxFromHomeTests : IDisposable
    {
        private const BindingFlags nC_Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public TaxFromHomeTests()
        {
            cVB.nVB_DecShow = 2;
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
            PrinoniaETax.cETax.GatewayConnected = false;
            // a receipt picked from the back office leaves cTax on its copies (TPSTSal*Tmp): the posted tables again for the other tests
            foreach (FieldInfo oField in typeof(cTax).GetFields(BindingFlags.Static | BindingFlags.Public).Where(oField => oField.Name.StartsWith("tC_Src_TblSal")))
            {
                oField.SetValue(null, "TPSTSal" + oField.Name.Substring("tC_Src_TblSal".Length));
            }
        }

        internal static object C_GEToField(object poForm, string ptName)
        {
            return poForm.GetType().GetField(ptName, nC_Flags).GetValue(poForm);
        }

        internal static void C_CALxMethod(object poForm, string ptName)
        {
            poForm.GetType().GetMethod(ptName, nC_Flags).Invoke(poForm, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Run an action; while it runs, each dialog shown is handed to poAnswer (true: answered),
        /// and message boxes are answered Yes (or closed).
        /// </summary>
        internal static void C_RUNxAnswer(Action poAction, Func<Form, bool> poAnswer)
        {
            Dictionary<Form, int> aoDone = new Dictionary<Form, int>();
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
                    else if (!aoDone.ContainsKey(oForm))
                    {
                        // answered after the tick, so that the dialogs it opens are answered too
                        aoDone[oForm] = 0;
                        oForm.BeginInvoke((MethodInvoker)(() => { if (!poAnswer(oForm)) aoDone.Remove(oForm); }));
                    }
                    else if (oForm.Modal && ++aoDone[oForm] > 20)
                    {
                        // a dialog still open long after its answer failed: closed, so the test ends
                        oForm.Close();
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
        /// come down into the list), then pick the row of ptDocNo and accept it (back when it is not listed).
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
            // not listed: back to the caller
            if (oBws.DialogResult == DialogResult.None) C_CALxMethod(oBws, "ocmBack_Click");
            return true;
        }

        /// <summary>The texts of the message boxes shown while an action runs (cSP logs each one).</summary>
        private static List<string> C_RUNaMsg(Action poAction)
        {
            string tLog = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            long nStart = System.IO.File.Exists(tLog) ? new System.IO.FileInfo(tLog).Length : 0;
            poAction();
            using (System.IO.FileStream oStream = new System.IO.FileStream(tLog, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                oStream.Seek(nStart, System.IO.SeekOrigin.Begin);
                return new System.IO.StreamReader(oStream).ReadToEnd().Split('\n').Where(tLine => tLine.Contains("SP_SHWoMsg : "))
                    .Select(tLine => tLine.Substring(tLine.IndexOf("SP_SHWoMsg : ") + 13).TrimEnd('\r')).ToList();
            }
        }

        /// <summary>The certificate printed with the screen's print button: the table ptTable that the report is handed.</summary>
        internal static System.Data.DataTable C_PRNoCertificate(Form poForm, string ptTable)
        {
            return (System.Data.DataTable)C_PRNoReport(poForm).Dictionary.Data.Single(oData => oData.Key == ptTable).Value;
        }

        /// <summary>
        /// The document ptDocNo opened on a screen (certificate, receipt) by its number typed on
        /// its search's online tab; the screen shows it.
        /// </summary>
        internal static void C_OPNxOnlineDoc(Form poForm, string ptDocNo)
        {
            C_RUNxAnswer(() => C_CALxMethod(poForm, "ocmSchDoc_Click"), oDlg =>
            {
                if (!(oDlg is Popup.wSaleInternal.wBwsDoc oBws)) return false;
                ((TextBox)C_GEToField(oBws, "otbDocument")).Text = ptDocNo;
                C_CALxMethod(oBws, "ocmAccept_Click");
                // with a customer chosen, the customer's receipts are listed: the row of the number is picked
                return oBws.DialogResult != DialogResult.None || C_PRCbPickOnline(oBws, ptDocNo);
            });
            Assert.Equal(ptDocNo, poForm.Controls.Find("otbDocNo", true).First().Text);
        }

        /// <summary>The report that the screen's print button hands the renderer.</summary>
        internal static Stimulsoft.Report.StiReport C_PRNoReport(Form poForm)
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
            Assert.NotNull(oPrinted);
            return oPrinted;
        }

        /// <summary>The screen opened by a button of wHome.</summary>
        internal static T C_OPNoFromHome<T>(string ptButton) where T : Form
        {
            wHome oHome = Application.OpenForms.OfType<wHome>().FirstOrDefault(oForm => !oForm.IsDisposed) ?? new wHome();
            oHome.Show();
            Button ocmMenu = oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(oBtn => oBtn.Text == ptButton);
            cTestUI.C_RUNaCloseMsg(() => ocmMenu.PerformClick());
            return Application.OpenForms.OfType<T>().Single(oForm => oForm.Visible);
        }

        /// <summary>
        /// From wHome: each of the two receipts of branch 00002 that have no full tax
        /// invoice (S0000124000002 of 189.00, S0000124000004 of 120.00) is picked from the back
        /// office's list, shows its own VAT (12.36, 7.85) and is approved as a full tax invoice;
        /// the first is then cancelled with a reason chosen from the list, and is "5" (cancelled);
        /// each approval sends the invoice to the e-tax gateway
        /// with the company as merchant and the agency as seller (sent when connected, "not sent" shown
        /// when not); the back office lists each invoice once. At branch 00001 its receipt S0000124000003 of
        /// another day (the question can be read) shows its VAT (35.00) and the buyer's tax number;
        /// once approved, a new download finds the receipt invoiced, and the tax-address picker
        /// lists the buyer's address and fills it in. wFullTax opens with no error logged.
        /// </summary>
        [Fact]
        public void FullTax_FromHome_TwoReceiptsApproved_OneCancelledWithReason()
        {
            // the start, the master download and the login of admin at branch 00002, the branch of
            // the receipts (admin's role allows another day's receipt, the served reasons of group
            // 017 cancel), on its POS T01 (a POS serves one branch: the invoices of branch 00001's
            // POS T17 are numbered alike and read by number), and no earlier invoice of these receipts
            cTestUI.C_PRCoLogin("00002", "T01");
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("DELETE FROM TPSTTaxHDDocRef WHERE FTXshRefDocNo IN ('S0000124000002', 'S0000124000004')", null);

            List<string> atTaxNo = new List<string>();
            foreach (var oRcp in new[] { new { tDocNo = "S0000124000002", tVat = "12.36", tGrand = "189.00" }, new { tDocNo = "S0000124000004", tVat = "7.85", tGrand = "120.00" } })
            {
                wFullTax oForm = C_OPNoFromHome<wFullTax>("Full Tax");
                try
                {
                    C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmAddABB_Click"), oDlg => C_PRCbPickOnline(oDlg, oRcp.tDocNo));
                    Assert.Equal(oRcp.tVat, ((Label)C_GEToField(oForm, "olaTotalVat")).Text);
                    Assert.Equal(oRcp.tGrand, ((Label)C_GEToField(oForm, "olaNetAmtTotal")).Text);

                    ((TextBox)C_GEToField(oForm, "otbCstTaxName")).Text = "Buyer Co.";
                    ((TextBox)C_GEToField(oForm, "otbCstTaxID")).Text = "0105551234567";
                    ((TextBox)C_GEToField(oForm, "otbCstTel")).Text = "021234567";
                    ((TextBox)C_GEToField(oForm, "otbAddV1No")).Text = "1";
                    foreach (string[] atBox in new[] { new[] { "otbAddV1PvnCode", "10", "Bangkok" }, new[] { "otbAddV1DstCode", "1001", "Phra Nakhon" }, new[] { "otbAddV1SubDist", "100101", "Phra Borom Maha Ratchawang" } })
                    {
                        TextBox otbBox = (TextBox)C_GEToField(oForm, atBox[0]);
                        otbBox.Tag = atBox[1]; otbBox.Text = atBox[2];
                    }
                    ((TextBox)C_GEToField(oForm, "otbAddV1PostCode")).Text = "10200";
                    // e-tax needs the postcode of an address in Thailand: without it the approval is refused
                    if (atTaxNo.Count == 0)
                    {
                        Assert.Contains(((ResourceManager)C_GEToField(oForm, "oW_Resource")).GetString("tPostalCodeEmpty"), C_RUNaMsg(() => C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmApprove_Click"), oDlg => false)));
                    }
                    ((TextBox)C_GEToField(oForm, "otbPostalCode")).Text = "10200";
                    // the approval sends the invoice to the e-tax gateway: connected (the stand-in's own setting) for the first, not for the second
                    PrinoniaETax.cETax.GatewayConnected = atTaxNo.Count == 0;
                    List<string> atMsg = C_RUNaMsg(() => C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmApprove_Click"), oDlg => false));
                    string tTaxNo = oDB.C_GEToDataQueryPrm<string>("SELECT FTXshDocNo FROM TPSTTaxHDDocRef WHERE FTXshRefDocNo = @ptDoc AND FTXshRefKey = 'ABB'", new { ptDoc = oRcp.tDocNo });
                    Assert.False(string.IsNullOrEmpty(tTaxNo));
                    Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tTaxNo }));
                    Assert.Equal(decimal.Parse(oRcp.tVat), oDB.C_GEToDataQueryPrm<decimal>("SELECT FCXshVat FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tTaxNo }));
                    // the stand-in received it with the merchant (the company) and the seller (the agency of the download); sent, or "not sent" shown
                    Assert.Equal(tTaxNo, PrinoniaETax.cETax.LastRequest.poDocHD.DOCUMENT_ID);
                    Assert.Equal("00001", ((PrinoniaETax.cETax)C_GEToField(oForm, "oW_ETax")).tC_MerchantID);
                    Assert.Equal("TeldeVan Retail", PrinoniaETax.cETax.LastRequest.poDocHD.SELLER_NAME);
                    Assert.Contains(((ResourceManager)C_GEToField(oForm, "oW_Resource")).GetString(atTaxNo.Count == 0 ? "tSndETaxSuccess" : "tSndETaxUnSuccess"), atMsg);
                    atTaxNo.Add(tTaxNo);

                    if (atTaxNo.Count == 1)
                    {
                        // cancel the first: the reason is chosen from the list, the address is the invoice's
                        string tNoPostCode = null, tStaNoPostCode = null;
                        List<string> atNoPostCode = null;
                        C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmCancel_Click"), oDlg =>
                        {
                            if (oDlg is wCancelFullTax oCancel)
                            {
                                C_RUNxAnswer(() => C_CALxMethod(oCancel, "ocmReason_Click"), oPick =>
                                {
                                    if (!(oPick is wSearch2Column)) return false;
                                    DataGridView ogdList = (DataGridView)C_GEToField(oPick, "ogdList");
                                    ogdList.CurrentCell = ogdList.Rows.Cast<DataGridViewRow>().Single(oRow => Convert.ToString(oRow.Cells["tCode"].Value) == "00001").Cells[0];
                                    ((Button)C_GEToField(oPick, "ocmAccept")).PerformClick();
                                    return true;
                                });
                                Assert.Equal("Wrong tax invoice", ((TextBox)C_GEToField(oCancel, "otbReason")).Text);
                                // e-tax needs the postcode of an address in Thailand: with it cleared the cancel is refused
                                ((TextBox)C_GEToField(oCancel, "otbPostCode")).Text = "";
                                tNoPostCode = ((ResourceManager)C_GEToField(oCancel, "oW_ResourceETax")).GetString("tPostalCodeEmpty");
                                atNoPostCode = C_RUNaMsg(() => C_CALxMethod(oCancel, "ocmAccept_Click"));
                                tStaNoPostCode = oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tTaxNo });
                                ((TextBox)C_GEToField(oCancel, "otbPostCode")).Text = "10200";
                                C_CALxMethod(oCancel, "ocmAccept_Click");
                                return true;
                            }
                            return false;
                        });
                        Assert.Contains(tNoPostCode, atNoPostCode);
                        Assert.Equal("1", tStaNoPostCode);
                        Assert.Equal("5", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = tTaxNo }));
                        Assert.Equal("00001", oDB.C_GEToDataQueryPrm<string>("SELECT H.FTRsnCode FROM TPSTTaxHD H INNER JOIN TPSTTaxHDDocRef R ON R.FTXshDocNo = H.FTXshDocNo WHERE R.FTXshRefDocNo = @ptDoc AND R.FTXshRefKey = 'ABBFULLTAX'", new { ptDoc = tTaxNo }));
                    }
                }
                finally
                {
                    oForm.Dispose();
                }
            }
            Assert.Equal(2, atTaxNo.Distinct().Count());

            // the back office's list of invoices (wFullTax's search button) names each invoice once
            wFullTax oSearch = C_OPNoFromHome<wFullTax>("Full Tax");
            List<string> atListed = new List<string>();
            C_RUNxAnswer(() => C_CALxMethod(oSearch, "ocmSchDoc_Click"), oDlg =>
            {
                if (!(oDlg is wBwsDoc oBws)) return false;
                C1.Win.C1FlexGrid.C1FlexGrid ogdDocOnline = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oBws, "ogdDocOnline");
                C_CALxMethod(oBws, "ocmAccept_Click");
                for (int nRow = ogdDocOnline.Rows.Fixed; nRow < ogdDocOnline.Rows.Count; nRow++) atListed.Add(Convert.ToString(ogdDocOnline.GetData(nRow, "otbColDocNo")));
                C_CALxMethod(oBws, "ocmBack_Click");
                return true;
            });
            oSearch.Dispose();
            Assert.Single(atListed, atTaxNo[0]);
            Assert.Single(atListed, atTaxNo[1]);

            // branch 00001: its receipt of the back office, invoiced to the buyer it names
            cTestUI.C_DELxLogin();
            cTestUI.C_PRCoLogin();
            wFullTax oTax = null;
            Assert.Empty(cTestLog.C_RUNaErrors(() => oTax = C_OPNoFromHome<wFullTax>("Full Tax")));
            try
            {
                List<string> atMsg = C_RUNaMsg(() => C_RUNxAnswer(() => C_CALxMethod(oTax, "ocmAddABB_Click"), oDlg => C_PRCbPickOnline(oDlg, "S0000124000003")));
                Assert.Contains("This receipt is not of today's sale date. Make its full tax invoice anyway?", atMsg);
                Assert.Equal("35.00", ((Label)C_GEToField(oTax, "olaTotalVat")).Text);
                Assert.Equal("535.00", ((Label)C_GEToField(oTax, "olaAfDisChg")).Text);
                Assert.Equal("1100100000001", ((TextBox)C_GEToField(oTax, "otbCstTaxID")).Text);
                ((TextBox)C_GEToField(oTax, "otbCstTaxName")).Text = "Somchai Jaidee";
                ((TextBox)C_GEToField(oTax, "otbCstTel")).Text = "021234567";
                ((TextBox)C_GEToField(oTax, "otbAddV1Road")).Text = "Sukhumvit Road";
                ((TextBox)C_GEToField(oTax, "otbPostalCode")).Text = "10110";
                C_RUNxAnswer(() => C_CALxMethod(oTax, "ocmApprove_Click"), oDlg => false);
                Assert.Equal(35m, oDB.C_GEToDataQueryPrm<decimal>("SELECT H.FCXshVat FROM TPSTTaxHD H INNER JOIN TPSTTaxHDDocRef R ON R.FTXshDocNo = H.FTXshDocNo WHERE R.FTXshRefDocNo = 'S0000124000003' AND R.FTXshRefKey = 'ABB'", null));
            }
            finally
            {
                oTax.Dispose();
            }

            // a new download finds the receipt invoiced: it is not taken again; the buyer's saved
            // address is listed by the tax-address picker and fills the next document
            oTax = C_OPNoFromHome<wFullTax>("Full Tax");
            try
            {
                C_RUNxAnswer(() => C_CALxMethod(oTax, "ocmAddABB_Click"), oDlg => C_PRCbPickOnline(oDlg, "S0000124000003"));
                C1.Win.C1FlexGrid.C1FlexGrid ogdDataABB = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oTax, "ogdDataABB");
                Assert.Equal(ogdDataABB.Rows.Fixed, ogdDataABB.Rows.Count);
                C_RUNxAnswer(() => C_CALxMethod(oTax, "ocmSchTaxAddr_Click"), oDlg =>
                {
                    if (!(oDlg is TeldeVan.Popup.wTaxInvoice.wTaxAddrSearch)) return false;
                    DataGridView ogdList = (DataGridView)C_GEToField(oDlg, "ogdList");
                    ogdList.CurrentCell = ogdList.Rows.Cast<DataGridViewRow>().First(oRow => Convert.ToString(oRow.Cells["FTAddTaxNo"].Value) == "1100100000001").Cells[0];
                    ((Button)C_GEToField(oDlg, "ocmAccept")).PerformClick();
                    return true;
                });
                Assert.Equal("1100100000001", ((TextBox)C_GEToField(oTax, "otbCstTaxID")).Text);
                Assert.Equal("Sukhumvit Road", ((TextBox)C_GEToField(oTax, "otbAddV1Road")).Text);
            }
            finally
            {
                oTax.Dispose();
            }
        }
    
        /// <summary>
        /// From wHome: a quotation of the back office is picked from the list (approved ones
        /// are listed), its lines come on the screen, the rate column offers the rates, the
        /// certificate is approved with the buyer's address (it refers to the quotation), printed
        /// with that address handed to the report, and the address is found again by tax number.
        /// </summary>
        [Fact]
        public void WhTax_FromHome_QuotationPicked_CertificatePrintedWithAddress()
        {
            // the login at branch 00003 on a POS of its own (T03: a certificate is reopened by its
            // number, which branch 00001's POS T17 numbers alike): its two approved quotations,
            // referred to by no certificate yet
            cTestUI.C_PRCoLogin("00003", "T03");
            cVB.tVB_CstCode = "";
            cVB.nVB_DecSave = 4;
            cDatabase oDB = new cDatabase();
            // setup: the products of the quotations as the master download brings them (may be withheld)
            foreach (string tPdt in new[] { "P0001", "P0002", "P0003" })
            {
                oDB.C_SETnDataQueryPrm("IF NOT EXISTS (SELECT 1 FROM TCNMPdt WHERE FTPdtCode = @ptPdt) INSERT INTO TCNMPdt (FTPdtCode) VALUES (@ptPdt)" +
                    " UPDATE TCNMPdt SET FTPdtStaAlwWHTax = '1' WHERE FTPdtCode = @ptPdt", new { ptPdt = tPdt });
            }
            string tTaxNo = "0105552" + DateTime.Now.ToString("HHmmss");

            wWhTax oForm = C_OPNoFromHome<wWhTax>("Withholding Tax");
            try
            {
                int nListed = -1;
                C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmSchSQ_Click"), oDlg =>
                {
                    if (!(oDlg is wBwsDoc oBws)) return false;
                    C1.Win.C1FlexGrid.C1FlexGrid ogdDocOnline = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oBws, "ogdDocOnline");
                    // the search with no number, up to today, brings the quotations down into the list
                    ((DateTimePicker)C_GEToField(oBws, "odtDateOnline")).Value = DateTime.Today;
                    if (ogdDocOnline.Rows.Count <= ogdDocOnline.Rows.Fixed) C_CALxMethod(oBws, "ocmAccept_Click");
                    nListed = ogdDocOnline.Rows.Count - ogdDocOnline.Rows.Fixed;
                    if (oBws.DialogResult == DialogResult.OK || nListed <= 0) return true;
                    typeof(wBwsDoc).GetField("nW_RowSelOnline", nC_Flags).SetValue(oBws, ogdDocOnline.Rows.Fixed);
                    C_CALxMethod(oBws, "ocmAccept_Click");
                    return true;
                });
                Assert.True(nListed > 0);
                string tSqDocNo = ((TextBox)C_GEToField(oForm, "otbSQDocNo")).Text;
                Assert.StartsWith("SQ", tSqDocNo);
                C1.Win.C1FlexGrid.C1FlexGrid ogdDataPdt = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oForm, "ogdDataPdt");
                Assert.True(ogdDataPdt.Rows.Count > ogdDataPdt.Rows.Fixed);

                // the rate of the first line is chosen from the rates offered
                ogdDataPdt.StartEditing(ogdDataPdt.Rows.Fixed, ogdDataPdt.Cols["ocbColPdtWhRte"].Index);
                ComboBox ocbRate = Assert.IsType<ComboBox>(ogdDataPdt.Editor);
                Assert.Equal(new[] { "1.00%", "2.00%", "3.00%", "5.00%" }, ocbRate.Items.Cast<string>().ToArray());
                ocbRate.SelectedIndex = 3;
                ogdDataPdt.FinishEditing(false);
                Assert.Equal("5.00%", ogdDataPdt.GetData(ogdDataPdt.Rows.Fixed, "ocbColPdtWhRte"));

                ((TextBox)C_GEToField(oForm, "otbRefExt")).Text = "PO-21";
                ((TextBox)C_GEToField(oForm, "otbCstTaxName")).Text = "Buyer Co.";
                ((TextBox)C_GEToField(oForm, "otbCstTaxID")).Text = tTaxNo;
                ((TextBox)C_GEToField(oForm, "otbCstTel")).Text = "021234567";
                ((TextBox)C_GEToField(oForm, "otbAddV1No")).Text = "12";
                foreach (string tBox in new[] { "otbAddV1PvnCode", "otbAddV1DstCode", "otbAddV1SubDist" })
                {
                    TextBox otbBox = (TextBox)C_GEToField(oForm, tBox);
                    otbBox.Tag = "10"; otbBox.Text = "Bangkok";
                }
                ((TextBox)C_GEToField(oForm, "otbAddV1PostCode")).Text = "10110";
                C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmApprove_Click"), oDlg => false);
                string tDocNo = ((TextBox)C_GEToField(oForm, "otbDocNo")).Text;
                Assert.Equal(tSqDocNo, oDB.C_GEToDataQueryPrm<string>("SELECT FTXshRefInt FROM TPSTWhTaxHD WHERE FTBchCode = '00003' AND FTXshDocNo = @ptDoc", new { ptDoc = tDocNo }));

                // printed: the report is handed the certificate's address
                System.Data.DataTable oAddr = C_PRNoCertificate(oForm, "TPSTWhTaxAddress_L");
                Assert.Equal(tTaxNo, oAddr.Rows.Cast<System.Data.DataRow>().Single()["FTAddTaxNo"]);
                Assert.Equal("Buyer Co.", oAddr.Rows[0]["FTAddName"]);
                Assert.Equal("10110", oAddr.Rows[0]["FTAddV1PostCode"]);
            }
            finally
            {
                oForm.Dispose();
            }

            // the address saved for the tax number is found again by the next certificate
            using (wWhTax oNext = new wWhTax())
            {
                ((TextBox)C_GEToField(oNext, "otbCstTaxID")).Text = tTaxNo;
                C_CALxMethod(oNext, "ocmSchTaxAddr_Click");
                Assert.Equal("Buyer Co.", ((TextBox)C_GEToField(oNext, "otbCstTaxName")).Text);
            }
        }
    
        /// <summary>
        /// From wHome: the document chooser (wChooseDoc) as the receive-payment screen opens
        /// it ("add paid document", mode "1"); the paid deposit of the back office ticked in it is
        /// handed back (OK, oW_TblDataSelect) to that screen, which reads the chosen rows.
        /// </summary>
        [Fact]
        public void ChooseDoc_FromHomeReceivePayment_ChosenRowReachesCaller()
        {
            // the login at branch 00001; the customer of the deposit (CST0001) came with the master download
            cTestUI.C_PRCoLogin();
            cVB.tVB_CstCode = "";

            wRcvPayment oForm = C_OPNoFromHome<wRcvPayment>("Receive Payment");
            try
            {
                List<string> atChosen = new List<string>();
                C_RUNxAnswer(() => C_CALxMethod(oForm, "ocmAddPaidDoc_Click"), oDlg =>
                {
                    if (oDlg is wCstSearch)
                    {
                        DataGridView ogdList = (DataGridView)C_GEToField(oDlg, "ogdList");
                        ogdList.CurrentCell = ogdList.Rows.Cast<DataGridViewRow>().Single(oRow => Convert.ToString(oRow.Cells["FTCstCode"].Value) == "CST0001").Cells[0];
                        ((Button)C_GEToField(oDlg, "ocmAccept")).PerformClick();
                        return true;
                    }
                    if (!(oDlg is wChooseDoc oChoose)) return false;
                    // paid deposits, up to today
                    ComboBox ocbDocType = (ComboBox)C_GEToField(oChoose, "ocbDocType");
                    ocbDocType.SelectedItem = ocbDocType.Items.Cast<KeyValuePair<string, int>>().Single(oItem => oItem.Value == 6);
                    ((DateTimePicker)C_GEToField(oChoose, "odtDocDate")).Value = DateTime.Today;
                    C_CALxMethod(oChoose, "ocmRefresh_Click");
                    C1.Win.C1FlexGrid.C1FlexGrid ogdDataDoc = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToField(oChoose, "ogdDataDoc");
                    int nRow = ogdDataDoc.FindRow("DP0000124000002", ogdDataDoc.Rows.Fixed, ogdDataDoc.Cols["otbColDocNo"].Index, true);
                    if (nRow < ogdDataDoc.Rows.Fixed) { C_CALxMethod(oChoose, "ocmBack_Click"); return true; }
                    ogdDataDoc.SetData(nRow, "ockColSelect", true);
                    C_CALxMethod(oChoose, "ocmAccept_Click");
                    if (oChoose.DialogResult == DialogResult.OK) atChosen.AddRange(oChoose.oW_TblDataSelect.Rows.Cast<System.Data.DataRow>().Select(oRow => Convert.ToString(oRow["otbColDocNo"])));
                    return true;
                });
                Assert.Equal(new[] { "DP0000124000002" }, atChosen);
            }
            finally
            {
                oForm.Dispose();
            }
        }
    }
}
