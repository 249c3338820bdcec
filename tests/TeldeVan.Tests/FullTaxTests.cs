using System;
using System.Reflection;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Popup.wFullTax;
using TeldeVan.Popup.wSaleInternal;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Full tax invoice from short receipts, its cancel and browsing the saved
    /// invoices, through cTax as wFullTax / wCancelFullTax run it.
    /// </summary>
    public class FullTaxTests : IDisposable
    {
        public FullTaxTests()
        {
            cTestUI.C_PRCoLogin();
            cVB.nVB_DecShow = 2;
            cVB.tVB_API2ARDoc = "";
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>A posted short receipt: header of 107.00 (7.00 VAT), two lines, one payment.</summary>
        internal static string C_INSxSale()
        {
            string tDocNo = "S7" + DateTime.Now.ToString("HHmmssfff") + new Random().Next(100, 999);
            new cDatabase().C_SETnDataQueryPrm(
                "INSERT INTO TPSTSalHD (FTAgnCode, FTBchCode, FTXshDocNo, FNXshDocType, FDXshDocDate, FTCstCode, FTXshStaDoc, FCXshTotal, FCXshVat, FCXshVatable, FCXshAmtV, FCXshAmtNV, FCXshGrand, FCXshRnd, FCXshDis, FCXshChg)" +
                " VALUES ('00001', '00001', @ptDoc, 1, GETDATE(), 'C07', '1', 107, 7, 100, 107, 0, 107, 0, 0, 0) " +
                "INSERT INTO TPSTSalDT (FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName, FCXsdQty, FCXsdSalePrice, FCXsdNet, FCXsdVat, FCXsdVatable, FCXsdVatRate, FCXsdDis, FCXsdChg)" +
                " VALUES ('00001', '00001', @ptDoc, 1, 'P1', 'Water', 2, 21.4, 42.8, 2.8, 40, 7, 0, 0) " +
                "INSERT INTO TPSTSalDT (FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName, FCXsdQty, FCXsdSalePrice, FCXsdNet, FCXsdVat, FCXsdVatable, FCXsdVatRate, FCXsdDis, FCXsdChg)" +
                " VALUES ('00001', '00001', @ptDoc, 2, 'P2', 'Bread', 1, 64.2, 64.2, 4.2, 60, 7, 0, 0) " +
                "INSERT INTO TPSTSalRC (FTAgnCode, FTBchCode, FTXshDocNo, FNXrcSeqNo, FTRcvCode, FTRcvName, FCXrcNet) VALUES ('00001', '00001', @ptDoc, 1, '001', 'Cash', 107)",
                new { ptDoc = tDocNo });
            return tDocNo;
        }

        /// <summary>
        /// Save and approve as wFullTax.ocmApprove_Click does: receipt found, copied, summed, the
        /// tax address saved, moved to TPSTTaxHD, approved, the receipt marked.
        /// </summary>
        internal static cTax C_PRCxApproveFullTax(string ptSaleDocNo)
        {
            cTax oTax = new cTax();
            oTax.C_PRCxClearGenNewDoc(4);
            Assert.Equal(1, cTax.C_GEToSalDoc(ptSaleDocNo).Rows.Count);
            Assert.True(oTax.C_PRCbSaleDoc2ABBTemp(ptSaleDocNo));
            Assert.True(oTax.C_PRCbSummaryABBtoTax());
            Assert.True(oTax.C_PRCbLoadTaxTemp());
            Assert.True(oTax.C_PRCbSaveTaxAddress(new cmlTCNMTaxAddress
            {
                FTAddTaxNo = "0105551234567", FTCstCode = "C07", FTAddName = "Buyer Co.", FTAddVersion = "2",
                FTAddV2Desc1 = "1 Main Road", FTAddV2Desc2 = "Bangkok", FTAddStaBusiness = "1", FTAddStaHQ = "1", FTAddStaBchCode = "00000", FTAddTel = "021234567"
            }));
            Assert.True(cTax.C_PRCbMoveDataTaxTable("TSTaxHD", "TPSTTaxHD", oTax.tC_TaxDocNo));
            Assert.True(oTax.C_PRCbApproveTaxHD(oTax.tC_TaxDocNo, "C07", "", ""));
            Assert.True(oTax.C_PRCbUpdateTaxDoc2ABB(oTax.tC_TaxDocNo));
            return oTax;
        }

        /// <summary>
        /// The invoice is numbered FT + branch, its header carries the receipt's amounts,
        /// its lines, payment and address rows are posted, and the receipt names the invoice.
        /// </summary>
        [Fact]
        public void SaveFullTax_PostsHeaderLinesAddressAndMarksReceipt()
        {
            string tSale = C_INSxSale();
            cTax oTax = C_PRCxApproveFullTax(tSale);
            cDatabase oDB = new cDatabase();

            Assert.StartsWith("FT00001", oTax.tC_TaxDocNo);
            Assert.Equal(107m, oDB.C_GEToDataQueryPrm<decimal>("SELECT FCXshGrand FROM TPSTTaxHD WHERE FTXshDocNo = @d", new { d = oTax.tC_TaxDocNo }));
            Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHD WHERE FTXshDocNo = @d", new { d = oTax.tC_TaxDocNo }));
            Assert.Equal(2, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TPSTTaxDT WHERE FTXshDocNo = @d", new { d = oTax.tC_TaxDocNo }));
            Assert.Equal(1, oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TPSTTaxRC WHERE FTXshDocNo = @d", new { d = oTax.tC_TaxDocNo }));
            Assert.Equal("0105551234567", oDB.C_GEToDataQueryPrm<string>("SELECT FTAddTaxNo FROM TPSTTaxHDAddress WHERE FTXshDocNo = @d", new { d = oTax.tC_TaxDocNo }));
            Assert.Equal(tSale, oDB.C_GEToDataQueryPrm<string>("SELECT FTXshRefDocNo FROM TPSTTaxHDDocRef WHERE FTXshDocNo = @d AND FTXshRefKey = 'ABB'", new { d = oTax.tC_TaxDocNo }));
            Assert.Equal(oTax.tC_TaxDocNo, oDB.C_GEToDataQueryPrm<string>("SELECT FTXshDocVatFull FROM TPSTSalHD WHERE FTXshDocNo = @d", new { d = tSale }));
        }

        /// <summary>
        /// On wFullTax: two receipts taken onto a new invoice are listed; the delete picture
        /// of one, agreed to, takes every receipt off the screen and out of the invoice.
        /// </summary>
        [Fact]
        public void TwoReceiptsListed_DeleteTakesEveryReceiptOff()
        {
            BindingFlags nFlags = BindingFlags.Instance | BindingFlags.NonPublic;
            using (Forms.wFullTax oForm = new Forms.wFullTax())
            {
                cTax oTax = (cTax)typeof(Forms.wFullTax).GetField("oW_Tax", nFlags).GetValue(oForm);
                foreach (string tSale in new[] { C_INSxSale(), C_INSxSale() })
                {
                    Assert.True(oTax.C_PRCbSaleDoc2ABBTemp(tSale));
                }
                Assert.True(oTax.C_PRCbSummaryABBtoTax());
                Assert.True(oTax.C_PRCbLoadTaxTemp());
                typeof(Forms.wFullTax).GetMethod("W_DATxLoadSaleHD", nFlags).Invoke(oForm, null);
                C1.Win.C1FlexGrid.C1FlexGrid ogdDataABB = (C1.Win.C1FlexGrid.C1FlexGrid)typeof(Forms.wFullTax).GetField("ogdDataABB", nFlags).GetValue(oForm);
                Assert.Equal(2, ogdDataABB.Rows.Count - ogdDataABB.Rows.Fixed);

                ogdDataABB.Select(ogdDataABB.Rows.Fixed, ogdDataABB.Cols["otbColABBDel"].Index);
                TaxFromHomeTests.C_RUNxAnswer(() => TaxFromHomeTests.C_CALxMethod(oForm, "ogdDataABB_Click"), oDlg => false);
                Assert.Equal(0, ogdDataABB.Rows.Count - ogdDataABB.Rows.Fixed);
                Assert.Empty(oTax.aoC_TaxHDDocRef);
            }
        }

        /// <summary>
        /// On wFullTax: an invoice of two receipts saved (not approved) holds both, so the check
        /// that the add-receipt button runs on a new invoice finds each of them referenced.
        /// </summary>
        [Fact]
        public void SaveTwoReceipts_EachFoundReferencedBySavedInvoice()
        {
            BindingFlags nFlags = BindingFlags.Instance | BindingFlags.NonPublic;
            string[] atSale = { C_INSxSale(), C_INSxSale() };
            using (Forms.wFullTax oForm = new Forms.wFullTax())
            {
                cTax oTax = (cTax)typeof(Forms.wFullTax).GetField("oW_Tax", nFlags).GetValue(oForm);
                foreach (string tSale in atSale)
                {
                    Assert.True(oTax.C_PRCbSaleDoc2ABBTemp(tSale));
                }
                Assert.True(oTax.C_PRCbSummaryABBtoTax());
                Assert.True(oTax.C_PRCbLoadTaxTemp());
                typeof(Forms.wFullTax).GetMethod("W_DATxLoadSaleHD", nFlags).Invoke(oForm, null);
                string tDocNo = oTax.tC_TaxDocNo;
                cDatabase oDB = new cDatabase();
                try
                {
                    cTestUI.C_RUNaCloseMsg(() => TaxFromHomeTests.C_CALxMethod(oForm, "ocmSave_Click"));
                    Assert.Equal("1", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaLog FROM TPSTTaxHD WHERE FTXshDocNo = @d", new { d = tDocNo }));
                    foreach (string tSale in atSale)
                    {
                        Assert.True((bool)typeof(Forms.wFullTax).GetMethod("W_PRCbCheckRefABB", nFlags).Invoke(oForm, new object[] { tSale }), tSale);
                    }
                }
                finally
                {
                    // the saved invoice no longer pending, so later saves of this shift are not refused
                    oDB.C_SETnDataQueryPrm("UPDATE TPSTTaxHD SET FTXshStaLog = NULL WHERE FTXshDocNo = @d", new { d = tDocNo });
                }
            }
        }

        /// <summary>
        /// Rule: the next number follows the highest posted one of the same prefix; a credit
        /// note has its own prefix.
        /// </summary>
        [Fact]
        public void DocNo_FollowsHighestPostedNumber()
        {
            cTax oTax = new cTax();
            string tFirst = oTax.C_GENtDocNo(4);
            new cDatabase().C_SETnDataQueryPrm("INSERT INTO TPSTTaxHD (FTBchCode, FTXshDocNo, FNXshDocType, FDXshDocDate) VALUES ('00001', @d, 4, GETDATE())", new { d = tFirst });
            string tNext = oTax.C_GENtDocNo(4);
            Assert.Equal(int.Parse(tFirst.Substring(tFirst.Length - 5)) + 1, int.Parse(tNext.Substring(tNext.Length - 5)));
            Assert.StartsWith("FC00001", oTax.C_GENtDocNo(5));
        }

        /// <summary>
        /// Cancelling through wCancelFullTax's own status update marks the approved
        /// invoice "5", and the reissue under a new number is posted with status "4" and an
        /// ABBFULLTAX reference to the old number.
        /// </summary>
        [Fact]
        public void CancelFullTax_OldCancelledNewReissued()
        {
            cTax oTax = C_PRCxApproveFullTax(C_INSxSale());
            string tOld = oTax.tC_TaxDocNo;
            cDatabase oDB = new cDatabase();

            using (wCancelFullTax oCancel = new wCancelFullTax(tOld, "C07"))
            {
                MethodInfo oUpdate = typeof(wCancelFullTax).GetMethod("W_PRCbUpdateTaxHD", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True((bool)oUpdate.Invoke(oCancel, new object[] { tOld, "1" }));
            }
            Assert.Equal("5", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHD WHERE FTXshDocNo = @d", new { d = tOld }));

            cTax oNew = new cTax();
            string tNew = oNew.C_GENtDocNo(4);
            Assert.True(oNew.C_PRCbChangeDocNo(tOld, tNew, "R01", "wrong address"));
            Assert.True(oNew.C_PRCbLoadTaxTemp());
            Assert.True(cTax.C_DATxInsertHDDocRef(new cmlTPSTTaxHDDocRef { FTBchCode = "00001", FTXshDocNo = tNew, FTXshRefType = "1", FTXshRefKey = "ABBFULLTAX", FTXshRefDocNo = tOld }, "TSTaxHD"));
            Assert.True(cTax.C_PRCbMoveDataTaxTable("TSTaxHD", "TPSTTaxHD", tNew));

            Assert.Equal("4", oDB.C_GEToDataQueryPrm<string>("SELECT FTXshStaDoc FROM TPSTTaxHD WHERE FTXshDocNo = @d", new { d = tNew }));
            Assert.Equal(107m, oDB.C_GEToDataQueryPrm<decimal>("SELECT FCXshGrand FROM TPSTTaxHD WHERE FTXshDocNo = @d", new { d = tNew }));
            Assert.Equal(tOld, oDB.C_GEToDataQueryPrm<string>("SELECT FTXshRefDocNo FROM TPSTTaxHDDocRef WHERE FTXshDocNo = @d AND FTXshRefKey = 'ABBFULLTAX'", new { d = tNew }));
            Assert.True(cTaxCn.W_PRCbCheckDocRefABBFullTax(tNew));
        }

        /// <summary>
        /// WBwsDoc opened as wFullTax opens it lists today's invoices of the branch; the
        /// saved invoice is found by the search box, and accepting it hands its number back
        /// (DialogResult OK, rtDocNo) with the document copied to the emptied TPSTTaxHDTmp, from
        /// where wFullTax.ocmSchDoc_Click loads it.
        /// </summary>
        [Fact]
        public void BrowseSavedFullTax_ListsAndReturnsTheDocument()
        {
            cTax oSaved = C_PRCxApproveFullTax(C_INSxSale());
            cVB.tVB_CstCode = "";
            cVB.tVB_KbdScreen = "TAX";
            BindingFlags nFlags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            using (wBwsDoc oBws = new wBwsDoc("TPSTTaxHD", "3", ""))
            {
                oBws.Show();
                C1.Win.C1FlexGrid.C1FlexGrid ogdTable = (C1.Win.C1FlexGrid.C1FlexGrid)typeof(wBwsDoc).GetField("ogdTable", nFlags).GetValue(oBws);
                // the user picks the tab of this terminal's documents (the online tab comes first)
                System.Windows.Forms.TabControl opnTapMain = (System.Windows.Forms.TabControl)typeof(wBwsDoc).GetField("opnTapMain", nFlags).GetValue(oBws);
                opnTapMain.SelectedTab = opnTapMain.TabPages["opnTapLocal"];
                oBws.otbFillter.Text = oSaved.tC_TaxDocNo;
                Assert.Empty(cTestUI.C_RUNaCloseMsg(() => typeof(wBwsDoc).GetMethod("ocmSearch_Click", nFlags).Invoke(oBws, new object[] { oBws.ocmSearch, EventArgs.Empty })));

                Assert.Equal(ogdTable.Rows.Fixed + 1, ogdTable.Rows.Count);
                Assert.Equal(oSaved.tC_TaxDocNo, ogdTable.GetData(ogdTable.Rows.Fixed, ogdTable.Cols["otbColDocNo"].Index));
                Assert.Equal(oBws.nW_RowSelect, ogdTable.Rows.Fixed);

                // accepted with no message and no error (its copy in TPSTTaxHDTmp replaces the earlier ones)
                Assert.Empty(cTestLog.C_RUNaErrors(() => Assert.Empty(cTestUI.C_RUNaCloseMsg(() => typeof(wBwsDoc).GetMethod("ocmAccept_Click", nFlags).Invoke(oBws, new object[] { typeof(wBwsDoc).GetField("ocmAccept", nFlags).GetValue(oBws), EventArgs.Empty })))));
                Assert.Equal(System.Windows.Forms.DialogResult.OK, oBws.DialogResult);
                Assert.Equal(oSaved.tC_TaxDocNo, oBws.rtDocNo);
            }

            cTax oTax = new cTax();
            oTax.C_PRCbSetClearTaxTmp("TSTaxHD");
            Assert.True(cTax.C_PRCbMoveDataTaxTable("TPSTTaxHDTmp", "TSTaxHD", oSaved.tC_TaxDocNo));
            Assert.True(oTax.C_PRCbLoadTaxTemp());
            Assert.Equal(oSaved.tC_TaxDocNo, oTax.tC_TaxDocNo);
            Assert.Equal("1", oTax.oC_TaxHD.FTXshStaDoc);
            Assert.Equal(2, oTax.aoC_TaxDT.Count);
        }

        /// <summary>
        /// The invoice drawn for the narrow paper (nVB_PaperSize 1, at most 215 wide) keeps
        /// its amounts inside that width.
        /// </summary>
        [Fact]
        public void DrawTax_NarrowPaper_AmountsInsideWidth()
        {
            cTax oSaved = C_PRCxApproveFullTax(C_INSxSale());
            // the lines carry their set price, as a sale's lines do
            new cDatabase().C_SETnDataQueryPrm("UPDATE TPSTTaxDT SET FCXsdSetPrice = FCXsdSalePrice WHERE FTXshDocNo = @d", new { d = oSaved.tC_TaxDocNo });
            int nPaperSize = cVB.nVB_PaperSize;
            cVB.nVB_PaperSize = 1;
            cVB.nVB_StartY = 0;
            try
            {
                using (Forms.wFullTax oForm = new Forms.wFullTax())
                using (System.Drawing.Bitmap oBmp = new System.Drawing.Bitmap(400, 1200))
                {
                    typeof(Forms.wFullTax).GetField("oW_Tax", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(oForm, oSaved);
                    System.Drawing.Graphics oGraphic = System.Drawing.Graphics.FromImage(oBmp);
                    oGraphic.Clear(System.Drawing.Color.White);
                    // the drawing disposes the graphics it is given
                    oForm.W_PRNxDrawTax(oGraphic);
                    Assert.True(cVB.nVB_StartY > 0);
                    // the lower half: the lines' amounts, the totals and the payment
                    for (int nY = cVB.nVB_StartY / 2; nY < cVB.nVB_StartY; nY++)
                    {
                        for (int nX = 215; nX < oBmp.Width; nX++)
                        {
                            Assert.True(oBmp.GetPixel(nX, nY).R >= 128, "drawn at x " + nX + ", y " + nY);
                        }
                    }
                }
            }
            finally
            {
                cVB.nVB_PaperSize = nPaperSize;
            }
        }

        /// <summary>
        /// On wFullTax: a saved invoice with a file attached, picked with the search button,
        /// lists its file in the attachment grid.
        /// </summary>
        [Fact]
        public void SchDoc_SavedFullTaxWithFile_ListsTheFile()
        {
            cTax oSaved = C_PRCxApproveFullTax(C_INSxSale());
            Assert.True(new cFileAttach().C_INSbFileAttach("TPSTTaxHD", oSaved.tC_TaxDocNo, "00001", @"C:\Docs\scan.pdf"));
            cVB.tVB_CstCode = "";
            cVB.tVB_KbdScreen = "TAX";
            BindingFlags nFlags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            using (Forms.wFullTax oForm = new Forms.wFullTax())
            {
                TaxFromHomeTests.C_RUNxAnswer(() => TaxFromHomeTests.C_CALxMethod(oForm, "ocmSchDoc_Click"), oDlg =>
                {
                    if (!(oDlg is wBwsDoc oBws)) return false;
                    System.Windows.Forms.TabControl opnTapMain = (System.Windows.Forms.TabControl)typeof(wBwsDoc).GetField("opnTapMain", nFlags).GetValue(oBws);
                    opnTapMain.SelectedTab = opnTapMain.TabPages["opnTapLocal"];
                    oBws.otbFillter.Text = oSaved.tC_TaxDocNo;
                    typeof(wBwsDoc).GetMethod("ocmSearch_Click", nFlags).Invoke(oBws, new object[] { oBws.ocmSearch, EventArgs.Empty });
                    typeof(wBwsDoc).GetMethod("ocmAccept_Click", nFlags).Invoke(oBws, new object[] { typeof(wBwsDoc).GetField("ocmAccept", nFlags).GetValue(oBws), EventArgs.Empty });
                    return true;
                });
                Assert.Equal(oSaved.tC_TaxDocNo, oForm.Controls.Find("otbDocNo", true)[0].Text);
                C1.Win.C1FlexGrid.C1FlexGrid ogdDataAttach = (C1.Win.C1FlexGrid.C1FlexGrid)typeof(Forms.wFullTax).GetField("ogdDataAttach", nFlags).GetValue(oForm);
                Assert.Equal(1, ogdDataAttach.Rows.Count - ogdDataAttach.Rows.Fixed);
                Assert.Equal("scan", Convert.ToString(ogdDataAttach.GetData(ogdDataAttach.Rows.Fixed, "otbColFileName")));
            }
        }
    }
}
