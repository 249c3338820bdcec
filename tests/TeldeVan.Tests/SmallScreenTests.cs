/*
 * Tests three pop-up screens under a login of branch T20: the automatic-upgrade dialog, the report
 * preview and the table view. Each test seeds its own inputs, opens the form, drives its private
 * handlers and fields through reflection, and checks grid contents, dialog results, queued
 * messages or database counts. The inputs are update messages written as JSON into the AdaUpgrade
 * folder, tax headers in TPSTTaxHD, and withholding-tax rows. The constructor and Dispose both
 * empty the upgrade folder's JSON files and delete this terminal's PS_QPos queue, so a leftover
 * update or task of one test is not read by the next. Dispose also clears StiReport.PrintHandler,
 * which one test replaces with a recorder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Viewer;
using TeldeVan.Class;
using TeldeVan.Models.RabbitMQ;
using TeldeVan.Popup.All;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Automatic upgrade, report preview, table view
    /// </summary>
    public class SmallScreenTests : IDisposable
    {
        /// <summary>
        /// Branch every test logs into; all seeded tax and withholding rows carry it, and the
        /// terminal's queue name is built from it and the POS code.
        /// </summary>
        private const string tC_Bch = "T20";
        private const string tC_Pos = cTestUI.tC_Pos;
        /// <summary>
        /// Folder wAutoUpgrade reads waiting updates from; tests write .json messages here and
        /// C_CLRxUpgrade empties it.
        /// </summary>
        private readonly string tC_UpgradeDir = Path.Combine(Environment.CurrentDirectory, "AdaUpgrade");

        /// <summary>
        /// Logs in to T20 and resets shared state left by other tests: two decimals shown, no
        /// customer chosen, the sale reference-table name cleared, no waiting update and no queued
        /// task.
        /// </summary>
        public SmallScreenTests()
        {
            cTestUI.C_PRCoLogin(tC_Bch);
            cTestMQ.C_SETxHQAndBranch();
            cVB.nVB_DecShow = 2;
            cVB.tVB_CstCode = "";
            cSale.tC_TblSalHDDocRef = null;
            C_CLRxUpgrade();
        }

        public void Dispose()
        {
            C_CLRxUpgrade();
            // Restores the normal print path, which the credit-invoice test swaps for a recorder.
            StiReport.PrintHandler = null;
            cTestUI.C_DELxLogin();
        }

        #region Helpers

        /// <summary>
        /// Finds the field whether public or private; a misspelt name makes GetField return null,
        /// so the call throws instead of reaching an assertion.
        /// </summary>
        private static T C_GEToField<T>(object poObj, string ptName)
        {
            return (T)poObj.GetType().GetField(ptName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(poObj);
        }

        /// <summary>
        /// Calls a non-public (sender, EventArgs) handler with a null sender, as a button click
        /// would; public methods are not found by these flags.
        /// </summary>
        private static void C_CALxMethod(object poObj, string ptName)
        {
            poObj.GetType().GetMethod(ptName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(poObj, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Only .json files are removed, so a folder a test creates inside the upgrade folder stays
        /// until that test deletes it.
        /// </summary>
        private void C_CLRxUpgrade()
        {
            if (Directory.Exists(tC_UpgradeDir))
            {
                foreach (string tFile in Directory.GetFiles(tC_UpgradeDir, "*.json")) File.Delete(tFile);
            }
            cTestMQ.C_DELxQueue("PS_QPos" + tC_Bch + tC_Pos);
        }

        /// <summary>
        /// An update of head office waiting in the upgrade folder, as the upgrade message leaves it
        /// </summary>
        private void C_SETxUpdate(string ptDocNo, string ptForce, params string[] patAppVer)
        {
            // Created on demand, since the test may be the first to use it.
            Directory.CreateDirectory(tC_UpgradeDir);
            cmlMsgPosSrvUpdate oMsg = new cmlMsgPosSrvUpdate
            {
                aDataDocHD = new cmlMsgDataDocHD { rtCode = "1", raItems = new cmlMsgDataItemHD { FTXdhDocNo = ptDocNo, FTXdhDepName = "Release 2.0", FTXdhDepRmk = "Faster sale", FTXdhStaForce = ptForce } },
                aDataDocDT = new cmlMsgDataDocDT { rtCode = "1", raItems = new List<cmlMsgDataItemDT>() }
            };
            // patAppVer holds pairs of program and version; ("TeldeVan.exe", "2.0.1",
            // "Report.dll", "null") becomes two detail rows, and an odd count throws on the
            // missing last version.
            for (int nI = 0; nI < patAppVer.Length; nI += 2)
            {
                oMsg.aDataDocDT.raItems.Add(new cmlMsgDataItemDT { FTXdhDocNo = ptDocNo, FTAppCode = patAppVer[nI], FTAppVersion = patAppVer[nI + 1] });
            }
            File.WriteAllText(Path.Combine(tC_UpgradeDir, ptDocNo + ".json"), JsonConvert.SerializeObject(oMsg));
        }

        private static List<string> C_GETaColumn(C1FlexGrid poGrid, string ptCol)
        {
            List<string> atVal = new List<string>();
            // Starts after the fixed header rows, so list index 0 is the first data row; callers
            // add Rows.Fixed back to get a grid row.
            for (int nRow = poGrid.Rows.Fixed; nRow < poGrid.Rows.Count; nRow++)
            {
                atVal.Add(Convert.ToString(poGrid.GetData(nRow, ptCol)));
            }
            return atVal;
        }

        /// <summary>
        /// Withholding-tax documents of branch T20: T20WHT1 (tax 30.00 on the header), T20WHT2
        /// (none on the header, lines 12 + 8), T20WHT3 cancelled, T20WHT4 already referred to by
        /// a bill of this POS
        /// </summary>
        private static void C_SETxWhTaxDocs()
        {
            cDatabase oDB = new cDatabase();
            // The table name comes from cSale.tC_TblSalHDDocRef and is concatenated because SQL
            // parameters cannot name a table; the table is created only when it does not exist
            // yet.
            oDB.C_SETnDataQueryPrm("IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = '" + cSale.tC_TblSalHDDocRef + "') CREATE TABLE " + cSale.tC_TblSalHDDocRef
                + " (FTBchCode varchar(20), FTXshDocNo varchar(50), FTXshRefDocNo varchar(50), FTXshRefType varchar(10))", null);
            // Clearing the branch's rows first lets every test insert the same fixed document
            // numbers again without duplicates.
            oDB.C_SETnDataQueryPrm("DELETE FROM " + cSale.tC_TblSalHDDocRef + " WHERE FTBchCode = @ptBch", new { ptBch = tC_Bch });
            oDB.C_SETnDataQueryPrm("DELETE FROM TPSTWhTaxDT WHERE FTBchCode = @ptBch", new { ptBch = tC_Bch });
            oDB.C_SETnDataQueryPrm("DELETE FROM TPSTWhTaxHD WHERE FTBchCode = @ptBch", new { ptBch = tC_Bch });
            // T20WHT2 has NULL header tax so its lines must be summed, T20WHT3 has state 3, and
            // T20WHT4 gets a bill referring to it below; only T20WHT1 and T20WHT2 should be
            // offered.
            oDB.C_SETnDataQueryPrm("INSERT INTO TPSTWhTaxHD (FTBchCode, FTXshDocNo, FDXshDocDate, FTXshRefInt, FTXshStaDoc, FCXshWpTax) VALUES"
                + " (@ptBch, 'T20WHT1', @pdDate, 'SQ1', '1', 30), (@ptBch, 'T20WHT2', @pdDate, 'SQ2', '1', NULL),"
                + " (@ptBch, 'T20WHT3', @pdDate, 'SQ3', '3', 5), (@ptBch, 'T20WHT4', @pdDate, 'SQ4', '1', 7)", new { ptBch = tC_Bch, pdDate = new DateTime(2024, 6, 1) });
            oDB.C_SETnDataQueryPrm("INSERT INTO TPSTWhTaxDT (FTBchCode, FTXshDocNo, FNXsdSeqNo, FCXsdWhtAmt) VALUES"
                + " (@ptBch, 'T20WHT1', 1, 30), (@ptBch, 'T20WHT2', 1, 12), (@ptBch, 'T20WHT2', 2, 8), (@ptBch, 'T20WHT3', 1, 5), (@ptBch, 'T20WHT4', 1, 7)", new { ptBch = tC_Bch });
            // BILL1 refers to T20WHT4, which is what excludes it from the list.
            oDB.C_SETnDataQueryPrm("INSERT INTO " + cSale.tC_TblSalHDDocRef + " (FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType) VALUES (@ptBch, 'BILL1', 'T20WHT4', '1')", new { ptBch = tC_Bch });
        }

        /// <summary>
        /// A double-click on a data row of the grid: the pointer moved onto the row, then the
        /// double-click
        /// </summary>
        private static void C_DBLxRow(C1FlexGrid poGrid, int pnRow)
        {
            // Selecting first makes the row current before the double-click handler reads it.
            poGrid.Select(pnRow, poGrid.Cols.Fixed);
            int nX = poGrid.Width / 2;
            // Scans down the grid's middle for the first y the grid hit-tests to the row, so the
            // pointer lands on it whatever the row heights; First throws if the row is not on
            // screen.
            int nY = Enumerable.Range(0, poGrid.Height).First(nI => poGrid.HitTest(nX, nI).Row == pnRow);
            // The mouse move comes before the double-click so the grid has a pointer position over
            // the row when the double-click arrives.
            typeof(C1FlexGrid).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(poGrid, new object[] { new MouseEventArgs(MouseButtons.None, 0, nX, nY, 0) });
            typeof(System.Windows.Forms.Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(poGrid, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Full tax invoice T20TAX1 of branch T20, printed pnPrint times so far
        /// </summary>
        private static void C_SETxTaxDoc(string ptDocNo, int pnPrint)
        {
            cDatabase oDB = new cDatabase();
            // Removes any earlier row so FNXshDocPrint starts exactly at pnPrint.
            oDB.C_SETnDataQueryPrm("DELETE FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = ptDocNo });
            oDB.C_SETnDataQueryPrm("INSERT INTO TPSTTaxHD (FTBchCode, FTXshDocNo, FNXshDocPrint) VALUES (@ptBch, @ptDoc, @pnPrint)", new { ptBch = tC_Bch, ptDoc = ptDocNo, pnPrint });
        }

        /// <summary>
        /// The tax invoice report of a document, loaded from its template with the document's
        /// header given as data, as the tax screens prepare it
        /// </summary>
        private static StiReport C_GEToTaxReport(string ptDocNo, string ptStaPrn)
        {
            // A minimal template holding only the report name and a SaleInv database is saved to
            // the temp folder and loaded back, so the report comes from a template file.
            string tFile = Path.Combine(Path.GetTempPath(), "T19_TaxInv.mrt");
            using (StiReport oTemplate = new StiReport { ReportName = "TaxInv" })
            {
                oTemplate.Dictionary.Databases.Add(new StiSqlDatabase("SaleInv", ""));
                oTemplate.Save(tFile);
            }
            StiReport oReport = new StiReport();
            oReport.Load(tFile);
            // The report variables the preview reads: document, branch, amount in words and print
            // state, where "1" marks an original and "2" a copy.
            oReport.Dictionary.Variables.Add("SP_tDocNo", ptDocNo);
            oReport.Dictionary.Variables.Add("SP_tDocBch", tC_Bch);
            oReport.Dictionary.Variables.Add("SP_tGrdStr", "One hundred baht");
            oReport.Dictionary.Variables.Add("SP_tStaPrn", ptStaPrn);
            // Only branch and document number are registered, under the name TPSTTaxHD, which the
            // preview test then finds as a rendered page title.
            DataTable oHD = new cDatabase().C_GEToDataTablePrm("SELECT FTBchCode, FTXshDocNo FROM TPSTTaxHD WHERE FTXshDocNo = @ptDoc", new { ptDoc = ptDocNo });
            oHD.TableName = "TPSTTaxHD";
            oReport.RegData(oHD);
            return oReport;
        }

        #endregion

        #region wAutoUpgrade

        /// <summary>
        /// The waiting update is shown (release, programs and versions, a version "null"
        /// blank); accepted, the upgrade task 009 goes to this terminal's TeldeVanTool queue (and
        /// none when no update waits)
        /// </summary>
        [Fact]
        public void AutoUpgrade_ShowsUpdate_AcceptSendsUpgradeTask()
        {
            // With no update file waiting, accepting must queue nothing; the read waits 1000 ms
            // and expects null.
            using (wAutoUpgrade oForm = new wAutoUpgrade(1)) C_CALxMethod(oForm, "ocmAccept_Click");
            Assert.Null(cTestMQ.C_GETtMessage("PS_QPos" + tC_Bch + tC_Pos, 1000));
            // The version is the text "null", which the grid is expected to show blank.
            C_SETxUpdate("T18DOC1", "0", "TeldeVan.exe", "2.0.1", "Report.dll", "null");
            using (wAutoUpgrade oForm = new wAutoUpgrade(1))
            {
                // The header box joins the release name and remark on two lines.
                Assert.Equal("Release 2.0" + Environment.NewLine + "Faster sale", C_GEToField<TextBox>(oForm, "otbHeadJson").Text);
                C1FlexGrid ogdDT = C_GEToField<C1FlexGrid>(oForm, "ogdDTUpgraded");
                Assert.Equal(new[] { "TeldeVan.exe", "Report.dll" }, C_GETaColumn(ogdDT, "otbColPrograme"));
                Assert.Equal(new[] { "2.0.1", "" }, C_GETaColumn(ogdDT, "ocmColVer"));

                C_CALxMethod(oForm, "ocmAccept_Click");
                Assert.Equal(DialogResult.OK, oForm.DialogResult);
            }
            // Reads the task the accept above sent to this terminal's queue.
            JObject oTask = JObject.Parse(cTestMQ.C_GETtMessage("PS_QPos" + tC_Bch + tC_Pos));
            Assert.Equal("009", (string)oTask["ptFunction"]);
            Assert.Equal("Upgrade", (string)oTask["ptData"]);
            Assert.Equal("PS_QPos" + tC_Bch + tC_Pos, (string)oTask["ptResQ"]);
        }

        /// <summary>
        /// A forced update leaves no way to decline: Cancel is hidden
        /// </summary>
        [Fact]
        public void AutoUpgrade_Forced_HidesCancel()
        {
            C_SETxUpdate("T18DOC2", "1", "TeldeVan.exe", "2.0.2");
            using (wAutoUpgrade oForm = new wAutoUpgrade(1))
            {
                // Shown so that Visible reflects the form's own settings; controls of a form never
                // shown report Visible as false.
                oForm.Show();
                Assert.False(C_GEToField<Button>(oForm, "ocmBack").Visible);
                Assert.True(C_GEToField<Button>(oForm, "ocmAccept").Visible);
            }
        }

        /// <summary>
        /// A readme the message points to outside the upgrade folder is not read
        /// </summary>
        [Fact]
        public void AutoUpgrade_ReadmeOutsideUpgradeFolder_IsNotRead()
        {
            // A folder beside the working directory, outside the upgrade folder, holds the readme
            // the message points to.
            string tOutside = Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, "..", "T18out_"));
            // the folder the message names, so that its ".." steps lead out of the upgrade folder
            string tNamed = Path.Combine(Environment.CurrentDirectory, "AdaUpgrade\\x");
            // The named folder must exist so the ".." steps of the document number resolve from
            // inside the upgrade folder.
            Directory.CreateDirectory(tNamed);
            Directory.CreateDirectory(tOutside);
            File.WriteAllText(Path.Combine(tOutside, "Readme.txt"), "secret");
            try
            {
                Directory.CreateDirectory(tC_UpgradeDir);
                cmlMsgPosSrvUpdate oMsg = new cmlMsgPosSrvUpdate
                {
                    aDataDocHD = new cmlMsgDataDocHD { raItems = new cmlMsgDataItemHD { FTXdhDocNo = "x/../../T18out", FTXdhDepName = "", FTXdhStaForce = "0" } },
                    aDataDocDT = new cmlMsgDataDocDT { raItems = new List<cmlMsgDataItemDT> { new cmlMsgDataItemDT { FTAppCode = "TeldeVan.exe", FTAppVersion = "2.0.3" } } }
                };
                // The file name differs from the document number, and the program grid still fills
                // from it.
                File.WriteAllText(Path.Combine(tC_UpgradeDir, "T18DOC3.json"), JsonConvert.SerializeObject(oMsg));
                using (wAutoUpgrade oForm = new wAutoUpgrade(1))
                {
                    // An empty readme box shows the file outside was not read, while the same
                    // message still yields its program row.
                    Assert.Equal("", C_GEToField<TextBox>(oForm, "otbReadme").Text);
                    Assert.Equal(new[] { "TeldeVan.exe" }, C_GETaColumn(C_GEToField<C1FlexGrid>(oForm, "ogdDTUpgraded"), "otbColPrograme"));
                }
            }
            finally
            {
                // Both folders are removed even when an assertion fails; the upgrade folder's JSON
                // is cleared by Dispose.
                Directory.Delete(tOutside, true);
                Directory.Delete(tNamed, true);
            }
        }

        #endregion

        #region wReportPreview

        /// <summary>
        /// The preview of a full tax invoice shows the document's data under the full
        /// tax title
        /// </summary>
        [Fact]
        public void ReportPreview_ShowsDocumentData()
        {
            C_SETxTaxDoc("T20TAX1", 0);
            // Set to the document under preview, as every preview test does.
            cVB.tVB_DocNoResetPrint = "T20TAX1";
            using (StiReport oReport = C_GEToTaxReport("T20TAX1", "1"))
            using (wReportPreview oForm = new wReportPreview(1, oReport, new PrinterSettings()))
            {
                StiViewerControl osvPreview = C_GEToField<StiViewerControl>(oForm, "osvPreview");
                Assert.True(osvPreview.Report.IsRendered);
                StiRenderedTable oHD = osvPreview.Report.RenderedPages.Single(oPage => oPage.Title == "TPSTTaxHD");
                Assert.Equal(new[] { tC_Bch, "T20TAX1" }, oHD.Rows.Single());
                // The title expected is the full-tax text of the English tax-invoice resources.
                Assert.Equal(new ResourceManager(typeof(Resources_String.Local.resTaxInvoice_EN)).GetString("tFullTax"), C_GEToField<Label>(oForm, "olaTitlePreview").Text);
            }
        }

        /// <summary>
        /// The reset of the print count is offered only for a document printed before
        /// </summary>
        [Fact]
        public void ReportPreview_ResetPrintOnlyOnceDocumentPrinted()
        {
            C_SETxTaxDoc("T20TAX2", 0);
            // One document never printed and one printed once: only the second should offer the
            // reset.
            C_SETxTaxDoc("T20TAX3", 1);
            foreach (var oCase in new[] { new { tDoc = "T20TAX2", bReset = false }, new { tDoc = "T20TAX3", bReset = true } })
            {
                cVB.tVB_DocNoResetPrint = oCase.tDoc;
                using (StiReport oReport = C_GEToTaxReport(oCase.tDoc, "1"))
                using (wReportPreview oForm = new wReportPreview(1, oReport, new PrinterSettings()))
                {
                    oForm.Show();
                    Assert.Equal(oCase.bReset, C_GEToField<Button>(oForm, "ocmReSetPrint").Visible);
                }
            }
        }

        /// <summary>
        /// Printing a credit-sale tax invoice prints the originals, then the copies from the
        /// template marked as copies, each one counted on the document
        /// </summary>
        [Fact]
        public void ReportPreview_PrintCreditInvoice_OriginalsAndCopiesCounted()
        {
            C_SETxTaxDoc("T20TAX4", 0);
            cVB.tVB_DocNoResetPrint = "T20TAX4";
            // Credit sale with one original and two copies: the expected order is one print marked
            // "1", then two marked "2", raising the count from 0 to 3.
            cVB.tVB_CshOrCrd = "2";
            cVB.nVB_PrnTaxMaster = 1;
            cVB.nVB_PrnTaxCopy = 2;
            List<string> atPrinted = new List<string>();
            // Replaces real printing with a recorder of each printed report's SP_tStaPrn value, in
            // print order.
            StiReport.PrintHandler = (oRep, oSetting) => atPrinted.Add(oRep.Dictionary.Variables["SP_tStaPrn"].Value);
            using (StiReport oReport = C_GEToTaxReport("T20TAX4", "1"))
            using (wReportPreview oForm = new wReportPreview(1, oReport, new PrinterSettings()))
            {
                C_CALxMethod(oForm, "ocmPrint_Click");
                Assert.Equal(DialogResult.OK, oForm.DialogResult);
            }
            // One original then two copies, each taken from the copy-marked template.
            Assert.Equal(new[] { "1", "2", "2" }, atPrinted);
            // Each of the three prints was added to the document's print count, which started at
            // 0.
            Assert.Equal(3, new cDatabase().C_GEToDataQueryPrm<int>("SELECT FNXshDocPrint FROM TPSTTaxHD WHERE FTXshDocNo = 'T20TAX4'", null));
        }

        #endregion

        #region wShowTable

        /// <summary>
        /// The withholding-tax list of the home screen lists the branch's document;
        /// double-clicked, it becomes the payment's reference with its amount
        /// </summary>
        [Fact]
        public void ShowTable_WhTaxListed_DoubleClickTakesDocument()
        {
            C_SETxWhTaxDocs();
            using (wShowTable oForm = new wShowTable("WHTAX"))
            {
                C1FlexGrid ogdTable = C_GEToField<C1FlexGrid>(oForm, "ogdTable");
                // IndexOf returns -1 when the document is missing, which puts nRow below
                // Rows.Fixed and fails the next assertion.
                int nRow = C_GETaColumn(ogdTable, "otbColDocNo").IndexOf("T20WHT1") + ogdTable.Rows.Fixed;
                Assert.True(nRow >= ogdTable.Rows.Fixed);

                C_DBLxRow(ogdTable, nRow);
                Assert.Equal(DialogResult.OK, oForm.DialogResult);
                Assert.Equal("T20WHT1", cPayment.tC_XrcRef1);
                // 30 is T20WHT1's header tax, taken as the payment amount.
                Assert.Equal(30m, cVB.cVB_Amount);
            }
        }

        /// <summary>
        /// Cancelled documents and documents a bill already refers to are not offered; a document
        /// without the amount on its header shows the sum of its lines
        /// </summary>
        [Fact]
        public void ShowTable_WhTax_OnlyOpenUnreferredDocs_AmountFromLinesWhenHeaderEmpty()
        {
            C_SETxWhTaxDocs();
            using (wShowTable oForm = new wShowTable("WHTAX"))
            {
                C1FlexGrid ogdTable = C_GEToField<C1FlexGrid>(oForm, "ogdTable");
                List<string> atDoc = C_GETaColumn(ogdTable, "otbColDocNo");
                // Sorted before comparing because only the set of documents is checked, not their
                // order.
                Assert.Equal(new[] { "T20WHT1", "T20WHT2" }, atDoc.OrderBy(tDoc => tDoc));
                // 12 + 8 = 20 from T20WHT2's two lines, since its header tax is NULL.
                Assert.Equal(20m, Convert.ToDecimal(ogdTable.GetData(atDoc.IndexOf("T20WHT2") + ogdTable.Rows.Fixed, "otbColGand")));
            }
        }

        /// <summary>
        /// The search box of the withholding-tax list keeps the documents whose number holds the text
        /// </summary>
        [Fact]
        public void ShowTable_WhTaxSearch_KeepsMatchingDocs()
        {
            C_SETxWhTaxDocs();
            using (wShowTable oForm = new wShowTable("WHTAX"))
            {
                // The search text "WHT2" matches only T20WHT2 of the two documents offered.
                C_GEToField<TextBox>(oForm, "otbSearchPdt").Text = "WHT2";
                C_CALxMethod(oForm, "ocmSearch_Click");
                Assert.Equal(new[] { "T20WHT2" }, C_GETaColumn(C_GEToField<C1FlexGrid>(oForm, "ogdTable"), "otbColDocNo"));
            }
        }

        #endregion
    }
}
