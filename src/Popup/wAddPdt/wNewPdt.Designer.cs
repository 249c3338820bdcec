using System.Drawing;
using System.Windows.Forms;

namespace TeldeVan.Popup.wAddPdt
{
    partial class wNewPdt
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Controls of the new / edit product popup (the fields are declared in wNewPdt.cs):
        /// header with back, keyboard, save-and-new and accept; search by barcode or name;
        /// product picture or colour, name, touch group and flags; barcode input row; barcode grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.opnPage = new Panel();
            this.opnHD = new Panel();
            this.ocmBack = new Button();
            this.olaTitleAddPdt = new Label();
            this.ocmShwKb = new Button();
            this.ocmSaveEdit = new Button();
            this.ocmAccept = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.olaTitleSchBy = new Label();
            this.ocbSearchBy = new ComboBox();
            this.olaTitleScan = new Label();
            this.otbScan = new TextBox();
            this.ocmScan = new Button();
            this.ockChkOnline = new CheckBox();
            this.opnDetailPdt = new Panel();
            this.olaUpload = new Label();
            this.opbPdtImg = new PictureBox();
            this.opnTblColor = new TableLayoutPanel();
            this.ocmCol1 = new TeldeVan.Components.cCircleButton();
            this.ocmCol2 = new TeldeVan.Components.cCircleButton();
            this.ocmCol3 = new TeldeVan.Components.cCircleButton();
            this.ocmCol4 = new TeldeVan.Components.cCircleButton();
            this.ocmColMore = new TeldeVan.Components.cCircleButton();
            this.olaTitlePdtName = new Label();
            this.otbPdtName = new TextBox();
            this.olaTitleTcgName = new Label();
            this.otbTcgName = new TextBox();
            this.ocmSchTcg = new Button();
            this.ocmClearTcg = new Button();
            this.opnTblChkBox = new TableLayoutPanel();
            this.ockStaVat = new CheckBox();
            this.ockStkControl = new CheckBox();
            this.ockAlwRfn = new CheckBox();
            this.ockAlwDis = new CheckBox();
            this.opnDetalBarcode = new Panel();
            this.opnTblBarcode = new TableLayoutPanel();
            this.olaTitleBarcode = new Label();
            this.olaTitlePdtUnit = new Label();
            this.olaTitleFactor = new Label();
            this.olaTitleCostPrice = new Label();
            this.olaTitlePrice = new Label();
            this.otbBarcode = new TextBox();
            this.otbUnitName = new TextBox();
            this.ocmSchUnit = new Button();
            this.otbFactor = new TextBox();
            this.otbCostPrice = new TextBox();
            this.otbPrice = new TextBox();
            this.ocmAdd = new Button();
            this.ogdBar = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnPage.SuspendLayout();
            this.opnHD.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.opnDetailPdt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbPdtImg)).BeginInit();
            this.opnTblColor.SuspendLayout();
            this.opnTblChkBox.SuspendLayout();
            this.opnDetalBarcode.SuspendLayout();
            this.opnTblBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdBar)).BeginInit();
            this.SuspendLayout();
            Font oFont = new Font("Segoe UI", 11F);
            Font oFontTitle = new Font("Segoe UI", 16F, FontStyle.Bold);
            Color oDark = Color.FromArgb(9, 105, 84);
            // 
            // opnHD
            // 
            this.opnHD.BackColor = oDark;
            this.opnHD.Dock = DockStyle.Top;
            this.opnHD.Height = 50;
            this.opnHD.Name = "opnHD";
            this.opnHD.Controls.Add(this.olaTitleAddPdt);
            this.opnHD.Controls.Add(this.ocmShwKb);
            this.opnHD.Controls.Add(this.ocmSaveEdit);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Controls.Add(this.ocmBack);
            W_SETxHeadButton(this.ocmBack, "ocmBack", Properties.Resources.BackW_32, DockStyle.Left);
            W_SETxHeadButton(this.ocmAccept, "ocmAccept", Properties.Resources.Accept_32, DockStyle.Right);
            W_SETxHeadButton(this.ocmSaveEdit, "ocmSaveEdit", Properties.Resources.saveW_24, DockStyle.Right);
            W_SETxHeadButton(this.ocmShwKb, "ocmShwKb", Properties.Resources.KBB_32, DockStyle.Right);
            this.olaTitleAddPdt.Dock = DockStyle.Fill;
            this.olaTitleAddPdt.Font = oFontTitle;
            this.olaTitleAddPdt.ForeColor = Color.White;
            this.olaTitleAddPdt.Name = "olaTitleAddPdt";
            this.olaTitleAddPdt.Text = "Add product";
            this.olaTitleAddPdt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1 : search by, scan box, scan button, search online
            // 
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Height = 46;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10, 4, 10, 0);
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.olaTitleSchBy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ocbSearchBy, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.olaTitleScan, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.otbScan, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ocmScan, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ockChkOnline, 5, 0);
            W_SETxLabel(this.olaTitleSchBy, "olaTitleSchBy", "Search", oFont);
            W_SETxLabel(this.olaTitleScan, "olaTitleScan", "Scan", oFont);
            this.ocbSearchBy.Dock = DockStyle.Fill;
            this.ocbSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ocbSearchBy.Font = oFont;
            this.ocbSearchBy.Name = "ocbSearchBy";
            this.otbScan.Dock = DockStyle.Fill;
            this.otbScan.Font = oFont;
            this.otbScan.Name = "otbScan";
            this.otbScan.TabIndex = 0;
            this.otbScan.KeyDown += new KeyEventHandler(this.otbScan_KeyDown);
            this.otbScan.KeyPress += new KeyPressEventHandler(this.otbScan_KeyPress);
            this.otbScan.Enter += new System.EventHandler(this.otbScan_Enter);
            this.ocmScan.Dock = DockStyle.Fill;
            this.ocmScan.FlatStyle = FlatStyle.Flat;
            this.ocmScan.FlatAppearance.BorderSize = 0;
            this.ocmScan.Image = Properties.Resources.SearchW_32;
            this.ocmScan.Name = "ocmScan";
            this.ocmScan.Click += new System.EventHandler(this.ocmScan_Click);
            this.ockChkOnline.Dock = DockStyle.Fill;
            this.ockChkOnline.Font = oFont;
            this.ockChkOnline.Name = "ockChkOnline";
            this.ockChkOnline.Text = "Search online";
            // 
            // opnDetailPdt : picture or colour, colours, name, touch group, flags
            // 
            this.opnDetailPdt.Dock = DockStyle.Top;
            this.opnDetailPdt.Height = 250;
            this.opnDetailPdt.Name = "opnDetailPdt";
            this.opnDetailPdt.Controls.Add(this.olaUpload);
            this.opnDetailPdt.Controls.Add(this.opbPdtImg);
            this.opnDetailPdt.Controls.Add(this.opnTblColor);
            this.opnDetailPdt.Controls.Add(this.olaTitlePdtName);
            this.opnDetailPdt.Controls.Add(this.otbPdtName);
            this.opnDetailPdt.Controls.Add(this.olaTitleTcgName);
            this.opnDetailPdt.Controls.Add(this.otbTcgName);
            this.opnDetailPdt.Controls.Add(this.ocmSchTcg);
            this.opnDetailPdt.Controls.Add(this.ocmClearTcg);
            this.opnDetailPdt.Controls.Add(this.opnTblChkBox);
            this.opbPdtImg.BackColor = Color.Gainsboro;
            this.opbPdtImg.Cursor = Cursors.Hand;
            this.opbPdtImg.Location = new Point(20, 8);
            this.opbPdtImg.Name = "opbPdtImg";
            this.opbPdtImg.Size = new Size(180, 180);
            this.opbPdtImg.SizeMode = PictureBoxSizeMode.Zoom;
            this.opbPdtImg.Tag = "1";
            this.opbPdtImg.Click += new System.EventHandler(this.opbPdtImg_Click);
            this.olaUpload.BackColor = Color.Gainsboro;
            this.olaUpload.Cursor = Cursors.Hand;
            this.olaUpload.Font = new Font("Segoe UI", 10F);
            this.olaUpload.Location = new Point(30, 68);
            this.olaUpload.Name = "olaUpload";
            this.olaUpload.Size = new Size(160, 60);
            this.olaUpload.Tag = "1";
            this.olaUpload.Text = "Edit image code";
            this.olaUpload.TextAlign = ContentAlignment.MiddleCenter;
            this.olaUpload.Click += new System.EventHandler(this.W_SETxEditImgCode_Click);
            this.opnTblColor.ColumnCount = 5;
            this.opnTblColor.RowCount = 1;
            this.opnTblColor.Location = new Point(15, 196);
            this.opnTblColor.Name = "opnTblColor";
            this.opnTblColor.Size = new Size(190, 40);
            for (int nCol = 0; nCol < 5; nCol++)
            {
                this.opnTblColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            }
            this.opnTblColor.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.opnTblColor.Controls.Add(this.ocmCol1, 0, 0);
            this.opnTblColor.Controls.Add(this.ocmCol2, 1, 0);
            this.opnTblColor.Controls.Add(this.ocmCol3, 2, 0);
            this.opnTblColor.Controls.Add(this.ocmCol4, 3, 0);
            this.opnTblColor.Controls.Add(this.ocmColMore, 4, 0);
            W_SETxColorButton(this.ocmCol1, "ocmCol1");
            W_SETxColorButton(this.ocmCol2, "ocmCol2");
            W_SETxColorButton(this.ocmCol3, "ocmCol3");
            W_SETxColorButton(this.ocmCol4, "ocmCol4");
            this.ocmCol1.Click += new System.EventHandler(this.ocmCol_Click);
            this.ocmCol2.Click += new System.EventHandler(this.ocmCol_Click);
            this.ocmCol3.Click += new System.EventHandler(this.ocmCol_Click);
            this.ocmCol4.Click += new System.EventHandler(this.ocmCol_Click);
            W_SETxColorButton(this.ocmColMore, "ocmColMore");
            this.ocmColMore.BackColor = Color.White;
            this.ocmColMore.Image = Properties.Resources.dots_horizontal;
            this.ocmColMore.Click += new System.EventHandler(this.ocmColMore_Click);
            W_SETxLabel(this.olaTitlePdtName, "olaTitlePdtName", "*Product name", oFont);
            this.olaTitlePdtName.Dock = DockStyle.None;
            this.olaTitlePdtName.Location = new Point(230, 8);
            this.olaTitlePdtName.Size = new Size(400, 26);
            this.otbPdtName.Font = oFont;
            this.otbPdtName.Location = new Point(230, 36);
            this.otbPdtName.MaxLength = 100;
            this.otbPdtName.Name = "otbPdtName";
            this.otbPdtName.Size = new Size(720, 27);
            this.otbPdtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            W_SETxLabel(this.olaTitleTcgName, "olaTitleTcgName", "Product group", oFont);
            this.olaTitleTcgName.Dock = DockStyle.None;
            this.olaTitleTcgName.Location = new Point(230, 72);
            this.olaTitleTcgName.Size = new Size(400, 26);
            this.otbTcgName.Font = oFont;
            this.otbTcgName.Location = new Point(230, 100);
            this.otbTcgName.Name = "otbTcgName";
            this.otbTcgName.ReadOnly = true;
            this.otbTcgName.Size = new Size(620, 27);
            this.otbTcgName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ocmSchTcg.FlatStyle = FlatStyle.Flat;
            this.ocmSchTcg.FlatAppearance.BorderSize = 0;
            this.ocmSchTcg.Image = Properties.Resources.SearchW_32;
            this.ocmSchTcg.Location = new Point(855, 96);
            this.ocmSchTcg.Name = "ocmSchTcg";
            this.ocmSchTcg.Size = new Size(45, 35);
            this.ocmSchTcg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ocmSchTcg.Click += new System.EventHandler(this.ocmSchTcg_Click);
            this.ocmClearTcg.FlatStyle = FlatStyle.Flat;
            this.ocmClearTcg.FlatAppearance.BorderSize = 0;
            this.ocmClearTcg.Image = Properties.Resources.CancelCirW_24;
            this.ocmClearTcg.Location = new Point(905, 96);
            this.ocmClearTcg.Name = "ocmClearTcg";
            this.ocmClearTcg.Size = new Size(45, 35);
            this.ocmClearTcg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ocmClearTcg.Click += new System.EventHandler(this.ocmClearTcg_Click);
            this.opnTblChkBox.ColumnCount = 2;
            this.opnTblChkBox.RowCount = 2;
            this.opnTblChkBox.Location = new Point(230, 145);
            this.opnTblChkBox.Name = "opnTblChkBox";
            this.opnTblChkBox.Size = new Size(720, 80);
            this.opnTblChkBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.opnTblChkBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.opnTblChkBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.opnTblChkBox.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.opnTblChkBox.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.opnTblChkBox.Controls.Add(this.ockStaVat, 0, 0);
            this.opnTblChkBox.Controls.Add(this.ockStkControl, 1, 0);
            this.opnTblChkBox.Controls.Add(this.ockAlwRfn, 0, 1);
            this.opnTblChkBox.Controls.Add(this.ockAlwDis, 1, 1);
            W_SETxCheckBox(this.ockStaVat, "ockStaVat", "VAT", oFont);
            W_SETxCheckBox(this.ockStkControl, "ockStkControl", "Stock control", oFont);
            W_SETxCheckBox(this.ockAlwRfn, "ockAlwRfn", "Allow refund", oFont);
            W_SETxCheckBox(this.ockAlwDis, "ockAlwDis", "Allow discount", oFont);
            // 
            // opnDetalBarcode : barcode, unit, factor, cost, price, add
            // 
            this.opnDetalBarcode.Dock = DockStyle.Top;
            this.opnDetalBarcode.Height = 70;
            this.opnDetalBarcode.Name = "opnDetalBarcode";
            this.opnDetalBarcode.Padding = new Padding(10, 2, 10, 2);
            this.opnDetalBarcode.Controls.Add(this.opnTblBarcode);
            this.opnTblBarcode.Dock = DockStyle.Fill;
            this.opnTblBarcode.Name = "opnTblBarcode";
            this.opnTblBarcode.ColumnCount = 7;
            this.opnTblBarcode.RowCount = 2;
            this.opnTblBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24F));
            this.opnTblBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            this.opnTblBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            this.opnTblBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            this.opnTblBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.opnTblBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.opnTblBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.opnTblBarcode.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.opnTblBarcode.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.opnTblBarcode.Controls.Add(this.olaTitleBarcode, 0, 0);
            this.opnTblBarcode.Controls.Add(this.olaTitlePdtUnit, 1, 0);
            this.opnTblBarcode.Controls.Add(this.olaTitleFactor, 3, 0);
            this.opnTblBarcode.Controls.Add(this.olaTitleCostPrice, 4, 0);
            this.opnTblBarcode.Controls.Add(this.olaTitlePrice, 5, 0);
            this.opnTblBarcode.Controls.Add(this.otbBarcode, 0, 1);
            this.opnTblBarcode.Controls.Add(this.otbUnitName, 1, 1);
            this.opnTblBarcode.Controls.Add(this.ocmSchUnit, 2, 1);
            this.opnTblBarcode.Controls.Add(this.otbFactor, 3, 1);
            this.opnTblBarcode.Controls.Add(this.otbCostPrice, 4, 1);
            this.opnTblBarcode.Controls.Add(this.otbPrice, 5, 1);
            this.opnTblBarcode.Controls.Add(this.ocmAdd, 6, 1);
            W_SETxLabel(this.olaTitleBarcode, "olaTitleBarcode", "*Barcode", oFont);
            W_SETxLabel(this.olaTitlePdtUnit, "olaTitlePdtUnit", "*Unit", oFont);
            W_SETxLabel(this.olaTitleFactor, "olaTitleFactor", "*Unit factor", oFont);
            W_SETxLabel(this.olaTitleCostPrice, "olaTitleCostPrice", "Cost price", oFont);
            W_SETxLabel(this.olaTitlePrice, "olaTitlePrice", "Price", oFont);
            W_SETxTextBox(this.otbBarcode, "otbBarcode", oFont, HorizontalAlignment.Left);
            this.otbBarcode.MaxLength = 25;
            this.otbBarcode.Click += new System.EventHandler(this.otbBarcode_Click);
            W_SETxTextBox(this.otbUnitName, "otbUnitName", oFont, HorizontalAlignment.Left);
            this.otbUnitName.ReadOnly = true;
            this.ocmSchUnit.Dock = DockStyle.Fill;
            this.ocmSchUnit.FlatStyle = FlatStyle.Flat;
            this.ocmSchUnit.FlatAppearance.BorderSize = 0;
            this.ocmSchUnit.Image = Properties.Resources.SearchW_32;
            this.ocmSchUnit.Name = "ocmSchUnit";
            this.ocmSchUnit.Click += new System.EventHandler(this.ocmSchUnit_Click);
            W_SETxTextBox(this.otbFactor, "otbFactor", oFont, HorizontalAlignment.Right);
            this.otbFactor.Text = "1.00";
            this.otbFactor.KeyPress += new KeyPressEventHandler(this.otbFactor_KeyPress);
            this.otbFactor.Click += new System.EventHandler(this.otbFactor_Click);
            W_SETxTextBox(this.otbCostPrice, "otbCostPrice", oFont, HorizontalAlignment.Right);
            this.otbCostPrice.Text = "0.00";
            this.otbCostPrice.KeyPress += new KeyPressEventHandler(this.otbCostPrice_KeyPress);
            this.otbCostPrice.Click += new System.EventHandler(this.otbCostPrice_Click);
            W_SETxTextBox(this.otbPrice, "otbPrice", oFont, HorizontalAlignment.Right);
            this.otbPrice.Text = "0.00";
            this.otbPrice.KeyPress += new KeyPressEventHandler(this.otbPrice_KeyPress);
            this.otbPrice.Click += new System.EventHandler(this.otbPrice_Click);
            this.otbPrice.KeyDown += new KeyEventHandler(this.otbPrice_KeyDown);
            this.ocmAdd.Dock = DockStyle.Fill;
            this.ocmAdd.FlatStyle = FlatStyle.Flat;
            this.ocmAdd.FlatAppearance.BorderSize = 0;
            this.ocmAdd.Image = Properties.Resources.Input_32;
            this.ocmAdd.Name = "ocmAdd";
            this.ocmAdd.Click += new System.EventHandler(this.ocmAdd_Click);
            // 
            // ogdBar : barcodes of the product (flag, unit code and average cost hidden)
            // 
            this.ogdBar.ColumnInfo = "0,1,0,0,0,95,Columns:"
                + "0{Name:\"otbColStatus\";Caption:\"Status\";Width:110;AllowEditing:False;}\t"
                + "1{Name:\"otbColBarcode\";Caption:\"Barcode\";Width:180;AllowEditing:False;}\t"
                + "2{Name:\"otbColUnit\";Caption:\"Unit\";Width:130;AllowEditing:False;}\t"
                + "3{Name:\"otbColUnitFactor\";Caption:\"Unit factor\";Width:90;AllowEditing:False;DataType:System.Decimal;TextAlign:RightCenter;}\t"
                + "4{Name:\"otbColCostPrice\";Caption:\"Cost price\";Width:130;AllowEditing:False;DataType:System.Decimal;TextAlign:RightCenter;}\t"
                + "5{Name:\"otbColPrice\";Caption:\"Price\";Width:130;AllowEditing:False;DataType:System.Decimal;TextAlign:RightCenter;}\t"
                + "6{Name:\"otbColDel\";Caption:\"Delete\";Width:50;AllowEditing:False;DataType:System.Drawing.Image;ImageAlign:CenterCenter;}\t"
                + "7{Name:\"otbColFlag\";Caption:\"Flag\";Visible:False;AllowEditing:False;}\t"
                + "8{Name:\"otbColPunCode\";Caption:\"Unit code\";Visible:False;AllowEditing:False;}\t"
                + "9{Name:\"otbColCostAvg\";Caption:\"Average cost\";Visible:False;AllowEditing:False;DataType:System.Decimal;}\t";
            this.ogdBar.Dock = DockStyle.Fill;
            this.ogdBar.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdBar.Font = oFont;
            this.ogdBar.Name = "ogdBar";
            this.ogdBar.Rows.Count = 1;
            this.ogdBar.Rows.MinSize = 35;
            this.ogdBar.ScrollBars = ScrollBars.Vertical;
            this.ogdBar.EnterCell += new System.EventHandler(this.ogdBar_EnterCell);
            this.ogdBar.Click += new System.EventHandler(this.ogdBar_Click);
            this.ogdBar.DoubleClick += new System.EventHandler(this.ogdBar_DoubleClick);
            this.ogdBar.MouseHover += new System.EventHandler(this.ogdBar_MouseHover);
            // 
            // opnPage
            // 
            this.opnPage.BackColor = Color.White;
            this.opnPage.Dock = DockStyle.Fill;
            this.opnPage.Name = "opnPage";
            this.opnPage.Controls.Add(this.ogdBar);
            this.opnPage.Controls.Add(this.opnDetalBarcode);
            this.opnPage.Controls.Add(this.opnDetailPdt);
            this.opnPage.Controls.Add(this.tableLayoutPanel1);
            this.opnPage.Controls.Add(this.opnHD);
            // 
            // wNewPdt
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.DimGray;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.opnPage);
            this.Font = oFont;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "wNewPdt";
            this.Padding = new Padding(1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "wNewPdt";
            this.Shown += new System.EventHandler(this.wNewPdt_Shown);
            this.KeyDown += new KeyEventHandler(this.wNewPdt_KeyDown);
            this.opnPage.ResumeLayout(false);
            this.opnHD.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.opnDetailPdt.ResumeLayout(false);
            this.opnDetailPdt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbPdtImg)).EndInit();
            this.opnTblColor.ResumeLayout(false);
            this.opnTblChkBox.ResumeLayout(false);
            this.opnDetalBarcode.ResumeLayout(false);
            this.opnTblBarcode.ResumeLayout(false);
            this.opnTblBarcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdBar)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>Flat button of the header, docked at one side.</summary>
        private static void W_SETxHeadButton(Button poButton, string ptName, Image poImage, DockStyle peDock)
        {
            poButton.Dock = peDock;
            poButton.FlatStyle = FlatStyle.Flat;
            poButton.FlatAppearance.BorderSize = 0;
            poButton.Image = poImage;
            poButton.Name = ptName;
            poButton.Size = new Size(50, 50);
            poButton.UseVisualStyleBackColor = false;
        }

        /// <summary>Title label filling its cell.</summary>
        private static void W_SETxLabel(Label polaTitle, string ptName, string ptText, Font poFont)
        {
            polaTitle.Dock = DockStyle.Fill;
            polaTitle.Font = poFont;
            polaTitle.Name = ptName;
            polaTitle.Text = ptText;
            polaTitle.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>Input box filling its cell.</summary>
        private static void W_SETxTextBox(TextBox potbInput, string ptName, Font poFont, HorizontalAlignment peAlign)
        {
            potbInput.Dock = DockStyle.Fill;
            potbInput.Font = poFont;
            potbInput.Name = ptName;
            potbInput.TextAlign = peAlign;
        }

        /// <summary>Check box filling its cell, ticked.</summary>
        private static void W_SETxCheckBox(CheckBox pockFlag, string ptName, string ptText, Font poFont)
        {
            pockFlag.Checked = true;
            pockFlag.Dock = DockStyle.Fill;
            pockFlag.Font = poFont;
            pockFlag.Name = ptName;
            pockFlag.Text = ptText;
        }

        /// <summary>Round colour button (30 x 30) centred in its cell.</summary>
        private static void W_SETxColorButton(TeldeVan.Components.cCircleButton pocmColor, string ptName)
        {
            pocmColor.Anchor = AnchorStyles.None;
            pocmColor.FlatStyle = FlatStyle.Flat;
            pocmColor.FlatAppearance.BorderSize = 0;
            pocmColor.Name = ptName;
            pocmColor.Size = new Size(32, 32);
            pocmColor.UseVisualStyleBackColor = false;
        }

        #endregion
    }
}
