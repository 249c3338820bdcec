/*
 * Lets the user create a product or edit an existing one, keeping its data in the TMPM staging
 * tables until it is sent on. A scan or name search in ocmScan_Click checks the TMPM tables first,
 * then the local TCNM master, then the central service, and each hit switches the form into edit
 * mode and loads that product. The user then gives the product either a picture file or a colour
 * tile with a short code, and can pick a product group. ocmAccept_Click either writes everything
 * through W_PRCbIns2Tmp or deletes the staged rows, then closes or asks the parent list to reload.
 * The handlers share state through nW_PdtID, nW_FlagEditPdt, tW_PdtColor, tW_ImgCode and the Tag
 * values on opbPdtImg and olaUpload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Components;

namespace TeldeVan.Popup.wAddPdt
{
    public partial class wNewPdt : Form
    {
        # region Define
        /// <summary>
        /// Owning list form. ocmAccept_Click reads its nW_Count and nW_Max to decide between
        /// closing this form and calling its W_GETxLoadData to stay open for another product.
        /// </summary>
        private TeldeVan.Forms.wAddPdt oW_Parent;

        /// <summary>
        /// Resource strings for this form: titles, prompts and the image-code placeholder.
        /// ocmCol_Click checks it for null before use, but the other handlers use it directly.
        /// </summary>
        private System.Resources.ResourceManager oW_Resource;
        /// <summary>
        /// Overlay text box that exists only while the image code is being typed. It is null at all
        /// other times, and W_SETxEditImgCode_Click replaces any leftover instance before creating
        /// a new one.
        /// </summary>
        private TextBox otbW_EditImgCode;
        /// <summary>
        /// Font for olaUpload once it shows a typed image code, and for the overlay editor itself.
        /// </summary>
        private Font oW_FontImgCode;
        /// <summary>
        /// Font for olaUpload while it shows the placeholder text instead of a code.
        /// </summary>
        private Font oW_FontLabelImg;
        /// <summary>
        /// สีปุ่มกด 10 ปุ่ม
        /// </summary>
        private string[] atW_Color = new string[10] { "#812C9A", "#2B9DDB", "#95C4F3", "#00AB84", "#61D195", "#D8AA5F", "#E4D02E", "#FF8C52", "#FF6B6B", "#D7D4CF" };
        /// <summary>
        /// ตัวแปรควบคุมการ Edit Barcode,Price ตัวเก่า
        /// </summary>
        private int nW_FlagEditBar = 1;
        /// <summary>     
        /// ตัวแปรควบคุมการ Edit Product ตัวเดิม ,Product Local
        /// </summary>
        private int nW_FlagEditPdt = 1;
        /// <summary>
        /// ตัวแปรควบคุมการ save exit หรือ save new
        /// </summary>
        private bool bIsSaveExit = true;

        /// <summary>
        /// tW_PdtColor holds "#RRGGBB" or "" after a picture file is chosen. tW_ImgCode holds the
        /// code typed on the colour tile, or "" when none. tW_TgcCode is the chosen product group
        /// and is copied into cVB defaults on a successful save. The constructor sets
        /// tW_FlagChkOnline to "2", and ocmScan_Click skips pre-filling the fields when it is "1".
        /// </summary>
        private string tW_ImgCode, tW_PdtColor, tW_TgcCode, tW_PunCode, tW_PdtCode, tW_FlagChkOnline, tW_FlagStaSendCenter, tW_ImgBfnEdit;
        /// <summary>
        /// nW_PdtID is 0 for a product that is not yet staged, and holds the staged FNPdtID once
        /// one is loaded.
        /// </summary>
        private int nW_PdtID, nW_RowSel;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created controls. The barcode grid ogdBar, the colour tiles ocmCol1 to ocmCol4,
        /// and the picture box with its overlay label olaUpload carry most of the state read by the
        /// handlers below.
        /// </summary>
        private Panel opnPage;
        private TableLayoutPanel tableLayoutPanel1;
        private Button ocmScan;
        private TextBox otbScan;
        private Label olaTitleSchBy;
        private Label olaTitleScan;
        private ComboBox ocbSearchBy;
        private CheckBox ockChkOnline;
        private C1FlexGrid ogdBar;
        private Panel opnDetalBarcode;
        private TableLayoutPanel opnTblBarcode;
        private Button ocmAdd;
        private Label olaTitlePrice;
        private TextBox otbBarcode;
        private Label olaTitleCostPrice;
        private TextBox otbUnitName;
        private Label olaTitleFactor;
        private Button ocmSchUnit;
        private Label olaTitlePdtUnit;
        private TextBox otbPrice;
        private Label olaTitleBarcode;
        private TextBox otbFactor;
        private TextBox otbCostPrice;
        private Panel opnDetailPdt;
        private Label olaTitlePdtName;
        private TableLayoutPanel opnTblColor;
        private TableLayoutPanel opnTblChkBox;
        private CheckBox ockAlwDis;
        private CheckBox ockAlwRfn;
        private CheckBox ockStkControl;
        private CheckBox ockStaVat;
        private Button ocmSchTcg;
        private TextBox otbTcgName;
        private Label olaTitleTcgName;
        private TextBox otbPdtName;
        private Label olaUpload;
        private PictureBox opbPdtImg;
        private Panel opnHD;
        private Label olaTitleAddPdt;
        private Button ocmBack;
        private Button ocmShwKb;
        private Button ocmAccept;
        private cCircleButton ocmColMore;
        private cCircleButton ocmCol4;
        private cCircleButton ocmCol3;
        private cCircleButton ocmCol2;
        private cCircleButton ocmCol1;
        private Button ocmClearTcg;
        private Button ocmSaveEdit;
        #endregion Define
        /// <summary>
        /// pnPdtID defaults to 0, which opens the form for a new product. A positive value opens an
        /// already staged product for editing.
        /// </summary>
        public wNewPdt(TeldeVan.Forms.wAddPdt pwParent, int pnPdtID = 0)
        {
            InitializeComponent();
            try
            {
                this.oW_Parent = pwParent;
                this.nW_PdtID = pnPdtID;
                this.tW_PdtCode = "";
                this.tW_TgcCode = "";
                this.tW_PunCode = "";
                // Online search is preset on, so a scan that misses both the staging and local
                // tables goes on to the central service unless the user unticks it.
                this.tW_FlagChkOnline = "2";//เดิม
                ockChkOnline.Checked = true;
                // Layout and text are set before any data loads, so that W_GETxGetDataBar fills
                // controls that are already configured.
                this.W_SETxDesign();
                this.W_SETxText();
                // Only a positive ID has rows in the TMPM tables to read back. A new product
                // starts empty and waits for a scan.
                if (this.nW_PdtID > 0) //สินค้าเดิม
                {
                    this.W_GETxGetDataBar();
                }

                // Lets the form see key presses before the focused control does.
                this.KeyPreview = true;
            }
            catch (Exception oEx)
            {
                // Any failure during setup is only logged, so the form can still open with partly
                // initialised controls.
                new cLog().C_WRTxLog("wNewPdt", ("wNewPdt " + oEx.Message), true);
            }
        }

        /// <summary>
        /// เมื่อกดย้อนกลับ
        /// </summary>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmBack_Click : " + oEx.Message), true);
            }
        }
        /// <summary>
        /// เปิด UI Keyboard
        /// </summary>
        private void ocmShwKb_Click(object sender, EventArgs e)
        {
            try
            {
                new cFunctionKeyboard().C_PRCxCallByName("C_KBDxKeyboard");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmShwKb_Click : " + oEx.Message), true);
            }
        }
        /// <summary>
        /// ปุ่มยืนยัน
        /// </summary>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            cSP oSP = new cSP();
            try
            {
                // A product name is required on every path, including the one that deletes the
                // staged product.
                if (string.IsNullOrEmpty(this.otbPdtName.Text))
                {
                    oSP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgReqPdtName"), 3);
                    this.otbPdtName.Focus();
                    this.otbPdtName.SelectAll();
                    return;
                }

                // The grid holds only its fixed header rows, which means no barcode lines have
                // been entered.
                if (this.ogdBar.Rows.Count == this.ogdBar.Rows.Fixed)   //ไม่มีรายการ Bar code ให้เลือกแสดง
                {
                    // A new product with no barcodes has nothing to save or discard, so the user
                    // is only warned.
                    if (nW_PdtID == 0)  //สินค้าใหม่
                    {
                        oSP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNoItem"), 3);
                        return;
                    }
                    else if (oSP.SP_SHWoMsg(this.oW_Resource.GetString("tMsgAddPdtNoSetBar"), 1, "") == DialogResult.Yes)
                    {
                        //ลบสินค้าใน Temp ทิ้ง
                        StringBuilder oSql = new StringBuilder();
                        // Every staged row for this product ID is removed from the six TMPM tables
                        // in a single batch. The image table is matched on FTImgRefID rather than
                        // FNPdtID.
                        oSql.AppendLine("DELETE FROM TMPMPdt WITH(ROWLOCK) WHERE FNPdtID = '" + this.nW_PdtID + "'");
                        oSql.AppendLine("DELETE FROM TMPMPdt_L WITH(ROWLOCK) WHERE FNPdtID = '" + this.nW_PdtID + "'");
                        oSql.AppendLine("DELETE FROM TMPMPdtBar WITH(ROWLOCK) WHERE FNPdtID = '" + this.nW_PdtID + "'");
                        oSql.AppendLine("DELETE FROM TMPMPdtCostAvg WITH(ROWLOCK) WHERE FNPdtID = '" + this.nW_PdtID + "'");
                        oSql.AppendLine("DELETE FROM TMPMImgPdt WITH(ROWLOCK) WHERE FTImgRefID = '" + this.nW_PdtID + "'");
                        oSql.AppendLine("DELETE FROM TMPMPdtPackSize WITH(ROWLOCK) WHERE FNPdtID = '" + this.nW_PdtID + "'");
                        oSql.AppendLine("");
                        new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                        // With bIsSaveExit true the form closes with OK, so the parent can refresh
                        // its list.
                        if (this.bIsSaveExit == true)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }else
                        {
                            // The form stays open for another product only while the parent has
                            // room for at least two more entries. For example, with nW_Max 10, an
                            // nW_Count of 9 closes the form (9 >= 9), while 8 reloads the parent
                            // and keeps this form open.
                            if (oW_Parent.nW_Count >= (oW_Parent.nW_Max -1))
                            {
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                            else
                            {
                                oW_Parent.W_GETxLoadData();
                                // Resetting to true means the next accept closes the form, unless
                                // bIsSaveExit is set false again before then.
                                bIsSaveExit = true;
                            }

                        }                        
                    }
                    else
                    {
                        return;
                    }
                }
                else if (this.W_PRCbIns2Tmp() == true)  //หลังเพิ่มสินค้าลง Temp ให้ user กรอก Product Group name
                {
                    // The chosen group becomes the default for later products, but only when both
                    // its code and its name are filled in.
                    if (!string.IsNullOrEmpty(this.tW_TgcCode) && !string.IsNullOrEmpty(this.otbTcgName.Text))
                    {
                        cVB.tVB_TcgNameDef = this.otbTcgName.Text;
                        cVB.tVB_TcgCodeDef = this.tW_TgcCode;
                    }

                    if (this.bIsSaveExit == true)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        
                        // Same capacity rule as the delete path: the form closes once nW_Count
                        // reaches nW_Max - 1.
                        if (oW_Parent.nW_Count >= (oW_Parent.nW_Max - 1))
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            oW_Parent.W_GETxLoadData();
                            bIsSaveExit = true;
                        }
                    }
                  
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmAccept_Click : " + oEx.Message), true);
            }
            finally
            {
                oSP = null;
            }
        }

        # region ControlImgPdt

        /// <summary>
        /// เมื่อกดเลือกรูปภาพ
        /// </summary>
        private void opbPdtImg_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing a picture file replaces any colour tile. The checkmarks, the colour and
                // the image code are all cleared, and opbPdtImg.Tag is set to "2".
                OpenFileDialog oBrowse = new OpenFileDialog();
                oBrowse.Filter = "Image Files (*.bmp;*.jpg;*.jpeg,*.png)|*.BMP;*.JPG;*.JPEG;*.PNG";
                if (oBrowse.ShowDialog() == DialogResult.OK)
                {
                    // ImageLocation loads the picture from the chosen path. The file is referenced
                    // here, not copied.
                    this.opbPdtImg.ImageLocation = oBrowse.FileName;
                    this.opbPdtImg.BackColor = Color.Gainsboro;
                    this.olaUpload.Visible = false;
                    this.ocmCol1.Image = null;
                    this.ocmCol2.Image = null;
                    this.ocmCol3.Image = null;
                    this.ocmCol4.Image = null;
                    this.tW_PdtColor = "";
                    this.opbPdtImg.Tag = "2";   //มีรูปใหม่
                    this.tW_ImgCode = "";
                }
                // Disposed after the dialog closes, whether or not a file was picked.
                oBrowse.Dispose();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("opbPdtImg_Click : " + oEx.Message), true);
            }
        }
        /// <summary>
        /// เมื่อกดที่ imgbox ให้แก้ไข Code รูปภาพ
        /// </summary>
        private void W_SETxEditImgCode_Click(object sender, EventArgs e)
        {
            // Image codes apply only to colour tiles. When a picture is loaded, clicking it does
            // nothing here.
            if (opbPdtImg.Image != null)
            {
                return;
            }

            if (otbW_EditImgCode != null)
            {
                // Removes an overlay left from an earlier click, so only one editor is ever on the
                // panel.
                opnDetailPdt.Controls.Remove(otbW_EditImgCode);
                otbW_EditImgCode = null;
            }

            otbW_EditImgCode = new TextBox();
            opnDetailPdt.Controls.Add(otbW_EditImgCode);
            // The box is 39 pixels high and placed so that its bottom edge sits on the picture's
            // vertical midpoint. For example, a picture at Y 100 and 200 high gives Y = 100 + 100
            // - 39 = 161, with its bottom at 200.
            otbW_EditImgCode.Location = new Point(opbPdtImg.Location.X, (opbPdtImg.Location.Y + (opbPdtImg.Height / 2)) - 39);
            otbW_EditImgCode.Size = new Size(opbPdtImg.Width, 39);
            otbW_EditImgCode.Font = this.oW_FontImgCode;
            otbW_EditImgCode.TextAlign = HorizontalAlignment.Center;
            // Image codes are limited to six characters.
            otbW_EditImgCode.MaxLength = 6;
            // olaUpload.Tag must already hold a value, because ToString is called on it. Tag "2"
            // means a typed code is showing, so editing starts from that code rather than from the
            // placeholder text.
            if (olaUpload.Tag.ToString() == "2")
            {
                otbW_EditImgCode.Text = olaUpload.Text;
            }
            else
            {
                otbW_EditImgCode.Text = "";
            }

            otbW_EditImgCode.Visible = true;
            otbW_EditImgCode.Name = "otbW_EditImgCode";
            otbW_EditImgCode.BringToFront();
            otbW_EditImgCode.Focus();

            // Enter moves focus to the product name, which fires Leave below and commits the code.
            // Every key other than letters, digits, '.' and Backspace is swallowed, and that
            // includes Enter itself.
            otbW_EditImgCode.KeyPress += (oSender, oE) =>
            {
                if (oE.KeyChar == (char)Keys.Return)
                {
                    this.otbPdtName.Focus();
                }
                if (oE.KeyChar != '.' && oE.KeyChar != (char)Keys.Back && !Char.IsLetterOrDigit(oE.KeyChar))
                {
                    oE.Handled = true;
                }
            };

            // On leaving, a non-empty entry becomes the label text, sets Tag "2" and is stored in
            // tW_ImgCode. An empty entry restores the placeholder, sets Tag "1" and clears
            // tW_ImgCode.
            otbW_EditImgCode.Leave += (oSender, oE) =>
            {
                if (!string.IsNullOrEmpty(otbW_EditImgCode.Text))
                {
                    olaUpload.Font = this.oW_FontImgCode;
                    olaUpload.Text = otbW_EditImgCode.Text;
                    olaUpload.Tag = "2";
                    tW_ImgCode = otbW_EditImgCode.Text;

                    // The text colour is picked from the integer average of the background's R, G
                    // and B. For example, (40, 60, 80) averages 60, which is below 150, so the
                    // text is white; (200, 200, 200) averages 200, so it is black.
                    if ((olaUpload.BackColor.R + olaUpload.BackColor.G + olaUpload.BackColor.B) / 3 < 150)
                    {
                        olaUpload.ForeColor = Color.White;
                    }
                    else
                    {
                        olaUpload.ForeColor = Color.Black;
                    }
                }
                else
                {
                    olaUpload.Font = this.oW_FontLabelImg;
                    olaUpload.Text = oW_Resource.GetString("tEditImgCode");
                    olaUpload.Tag = "1";
                    tW_ImgCode = "";
                }
                // The editor is removed and disposed on every leave, so a later click always
                // builds a fresh one.
                opnDetailPdt.Controls.Remove(otbW_EditImgCode);
                otbW_EditImgCode.Dispose();
                otbW_EditImgCode = null;
            };
        }
        /// <summary>
        /// เมื่อกดเลือกสี
        /// </summary>
        private void ocmCol_Click(object sender, EventArgs e)
        {
            // Shared handler for the colour tiles. The sender must be a cCircleButton, and the
            // cast sits outside the try.
            cCircleButton oButton = (cCircleButton)sender;
            try
            {
                // A tile that already shows the checkmark is ignored, so clicking the selected
                // colour again changes nothing.
                if (oButton.Image == null)
                {
                    // Masking with 0xFFFFFF drops the alpha byte from ToArgb. For example, an
                    // opaque colour with ARGB 0xFF123456 gives "#123456".
                    this.tW_PdtColor = "#" + (oButton.BackColor.ToArgb() & 0xFFFFFF).ToString("X6");
                    this.ocmCol1.Image = null;
                    this.ocmCol2.Image = null;
                    this.ocmCol3.Image = null;
                    this.ocmCol4.Image = null;
                    oButton.Image = Properties.Resources.Accept_32;
                    this.opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    // A colour replaces any loaded picture, and the overlay label becomes the
                    // visible face of the tile.
                    this.opbPdtImg.Image = null;
                    this.olaUpload.Visible = true;
                    this.olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    // While only the placeholder is showing (Tag "1"), its font and text are
                    // refreshed and no image code is kept. A typed code (Tag "2") survives a
                    // colour change.
                    if (this.olaUpload.Tag.ToString() == "1")
                    {
                        if (this.oW_FontLabelImg != null)
                        {
                            this.olaUpload.Font = this.oW_FontLabelImg;
                        }
                        if (this.oW_Resource != null)
                        {
                            this.olaUpload.Text = this.oW_Resource.GetString("tEditImgCode");
                        }
                        this.tW_ImgCode = "";
                    }
                    // Same brightness rule as the code editor: an average below 150 gives white
                    // text, otherwise black.
                    if ((this.olaUpload.BackColor.R + this.olaUpload.BackColor.G + this.olaUpload.BackColor.B) / 3 < 150)
                    {
                        this.olaUpload.ForeColor = Color.White;
                    }
                    else
                    {
                        this.olaUpload.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmCol_Click : " + oEx.Message), true);
            }
        }
        /// <summary>
        /// เมื่อกดเลือกสี
        /// </summary>
        private void ocmCol1_Click(object sender, EventArgs e)
        {
            // Tile-specific version of ocmCol_Click. It sets the colour and the checkmark but
            // leaves the label's text, font and text colour as they are.
            try
            {
                if (this.ocmCol1.Image == null)
                {
                    // Same masking as in ocmCol_Click, giving "#RRGGBB" without alpha.
                    this.tW_PdtColor = "#" + (ocmCol1.BackColor.ToArgb() & 0xFFFFFF).ToString("X6");
                    this.ocmCol1.Image = null;
                    this.ocmCol2.Image = null;
                    this.ocmCol3.Image = null;
                    this.ocmCol4.Image = null;
                    this.ocmCol1.Image = Properties.Resources.Accept_32;
                    this.opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    this.opbPdtImg.Image = null;
                    this.olaUpload.Visible = true;
                    this.olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmCol1_Click : " + oEx.Message), true);
            }
        }
        /// <summary>
        /// เมื่อกดเลือกสี
        /// </summary>
        private void ocmCol2_Click(object sender, EventArgs e)
        {
            // Same steps as ocmCol1_Click, applied to the second tile.
            try
            {
                if (this.ocmCol2.Image == null)
                {
                    this.tW_PdtColor = "#" + (ocmCol2.BackColor.ToArgb() & 0xFFFFFF).ToString("X6");
                    this.ocmCol1.Image = null;
                    this.ocmCol2.Image = null;
                    this.ocmCol3.Image = null;
                    this.ocmCol4.Image = null;
                    this.ocmCol2.Image = Properties.Resources.Accept_32;
                    this.opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    this.opbPdtImg.Image = null;
                    this.olaUpload.Visible = true;
                    this.olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmCol2_Click : " + oEx.Message), true);
            }
        }
        /// <summary>
        /// เมื่อกดเลือกสี
        /// </summary>
        private void ocmCol3_Click(object sender, EventArgs e)
        {
            // Same steps as ocmCol1_Click, applied to the third tile.
            try
            {
                if (this.ocmCol3.Image == null)
                {
                    this.tW_PdtColor = "#" + (ocmCol3.BackColor.ToArgb() & 0xFFFFFF).ToString("X6");
                    this.ocmCol1.Image = null;
                    this.ocmCol2.Image = null;
                    this.ocmCol3.Image = null;
                    this.ocmCol4.Image = null;
                    this.ocmCol3.Image = Properties.Resources.Accept_32;
                    this.opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    this.opbPdtImg.Image = null;
                    this.olaUpload.Visible = true;
                    this.olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmCol3_Click : " + oEx.Message), true);
            }
        }
        /// <summary>
        /// เมื่อกดเลือกสี
        /// </summary>
        private void ocmCol4_Click(object sender, EventArgs e)
        {
            // Same steps as ocmCol1_Click, applied to the fourth tile.
            try
            {
                if (this.ocmCol4.Image == null)
                {
                    this.tW_PdtColor = "#" + (ocmCol4.BackColor.ToArgb() & 0xFFFFFF).ToString("X6");
                    this.ocmCol1.Image = null;
                    this.ocmCol2.Image = null;
                    this.ocmCol3.Image = null;
                    this.ocmCol4.Image = null;
                    this.ocmCol4.Image = Properties.Resources.Accept_32;
                    this.opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    this.opbPdtImg.Image = null;
                    this.olaUpload.Visible = true;
                    this.olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmCol4_Click : " + oEx.Message), true);
            }
        }
        /// <summary>
        /// เมื่อกดเลือกสีเอง
        /// </summary>
        private void ocmColMore_Click(object sender, EventArgs e)
        {
            try
            {
                // Picks any colour outside the four preset tiles. Cancelling the dialog leaves the
                // current colour and picture untouched.
                ColorDialog oColor = new ColorDialog();
                if (oColor.ShowDialog() == DialogResult.OK)
                {
                    // The preset tiles are cleared through W_SETxClearButtonColor, because a
                    // custom colour belongs to none of them.
                    this.W_SETxClearButtonColor();
                    this.tW_PdtColor = "#" + (oColor.Color.ToArgb() & 0xFFFFFF).ToString("X6");
                    this.opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    this.opbPdtImg.Image = null;
                    this.olaUpload.Visible = true;
                    this.olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                    // Once a colour is set, clicks on the label and the picture should open the
                    // code editor instead of the file browser. Removing each handler before adding
                    // it keeps exactly one subscription however often a colour is chosen. Removing
                    // a handler that was never attached does nothing.
                    olaUpload.Click -= new EventHandler(opbPdtImg_Click);
                    olaUpload.Click -= new EventHandler(W_SETxEditImgCode_Click);
                    olaUpload.Click += new EventHandler(W_SETxEditImgCode_Click);
                    opbPdtImg.Click -= new EventHandler(opbPdtImg_Click);
                    opbPdtImg.Click -= new EventHandler(W_SETxEditImgCode_Click);
                    opbPdtImg.Click += new EventHandler(W_SETxEditImgCode_Click);

                    // As in ocmCol_Click, only the placeholder state is reset, and a typed code is
                    // kept.
                    if (olaUpload.Tag.ToString() == "1")
                    {
                        olaUpload.Font = this.oW_FontLabelImg;
                        olaUpload.Text = oW_Resource.GetString("tEditImgCode");
                        tW_ImgCode = "";
                    }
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
                new cLog().C_WRTxLog("wNewPdt", ("ocmColMore_Click : " + oEx.Message), true);
            }
        }
        # endregion

        # region Scan
        /// <summary>
        /// ควบคุม Key แป้นพิมพ์ Otbsearch
        /// </summary>
        private void otbScan_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty scan box ignores every key, so Enter cannot start an empty search.
            if (string.IsNullOrEmpty(this.otbScan.Text))
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                // Runs the same search as the Scan button. The handler is called directly with a
                // null EventArgs.
                this.ocmScan_Click(this.ocmScan, null);
            }
        }

        private void otbScan_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("otbScan_KeyPress : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// โหลดข้อมูล สินค้าใหม่ ที่ต้อง Add ผ่าน confirm
        /// </summary>
        private void ocmScan_Click(object sender, EventArgs e)
        {
            // Text flagged by SP_CHKbSpecialChar stops the search before the try, so the finally
            // block does not run and the scan text stays in the box.
            if (cSP.SP_CHKbSpecialChar(this.otbScan.Text))  // ตรวจสอบก่อนว่ามี % & มาหรือไม่
            {
                return;
            }

            StringBuilder  oStrbSql = new StringBuilder();
            cSP oSP = new cSP();
            cDatabase oDB = new cDatabase();
            string tW_MsgAsk = "";
            try
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmScan_Click : Start "), cVB.bVB_AlwPrnLog);

                if (string.IsNullOrEmpty(this.otbScan.Text))
                {
                    return;
                }
                // Clears the fields from any earlier product before searching again.
                W_PRCxClearData();

                // Single quotes are doubled so that the text fits inside the quoted SQL literals
                // below.
                string tScanSql = this.otbScan.Text.Replace("'", "''");

                // ค้นหาใน zLocalMaster ว่ามีสินค้าที่ต้องเพิ่มหรือไม่
                int nW_PdtIDinLMaster = 0;
                // หาจาก Barcode
                if (this.ocbSearchBy.SelectedIndex == 0)
                {
                    oStrbSql.Clear();
                    oStrbSql.AppendLine("SELECT FNPdtID FROM TMPMPdtBar WITH(NOLOCK) WHERE FTBarCode = '" + tScanSql + "' ");
                    // A returned ID above zero counts as found.
                    nW_PdtIDinLMaster = oDB.C_GEToDataQuery<int>(oStrbSql.ToString());
                    tW_MsgAsk = cVB.oVB_GBResource.GetString("tBarcode");
                }
                else // หาจาก ชื่อสินค้า
                {
                    oStrbSql.Clear();
                    oStrbSql.AppendLine("SELECT TOP 1 FNPdtID FROM TMPMPdt_L WITH(NOLOCK)  ");
                    // Spaces become wildcards, so "red apple" becomes LIKE '%red%apple%' and
                    // matches names containing those words in that order with anything between.
                    // Only the first ID returned is used.
                    oStrbSql.AppendLine("WHERE FTPdtName LIKE '%" + tScanSql.Trim().Replace(" ","%") + "%' ");
                    nW_PdtIDinLMaster = oDB.C_GEToDataQuery<int>(oStrbSql.ToString());
                    tW_MsgAsk = cVB.oVB_GBResource.GetString("tPdtName");
                }

                // A hit in the TMPM tables means the product is already waiting to be sent. On Yes
                // it is reopened for editing through its staged ID, and the search controls are
                // locked.
                if (nW_PdtIDinLMaster > 0)
                {
                    if (oSP.SP_SHWoMsg(string.Format(oW_Resource.GetString("tMsgAlreadyWaitSendAskEdit"), tW_MsgAsk), 1, "") == DialogResult.Yes)
                    {
                        //ให้อ่าน สินค้า รายการเดิมๆ ขึ้นมา แล้วแก้ไข
                        this.nW_PdtID = nW_PdtIDinLMaster;
                        this.olaTitleAddPdt.Text = this.oW_Resource.GetString("tTitleEditPdt");
                        this.otbScan.Enabled = false;
                        this.ocmScan.Enabled = false;
                        this.ocbSearchBy.Enabled = false;
                        this.W_GETxGetDataBar();
                    }
                    // Returns whether the user answered Yes or No, so a staged product is never
                    // looked up in the local or central data.
                    return;
                }

                //ค้นหาสินค้าใน Master
                string tW_PdtCodeinLMaster = "";
                // หาจาก Barcode
                if (this.ocbSearchBy.SelectedIndex == 0)
                {
                    oStrbSql.Clear();
                    oStrbSql.AppendLine("SELECT FTPdtCode FROM TCNMPdtBar WITH(NOLOCK) WHERE FTBarCode = '" + tScanSql + "' ");
                    tW_PdtCodeinLMaster = oDB.C_GEToDataQuery<string>(oStrbSql.ToString());
                }
                else // หาจาก ชื่อสินค้า
                {
                    oStrbSql.Clear();
                    oStrbSql.AppendLine("SELECT FTPdtCode FROM TCNMPdt_L WITH(NOLOCK) ");
                    oStrbSql.AppendLine("WHERE FTPdtName LIKE '%" + tScanSql.Trim().Replace(" ", "%") + "%' ");
                    tW_PdtCodeinLMaster = oDB.C_GEToDataQuery<string>(oStrbSql.ToString());
                }

                // A hit in the local master opens it in local-edit mode: nW_FlagEditPdt is set to
                // 2 and nW_PdtID to 0, because no staged row exists yet. W_GETxSearchPdtLocal
                // reruns the search with the same text and mode.
                if (!string.IsNullOrEmpty(tW_PdtCodeinLMaster))
                {
                    if (oSP.SP_SHWoMsg(string.Format(oW_Resource.GetString("tMsgAlreadyLocalAskEdit"), tW_MsgAsk), 1, "") == DialogResult.Yes)
                        {
                        this.nW_FlagEditPdt = 2;
                        this.nW_PdtID = 0;
                        this.olaTitleAddPdt.Text = this.oW_Resource.GetString("tTitleEditPdt");
                        this.otbScan.Enabled = false;
                        this.ocmScan.Enabled = false;
                        this.ocbSearchBy.Enabled = false;
                        this.W_GETxSearchPdtLocal(this.otbScan.Text, this.ocbSearchBy.SelectedIndex);
                    }
                    // This return also runs the finally block, which clears the scan box after
                    // W_GETxSearchPdtLocal has read it.
                    return;
                }
                //ค้นหาสินค้าจาก Center
                if (this.ockChkOnline.Checked)
                {
                    #region เช็ค ความพร้อม api
                    if (string.IsNullOrEmpty(cVB.tVB_URLCNMaster))
                    {
                        new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgUrlCNMasterNotDefine").ToString(), 3);
                        return;
                    }
                    #endregion

                    // Shows a wait cursor for the duration of the central call. The finally block
                    // restores it if the call throws.
                    Cursor.Current = Cursors.WaitCursor;
                    this.W_GETxSearchPdtCenter();
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // With online search off, a miss in both local sources ends with a not-found
                    // message, but the entry fields below are still enabled.
                    oSP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                }
                //  ให้ Enabled BC , FC , PC , PRC , Click
                this.otbBarcode.Enabled = true;
                this.otbFactor.Enabled = true;
                this.otbCostPrice.Enabled = true;
                this.otbPrice.Enabled = true;
                this.ocmSchUnit.Enabled = true;

                // For a new product (flag 1), the scanned text pre-fills the barcode or the name,
                // depending on the search mode, unless tW_FlagChkOnline is "1".
                if (this.nW_FlagEditPdt == 1)//new
                {
                    this.W_SETxOpenEdit(true);
                    this.otbBarcode.Enabled = true;
                    this.otbFactor.Enabled = true;
                    this.otbCostPrice.Enabled = true;
                    this.otbPrice.Enabled = true;
                    this.ocmSchUnit.Enabled = true;

                    if (this.tW_FlagChkOnline != "1")
                    {
                        if (this.ocbSearchBy.SelectedIndex == 0)
                        {
                            // Focus goes to the product name in both modes, because the name is
                            // the next required field.
                            this.otbBarcode.Text = this.otbScan.Text;
                            this.otbPdtName.Focus();
                            this.otbPdtName.SelectAll();
                        }
                        else
                        {
                            this.otbPdtName.Text = this.otbScan.Text;
                            this.otbPdtName.Focus();
                            this.otbPdtName.SelectAll();
                        }
                    }
                }
                else
                {
                    // In local-edit mode the fields are only opened, and the scanned text is not
                    // copied in.
                    this.W_SETxOpenEdit(true); // Edit 
                }

                new cLog().C_WRTxLog("wNewPdt", ("ocmScan_Click : End "), cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmScan_Click : " + oEx.Message), true);
            }
            finally
            {
                // Clears the scan box on every exit from the try, including the early returns,
                // ready for the next scan.
                this.otbScan.Text = "";
                Cursor.Current = Cursors.Default;
            }
        }

        # endregion
        # region ProductGroup
        /// <summary>
        /// ค้นหา product group
        /// </summary>
        private void ocmSchTcg_Click(object sender, EventArgs e)
        {
            wSearchItem oSearch = null;
            try
            {
                // Opens the search dialog over the product group table. Only an OK result replaces
                // the current group name and code.
                oSearch = new wSearchItem("TCNMPdtTouchGrp", "", null);
                oSearch.ShowDialog();
                if (oSearch.DialogResult == DialogResult.OK)
                {
                    this.otbTcgName.Text = oSearch.oW_DataSearch.tName;
                    // The code is kept separately from the displayed name. ocmAccept_Click needs
                    // both to set the default group.
                    this.tW_TgcCode = oSearch.oW_DataSearch.tCode;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", ("ocmSchTcg_Click : " + oEx.Message), true);
            }
            finally
            {
                oSearch = null;
            }
        }
        # endregion
    }
}
