using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Models.Database;
using TeldeVan.Models.RabbitMQ;
using TeldeVan.Popup.wLogin;
using TeldeVan.Popup.wSaleInternal;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The start : settings, database, licence check, register / activate, the login, home screen and
    /// what the start sets for the jobs
    /// </summary>
    public class StartTests : IDisposable
    {
        [Fact]
        public void Start_WithoutValidLicence_OpensRegister()
        {
            using (Form oForm = Program.C_GEToStartForm())
            {
                Assert.IsType<wRegister>(oForm);
            }
            Assert.Equal(System.Data.ConnectionState.Open, cVB.oVB_ConnDB.State);
            Assert.False(cVB.bVB_LicensePos);
        }

        [Theory]
        [InlineData("")]
        [InlineData("not-a-licence")]
        public void Licence_EmptyOrUndecryptable_IsRefused(string ptLicence)
        {
            Assert.False(cRG.RG_PRCbCheckLicense(cVB.tVB_UUID ?? "UUID", ptLicence));
            Assert.True(cRG.RG_CHKbLicExpire(ptLicence));
        }

        [Fact]
        public void Activate_LicenceServerRefuses_ShowsRefusalAndStoresNoLicence()
        {
            Program.C_GEToStartForm().Dispose();
            cVB.tVB_CstKey = "";
            using (wRegister oForm = new wRegister("2"))
            {
                ((TextBox)C_GEToControl(oForm, "otbRefCode")).Text = "CST-DEMO-0001";
                C_GEToControl(oForm, "otbBchAct").Text = "Branch 00001";
                cVB.tVB_BchCode = "00001";
                MethodInfo oClick = typeof(wRegister).GetMethod("ocmActivate_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                var atMsg = cTestUI.C_RUNaCloseMsg(() => oClick.Invoke(oForm, new object[] { null, EventArgs.Empty }));
                Assert.Single(atMsg);
                Assert.Equal("Activate failed", atMsg[0]);
            }
            Assert.False(cVB.bVB_LicensePos);
            Assert.Equal(0, new cDatabase().C_GEToDataQuery<int>("SELECT COUNT(*) FROM TSysSetting WHERE FTSysCode = 'tCN_LicensePos'"));
        }

        /// <summary>
        /// Behind the licence: the login of a user of the master data shows wHome and sets the user,
        /// today as the sale date and one shift; the settings of TSysConfig are loaded by the start
        /// </summary>
        [Fact]
        public void Login_UserOfMasterData_ShowsHomeWithUserSaleDateAndShift()
        {
            wHome oHome = cTestUI.C_PRCoLogin();
            Assert.True(oHome.Visible);
            Assert.Empty(Application.OpenForms.OfType<wLogin>());
            Assert.Equal(cTestUI.tC_UsrCode, cVB.tVB_UsrCode);
            Assert.Equal("Administrator", cVB.tVB_UsrName);
            Assert.Equal("Head Office", cVB.tVB_BchName);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), cVB.tVB_SaleDate);
            Assert.StartsWith("S" + cTestUI.tC_Pos, cVB.tVB_ShfCode);
            Assert.True(cVB.nVB_PdtPerPage > 0);
            Assert.True(cVB.nVB_PrnSlipMaster > 0);
            Assert.False(string.IsNullOrEmpty(cVB.tVB_QueueLog));
        }

        /// <summary>
        /// A wrong password keeps the login open with its message, no home and no user
        /// </summary>
        [Fact]
        public void Login_WrongPassword_StaysOnLogin()
        {
            cTestUI.C_PRCoLogin();
            cTestUI.C_DELxLogin();
            cVB.tVB_UsrCode = "";
            using (wLogin oLogin = new wLogin())
            {
                oLogin.Show();
                oLogin.Controls.Find("otbUsrLogin", true)[0].Text = cTestUI.tC_UsrLogin;
                oLogin.Controls.Find("otbUsrPwd", true)[0].Text = "not-" + cTestUI.tC_UsrPwd;
                var atMsg = cTestUI.C_RUNaCloseMsg(() => ((Button)oLogin.Controls.Find("ocmLogin", true)[0]).PerformClick());
                Assert.Equal(new[] { "Please input username or password" }, atMsg);
                Assert.False(oLogin.IsDisposed);
            }
            Assert.Empty(Application.OpenForms.OfType<wHome>());
            Assert.Equal("", cVB.tVB_UsrCode);
        }

        /// <summary>
        /// From wHome every button opens its screen and closes home; closing the screen brings one
        /// home back
        /// </summary>
        [Fact]
        public void Home_EachButtonOpensItsScreen_ClosingItBringsHomeBack()
        {
            wHome oHome = cTestUI.C_PRCoLogin();
            int nMenu = oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.Count;
            Assert.True(nMenu >= 9);
            for (int nIdx = 0; nIdx < nMenu; nIdx++)
            {
                oHome = Application.OpenForms.OfType<wHome>().Single();
                Button ocmMenu = (Button)oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls[nIdx];
                // Upgrade is a dialog over home, which stays (UpgradeNoticeTests)
                if (ocmMenu.Text == "Upgrade") continue;
                Form[] aoBefore = Application.OpenForms.Cast<Form>().ToArray();
                cTestUI.C_RUNaCloseMsg(() => ocmMenu.PerformClick());
                Form[] aoNew = Application.OpenForms.Cast<Form>().Except(aoBefore).ToArray();
                // the download runs on while its window shows: the next screen waits until it is complete
                DateTime dEnd = DateTime.Now.AddMinutes(3);
                while (aoNew.OfType<wProgress>().Any(oForm => oForm.Visible) && DateTime.Now < dEnd) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.True(aoNew.Length > 0, ocmMenu.Text);
                Assert.True(oHome.IsDisposed, ocmMenu.Text);
                cTestUI.C_RUNaCloseMsg(() => { foreach (Form oForm in aoNew) oForm.Close(); });
                Assert.True(Application.OpenForms.OfType<wHome>().Count() == 1, ocmMenu.Text);
            }
        }

        /// <summary>
        /// Receive Payment opened from home shows the sale date of the login (today)
        /// </summary>
        [Fact]
        public void Home_ReceivePayment_ShowsTodaysDate()
        {
            wHome oHome = cTestUI.C_PRCoLogin();
            var atMsg = cTestUI.C_RUNaCloseMsg(() => C_GEToMenu(oHome, "Receive Payment").PerformClick());
            using (wRcvPayment oRcv = Application.OpenForms.OfType<wRcvPayment>().Single())
            {
                Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy", new CultureInfo("en-US")), C_GEToControl(oRcv, "otbDocDate").Text);
            }
        }

        /// <summary>
        /// "Download master" with the back office stopped: with no task its window closes at once,
        /// and home comes back (the back-office stand-in of this checkout is started again after)
        /// </summary>
        [Fact]
        public void Home_DownloadMaster_BackOfficeStopped_BringsHomeBack()
        {
            wHome oHome = cTestUI.C_PRCoLogin();
            string tTop = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            int nPid = int.Parse(File.ReadAllText(Path.Combine(tTop, ".run", "backoffice.pid")).Trim());
            string tCmd = File.ReadAllText("/proc/" + nPid + "/cmdline").Replace('\0', ' ').Replace("--reset", "").Trim();
            using (System.Diagnostics.Process oBackOffice = System.Diagnostics.Process.GetProcessById(nPid)) { oBackOffice.Kill(); oBackOffice.WaitForExit(); }
            try
            {
                cTestUI.C_RUNaCloseMsg(() => C_GEToMenu(oHome, "Download master").PerformClick());
                Assert.True(oHome.IsDisposed);
                Assert.Empty(Application.OpenForms.OfType<wProgress>());
                Assert.True(Application.OpenForms.OfType<wHome>().Single().Visible);
            }
            finally
            {
                System.Diagnostics.Process.Start("bash", "-c \"cd '" + tTop + "/stubs/BackOffice' && exec " + tCmd + " >> ../../.run/backoffice.log 2>&1 & echo $! > '" + tTop + "/.run/backoffice.pid'\"").WaitForExit();
                Assert.True(cTestMQ.C_WAITbFor(() => new cSP().SP_CHKbConnection(cVB.tVB_API2PSMaster + "/CheckOnline/IsOnline"), 60000));
            }
        }

        /// <summary>
        /// Browse Full Tax opens from its caller, Full Tax's search (not from home): the invoice
        /// saved after the login is found and chosen, and Full Tax shows it
        /// </summary>
        [Fact]
        public void Home_BrowseFullTax_FromFullTaxOpensTheSavedInvoice()
        {
            wHome oHome = cTestUI.C_PRCoLogin();
            string tTaxDoc = C_PRCtSaveFullTax();
            Assert.DoesNotContain(oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>(), ocmMenu => ocmMenu.Text == "Browse Full Tax");
            cTestUI.C_RUNaCloseMsg(() => C_GEToMenu(oHome, "Full Tax").PerformClick());
            BindingFlags nFlags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            using (wFullTax oFullTax = Application.OpenForms.OfType<wFullTax>().Single())
            using (Timer oTimer = new Timer { Interval = 300 })
            {
                oTimer.Tick += (s, e) =>
                {
                    wBwsDoc oBws = Application.OpenForms.OfType<wBwsDoc>().FirstOrDefault(oForm => oForm.Visible);
                    if (oBws == null) return;
                    oTimer.Stop();
                    TabControl opnTapMain = (TabControl)typeof(wBwsDoc).GetField("opnTapMain", nFlags).GetValue(oBws);
                    opnTapMain.SelectedTab = opnTapMain.TabPages["opnTapLocal"];
                    oBws.otbFillter.Text = tTaxDoc;
                    typeof(wBwsDoc).GetMethod("ocmSearch_Click", nFlags).Invoke(oBws, new object[] { oBws.ocmSearch, EventArgs.Empty });
                    typeof(wBwsDoc).GetMethod("ocmAccept_Click", nFlags).Invoke(oBws, new object[] { typeof(wBwsDoc).GetField("ocmAccept", nFlags).GetValue(oBws), EventArgs.Empty });
                    if (oBws.Visible) oBws.Close();
                };
                oTimer.Start();
                cTestUI.C_RUNaCloseMsg(() => ((Button)C_GEToControl(oFullTax, "ocmSchDoc")).PerformClick());
                Assert.Equal(tTaxDoc, C_GEToControl(oFullTax, "otbDocNo").Text);
            }
        }

        /// <summary>
        /// Browse Full Tax as Full Tax's search opens it, on a machine whose culture counts years in
        /// the Buddhist calendar (th-TH): today's saved invoice is listed
        /// </summary>
        [Fact]
        public void BrowseFullTax_ThaiCulture_ListsTodaysInvoice()
        {
            cTestUI.C_PRCoLogin();
            string tTaxDoc = C_PRCtSaveFullTax();
            CultureInfo oCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                using (wBwsDoc oBws = new wBwsDoc("TPSTTaxHD", "3", ""))
                {
                    C1.Win.C1FlexGrid.C1FlexGrid ogdTable = (C1.Win.C1FlexGrid.C1FlexGrid)C_GEToControl(oBws, "ogdTable");
                    List<string> atDoc = new List<string>();
                    for (int nRow = ogdTable.Rows.Fixed; nRow < ogdTable.Rows.Count; nRow++) atDoc.Add(Convert.ToString(ogdTable.GetData(nRow, "otbColDocNo")));
                    Assert.Contains(tTaxDoc, atDoc);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }

        /// <summary>
        /// A full tax invoice and a certificate saved after the login carry the login's shift, as
        /// do their change-log rows, so the upload sends both to the back office (its upload log)
        /// </summary>
        [Fact]
        public void Upload_FullTaxAndCertificateOfTheLogin_ReachTheBackOffice()
        {
            cTestUI.C_PRCoLogin();
            string tTaxDoc = C_PRCtSaveFullTax();
            // queued as wFullTax.ocmApprove_Click queues it
            cSale.C_PRCxAdd2TmpLogChg(90, tTaxDoc, false);

            // the certificate as wWhTax's approval builds its header (shift, POS, user of the
            // session) and queues it
            cWhTax oWhTax = new cWhTax();
            oWhTax.C_PRCbSetClearTmp();
            string tWhDoc = oWhTax.C_GENtWhTaxDocNo();
            Assert.True(oWhTax.C_DATbInsertWht(new cmlTPSTWhTax
            {
                aoTPSTWhTaxHD = new List<cmlTPSTWhTaxHD> { new cmlTPSTWhTaxHD { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tWhDoc, FDXshDocDate = DateTime.Now, FTPosCode = cVB.tVB_PosCode, FTShfCode = cVB.tVB_ShfCode, FTUsrCode = cVB.tVB_UsrCode, FTXshVATInOrEx = "1", FTXshCshOrCrd = "1", FTXshStaDoc = "1", FTXshStaApv = "1", FNXshStaDocAct = 1, FCXshTotal = 107, FCXshVat = 7, FCXshVatable = 100, FCXshWpTax = 3, FCXshGrand = 107 } },
                aoTPSTWhTaxHDCst = new List<cmlTPSTWhTaxHDCst> { new cmlTPSTWhTaxHDCst { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tWhDoc, FTXshCstName = "Customer", FTXshAddrTax = "1234567890123" } },
                aoTPSTWhTaxDT = new List<cmlTPSTWhTaxDT> { new cmlTPSTWhTaxDT { FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tWhDoc, FNXsdSeqNo = 1, FTPdtCode = "P1", FCXsdNet = 107, FCXsdWhtRate = 3, FCXsdWhtAmt = 3, FTXsdWhType = "2" } },
                aoTPSTWhTaxHDDocRef = new List<cmlTPSTWhTaxHDDocRef>()
            }));
            cSale.C_PRCxAdd2TmpLogChg(122, tWhDoc, false);

            new cSyncData().C_PRCxSyncUld(false);
            Assert.True(cTestMQ.C_WAITbFor(() => cTestUI.C_GETtUploadLog("log_Tax.json").Contains(tTaxDoc) && cTestUI.C_GETtUploadLog("log_WhTax.json").Contains(tWhDoc), 60000), tTaxDoc + " / " + tWhDoc);
        }

        /// <summary>
        /// A process log written through cLogPrc after the start is published to the log queue of
        /// the start's settings on the local RabbitMQ
        /// </summary>
        [Fact]
        public void LogPrc_AfterTheStart_IsPublishedToItsQueue()
        {
            cTestUI.C_PRCoLogin();
            cTestMQ.C_DELxQueue(cVB.tVB_QueueLog);
            Assert.True(new cLogPrc().C_PRCbSyncLog(new cmlReqLogPrc { ptMnuCodeRef = "SAL001", ptMnuName = "Sale", ptPrcCodeRef = "C_PRCxVoid", ptPrcName = "Void bill", ptLogType = "INFO", ptLogLevel = "1", pnLogRefCode = 7, ptLogDescription = "Start 17" }));
            string tMsg = cTestMQ.C_GETtMessage(cVB.tVB_QueueLog);
            Assert.NotNull(tMsg);
            Assert.Contains("Start 17", tMsg);
            Assert.Contains(cVB.tVB_ShfCode, tMsg);
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>A receipt of the branch saved as a full tax invoice, as wFullTax.ocmApprove_Click does it.</summary>
        private static string C_PRCtSaveFullTax()
        {
            string tDocNo = "S17" + DateTime.Now.ToString("HHmmssfff");
            new cDatabase().C_SETnDataQueryPrm(
                "INSERT INTO TPSTSalHD (FTAgnCode, FTBchCode, FTXshDocNo, FNXshDocType, FDXshDocDate, FTCstCode, FTXshStaDoc, FCXshTotal, FCXshVat, FCXshVatable, FCXshAmtV, FCXshAmtNV, FCXshGrand, FCXshRnd, FCXshDis, FCXshChg)" +
                " VALUES (@ptAgn, @ptBch, @ptDoc, 1, GETDATE(), 'C17', '1', 107, 7, 100, 107, 0, 107, 0, 0, 0) " +
                "INSERT INTO TPSTSalDT (FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName, FCXsdQty, FCXsdSalePrice, FCXsdNet, FCXsdVat, FCXsdVatable, FCXsdVatRate, FCXsdDis, FCXsdChg)" +
                " VALUES (@ptAgn, @ptBch, @ptDoc, 1, 'P1', 'Water', 1, 107, 107, 7, 100, 7, 0, 0) " +
                "INSERT INTO TPSTSalRC (FTAgnCode, FTBchCode, FTXshDocNo, FNXrcSeqNo, FTRcvCode, FTRcvName, FCXrcNet) VALUES (@ptAgn, @ptBch, @ptDoc, 1, '001', 'Cash', 107)",
                new { ptAgn = cTestUI.tC_Agn, ptBch = cTestUI.tC_Bch, ptDoc = tDocNo });
            cTax oTax = new cTax();
            oTax.C_PRCxClearGenNewDoc(4);
            Assert.True(oTax.C_PRCbSaleDoc2ABBTemp(tDocNo));
            Assert.True(oTax.C_PRCbSummaryABBtoTax());
            Assert.True(oTax.C_PRCbLoadTaxTemp());
            Assert.True(oTax.C_PRCbSaveTaxAddress(new cmlTCNMTaxAddress { FTAddTaxNo = "0105551234567", FTCstCode = "C17", FTAddName = "Buyer Co.", FTAddVersion = "2", FTAddV2Desc1 = "1 Main Road", FTAddV2Desc2 = "Bangkok", FTAddStaBusiness = "1", FTAddStaHQ = "1", FTAddStaBchCode = "00000" }));
            Assert.True(cTax.C_PRCbMoveDataTaxTable("TSTaxHD", "TPSTTaxHD", oTax.tC_TaxDocNo));
            Assert.True(oTax.C_PRCbApproveTaxHD(oTax.tC_TaxDocNo, "C17", "", ""));
            return oTax.tC_TaxDocNo;
        }

        private static Button C_GEToMenu(wHome poHome, string ptText)
        {
            return poHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(ocmMenu => ocmMenu.Text == ptText);
        }

        private static System.Windows.Forms.Control C_GEToControl(Form poForm, string ptName)
        {
            return poForm.Controls.Find(ptName, true).Single();
        }
    }
}
