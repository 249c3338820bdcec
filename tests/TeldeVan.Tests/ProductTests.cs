using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Forms;
using TeldeVan.Models.Other;
using TeldeVan.Popup.wAddPdt;
using TeldeVan.Popup.wProduct;
using TeldeVan.Popup.wSale;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Products: list, new / edit with units, barcodes, image and the fashion item
    /// popup
    /// </summary>
    public class ProductTests : IDisposable
    {
        private const string tC_Usr = cTestUI.tC_UsrCode;

        public ProductTests()
        {
            cTestUI.C_PRCoLogin();
            cVB.nVB_LanguageLocal = 2;
            cVB.tVB_TcgCodeDef = "";
            cVB.tVB_TcgNameDef = "";
            cVB.tVB_UnitCodeDef = "";
            cVB.tVB_UnitNameDef = "";
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        #region Helpers

        /// <summary>
        /// Products of the logged-in user waiting to be sent are removed; units Piece / Box exist
        /// </summary>
        private static void C_SETxProducts()
        {
            cDatabase oDB = new cDatabase();
            foreach (string tTbl in new[] { "TMPMPdt_L", "TMPMPdtBar", "TMPMPdtPackSize", "TMPMPdtCostAvg" })
            {
                oDB.C_SETnDataQueryPrm("DELETE FROM " + tTbl + " WHERE FNPdtID IN (SELECT FNPdtID FROM TMPMPdt WHERE FTCreateBy = @ptUsr)", new { ptUsr = tC_Usr });
            }
            oDB.C_SETnDataQueryPrm("DELETE FROM TMPMImgPdt WHERE FTCreateBy = @ptUsr", new { ptUsr = tC_Usr });
            oDB.C_SETnDataQueryPrm("DELETE FROM TMPMPdt WHERE FTCreateBy = @ptUsr", new { ptUsr = tC_Usr });
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNMPdtUnit_L WHERE FTPunCode IN ('P11PC', 'P11BX')", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNMPdtUnit_L (FTPunCode, FNLngID, FTPunName) VALUES ('P11PC', 2, 'P11 Piece'), ('P11BX', 2, 'P11 Box')", null);
        }

        internal static T C_GEToField<T>(object poObj, string ptName)
        {
            return (T)poObj.GetType().GetField(ptName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(poObj);
        }

        private static void C_SEToField(object poObj, string ptName, object poValue)
        {
            poObj.GetType().GetField(ptName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(poObj, poValue);
        }

        internal static void C_CALxMethod(object poObj, string ptName)
        {
            poObj.GetType().GetMethod(ptName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(poObj, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Scan of a barcode that is nowhere yet (waiting list, local master, back office):
        /// the popup opens a new product with it and a colour picked at random
        /// </summary>
        internal static List<string> C_SCNxNewBarcode(wNewPdt poNew, string ptBar)
        {
            C_GEToField<ComboBox>(poNew, "ocbSearchBy").SelectedIndex = 0;
            C_GEToField<TextBox>(poNew, "otbScan").Text = ptBar;
            return cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(poNew, "ocmScan_Click"));
        }

        /// <summary>
        /// One barcode row through the popup's own input row and add button
        /// </summary>
        internal static List<string> C_ADDxBarcode(wNewPdt poNew, string ptBar, string ptUnitCode, string ptUnitName, string ptFactor, string ptCost, string ptPrice)
        {
            C_GEToField<TextBox>(poNew, "otbBarcode").Text = ptBar;
            C_GEToField<TextBox>(poNew, "otbUnitName").Text = ptUnitName;
            C_SEToField(poNew, "tW_PunCode", ptUnitCode);
            C_GEToField<TextBox>(poNew, "otbFactor").Text = ptFactor;
            C_GEToField<TextBox>(poNew, "otbCostPrice").Text = ptCost;
            C_GEToField<TextBox>(poNew, "otbPrice").Text = ptPrice;
            return cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(poNew, "ocmAdd_Click"));
        }

        /// <summary>
        /// Runs an action; each message box shown is answered Yes (or closed), the texts of its
        /// buttons are returned
        /// </summary>
        internal static List<string> C_RUNaAnswerYes(Action poAction)
        {
            List<string> atButton = new List<string>();
            using (Timer oTimer = new Timer { Interval = 200 })
            {
                oTimer.Tick += (s, e) =>
                {
                    foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(oForm => oForm.Visible && oForm.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) >= 0).ToList())
                    {
                        atButton.AddRange(oForm.Controls.OfType<Button>().Select(ocmButton => ocmButton.Text.Replace("&", "")));
                        Button ocmYes = oForm.Controls.OfType<Button>().FirstOrDefault(ocmButton => ocmButton.Text.Replace("&", "") == "Yes");
                        if (ocmYes != null) ocmYes.PerformClick(); else oForm.Close();
                    }
                };
                oTimer.Start();
                poAction();
            }
            return atButton;
        }

        private static List<string> C_GETaGridNames(C1FlexGrid poGrid, string ptCol)
        {
            List<string> atName = new List<string>();
            for (int nRow = poGrid.Rows.Fixed; nRow < poGrid.Rows.Count; nRow++)
            {
                atName.Add(Convert.ToString(poGrid.GetData(nRow, poGrid.Cols[ptCol].Index)));
            }
            return atName;
        }

        #endregion

        /// <summary>
        /// From the product list, a new product with two units (barcode, cost, price) is
        /// written to the tables waiting to be sent and listed; edited, its new name is saved
        /// </summary>
        [Fact]
        public void AddPdt_NewProductTwoUnits_IsSavedListedAndEdited()
        {
            C_SETxProducts();
            string tBar1 = "P11" + DateTime.Now.ToString("HHmmssfff");
            string tBar2 = tBar1 + "B";
            using (wAddPdt oAdd = new wAddPdt())
            {
                C1FlexGrid ogdList = C_GEToField<C1FlexGrid>(oAdd, "ogdBar");
                using (wNewPdt oNew = new wNewPdt(oAdd, 0))
                {
                    Assert.Empty(C_SCNxNewBarcode(oNew, tBar1));
                    Assert.Equal(tBar1, C_GEToField<TextBox>(oNew, "otbBarcode").Text);
                    C_GEToField<TextBox>(oNew, "otbPdtName").Text = "P11 Green tea";
                    Assert.Empty(C_ADDxBarcode(oNew, tBar1, "P11PC", "P11 Piece", "1", "8", "12.50"));
                    Assert.Empty(C_ADDxBarcode(oNew, tBar2, "P11BX", "P11 Box", "12", "90", "140"));
                    C1FlexGrid ogdBar = C_GEToField<C1FlexGrid>(oNew, "ogdBar");
                    Assert.Equal(new[] { tBar1, tBar2 }, C_GETaGridNames(ogdBar, "otbColBarcode"));

                    Assert.Empty(cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(oNew, "ocmAccept_Click")));
                    Assert.Equal(DialogResult.OK, oNew.DialogResult);
                }

                oAdd.W_GETxLoadData();
                Assert.Contains("P11 Green tea", C_GETaGridNames(ogdList, "otbColPdtName"));
                int nRow = C_GETaGridNames(ogdList, "otbColPdtName").IndexOf("P11 Green tea") + ogdList.Rows.Fixed;
                int nPdtID = (int)ogdList.GetData(nRow, ogdList.Cols["otbColPdtID"].Index);
                Assert.True(Convert.ToBoolean(ogdList.GetData(nRow, ogdList.Cols["ockColSel"].Index)));

                cDatabase oDB = new cDatabase();
                DataTable oPack = oDB.C_GEToDataTablePrm("SELECT FTPunCode, FCPdtUnitFact, FCPdtPriceRET, FCPdtWeight FROM TMPMPdtPackSize WHERE FNPdtID = @pnID ORDER BY FCPdtUnitFact", new { pnID = nPdtID });
                Assert.Equal(2, oPack.Rows.Count);
                Assert.Equal("P11PC", oPack.Rows[0]["FTPunCode"]);
                Assert.Equal(12.5m, Convert.ToDecimal(oPack.Rows[0]["FCPdtPriceRET"]));
                Assert.Equal(12m, Convert.ToDecimal(oPack.Rows[1]["FCPdtUnitFact"]));
                Assert.Equal(140m, Convert.ToDecimal(oPack.Rows[1]["FCPdtPriceRET"]));
                Assert.Equal(2, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TMPMPdtBar WHERE FNPdtID = @pnID AND FTBarCode IN (@ptBar1, @ptBar2)", new { pnID = nPdtID, ptBar1 = tBar1, ptBar2 = tBar2 }));
                // The last cost is the cost of the smallest unit
                Assert.Equal(8m, oDB.C_GEToDataQueryPrm<decimal>("SELECT FCPdtCostLast FROM TMPMPdtCostAvg WHERE FNPdtID = @pnID", new { pnID = nPdtID }));
                // Without a picture the image is the colour picked at random
                string tImg = oDB.C_GEToDataQueryPrm<string>("SELECT FTImgObj FROM TMPMImgPdt WHERE FTImgRefID = @ptID", new { ptID = nPdtID.ToString() });
                Assert.StartsWith("#", tImg);
                // The image as the upload reads it
                List<Models.Webservice.Required.AddProduct.cmlTMPMImgPdt> aoImg = oDB.C_GETaDataQuery<Models.Webservice.Required.AddProduct.cmlTMPMImgPdt>(
                    "SELECT FNImgID, FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, ISNULL(FTImgObj,'') AS FTImgObj FROM TMPMImgPdt WITH(NOLOCK) WHERE FTImgRefID IN ('" + nPdtID + "')", 60);
                Assert.Equal(nPdtID.ToString(), Assert.Single(aoImg).FTImgRefID);

                // Edit: its barcode typed into a new product asks whether to edit it (Yes / No);
                // Yes opens the product with its two barcodes
                using (wNewPdt oEdit = new wNewPdt(oAdd, 0))
                {
                    Assert.Empty(C_SCNxNewBarcode(oEdit, tBar1 + "N"));
                    C_GEToField<TextBox>(oEdit, "otbBarcode").Text = tBar1;
                    Assert.Equal(new[] { "Yes", "No" }, C_RUNaAnswerYes(() => C_CALxMethod(oEdit, "ocmAdd_Click")));
                    Assert.Equal("P11 Green tea", C_GEToField<TextBox>(oEdit, "otbPdtName").Text);
                    Assert.Equal(2, C_GETaGridNames(C_GEToField<C1FlexGrid>(oEdit, "ogdBar"), "otbColBarcode").Count);
                    C_GEToField<TextBox>(oEdit, "otbPdtName").Text = "P11 Jasmine tea";
                    Assert.Empty(cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(oEdit, "ocmAccept_Click")));
                    Assert.Equal(DialogResult.OK, oEdit.DialogResult);
                }
                oAdd.W_GETxLoadData();
                Assert.Contains("P11 Jasmine tea", C_GETaGridNames(ogdList, "otbColPdtName"));
                Assert.DoesNotContain("P11 Green tea", C_GETaGridNames(ogdList, "otbColPdtName"));
            }
        }

        /// <summary>
        /// The product list's send uploads a new product to the back office; on its reply
        /// (RabbitMQ) the waiting rows go and the product comes back from the back office with its
        /// code, barcode and price, put on sale (TPSTPdtPrice) with no database error logged
        /// </summary>
        [Fact]
        public void AddPdt_Submit_UploadsAndSyncsBack()
        {
            C_SETxProducts();
            // The back office sends today's earlier uploads again, their barcodes without
            // FNBarRefSeq, which the download's replace cannot match: those go first
            new cDatabase().C_SETnDataQueryPrm("DELETE FROM TCNMPdtBar WHERE FTBarCode LIKE 'P11U%'", null);
            string tBar = "P11U" + DateTime.Now.ToString("HHmmssfff");
            using (wAddPdt oAdd = new wAddPdt())
            {
                using (wNewPdt oNew = new wNewPdt(oAdd, 0))
                {
                    Assert.Empty(C_SCNxNewBarcode(oNew, tBar));
                    C_GEToField<TextBox>(oNew, "otbPdtName").Text = "P11 Oolong tea";
                    Assert.Empty(C_ADDxBarcode(oNew, tBar, "P11PC", "P11 Piece", "1", "20", "35"));
                    Assert.Empty(cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(oNew, "ocmAccept_Click")));
                }
                oAdd.Show();
                oAdd.W_GETxLoadData();
                C1FlexGrid ogdList = C_GEToField<C1FlexGrid>(oAdd, "ogdBar");
                // Only this product is sent
                for (int nRow = ogdList.Rows.Fixed; nRow < ogdList.Rows.Count; nRow++)
                {
                    ogdList.SetData(nRow, ogdList.Cols["ockColSel"].Index, Convert.ToString(ogdList.GetData(nRow, ogdList.Cols["otbColPdtName"].Index)) == "P11 Oolong tea");
                }
                cDatabase oDB = new cDatabase();
                string tSqlBar = "SELECT P.FTPdtCode FROM TCNMPdtBar B INNER JOIN TCNMPdt P ON P.FTPdtCode = B.FTPdtCode WHERE B.FTBarCode = @ptBar";
                List<string> atMsg = null;
                List<string> atErr = cTestLog.C_RUNaErrors(() => atMsg = cTestUI.C_RUNaCloseMsg(() =>
                {
                    C_CALxMethod(oAdd, "ocmSubmit_Click");
                    DateTime dEnd = DateTime.Now.AddSeconds(20);
                    while (DateTime.Now < dEnd && (C_GEToField<ProgressBar>(oAdd, "opgWait").Value < 100 || string.IsNullOrEmpty(oDB.C_GEToDataQueryPrm<string>(tSqlBar, new { ptBar = tBar }))))
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }));
                // no error logged (the prices are prepared by a procedure that exists, the colour comes back as a colour)
                Assert.Empty(atErr);
                // The reply came through the queue and was taken as a success
                Assert.Equal(100, C_GEToField<ProgressBar>(oAdd, "opgWait").Value);
                Assert.Contains(C_GEToField<ResourceManager>(oAdd, "oW_ResourceSync").GetString("tSuccess"), atMsg);
                Assert.Equal(0, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TMPMPdt WHERE FTCreateBy = @ptUsr", new { ptUsr = tC_Usr }));
                Assert.DoesNotContain("P11 Oolong tea", C_GETaGridNames(ogdList, "otbColPdtName"));
                string tCode = oDB.C_GEToDataQueryPrm<string>(tSqlBar, new { ptBar = tBar });
                // The back office's code came back with the synced product, its name and price
                Assert.Matches("^P[0-9]+$", tCode);
                Assert.Equal("P11 Oolong tea", oDB.C_GEToDataQueryPrm<string>("SELECT FTPdtName FROM TCNMPdt_L WHERE FTPdtCode = @ptCode", new { ptCode = tCode }));
                Assert.Equal(35m, oDB.C_GEToDataQueryPrm<decimal>("SELECT FCPgdPriceRet FROM TCNTPdtPrice4PDT WHERE FTPdtCode = @ptCode AND FTPunCode = 'P11PC'", new { ptCode = tCode }));
                // and its price is on sale at this POS
                Assert.Equal(35m, oDB.C_GEToDataQueryPrm<decimal>("SELECT FCPdtPrice FROM TPSTPdtPrice WHERE FTPdtCode = @ptCode AND FTPunCode = 'P11PC' AND FTPriType = '1'", new { ptCode = tCode }));
            }
        }

        /// <summary>
        /// A product without a name is refused with the code's own message and nothing is saved
        /// </summary>
        [Fact]
        public void NewPdt_EmptyName_IsRefusedWithMessage()
        {
            C_SETxProducts();
            using (wAddPdt oAdd = new wAddPdt())
            using (wNewPdt oNew = new wNewPdt(oAdd, 0))
            {
                Assert.Empty(C_SCNxNewBarcode(oNew, "P11EMPTY1"));
                Assert.Empty(C_ADDxBarcode(oNew, "P11EMPTY1", "P11PC", "P11 Piece", "1", "1", "2"));
                List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => C_CALxMethod(oNew, "ocmAccept_Click"));
                Assert.Single(atMsg);
                Assert.Contains(cVB.oVB_GBResource.GetString("tMsgReqPdtName"), atMsg[0]);
                Assert.NotEqual(DialogResult.OK, oNew.DialogResult);
            }
            Assert.Equal(0, new cDatabase().C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TMPMPdt WHERE FTCreateBy = @ptUsr", new { ptUsr = tC_Usr }));
        }

        /// <summary>
        /// Unit rules of the barcode rows: another unit may not take a factor already used, the
        /// same unit may not change its factor, and the average cost is the cost of one piece
        /// </summary>
        [Fact]
        public void NewPdt_UnitFactorRules()
        {
            C_SETxProducts();
            using (wAddPdt oAdd = new wAddPdt())
            using (wNewPdt oNew = new wNewPdt(oAdd, 0))
            {
                C1FlexGrid ogdBar = C_GEToField<C1FlexGrid>(oNew, "ogdBar");
                Assert.Empty(C_SCNxNewBarcode(oNew, "P11RULE1"));
                Assert.Empty(C_ADDxBarcode(oNew, "P11RULE1", "P11BX", "P11 Box", "12", "120", "150"));
                Assert.Equal(10m, Convert.ToDecimal(ogdBar.GetData(ogdBar.Rows.Fixed, ogdBar.Cols["otbColCostAvg"].Index)));

                // Piece with factor 12 is refused: Box already has 12
                Assert.Single(C_ADDxBarcode(oNew, "P11RULE2", "P11PC", "P11 Piece", "12", "10", "15"));
                Assert.Equal(1, ogdBar.Rows.Count - ogdBar.Rows.Fixed);

                // Box with factor 6 is refused: Box is 12
                List<string> atMsg = C_ADDxBarcode(oNew, "P11RULE3", "P11BX", "P11 Box", "6", "60", "75");
                Assert.Single(atMsg);
                Assert.Contains(cVB.oVB_GBResource.GetString("tMsgUnitAlreadyButSizeNotEqual"), atMsg[0]);
                Assert.Equal(1, ogdBar.Rows.Count - ogdBar.Rows.Fixed);

                // The same barcode twice is refused
                Assert.Single(C_ADDxBarcode(oNew, "P11RULE1", "P11PC", "P11 Piece", "1", "10", "15"));
                Assert.Equal(1, ogdBar.Rows.Count - ogdBar.Rows.Fixed);

                // A factor of zero is refused
                Assert.Single(C_ADDxBarcode(oNew, "P11RULE4", "P11PC", "P11 Piece", "0", "10", "15"));
                Assert.Equal(1, ogdBar.Rows.Count - ogdBar.Rows.Fixed);
            }
        }

        /// <summary>
        /// A second barcode of a unit and pack size already in the grid, its cost left empty, is
        /// taken as cost 0: the popup asks whether to use the new price and the row is added
        /// </summary>
        [Fact]
        public void NewPdt_SameUnitEmptyCost_AsksAndAdds()
        {
            C_SETxProducts();
            using (wAddPdt oAdd = new wAddPdt())
            using (wNewPdt oNew = new wNewPdt(oAdd, 0))
            {
                C1FlexGrid ogdBar = C_GEToField<C1FlexGrid>(oNew, "ogdBar");
                Assert.Empty(C_SCNxNewBarcode(oNew, "P11COST1"));
                Assert.Empty(C_ADDxBarcode(oNew, "P11COST1", "P11BX", "P11 Box", "12", "120", "150"));
                List<string> atMsg = C_ADDxBarcode(oNew, "P11COST2", "P11BX", "P11 Box", "12", "", "150");
                Assert.Equal(new[] { cVB.oVB_GBResource.GetString("tMsgAskUseNewPrice") }, atMsg);
                Assert.Equal(new[] { "P11COST1", "P11COST2" }, C_GETaGridNames(ogdBar, "otbColBarcode"));
            }
        }

        /// <summary>
        /// WPdtImage shows a colour image of a product, in the fashion view for system 5
        /// </summary>
        [Fact]
        public void PdtImage_ShowsColourImage_StandardAndFashion()
        {
            DataTable oImg = new DataTable();
            oImg.Columns.Add("FTImgObj", typeof(string));
            oImg.Rows.Add("#FF0000");
            oImg.Rows.Add("");

            cmlPdtOrder oPdt = new cmlPdtOrder { tPdtCode = "P11001", tPdtName = "P11 Shirt", tBarcode = "885001", tUnit = "Piece", cFactor = 1m, tSystem = "5", tClrName = "Red", tPszName = "M", tFhnRefCode = "STK1" };
            using (wPdtImage oForm = new wPdtImage(oPdt, oImg))
            {
                Panel opnPdtImg = C_GEToField<Panel>(oForm, "opnPdtImg");
                uPdtFhnImg oFhn = Assert.IsType<uPdtFhnImg>(opnPdtImg.Controls[0]);
                Bitmap oPic = (Bitmap)C_GEToField<PictureBox>(oFhn, "opbPdtImage").Image;
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), oPic.GetPixel(10, 10).ToArgb());
                Assert.Equal("Red", C_GEToField<Label>(oFhn, "olaClrName").Text);
                Assert.Equal(2, oFhn.nC_ImgAll);
            }

            oPdt.tSystem = "1";
            using (wPdtImage oForm = new wPdtImage(oPdt, oImg))
            {
                uPdtImg oStd = Assert.IsType<uPdtImg>(C_GEToField<Panel>(oForm, "opnPdtImg").Controls[0]);
                Assert.Equal("P11 Shirt", C_GEToField<Label>(oStd, "olaPdtName").Text);
                Assert.NotNull(C_GEToField<PictureBox>(oStd, "opbPdtImage").Image);
            }
        }

        /// <summary>
        /// Variants of sale line 1 of bill P11DOC (size / colour S Red 2, M Blue 3)
        /// </summary>
        private static void C_SETxFashionLine()
        {
            cDatabase oDB = new cDatabase();
            oDB.C_PRCxCreateDatabaseTmp("TPSTSalDTFhn", cSale.tC_TblSalDTFhn);
            oDB.C_SETnDataQueryPrm("DELETE FROM TPSTSalDTFhn WHERE FTXshDocNo = @ptDoc", new { ptDoc = "P11DOC" });
            foreach (string tTbl in new[] { cSale.tC_TblSalDTFhn, "TPSTSalDTFhn" })
            {
                string tSql = "INSERT INTO " + tTbl + " (FTBchCode, FTXshDocNo, FNXsdSeqNo, FNXsfSeqNo, FTPdtCode, FTFhnRefCode, FTSeaName, FTFabName, FTClrName, FTPszName, FCXsdQty, FCXsdQtyLef)"
                    + " VALUES ('P11', 'P11DOC', 1, @pnSeq, 'P11SHIRT', 'STK1', 'Summer', 'Cotton', @ptClr, @ptSize, @pcQty, @pcQty)";
                oDB.C_SETnDataQueryPrm(tSql, new { pnSeq = 1, ptClr = "Red", ptSize = "S", pcQty = 2m });
                oDB.C_SETnDataQueryPrm(tSql, new { pnSeq = 2, ptClr = "Blue", ptSize = "M", pcQty = 3m });
            }
            oDB.C_SETnDataQueryPrm("IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = '" + cSale.tC_TblRefFhn + "') CREATE TABLE " + cSale.tC_TblRefFhn + " (FNXsdSeqNo int, FNXsfSeqNo int, FCXsdQty numeric(18,4))", null);
            oDB.C_SETnDataQueryPrm("DELETE FROM " + cSale.tC_TblRefFhn, null);
            cVB.tVB_DocNo = "P11DOC";
            cVB.tVB_RefDocNo = "P11DOC";
        }

        /// <summary>
        /// WChooseItemFhn lists the sizes and colours of a fashion line; accepting
        /// returns the line's quantity (change mode) or the ticked variant (refund mode)
        /// </summary>
        [Fact]
        public void ChooseItemFhn_ListsVariants_ReturnsChosen()
        {
            C_SETxFashionLine();
            using (wChooseItemFhn oForm = new wChooseItemFhn(1, 1, "P11 Shirt"))
            {
                oForm.Show();
                Application.DoEvents();
                Assert.Equal(2, oForm.ogdDetail.Rows.Count);
                Assert.Equal(new[] { "Red", "Blue" }, oForm.ogdDetail.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["FTClrName"].Value)).ToArray());
                Assert.Equal(new[] { "S", "M" }, oForm.ogdDetail.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["FTPszName"].Value)).ToArray());
                C_CALxMethod(oForm, "ocmAccept_Click");
                Assert.Equal(DialogResult.OK, oForm.DialogResult);
                Assert.Equal(5m, oForm.cW_QtyRfn);
                Assert.Equal(5m, cSale.cC_DTQty);
            }

            using (wChooseItemFhn oForm = new wChooseItemFhn(2, 1, "P11 Shirt"))
            {
                oForm.Show();
                Application.DoEvents();
                Assert.Equal(2, oForm.ogdDetail.Rows.Count);
                oForm.ogdDetail.Rows[1].Cells["ockTitleChoose"].Value = true;
                C_CALxMethod(oForm, "ocmAccept_Click");
                Assert.Equal(DialogResult.OK, oForm.DialogResult);
                Assert.Equal(3m, oForm.cW_QtyRfn);
            }
            DataTable oRef = new cDatabase().C_GEToDataTablePrm("SELECT FNXsfSeqNo, FCXsdQty FROM " + cSale.tC_TblRefFhn + " WHERE FNXsdSeqNo = 1", null);
            Assert.Single(oRef.Rows);
            Assert.Equal(2, Convert.ToInt32(oRef.Rows[0]["FNXsfSeqNo"]));
            Assert.Equal(3m, Convert.ToDecimal(oRef.Rows[0]["FCXsdQty"]));
        }
    }
}
