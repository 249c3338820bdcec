/*
 * Lays out the form's grids and fills the reference-document grid and customer fields from the tax
 * document held in oW_Tax. W_SETxColGrid picks a layout by the grid's Name. It sizes columns as
 * fractions of the grid's current width, sets localized captions and alignment, and hides delete
 * columns once the header's approval status is non-empty. W_DATxLoadSaleHD rebuilds ogdDataABB
 * from aoC_TaxHDDocRef and then calls W_SETxColGrid, so the layout is applied after the rows
 * exist. W_DATxLoadSaleHDCst fills the customer name, tag and tax address either from cVB defaults
 * or from oC_TaxHDCst, and updates cVB's current customer. Each method catches its exceptions and
 * writes them to cLog instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;
using TeldeVan.Class;
using TeldeVan.Models.Database;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        /// <summary>
        /// Only the four grid names in the switch get a layout; any other name reaches default and
        /// leaves the grid untouched. Widths come from poGD.Width at call time, so the grid must
        /// already be sized. For example, a 500-pixel ogdDataABB gets 400 for DocNo and 100 for
        /// Del. Any exception stops the remaining settings for that grid and is only logged.
        /// </summary>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            int nWidthFullGD = 0;
            try
            {
                nWidthFullGD = poGD.Width;

                string tGDName = poGD.Name;
                switch (tGDName)
                {
                    case "ogdDataABB":
                        {
                            poGD.ExtendLastCol = true;
                            // otbColABBAmout gets no explicit width here; with ExtendLastCol set,
                            // the grid's last column stretches into leftover space.
                            poGD.Cols["otbColABBDocNo"].Width = (int)(nWidthFullGD*0.8m);
                            poGD.Cols["otbColABBDel"].Width = (int)(nWidthFullGD*0.2m);

                            poGD.Cols["otbColABBDocNo"].Caption = oW_Resource.GetString("tDocNo");
                            poGD.Cols["otbColABBAmout"].Caption = oW_Resource.GetString("tAmtVal");
                            poGD.Cols["otbColABBDel"].Caption = oW_Resource.GetString("tDel");

                            poGD.Cols["otbColABBDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColABBAmout"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColABBDel"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColABBDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColABBAmout"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColABBDel"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                            // The Image data type lets the cell show the DeleteB_32 bitmap that
                            // W_DATxLoadSaleHD stores there, rather than text.
                            poGD.Cols["otbColABBDel"].DataType = typeof(System.Drawing.Image);
                            poGD.Cols["otbColABBDel"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

                            //ตรวจสอบสถานะเอกสาร
                            if (oW_Tax != null && oW_Tax.oC_TaxHD != null && !string.IsNullOrEmpty(oW_Tax.oC_TaxHD.FTXshStaApv.SP_PRCtParseString()))
                            {
                                // Any non-empty FTXshStaApv hides deletion and disables adding
                                // references and changing the document type. The else branch below
                                // only shows the column again; it does not re-enable ocmAddABB or
                                // ocbDocType.
                                poGD.Cols["otbColABBDel"].Visible = false;
                                ocmAddABB.Enabled = false;
                                ocbDocType.Enabled = false;
                            }
                            else
                                poGD.Cols["otbColABBDel"].Visible = true;

                            break;
                        }

                    case "ogdDataFullTax":
                        {
                            poGD.ExtendLastCol = true;
                            // The (int) cast truncates, so a 601-pixel grid gives 420 (from 420.7)
                            // and 180 (from 180.3).
                            poGD.Cols["otbColTaxDocNo"].Width = (int)(nWidthFullGD * 0.7m);
                            poGD.Cols["otbColTaxAmout"].Width = (int)(nWidthFullGD * 0.3m);

                            poGD.Cols["otbColTaxDocNo"].Caption = oW_Resource.GetString("tDocNo");
                            poGD.Cols["otbColTaxAmout"].Caption = oW_Resource.GetString("tAmtVal");

                            poGD.Cols["otbColTaxDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColTaxAmout"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColTaxDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColTaxAmout"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            break;
                        }

                    case "ogdDataAttach":
                        {
                            poGD.ExtendLastCol = true;
                            // The three fractions 0.15 + 0.7 + 0.15 add up to the full grid width.
                            poGD.Cols["otbColFileSeq"].Width = (int)(nWidthFullGD * 0.15m);
                            poGD.Cols["otbColFileName"].Width = (int)(nWidthFullGD * 0.7m);
                            poGD.Cols["ocmColFileDel"].Width = (int)(nWidthFullGD * 0.15m);

                            poGD.Cols["otbColFileSeq"].Caption = oW_Resource.GetString("tSeq");
                            poGD.Cols["otbColFileName"].Caption = oW_Resource.GetString("tFileName");
                            poGD.Cols["ocmColFileDel"].Caption = oW_Resource.GetString("tDel");

                            poGD.Cols["otbColFileSeq"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColFileName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["ocmColFileDel"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColFileSeq"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColFileName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["ocmColFileDel"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                            poGD.Cols["ocmColFileDel"].DataType = typeof(System.Drawing.Image);
                            poGD.Cols["ocmColFileDel"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

                            //ตรวจสอบสถานะเอกสาร
                            if (oW_Tax != null && oW_Tax.oC_TaxHD != null && !string.IsNullOrEmpty(oW_Tax.oC_TaxHD.FTXshStaApv.SP_PRCtParseString()))
                                poGD.Cols["ocmColFileDel"].Visible = false;
                            else
                                poGD.Cols["ocmColFileDel"].Visible = true;

                            break;
                        }

                    case "ogdDataPdt":
                        {
                            poGD.ExtendLastCol = true;
                            // With barcode mode the fractions total 1.00 (0.06 + 0.18 + 0.76 for
                            // the rest). With code mode they total 0.97, leaving 3% for
                            // ExtendLastCol to absorb.
                            poGD.Cols["otbColPdtSeq"].Width = (int)(nWidthFullGD * 0.06m);

                            if (cVB.nVB_FmtShwPdt == 1) //Bar
                                poGD.Cols["otbColPdtBar"].Width = (int)(nWidthFullGD * 0.18m);
                            else //Code
                                poGD.Cols["otbColPdtCode"].Width = (int)(nWidthFullGD * 0.15m);

                            poGD.Cols["otbColPdtName"].Width = (int)(nWidthFullGD * 0.23m);
                            poGD.Cols["otbColPdtUnit"].Width = (int)(nWidthFullGD * 0.1m);
                            poGD.Cols["otbColPdtQty"].Width = (int)(nWidthFullGD * 0.1m);
                            poGD.Cols["otbColPdtSalPrice"].Width = (int)(nWidthFullGD * 0.1m);
                            poGD.Cols["otbColPdtDisChg"].Width = (int)(nWidthFullGD * 0.1m);
                            poGD.Cols["otbColPdtAmt"].Width = (int)(nWidthFullGD * 0.13m);

                            // Only the value 1 shows the barcode column; every other value of
                            // cVB.nVB_FmtShwPdt shows the product code column instead.
                            if (cVB.nVB_FmtShwPdt == 1)//Bar
                            {
                                poGD.Cols["otbColPdtCode"].Visible = false;
                                poGD.Cols["otbColPdtBar"].Visible = true;
                                poGD.Cols["otbColPdtBar"].AllowEditing = false;
                            }
                            else
                            {
                                poGD.Cols["otbColPdtCode"].Visible = true;
                                poGD.Cols["otbColPdtBar"].Visible = false;
                                poGD.Cols["otbColPdtCode"].AllowEditing = false;
                            }
                            // Every product column is made read-only here, whichever of code or
                            // barcode is visible, so the grid is display-only.
                            poGD.Cols["otbColPdtSeq"].AllowEditing = false;
                            poGD.Cols["otbColPdtCode"].AllowEditing = false;
                            poGD.Cols["otbColPdtBar"].AllowEditing = false;
                            poGD.Cols["otbColPdtName"].AllowEditing = false;
                            poGD.Cols["otbColPdtUnit"].AllowEditing = false;
                            poGD.Cols["otbColPdtQty"].AllowEditing = false;
                            poGD.Cols["otbColPdtSalPrice"].AllowEditing = false;
                            poGD.Cols["otbColPdtDisChg"].AllowEditing = false;
                            poGD.Cols["otbColPdtAmt"].AllowEditing = false;

                            poGD.Cols["otbColPdtSeq"].Caption = oW_Resource.GetString("tSeq");
                            poGD.Cols["otbColPdtCode"].Caption = oW_Resource.GetString("tPdtID");
                            poGD.Cols["otbColPdtBar"].Caption = oW_Resource.GetString("tBarcode");
                            poGD.Cols["otbColPdtName"].Caption = oW_Resource.GetString("tPdtName");
                            poGD.Cols["otbColPdtUnit"].Caption = oW_Resource.GetString("tTitleUnit");
                            poGD.Cols["otbColPdtQty"].Caption = oW_Resource.GetString("tQty");
                            poGD.Cols["otbColPdtSalPrice"].Caption = oW_Resource.GetString("tPrice");
                            poGD.Cols["otbColPdtDisChg"].Caption = oW_Resource.GetString("tTitleDisChg");
                            poGD.Cols["otbColPdtAmt"].Caption = oW_Resource.GetString("tSum");

                            poGD.Cols["otbColPdtSeq"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtBar"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtUnit"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtQty"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtSalPrice"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtDisChg"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColPdtSeq"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtBar"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtUnit"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtQty"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColPdtSalPrice"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColPdtDisChg"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColPdtAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

                            // Word wrap on the name column pairs with the 55-pixel rows below, so
                            // long product names can take a second line.
                            poGD.Cols["otbColPdtName"].Style.WordWrap = true;
                            // Row height is bounded to 35–55. The font then follows the primary
                            // screen's working area: 1366 pixels or narrower gives 9pt Segoe UI
                            // Light, and anything wider gives 12pt.
                            poGD.Rows.MaxSize = 55;
                            poGD.Rows.MinSize = 35;
                            //Check Screen
                            if (Screen.PrimaryScreen.WorkingArea.Width <= 1366)
                                poGD.Font = new Font(new FontFamily("Segoe UI Light"), 9);
                            else
                                poGD.Font = new Font(new FontFamily("Segoe UI Light"), 12);
                            // The loop starts at Rows.Fixed so header rows keep their height. Only
                            // rows present at call time are set to the 55 maximum; rows added
                            // later are not covered by this loop.
                            for (int I = poGD.Rows.Fixed; I < poGD.Rows.Count; I++)
                            {
                                poGD.Rows[I].Height = 55;
                            }
                            break;
                        }

                    default:
                        break;
                }
            }
            catch (Exception oEx)
            {
                // Errors are logged under the form name and method label rather than shown, so a
                // failed layout leaves the grid partly configured.
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "W_SETxColGrid : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Setting Rows.Count to Rows.Fixed empties the data rows first, so each call rebuilds the
        /// grid from scratch. A null or empty reference list returns before W_SETxColGrid, so no
        /// layout is applied in that case. A null oW_Tax throws and is only logged.
        /// </summary>
        private void W_DATxLoadSaleHD()
        {
            try
            {
                //Clear
                ogdDataABB.Rows.Count = ogdDataABB.Rows.Fixed;

                if (oW_Tax.aoC_TaxHDDocRef == null)
                    return;

                if (oW_Tax.aoC_TaxHDDocRef.Count == 0)
                    return; ;

                // With ocbDocType at index 1 and a first reference number starting with "S", no
                // reference rows are added. FirstOrDefault cannot return null here because the
                // list was checked for emptiness above.
                if (ocbDocType.SelectedIndex == 1 && oW_Tax.aoC_TaxHDDocRef.FirstOrDefault().FTXshRefDocNo.StartsWith("S"))
                {
                    if (ogdDataABB.Rows.Count > 1)
                        ogdDataABB.Rows.Remove(1);
                }
                else
                {
                    // Each reference becomes one row, always written at Rows.Count - 1, the row
                    // just added by Rows.Add.
                    foreach (cmlTPSTTaxHDDocRef oData in oW_Tax.aoC_TaxHDDocRef)
                    {
                        ogdDataABB.Rows.Add();
                        ogdDataABB.SetData(ogdDataABB.Rows.Count - 1, "otbColABBBchCode", oData.FTBchCode); //Branch
                        ogdDataABB.SetData(ogdDataABB.Rows.Count - 1, "otbColABBDocNo", oData.FTXshRefDocNo); //DocNo
                        // Every row shows the header's FCXshGrand, not a per-reference amount,
                        // formatted by oW_SP.SP_SETtDecShwSve with cVB.nVB_DecShow. A null
                        // FCXshGrand makes .Value throw, leaving the grid partly filled and the
                        // error logged.
                        ogdDataABB.SetData(ogdDataABB.Rows.Count - 1, "otbColABBAmout", oW_SP.SP_SETtDecShwSve(1, oW_Tax.oC_TaxHD.FCXshGrand.Value, cVB.nVB_DecShow));
                        ogdDataABB.SetData(ogdDataABB.Rows.Count - 1, "otbColABBDel", Properties.Resources.DeleteB_32); //Del
                    }
                }
                // Layout runs after the rows are in place so the delete column's visibility
                // reflects the current approval status.
                W_SETxColGrid(ogdDataABB);
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                // Log entries from this method carry the label "W_DATxLoadSaleDT", which is the
                // text to search for in the log.
                oLog.C_WRTxLog("wFullTax", "W_DATxLoadSaleDT " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Enables customer search for any FTXshCshOrCrd other than "2", including null. It then
        /// takes one of two paths: screen defaults when the document has no customer, or the
        /// document's customer data otherwise. A null oW_Tax or oC_TaxHD throws and is logged.
        /// </summary>
        private void W_DATxLoadSaleHDCst()
        {
            try
            {
                if (oW_Tax.oC_TaxHD.FTXshCshOrCrd == "2") //ถ้าเป็นซื้อสดห้ามเลือกลูกค้าเก่า
                    ocmSchCst.Enabled = false;
                else
                    ocmSchCst.Enabled = true;

                // Defaults are written only when the name box or its Tag is empty, so a customer
                // already picked on screen survives. This path returns without changing
                // cVB.tVB_CstCode or downloading customer data. When a Cst record exists, its
                // FTXshAddrTax is passed as both address arguments; otherwise empty strings are
                // passed.
                if (string.IsNullOrEmpty(oW_Tax.oC_TaxHD.FTCstCode) || oW_Tax.oC_TaxHDCst == null)
                {
                    //ถ้าไม่ได้เซตลูกค้าและก็ยังไม่ได้กด ลูกค้าทั่วไป
                    if (string.IsNullOrEmpty(otbCstName.Text) || string.IsNullOrEmpty(otbCstName.Tag.SP_PRCtParseString()))
                    {
                        otbCstName.Text = cVB.tVB_CstDefName;
                        otbCstName.Tag = cVB.tVB_CstDef;

                        otbCstTaxName.Text = cVB.tVB_CstDefName;

                        if (oW_Tax.oC_TaxHDCst != null)
                            W_DATxLoadTaxAddress(oW_Tax.oC_TaxHDCst.FTXshAddrTax, oW_Tax.oC_TaxHDCst.FTXshAddrTax);
                        else
                            W_DATxLoadTaxAddress("", "");
                    }

                    return;
                }

                // An empty stored name shows the default customer name in otbCstName, while the
                // Tag still carries the document's FTCstCode.
                if (string.IsNullOrEmpty(oW_Tax.oC_TaxHDCst.FTXshCstName))
                    otbCstName.Text = cVB.tVB_CstDefName;
                else
                    otbCstName.Text = oW_Tax.oC_TaxHDCst.FTXshCstName;

                otbCstName.Tag = oW_Tax.oC_TaxHD.FTCstCode;

                // The tax-name box takes FTXshCstName as stored, even when empty, unlike
                // otbCstName, which falls back to the default name.
                otbCstTaxName.Text = oW_Tax.oC_TaxHDCst.FTXshCstName;

                // cVB holds the current customer code and name shared across the program.
                // C_DWNtCst reads the code just stored there, so it must be set first. The address
                // is then loaded using the customer code and the stored tax address.
                cVB.tVB_CstCode = oW_Tax.oC_TaxHD.FTCstCode;
                cVB.tVB_CstName = oW_Tax.oC_TaxHDCst.FTXshCstName;

                //เรียกดึงข้อมูลลูกค้า
                cCustomer.C_DWNtCst(cVB.tVB_CstCode);

                W_DATxLoadTaxAddress(oW_Tax.oC_TaxHD.FTCstCode, oW_Tax.oC_TaxHDCst.FTXshAddrTax);
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "W_DATxLoadSaleHDCst " + oEx.Message, true);
            }
        }
    }
}
