/*
 * Edits product barcode rows in the ogdBar grid and sets up the form's colors, localized text and
 * grid columns. Double-clicking a row copies its cells into the edit text boxes and sets
 * nW_FlagEditBar to 2, and entering the scan box with text runs the scan button's handler.
 * W_SETxDesign gives the four color buttons entries picked at random from atW_Color and turns
 * controls on or off by nW_PdtID. W_PRCxRandomSelectColor then reads those button colors.
 * W_SETxText assigns oW_Resource by language before it calls W_SETxColGrid, which reads its
 * captions from that resource manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Components;
using C1.Win.C1FlexGrid;
using TeldeVan.Class;

namespace TeldeVan.Popup.wAddPdt
{
    public partial class wNewPdt : Form
    {
        #region Ctor
        #endregion
        #region Event Handler
        /// <summary>
        /// Loads the selected barcode row into the edit fields and switches the form into bar-edit
        /// mode, with nW_FlagEditBar set to 2 and the add button showing the save image. The
        /// barcode box is disabled, so only unit, factor and prices can change. nW_RowSel keeps the
        /// row index so the edited values can later be written back to the same row.
        /// </summary>
        private void ogdBar_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // With only header rows present, for example Count 1 and Fixed 1, there is no data
                // row to edit.
                if (ogdBar.Rows.Count <= ogdBar.Rows.Fixed)
                {
                    return;
                }
                // A RowSel below Fixed is a header row, or -1 when nothing is selected.
                if (ogdBar.RowSel < ogdBar.Rows.Fixed)
                {
                    return;
                }
                nW_RowSel = ogdBar.RowSel;
                ocmAdd.Image = Properties.Resources.Save_32;
                nW_FlagEditBar = 2;
                otbBarcode.Enabled = false;
                otbBarcode.Text = ogdBar.GetData(ogdBar.RowSel, ogdBar.Cols["otbColBarcode"].Index).ToString();
                otbUnitName.Text = ogdBar.GetData(ogdBar.RowSel, ogdBar.Cols["otbColUnit"].Index).ToString();
                // The cell value is cast straight to Decimal, so a null or non-decimal cell throws
                // here and goes to the catch below.
                otbFactor.Text = new cSP().SP_SETtDecShwSve(1, (Decimal)ogdBar.GetData(ogdBar.RowSel, ogdBar.Cols["otbColUnitFactor"].Index), cVB.nVB_DecShow);
                otbCostPrice.Text = new cSP().SP_SETtDecShwSve(1, (Decimal)ogdBar.GetData(ogdBar.RowSel, ogdBar.Cols["otbColCostPrice"].Index), cVB.nVB_DecShow);
                otbPrice.Text = new cSP().SP_SETtDecShwSve(1, (Decimal)ogdBar.GetData(ogdBar.RowSel, ogdBar.Cols["otbColPrice"].Index), cVB.nVB_DecShow);
                tW_PunCode = ogdBar.GetData(ogdBar.RowSel, ogdBar.Cols["otbColPunCode"].Index).ToString();
                otbPrice.Focus();
                otbPrice.SelectAll();
                // Rows whose flag column holds "2" keep their unit and factor locked; any other
                // flag value unlocks both controls.
                if(ogdBar.GetData(ogdBar.RowSel, ogdBar.Cols["otbColFlag"].Index).ToString() == "2")
                {
                    ocmSchUnit.Enabled = false;
                    otbFactor.Enabled = false;
                }
                else
                {
                    ocmSchUnit.Enabled = true;
                    otbFactor.Enabled = true;
                }
            }
            catch (Exception oEx)
            {
                // A failed load resets the barcode edit fields, so a half-filled edit state is not
                // left behind.
                W_SETxClearSetBarcode();
                new cLog().C_WRTxLog("wAddPdt", "ogdBar_DoubleClick : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Empty handler; hovering over the grid does nothing.
        /// </summary>
        private void ogdBar_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Entering the scan box with text already in it runs the scan button's click handler with
        /// null event args; an empty box does nothing.
        /// </summary>
        private void otbScan_Enter(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(otbScan.Text))
                {
                    return;
                }
                this.ocmScan_Click(ocmScan, null);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "otbScan_Enter : " + oEx.Message, true);
            }
        }
        #endregion
        #region Method
        #region Initial
        /// <summary>
        /// Applies theme colors, picks the color-button colors and enables controls for add or edit
        /// mode.
        /// </summary>
        private void W_SETxDesign() // Design Color
        {
            try
            {
                opnHD.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;
                ocmShwKb.BackColor = cVB.oVB_ColDark;
                ocmScan.BackColor = cVB.oVB_ColNormal;
                ocmSchTcg.BackColor = cVB.oVB_ColDark;
                ocmSchUnit.BackColor = cVB.oVB_ColDark;
                ocmAdd.BackColor = cVB.oVB_ColDark;
                opnDetalBarcode.BackColor = cVB.oVB_ColLight;
                ocmClearTcg.BackColor = cVB.oVB_ColDark;
                new cSP().SP_SETxSetGridFormat(ogdBar);

                // Works on a copy so removals never change atW_Color. Each pick removes the chosen
                // entry, so the four buttons get four different entries. For example, 6 entries
                // are drawn from 6, then 5, 4 and 3. With fewer than four entries, Next(0, 0)
                // returns 0, indexing the empty list throws, and the remaining steps are skipped
                // and logged.
                List<string> aoColor = atW_Color.ToList();
                Random oRandom;
                int nIndexColor;
                oRandom = new Random();
                nIndexColor = oRandom.Next(0, aoColor.Count);
                ocmCol1.BackColor = ColorTranslator.FromHtml(aoColor[nIndexColor]);
                aoColor.RemoveAt(nIndexColor);

                oRandom = new Random();
                nIndexColor = oRandom.Next(0, aoColor.Count);
                ocmCol2.BackColor = ColorTranslator.FromHtml(aoColor[nIndexColor]);
                aoColor.RemoveAt(nIndexColor);

                oRandom = new Random();
                nIndexColor = oRandom.Next(0, aoColor.Count);
                ocmCol3.BackColor = ColorTranslator.FromHtml(aoColor[nIndexColor]);
                aoColor.RemoveAt(nIndexColor);

                oRandom = new Random();
                nIndexColor = oRandom.Next(0, aoColor.Count);
                ocmCol4.BackColor = ColorTranslator.FromHtml(aoColor[nIndexColor]);
                aoColor.RemoveAt(nIndexColor);

                // nW_PdtID 0 is the add case, as the title choice in W_SETxText shows. The detail
                // inputs stay disabled and scanning or search is enabled. For an existing product
                // only the scan and search controls are turned off.
                if (nW_PdtID == 0)
                {
                    W_SETxOpenEdit(false);
                    otbBarcode.Enabled = false;
                    otbFactor.Enabled = false;
                    otbCostPrice.Enabled = false;
                    otbPrice.Enabled = false;
                    ocmSchUnit.Enabled = false;
                    olaUpload.Enabled = false;
                    opbPdtImg.BackColor = Color.Gray;
                    opbPdtImg.Image = Properties.Resources.ProductW_64;
                    olaUpload.Visible = false;
                    otbScan.Enabled = true;
                    ocmScan.Enabled = true;
                    ocbSearchBy.Enabled = true;
                }
                else
                {
                    otbScan.Enabled = false;
                    ocmScan.Enabled = false;
                    ocbSearchBy.Enabled = false;
                    
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "W_SETxDesign : " + oEx.Message, true);
            }
        }
        /// <summary>
        /// Picks one of the four color buttons at random. When nW_FlagEditPdt is 1 it acts as if
        /// that button were clicked. Otherwise it stores the button's color as an HTML string in
        /// tW_PdtColor, marks the button with the accept image and paints the image box and upload
        /// label with it.
        /// </summary>
        private void W_PRCxRandomSelectColor()
        {
            try
            {
                cCircleButton[] aoColor = new cCircleButton[] { ocmCol1, ocmCol2, ocmCol3, ocmCol4 };
                Random oRandom = new Random();
                int nIndexColor = oRandom.Next(0, aoColor.Length);
                if (nW_FlagEditPdt == 1)
                {
                    this.ocmCol_Click(aoColor[nIndexColor], new EventArgs());
                }
                else
                {
                    tW_PdtColor = ColorTranslator.ToHtml(aoColor[nIndexColor].BackColor);
                    aoColor[nIndexColor].Image = Properties.Resources.Accept_32;
                    opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    // Chooses label text contrast from the integer average of R, G and B. For
                    // example, (200, 50, 50) averages 100, below 150, so the text is white; (240,
                    // 240, 200) averages 226, so it is black.
                    if ((olaUpload.BackColor.R + olaUpload.BackColor.G + olaUpload.BackColor.B) / 3 < 150)
                    {
                        olaUpload.ForeColor = Color.White;
                    }
                    else
                    {
                        olaUpload.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "W_PRCxRandomColor : " + oEx.Message, true);
            }
        }
        /// <summary>
        /// Selects the popup resource manager for the current language, fills labels and the
        /// search-by list, then lays out the grid columns.
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // Language codes 1, 4, 5 and 6 have their own resources; any other code, including
                // 2 and 3, falls back to English.
                switch (cVB.nVB_Language)
                {
                    case 1:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_TH));
                        break;
                    case 4:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_LAO));
                        break;
                    case 5:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_VN));
                        break;
                    case 6:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_KHM));
                        break;
                    default:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_EN));
                        break;
                }
                if (nW_PdtID == 0)
                {
                    olaTitleAddPdt.Text = oW_Resource.GetString("tTitleAddPdt");
                }
                else
                {
                    olaTitleAddPdt.Text = oW_Resource.GetString("tTitleEditPdt");
                }
                olaTitleSchBy.Text = cVB.oVB_GBResource.GetString("tSearch");
                olaTitleScan.Text = oW_Resource.GetString("tTitleScan");
                // Prefixing '*' concatenates into a string such as "*Name", marking the required
                // fields: name, barcode, unit and factor.
                olaTitlePdtName.Text = '*' + oW_Resource.GetString("tTitlePdtName");
                olaTitleTcgName.Text = oW_Resource.GetString("tTitleTcgName");
                olaTitleBarcode.Text = '*' + oW_Resource.GetString("tTitleBarCode");
                olaTitlePdtUnit.Text = '*' + oW_Resource.GetString("tTitleUnit");
                olaTitleFactor.Text = '*' + oW_Resource.GetString("tTitleUnitFactor");
                olaTitleCostPrice.Text = oW_Resource.GetString("tTitleCostPrice");
                olaTitlePrice.Text = oW_Resource.GetString("tTitlePrice");
                ockChkOnline.Text = oW_Resource.GetString("tTitleChkOnline");
                ockStaVat.Text = oW_Resource.GetString("tTitleStaVat");
                ockStkControl.Text = oW_Resource.GetString("tTitleStaPrcStk");
                ockAlwRfn.Text = oW_Resource.GetString("tTitleAlwRefund");
                ockAlwDis.Text = oW_Resource.GetString("tTitleAlwDis");
                olaUpload.Text = oW_Resource.GetString("tEditImgCode");

                this.ocbSearchBy.Items.Clear();
                this.ocbSearchBy.Items.Add(cVB.oVB_GBResource.GetString("tBarcode"));
                this.ocbSearchBy.Items.Add(cVB.oVB_GBResource.GetString("tPdtName"));
                // Index 0 makes barcode the default search mode, since it is added first.
                this.ocbSearchBy.SelectedIndex = 0;

                // Must run after oW_Resource is assigned above, because the column captions are
                // read from it.
                this.W_SETxColGrid(this.ogdBar);
                otbScan.Focus();
                // oW_FontImgCode is a large bold font for the image code, and oW_FontLabelImg
                // keeps the label's original font so it can be restored later.
                oW_FontImgCode = new Font("Segoe UI", 25, FontStyle.Bold, GraphicsUnit.Point);
                oW_FontLabelImg = olaUpload.Font;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "W_SETxText : " + oEx.Message, true);
            }

        }
        /// <summary>
        /// Sizes, captions, aligns, formats and locks the ogdBar columns; a grid with any other
        /// name is left untouched.
        /// </summary>
        private void W_SETxColGrid(C1FlexGrid poGD)
        {
            int nW = 0;
            try
            {
                if (poGD.Name == "ogdBar")
                {
                    // With ExtendLastCol off, the last column does not stretch and the percentage
                    // widths below decide the layout.
                    poGD.ExtendLastCol = false;
                    nW = poGD.Width;
                    // Column percentages add up to 100: 20, 20, 15, 10, 15, 15 and 5. Status is
                    // reduced by the gap between Width and ScrollableRectangle.Width, plus 5. For
                    // example, a width of 800 with a scrollable width of 783 gives status 160 - 17
                    // + 5 = 148, barcode 160, unit 120, factor 80, cost 120, price 120 and delete
                    // 40. Integer division truncates each value.
                    poGD.Cols["otbColStatus"].Width = (nW * 20 / 100) - (poGD.Width - poGD.ScrollableRectangle.Width) + 5;
                    poGD.Cols["otbColBarcode"].Width = (nW * 20 / 100) ;
                    poGD.Cols["otbColUnit"].Width = (nW * 15 / 100) ;
                    poGD.Cols["otbColUnitFactor"].Width = (nW * 10 / 100) ;
                    poGD.Cols["otbColCostPrice"].Width = (nW * 15 / 100) ;
                    poGD.Cols["otbColPrice"].Width = (nW * 15 / 100) ;
                    poGD.Cols["otbColDel"].Width = (nW * 5 / 100) ;

                    poGD.Cols["otbColDel"].Caption = oW_Resource.GetString("tTitleDelete");
                    poGD.Cols["otbColStatus"].Caption = oW_Resource.GetString("tTitleStatus");
                    poGD.Cols["otbColBarcode"].Caption = oW_Resource.GetString("tTitleBarCode");
                    poGD.Cols["otbColUnit"].Caption = oW_Resource.GetString("tTitleUnit");
                    poGD.Cols["otbColUnitFactor"].Caption = oW_Resource.GetString("tTitleUnitFactor");
                    poGD.Cols["otbColCostPrice"].Caption = oW_Resource.GetString("tTitleCostPrice");
                    poGD.Cols["otbColPrice"].Caption = oW_Resource.GetString("tTitlePrice");

                    poGD.Cols["otbColStatus"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColBarcode"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColUnit"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColUnitFactor"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColCostPrice"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPrice"].TextAlignFixed = TextAlignEnum.CenterCenter;

                    poGD.Cols["otbColStatus"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColBarcode"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColUnit"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColUnitFactor"].TextAlign = TextAlignEnum.RightCenter;
                    poGD.Cols["otbColCostPrice"].TextAlign = TextAlignEnum.RightCenter;
                    poGD.Cols["otbColPrice"].TextAlign = TextAlignEnum.RightCenter;

                    // The delete column holds an image, not text.
                    poGD.Cols["otbColDel"].DataType = typeof(Image);
                    // The number of decimal zeros follows nVB_DecShow; for example, 2 gives
                    // "###,###,##0.00".
                    poGD.Cols["otbColUnitFactor"].Format = "###,###,##0." + new String('0', cVB.nVB_DecShow);
                    poGD.Cols["otbColCostPrice"].Format = "###,###,##0." + new String('0', cVB.nVB_DecShow);
                    poGD.Cols["otbColPrice"].Format = "###,###,##0." + new String('0', cVB.nVB_DecShow);

                    // Every column is read-only, so values change only through the text boxes that
                    // ogdBar_DoubleClick fills.
                    poGD.Cols["otbColDel"].AllowEditing = false;
                    poGD.Cols["otbColStatus"].AllowEditing = false;
                    poGD.Cols["otbColBarcode"].AllowEditing = false;
                    poGD.Cols["otbColUnit"].AllowEditing = false;
                    poGD.Cols["otbColUnitFactor"].AllowEditing = false;
                    poGD.Cols["otbColCostPrice"].AllowEditing = false;
                    poGD.Cols["otbColPrice"].AllowEditing = false;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "W_SETxColGrid : " + oEx.Message, true);
            }
            finally
            {
                // Setting the parameter to null clears only this local reference; the caller's
                // grid is unaffected.
                poGD = null;
            }
        }
        #endregion
    }
    #endregion
}
