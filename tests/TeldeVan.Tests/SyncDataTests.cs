using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TeldeVan.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond.CardType;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Master-data download: the task list from the back office (stubs/BackOffice,
    /// data/tasks.json), each task's table loaded through the SQL Server stand-in
    /// </summary>
    public class SyncDataTests
    {
        public SyncDataTests()
        {
            // settings as the start loads them, then the downloaded configuration (page size ...)
            Program.C_GETxConfig();
            if (cVB.oVB_ConnDB == null || cVB.oVB_ConnDB.State != ConnectionState.Open)
            {
                cVB.oVB_ConnDB = new SqlConnection(cVB.tVB_ConStr);
                cVB.oVB_ConnDB.Open();
            }
            Program.C_GETxStoredSetting();
            new cConfig().C_GETxConfig();
        }

        #region Helpers

        /// <summary>
        /// Runs the download as wProgress does: the download tasks of TSysSyncData, the ones the
        /// back office says to run, C_PRCxSyncDwn; waits for the run to complete
        /// </summary>
        private static List<cmlTSysSyncData> C_PRCaRunDownload()
        {
            // this POS: branch 00001 of agency 00001 (stubs/BackOffice/data/master/Branch.json); set
            // before each run, since a run reloads the stored settings at its end
            cVB.tVB_AgnCode = "00001";
            cVB.tVB_BchCode = "00001";
            cVB.tVB_UsrCode = "SYNCTEST";
            cVB.bVB_StaDeleteSync = false;
            cSyncData oSync = new cSyncData();
            List<cmlTSysSyncData> aoTable = oSync.C_GETaTableSyncDB(1).Where(oItem => oItem.FTSynTable_L == "API2PSMaster").ToList();
            List<cmlTSysSyncData> aoSync = aoTable.Count > 0 ? oSync.C_GETaTableSync(aoTable) : new List<cmlTSysSyncData>();
            if (aoSync.Count == 0) return aoSync;

            using (ManualResetEvent oDone = new ManualResetEvent(false))
            {
                cVB.nVB_SyncSuccess = 0;
                cVB.nVB_SyncMax = aoSync.Count;
                oSync.C_PRCxSyncDwn(aoSync, "", (s, e) => { }, (s, e) => oDone.Set());
                Assert.True(oDone.WaitOne(TimeSpan.FromMinutes(3)), "download not complete in 3 minutes");
            }
            return aoSync;
        }


        /// <summary>
        /// "Download master" as wHome's button runs it (wProgress(1, true)), waiting until the window
        /// closes; the tasks that it ran
        /// </summary>
        internal static List<cmlTSysSyncData> C_PRCaDownloadMaster()
        {
            // behind the licence: the branch, POS and agency that an activation stores
            foreach (string[] atSet in new[] { new[] { "tCN_AgnCode", "00001" }, new[] { "tPS_Branch", "00001" }, new[] { "tPS_PosNo", "00001" } })
            {
                new cDatabase().C_SETnDataQueryPrm("IF NOT EXISTS (SELECT FTSysCode FROM TSysSetting WHERE FTSysCode = @ptCode) INSERT INTO TSysSetting (FTSysCode, FTSysSeq, FTSysStaUsrValue) VALUES (@ptCode, '001', @ptValue)", new { ptCode = atSet[0], ptValue = atSet[1] }, 60);
            }
            Program.C_GEToStartForm().Dispose();
            wHome oHome = new wHome();
            oHome.Show();
            Button ocmMenu = oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(oCmd => oCmd.Text == "Download master");
            Form[] aoBefore = Application.OpenForms.Cast<Form>().ToArray();
            ocmMenu.PerformClick();
            wProgress oProgress = Application.OpenForms.OfType<wProgress>().Except(aoBefore.OfType<wProgress>()).Single();
            DateTime dEnd = DateTime.Now.AddMinutes(3);
            while (!oProgress.IsDisposed && oProgress.Visible && DateTime.Now < dEnd) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.False(oProgress.Visible, "download not complete in 3 minutes");
            var aoRun = (List<cmlTSysSyncData>)typeof(wProgress).GetField("aoW_Sync", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oProgress);
            foreach (Form oForm in Application.OpenForms.Cast<Form>().Except(aoBefore).ToArray()) oForm.Dispose();
            return aoRun;
        }

        /// <summary>
        /// A POS that never synced the served sets: none of their rows, no last-sync date
        /// </summary>
        private static void C_CLRxServedSets()
        {
            cDatabase oDB = new cDatabase();
            foreach (string tTable in new[] { "TCNMComp", "TCNMComp_L", "TCNMProvince", "TCNMProvince_L", "TCNMDistrict", "TCNMDistrict_L", "TCNMSubDistrict", "TCNMSubDistrict_L",
                "TCNMUser", "TCNMUser_L", "TCNMUsrLogin", "TCNMUsrActRole", "TCNTUsrFuncRpt", "TCNMRsn", "TCNMRsn_L", "TFNMRcv", "TFNMRcv_L", "TFNMRate", "TFNMRate_L",
                "TPSMFuncHD", "TPSMFuncDT", "TPSMFuncDT_L", "TCNMCst", "TCNMCst_L", "TCNMTaxAddress_L", "TCNMCstAddress_L", "TCNMPdtUnit", "TCNMPdtUnit_L", "TCNTUrlObject", "TCNTUrlObjectLogin",
                "TCNMVatRate", "TCNMPdtColor", "TCNMPdtColor_L", "TCNMPdtSize", "TCNMPdtSize_L", "TCNMLimitRole", "TCNSLimitHD", "TCNSLimitHD_L", "TCNSLimitDT", "TCNMAgency", "TCNMAgency_L" })
            {
                oDB.C_SETxDataQuery("DELETE FROM " + tTable);
            }
            oDB.C_SETxDataQuery("UPDATE TSysSyncData SET FDSynLast = NULL");
        }

        /// <summary>
        /// Rows of a query as text, one line a row (for comparing two runs)
        /// </summary>
        private static List<string> C_GETaRows(string ptSql)
        {
            DataTable oTbl = new cDatabase().C_GEToDataQuery(ptSql);
            Assert.NotNull(oTbl);
            return oTbl.Rows.Cast<DataRow>().Select(oRow => string.Join("|", oRow.ItemArray.Select(oVal => Convert.ToString(oVal)))).ToList();
        }

        private const string tC_Branch = "SELECT B.FTBchCode, B.FTAgnCode, B.FTBchStaHQ, B.FDLastUpdOn, L.FNLngID, L.FTBchName FROM TCNMBranch B INNER JOIN TCNMBranch_L L ON L.FTBchCode = B.FTBchCode WHERE B.FTBchCode IN ('00001','00002') ORDER BY B.FTBchCode, L.FNLngID";
        private const string tC_CardType = "SELECT C.FTCtyCode, C.FCCtyDeposit, C.FNCtyExpirePeriod, C.FDLastUpdOn, L.FNLngID, L.FTCtyName FROM TFNMCardType C INNER JOIN TFNMCardType_L L ON L.FTCtyCode = C.FTCtyCode WHERE C.FTCtyCode IN ('001','002') ORDER BY C.FTCtyCode, L.FNLngID";
        private const string tC_Product = "SELECT P.FTPdtCode, P.FTPdtStaActive, P.FDLastUpdOn, L.FNLngID, L.FTPdtName FROM TCNMPdt P INNER JOIN TCNMPdt_L L ON L.FTPdtCode = P.FTPdtCode WHERE P.FTPdtCode IN ('P0001','P0002','P0003') ORDER BY P.FTPdtCode, L.FNLngID";
        private const string tC_Barcode = "SELECT FTPdtCode, FTBarCode, FTPunCode FROM TCNMPdtBar WHERE FTPdtCode IN ('P0001','P0002','P0003') ORDER BY FTPdtCode, FTBarCode";
        private const string tC_Price = "SELECT FTPdtCode, FTPunCode, FCPgdPriceRet FROM TCNTPdtPrice4PDT WHERE FTPghDocNo = 'PG2024000001' ORDER BY FTPdtCode";

        #endregion

        [Fact]
        public void SyncDwn_TasksOfBackOffice_LoadBranchCardTypeProduct_SecondRunLeavesThem()
        {
            // a POS that never synced: none of the rows of the data files, no last-sync date
            cDatabase oDB = new cDatabase();
            oDB.C_SETxDataQuery("DELETE FROM TCNMBranch_L WHERE FTBchCode IN ('00001','00002')");
            oDB.C_SETxDataQuery("DELETE FROM TCNMBranch WHERE FTBchCode IN ('00001','00002')");
            oDB.C_SETxDataQuery("DELETE FROM TFNMCardType_L WHERE FTCtyCode IN ('001','002')");
            oDB.C_SETxDataQuery("DELETE FROM TFNMCardType WHERE FTCtyCode IN ('001','002')");
            oDB.C_SETxDataQuery("DELETE FROM TCNMPdtBar WHERE FTPdtCode IN ('P0001','P0002','P0003')");
            oDB.C_SETxDataQuery("DELETE FROM TCNMPdt_L WHERE FTPdtCode IN ('P0001','P0002','P0003')");
            oDB.C_SETxDataQuery("DELETE FROM TCNMPdt WHERE FTPdtCode IN ('P0001','P0002','P0003')");
            oDB.C_SETxDataQuery("DELETE FROM TCNTPdtPrice4PDT WHERE FTPghDocNo = 'PG2024000001'");
            oDB.C_SETxDataQuery("UPDATE TSysSyncData SET FDSynLast = NULL WHERE FNSynSeqNo IN (2, 25, 37, 72, 73)");

            // first run: every download task of the back office's list
            List<cmlTSysSyncData> aoRun1 = C_PRCaRunDownload();
            foreach (int nSeq in new[] { 2, 25, 37, 73 }) Assert.Contains(aoRun1, oItem => oItem.FNSynSeqNo == nSeq);

            List<string> atBranch = C_GETaRows(tC_Branch);
            Assert.Equal(4, atBranch.Count);
            Assert.Contains(atBranch, t => t.StartsWith("00001|00001|1|") && t.EndsWith("|2|Head Office"));
            Assert.Contains(atBranch, t => t.StartsWith("00002|00001|2|") && t.EndsWith("|2|Siam Branch"));

            List<string> atCardType = C_GETaRows(tC_CardType);
            Assert.Equal(4, atCardType.Count);
            Assert.Contains(atCardType, t => t.StartsWith("001|50") && t.EndsWith("|2|Cash card"));
            Assert.Contains(atCardType, t => t.StartsWith("002|0") && t.EndsWith("|2|Staff card"));

            List<string> atProduct = C_GETaRows(tC_Product);
            Assert.Equal(6, atProduct.Count);
            Assert.Contains(atProduct, t => t.StartsWith("P0001|1|") && t.EndsWith("|1|Drinking water 600 ml"));
            List<string> atBarcode = C_GETaRows(tC_Barcode);
            Assert.Contains("P0001|8850000000011|00001", atBarcode);
            List<string> atPrice = C_GETaRows(tC_Price);
            Assert.Equal(3, atPrice.Count);
            Assert.StartsWith("P0002|00001|189", atPrice[1]);

            // each task keeps the date it synced to
            Assert.Empty(C_GETaRows("SELECT FNSynSeqNo FROM TSysSyncData WHERE FNSynSeqNo IN (2, 25, 37, 73) AND FDSynLast IS NULL"));

            // second run, no change at the back office: the branch and card type tasks are not
            // listed again (products may be, when another test adds one there), rows as they were
            List<cmlTSysSyncData> aoRun2 = C_PRCaRunDownload();
            Assert.DoesNotContain(aoRun2, oItem => oItem.FNSynSeqNo == 2 || oItem.FNSynSeqNo == 25);
            Assert.Equal(atBranch, C_GETaRows(tC_Branch));
            Assert.Equal(atCardType, C_GETaRows(tC_CardType));
            Assert.Equal(atProduct, C_GETaRows(tC_Product));
            Assert.Equal(atBarcode, C_GETaRows(tC_Barcode));
            Assert.Equal(atPrice, C_GETaRows(tC_Price));
        }

        [Fact]
        public void DwnCardType_RecordTheTableCannotTake_ReturnsFalseAndLeavesTable()
        {
            List<string> atBefore = C_GETaRows("SELECT FTCtyCode, FTCtyName FROM TFNMCardType_L ORDER BY FTCtyCode, FNLngID");
            cmlResItemOfcmlResCardTypeDwn oDwn = new cmlResItemOfcmlResCardTypeDwn
            {
                rtCode = "1",
                roItem = new cmlResCardTypeDwn
                {
                    // a card type code longer than the table's code column
                    raCardType = new List<cmlResInfoCardType> { new cmlResInfoCardType { rtCtyCode = "CARD-TYPE-CODE-TOO-LONG", rdLastUpdOn = DateTime.Now } },
                    raCardTypeLng = new List<cmlResInfoCardTypeLng> { new cmlResInfoCardTypeLng { rtCtyCode = "CARD-TYPE-CODE-TOO-LONG", rnLngID = 1, rtCtyName = "Too long" } },
                }
            };
            MethodInfo oMethod = typeof(cSyncData).GetMethod("C_DWNbCardType", BindingFlags.NonPublic | BindingFlags.Instance);
            bool bResult = (bool)oMethod.Invoke(new cSyncData(), new object[] { oDwn });

            Assert.False(bResult);
            Assert.Equal(atBefore, C_GETaRows("SELECT FTCtyCode, FTCtyName FROM TFNMCardType_L ORDER BY FTCtyCode, FNLngID"));
        }

        [Fact]
        public void DwnCouponType_ReplyWithoutItem_ReturnsFalseAndNextDownloadLoads()
        {
            // a coupon type reply with no item: the staging transaction is open when it fails
            MethodInfo oCouponType = typeof(cSyncData).GetMethod("C_DWNbCouponType", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.False((bool)oCouponType.Invoke(new cSyncData(), new object[] { new Models.Webservice.Respond.Coupon.cmlResItemOfcmlResSolvenixTypeDwn { rtCode = "1" } }));

            // the next download on the same connection still loads its rows
            new cDatabase().C_SETxDataQuery("DELETE FROM TFNMCardType_L WHERE FTCtyCode = '009'");
            cmlResItemOfcmlResCardTypeDwn oDwn = new cmlResItemOfcmlResCardTypeDwn
            {
                rtCode = "1",
                roItem = new cmlResCardTypeDwn
                {
                    raCardType = new List<cmlResInfoCardType> { new cmlResInfoCardType { rtCtyCode = "009", rdLastUpdOn = DateTime.Now } },
                    raCardTypeLng = new List<cmlResInfoCardTypeLng> { new cmlResInfoCardTypeLng { rtCtyCode = "009", rnLngID = 1, rtCtyName = "Gift card" } },
                }
            };
            MethodInfo oCardType = typeof(cSyncData).GetMethod("C_DWNbCardType", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True((bool)oCardType.Invoke(new cSyncData(), new object[] { oDwn }));
            Assert.Equal(new[] { "009|Gift card" }, C_GETaRows("SELECT FTCtyCode, FTCtyName FROM TFNMCardType_L WHERE FTCtyCode = '009'"));
        }

        [Fact]
        public void DownloadMaster_FromHome_RunsEveryServedTaskAndLoadsItsTable()
        {
            C_CLRxServedSets();

            List<cmlTSysSyncData> aoRun = C_PRCaDownloadMaster();

            // the tasks of the back office's list, products and prices (the hook's) among them; each
            // one loaded (the counters are of this run)
            Assert.Equal(new[] { 1, 2, 4, 8, 9, 10, 11, 12, 16, 17, 22, 25, 27, 29, 31, 35, 37, 38, 46, 47, 72, 73, 103, 107, 108, 109, 110, 113 }, aoRun.Select(oItem => oItem.FNSynSeqNo).OrderBy(n => n).ToArray());
            Assert.Equal(aoRun.Count + "/" + aoRun.Count, cVB.nVB_SyncSuccess + "/" + cVB.nVB_SyncMax);
            // each task keeps the date it synced to
            Assert.Empty(C_GETaRows("SELECT FNSynSeqNo FROM TSysSyncData WHERE FNSynSeqNo IN (8, 11, 29, 109) AND FDSynLast IS NULL"));
            cDatabase oDB = new cDatabase();
            foreach (string tTable in new[] { "TCNMComp", "TCNMProvince", "TCNMDistrict", "TCNMSubDistrict", "TCNMUser", "TCNMUsrLogin", "TCNTUsrFuncRpt", "TCNMRsn", "TFNMRcv", "TFNMRate", "TPSMFuncDT", "TCNMCst", "TCNMCstAddress_L", "TCNMPdtUnit_L", "TCNTUrlObject",
                "TCNMVatRate", "TCNMPdtColor_L", "TCNMPdtSize_L", "TCNMLimitRole", "TCNSLimitHD_L", "TCNSLimitDT", "TCNMAgency_L", "TFNTCouponDT" })
            {
                Assert.True(oDB.C_GEToDataQuery<int>("SELECT COUNT(*) FROM " + tTable) > 0, tTable);
            }
        }

        [Fact]
        public void DownloadMaster_UsersFunctionsBroker_AsTheJobsReadThem()
        {
            C_CLRxServedSets();

            C_PRCaDownloadMaster();

            // the user set: its login, and its role's rights pass the checks of the jobs
            Assert.Equal(new[] { "00001|1234|1" }, C_GETaRows("SELECT FTUsrCode, FTUsrLoginPwd, FTUsrStaActive FROM TCNMUsrLogin WHERE FTUsrLogin = 'admin'"));
            Assert.True(new cFunctionKeyboard().C_CHKbAllowFunction("TAX", "C_KBDxAlwTaxInvDiffDate", "00001"));
            Assert.False(new cFunctionKeyboard().C_CHKbAllowFunction("ROLE", "C_KBDxAlwResetDocPrint", "00002"));
            // the function set: Full Tax's menu, and the pay types of group 031 with their TFNMRcv flags
            // (the licence of the cash function, which no stand-in serves, put in by the test itself)
            new cDatabase().C_SETnDataQueryPrm("DELETE FROM TRGSFuncDTLic WHERE FTLicPdtCode = 'PS031001' INSERT INTO TRGSFuncDTLic (FTLicPdtCode, FTLicStartFinish, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) VALUES ('PS031001', @ptDates, GETDATE(), 'test', GETDATE(), 'test')",
                new { ptDates = "PS031001;1;" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + ";" + DateTime.Today.AddYears(1).ToString("yyyy-MM-dd") });
            foreach (string tScreen in new[] { "TAX", "RCVPAYMENT", "PAYMENT", "WHTTAX" })
            {
                Assert.Contains(new cFunctionKeyboard().C_GETaMenuBar(tScreen), oBar => oBar.FTGdtCallByName == "C_KBDxBack" && oBar.FNLngID == 2 && oBar.FTGdtName == "Back");
            }
            Assert.Contains(new cFunctionKeyboard().C_GETaFuncList("031"), oFunc => oFunc.FTGdtCallByName == "C_KBDxCash" && oFunc.FTSysCode == "001-001-1-1-1-0-1-0-");
            // the VAT rate of the products' VAT code; the tax address of a customer in the POS's language (English)
            Assert.All(new cPdt().C_GETaPdt("P0002", "1"), oPdt => Assert.Equal(7m, oPdt.cPdtVatRate));
            Assert.Equal(new[] { "Somchai Jaidee" }, new cTax().C_GETaTaxAddress("CST0001", 1).Select(oAddr => oAddr.FTAddName).ToArray());
            // the limits of the roles of the users; the names of the fashion colours
            Assert.Equal(new[] { 500m }, cLimit.C_GETcLimitRol("00001", "ADMIN").Select(oLim => oLim.cValueMax).ToArray());
            Assert.Equal(new[] { "Black" }, C_GETaRows("SELECT FTClrName FROM TCNMPdtColor_L WHERE FTClrCode = 'BLK' AND FNLngID = 2"));
            // the URL objects: the notification broker is this machine's RabbitMQ
            cRabbitMQNoti.cmlRabbitMQConfig oMQ = cRabbitMQNoti.C_GEToNotiRabbitMQConfig();
            Assert.Equal("127.0.0.1|5672|/|guest", oMQ.FTUrlAddress + "|" + oMQ.FTUrlPort + "|" + oMQ.FTUolVhost + "|" + oMQ.FTUolUser);
        }
        [Fact]
        public void DwnSysLimit_RecordTheTableCannotTake_ReturnsFalseAndLeavesTable()
        {
            List<string> atBefore = C_GETaRows("SELECT FTLhdCode, FTLdtRefCode FROM TCNSLimitDT ORDER BY FTLhdCode, FTLdtRefCode");
            Models.Webservice.Respond.System.cmlResItemOfcmlResSysLimitDwn oDwn = new Models.Webservice.Respond.System.cmlResItemOfcmlResSysLimitDwn
            {
                rtCode = "1",
                roItem = new Models.Webservice.Respond.System.cmlResSysLimitDwn
                {
                    raSysLimitHD = new List<Models.Webservice.Respond.System.cmlResInfoSysLimitHD> { new Models.Webservice.Respond.System.cmlResInfoSysLimitHD { rtLhdCode = "00009", rtLhdCondType = "1", rtLhdStaUse = "1" } },
                    raSysLimitHDLng = new List<Models.Webservice.Respond.System.cmlResInfoSysLimitHDLng>(),
                    // one detail listed twice: the staging takes it, the live table's key does not
                    raSysLimitDT = new List<Models.Webservice.Respond.System.cmlResInfoSysLimitDT>
                    {
                        new Models.Webservice.Respond.System.cmlResInfoSysLimitDT { rtLhdCode = "00009", rtLdtRefCode = "001", rnLdtSign = 1, rtLhdStaUse = "1" },
                        new Models.Webservice.Respond.System.cmlResInfoSysLimitDT { rtLhdCode = "00009", rtLdtRefCode = "001", rnLdtSign = 1, rtLhdStaUse = "1" },
                    },
                }
            };
            MethodInfo oMethod = typeof(cSyncData).GetMethod("C_DWNbSysLimit", BindingFlags.NonPublic | BindingFlags.Instance);
            bool bResult = (bool)oMethod.Invoke(new cSyncData(), new object[] { oDwn });

            // the replace failed: not a success, so the task keeps its last-sync date
            Assert.False(bResult);
            Assert.Equal(atBefore, C_GETaRows("SELECT FTLhdCode, FTLdtRefCode FROM TCNSLimitDT ORDER BY FTLhdCode, FTLdtRefCode"));
        }

        [Fact]
        public void SyncUldTax_TwoDocumentsClaimed_EachUploadCarriesTheLinesOfItsDocuments()
        {
            string tStamp = DateTime.Now.ToString("HHmmssfff");
            string[] atDoc = { "TXA" + tStamp, "TXB" + tStamp };
            cDatabase oDB = new cDatabase();
            // two tax invoices of a shift, a line each, both claimed for the upload (as the two
            // uploads that a cancel and reissue starts one after the other can leave them)
            foreach (string tDoc in atDoc)
            {
                oDB.C_SETnDataQueryPrm("INSERT INTO TPSTTaxHD (FTAgnCode, FTBchCode, FTXshDocNo, FNXshDocType, FDXshDocDate, FTShfCode, FCXshGrand) VALUES ('00001', '00001', @ptDoc, 4, GETDATE(), 'SYNC90', 107)", new { ptDoc = tDoc });
                oDB.C_SETnDataQueryPrm("INSERT INTO TPSTTaxDT (FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FCXsdNet) VALUES ('00001', '00001', @ptDoc, 1, 'P0001', 107)", new { ptDoc = tDoc });
                oDB.C_SETnDataQueryPrm("INSERT INTO TCNTTmpLogChg (FNLogType, FTLogCode, FTLogDocNo, FTLogStaPrc, FDLastUpdOn, FDCreateOn) VALUES (90, 'SYNC90', @ptDoc, '1', GETDATE(), GETDATE())", new { ptDoc = tDoc });
            }

            // the tax upload of C_PRCxUpload
            cSyncData oSync = new cSyncData();
            oSync.C_PRCxTax(oSync.C_GETaTableSyncDB(0).First(oItem => oItem.FNSynSeqNo == 90));

            // both sent and marked; every upload that holds one of them holds its line too
            Assert.Equal(new[] { "2", "2" }, atDoc.Select(tDoc => oDB.C_GEToDataQueryPrm<string>("SELECT FTLogStaPrc FROM TCNTTmpLogChg WHERE FNLogType = 90 AND FTLogDocNo = @ptDoc", new { ptDoc = tDoc })).ToArray());
            List<Newtonsoft.Json.Linq.JToken> aoBody = Newtonsoft.Json.Linq.JArray.Parse(cTestUI.C_GETtUploadLog("log_Tax.json")).Select(oLog => oLog["body"])
                .Where(oBody => oBody.SelectTokens("aoTPSTTaxHD[*].FTXshDocNo").Any(oDoc => atDoc.Contains((string)oDoc))).ToList();
            Assert.NotEmpty(aoBody);
            foreach (Newtonsoft.Json.Linq.JToken oBody in aoBody)
            {
                foreach (string tDoc in oBody.SelectTokens("aoTPSTTaxHD[*].FTXshDocNo").Select(oDoc => (string)oDoc))
                {
                    Assert.Contains(tDoc, oBody.SelectTokens("aoTPSTTaxDT[*].FTXshDocNo").Select(oDoc => (string)oDoc));
                }
            }
        }
    }
}
