using System.Windows.Forms;

namespace TeldeVan.Popup.wTopUpPop
{
    partial class wTopUpPop : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wTopUpPop));
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnContentTopup = new System.Windows.Forms.Panel();
            this.opnTop = new System.Windows.Forms.Panel();
            this.olaCrdNo = new System.Windows.Forms.Label();
            this.olaCrdAmt = new System.Windows.Forms.Label();
            this.olaCaptionCrdAmt = new System.Windows.Forms.Label();
            this.olaCaptionCrdNo = new System.Windows.Forms.Label();
            this.opnLayout = new System.Windows.Forms.TableLayoutPanel();
            this.opnTopup = new System.Windows.Forms.Panel();
            this.opnLayoutB = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutAmount = new System.Windows.Forms.TableLayoutPanel();
            this.opnEnterAmount = new System.Windows.Forms.Panel();
            this.olaPrice = new System.Windows.Forms.Label();
            this.otbPrice = new System.Windows.Forms.TextBox();
            this.opnQuickAmount = new System.Windows.Forms.Panel();
            this.opnLayoutQuickAmount = new System.Windows.Forms.TableLayoutPanel();
            this.olaCaptionQuickPrice = new System.Windows.Forms.Label();
            this.opnQuickPrice = new System.Windows.Forms.TableLayoutPanel();
            this.opnNum = new System.Windows.Forms.Panel();
            this.onpNumpad = new TeldeVan.Control.uNumpad();
            this.ogdCardHis = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnLayoutT = new System.Windows.Forms.TableLayoutPanel();
            this.opnGrid = new System.Windows.Forms.Panel();
            this.ogdCardType = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnLayoutDetail = new System.Windows.Forms.TableLayoutPanel();
            this.olaCrdExpire = new System.Windows.Forms.Label();
            this.olaCrdType = new System.Windows.Forms.Label();
            this.olaCaptionCrdExpire = new System.Windows.Forms.Label();
            this.olaCrdName = new System.Windows.Forms.Label();
            this.olaCaptionCrdName = new System.Windows.Forms.Label();
            this.olaCaptionCrdType = new System.Windows.Forms.Label();
            this.otbNewPrice = new System.Windows.Forms.TextBox();
            this.olaPriceNew = new System.Windows.Forms.Label();
            this.otbOldPrice = new System.Windows.Forms.TextBox();
            this.olaOldPrice = new System.Windows.Forms.Label();
            this.opnContentTxn = new System.Windows.Forms.Panel();
            this.ogdCardHisTxn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnHD = new System.Windows.Forms.Panel();
            this.olaTitle = new System.Windows.Forms.Label();
            this.ocmBack = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.opnPage.SuspendLayout();
            this.opnContentTopup.SuspendLayout();
            this.opnTop.SuspendLayout();
            this.opnLayout.SuspendLayout();
            this.opnTopup.SuspendLayout();
            this.opnLayoutB.SuspendLayout();
            this.opnLayoutAmount.SuspendLayout();
            this.opnEnterAmount.SuspendLayout();
            this.opnQuickAmount.SuspendLayout();
            this.opnLayoutQuickAmount.SuspendLayout();
            this.opnNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdCardHis)).BeginInit();
            this.opnLayoutT.SuspendLayout();
            this.opnGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdCardType)).BeginInit();
            this.opnLayoutDetail.SuspendLayout();
            this.opnContentTxn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdCardHisTxn)).BeginInit();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPage
            // 
            this.opnPage.AutoSize = true;
            this.opnPage.BackColor = System.Drawing.Color.White;
            this.opnPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPage.Controls.Add(this.opnContentTopup);
            this.opnPage.Controls.Add(this.opnContentTxn);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Dock = DockStyle.Fill;
            this.opnPage.Location = new System.Drawing.Point(0, 0);
            this.opnPage.Margin = new System.Windows.Forms.Padding(1);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(2);
            this.opnPage.Size = new System.Drawing.Size(976, 640);
            this.opnPage.TabIndex = 0;
            // 
            // opnContentTopup
            // 
            this.opnContentTopup.Controls.Add(this.opnTop);
            this.opnContentTopup.Controls.Add(this.opnLayout);
            this.opnContentTopup.Controls.Add(this.otbNewPrice);
            this.opnContentTopup.Controls.Add(this.olaPriceNew);
            this.opnContentTopup.Controls.Add(this.otbOldPrice);
            this.opnContentTopup.Controls.Add(this.olaOldPrice);
            this.opnContentTopup.Location = new System.Drawing.Point(2, 53);
            this.opnContentTopup.Name = "opnContentTopup";
            this.opnContentTopup.Size = new System.Drawing.Size(969, 582);
            this.opnContentTopup.TabIndex = 18;
            // 
            // opnTop
            // 
            this.opnTop.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.opnTop.Controls.Add(this.olaCrdNo);
            this.opnTop.Controls.Add(this.olaCrdAmt);
            this.opnTop.Controls.Add(this.olaCaptionCrdAmt);
            this.opnTop.Controls.Add(this.olaCaptionCrdNo);
            this.opnTop.Location = new System.Drawing.Point(2, 2);
            this.opnTop.Margin = new System.Windows.Forms.Padding(2);
            this.opnTop.Name = "opnTop";
            this.opnTop.Padding = new System.Windows.Forms.Padding(1);
            this.opnTop.Size = new System.Drawing.Size(969, 98);
            this.opnTop.TabIndex = 17;
            // 
            // olaCrdNo
            // 
            this.olaCrdNo.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCrdNo.BackColor = System.Drawing.Color.Transparent;
            this.olaCrdNo.Font = new System.Drawing.Font("Segoe UI", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCrdNo.ForeColor = System.Drawing.Color.White;
            this.olaCrdNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCrdNo.Location = new System.Drawing.Point(7, 30);
            this.olaCrdNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaCrdNo.Name = "olaCrdNo";
            this.olaCrdNo.Size = new System.Drawing.Size(479, 67);
            this.olaCrdNo.TabIndex = 11;
            this.olaCrdNo.Text = "123456";
            this.olaCrdNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCrdAmt
            // 
            this.olaCrdAmt.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCrdAmt.BackColor = System.Drawing.Color.Transparent;
            this.olaCrdAmt.Font = new System.Drawing.Font("Segoe UI", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCrdAmt.ForeColor = System.Drawing.Color.White;
            this.olaCrdAmt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.olaCrdAmt.Location = new System.Drawing.Point(637, 30);
            this.olaCrdAmt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaCrdAmt.Name = "olaCrdAmt";
            this.olaCrdAmt.Size = new System.Drawing.Size(326, 67);
            this.olaCrdAmt.TabIndex = 23;
            this.olaCrdAmt.Text = "0.00";
            this.olaCrdAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaCaptionCrdAmt
            // 
            this.olaCaptionCrdAmt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCaptionCrdAmt.BackColor = System.Drawing.Color.Transparent;
            this.olaCaptionCrdAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCaptionCrdAmt.ForeColor = System.Drawing.Color.White;
            this.olaCaptionCrdAmt.Location = new System.Drawing.Point(647, 1);
            this.olaCaptionCrdAmt.Name = "olaCaptionCrdAmt";
            this.olaCaptionCrdAmt.Size = new System.Drawing.Size(303, 29);
            this.olaCaptionCrdAmt.TabIndex = 20;
            this.olaCaptionCrdAmt.Text = "Card Amount";
            this.olaCaptionCrdAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaCaptionCrdNo
            // 
            this.olaCaptionCrdNo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCaptionCrdNo.BackColor = System.Drawing.Color.Transparent;
            this.olaCaptionCrdNo.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCaptionCrdNo.ForeColor = System.Drawing.Color.Transparent;
            this.olaCaptionCrdNo.Location = new System.Drawing.Point(14, 1);
            this.olaCaptionCrdNo.Name = "olaCaptionCrdNo";
            this.olaCaptionCrdNo.Size = new System.Drawing.Size(273, 29);
            this.olaCaptionCrdNo.TabIndex = 0;
            this.olaCaptionCrdNo.Text = "Card No.";
            this.olaCaptionCrdNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // opnLayout
            // 
            this.opnLayout.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnLayout.BackColor = System.Drawing.Color.DarkGray;
            this.opnLayout.ColumnCount = 1;
            this.opnLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayout.Controls.Add(this.opnTopup, 0, 1);
            this.opnLayout.Controls.Add(this.opnLayoutT, 0, 0);
            this.opnLayout.Location = new System.Drawing.Point(20, 103);
            this.opnLayout.Margin = new System.Windows.Forms.Padding(2);
            this.opnLayout.Name = "opnLayout";
            this.opnLayout.RowCount = 2;
            this.opnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.opnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.opnLayout.Size = new System.Drawing.Size(936, 468);
            this.opnLayout.TabIndex = 16;
            // 
            // opnTopup
            // 
            this.opnTopup.Controls.Add(this.opnLayoutB);
            this.opnTopup.Controls.Add(this.ogdCardHis);
            this.opnTopup.Dock = DockStyle.Fill;
            this.opnTopup.Location = new System.Drawing.Point(1, 258);
            this.opnTopup.Margin = new System.Windows.Forms.Padding(1);
            this.opnTopup.Name = "opnTopup";
            this.opnTopup.Size = new System.Drawing.Size(934, 209);
            this.opnTopup.TabIndex = 8;
            // 
            // opnLayoutB
            // 
            this.opnLayoutB.BackColor = System.Drawing.Color.White;
            this.opnLayoutB.ColumnCount = 2;
            this.opnLayoutB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutB.Controls.Add(this.opnLayoutAmount, 0, 0);
            this.opnLayoutB.Controls.Add(this.opnNum, 1, 0);
            this.opnLayoutB.Dock = DockStyle.Fill;
            this.opnLayoutB.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutB.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.opnLayoutB.Name = "opnLayoutB";
            this.opnLayoutB.RowCount = 1;
            this.opnLayoutB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 209F));
            this.opnLayoutB.Size = new System.Drawing.Size(934, 209);
            this.opnLayoutB.TabIndex = 1;
            this.opnLayoutB.Visible = false;
            // 
            // opnLayoutAmount
            // 
            this.opnLayoutAmount.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnLayoutAmount.ColumnCount = 1;
            this.opnLayoutAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.opnLayoutAmount.Controls.Add(this.opnEnterAmount, 0, 0);
            this.opnLayoutAmount.Controls.Add(this.opnQuickAmount, 0, 1);
            this.opnLayoutAmount.Location = new System.Drawing.Point(1, 2);
            this.opnLayoutAmount.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.opnLayoutAmount.Name = "opnLayoutAmount";
            this.opnLayoutAmount.RowCount = 2;
            this.opnLayoutAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.opnLayoutAmount.Size = new System.Drawing.Size(464, 205);
            this.opnLayoutAmount.TabIndex = 15;
            // 
            // opnEnterAmount
            // 
            this.opnEnterAmount.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnEnterAmount.Controls.Add(this.olaPrice);
            this.opnEnterAmount.Controls.Add(this.otbPrice);
            this.opnEnterAmount.Location = new System.Drawing.Point(2, 2);
            this.opnEnterAmount.Margin = new System.Windows.Forms.Padding(2);
            this.opnEnterAmount.Name = "opnEnterAmount";
            this.opnEnterAmount.Size = new System.Drawing.Size(460, 98);
            this.opnEnterAmount.TabIndex = 15;
            // 
            // olaPrice
            // 
            this.olaPrice.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaPrice.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.olaPrice.Location = new System.Drawing.Point(3, 0);
            this.olaPrice.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaPrice.Name = "olaPrice";
            this.olaPrice.Size = new System.Drawing.Size(451, 35);
            this.olaPrice.TabIndex = 5;
            this.olaPrice.Text = "ยอดเติม";
            this.olaPrice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // otbPrice
            // 
            this.otbPrice.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.otbPrice.Font = new System.Drawing.Font("Segoe UI", 28.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.otbPrice.Location = new System.Drawing.Point(0, 39);
            this.otbPrice.Name = "otbPrice";
            this.otbPrice.Size = new System.Drawing.Size(455, 58);
            this.otbPrice.TabIndex = 7;
            this.otbPrice.Text = "0.00";
            this.otbPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.otbPrice.TextChanged += new System.EventHandler(this.otbPrice_TextChanged);
            this.otbPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbPrice_KeyDown);
            // 
            // opnQuickAmount
            // 
            this.opnQuickAmount.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnQuickAmount.Controls.Add(this.opnLayoutQuickAmount);
            this.opnQuickAmount.Location = new System.Drawing.Point(0, 102);
            this.opnQuickAmount.Margin = new System.Windows.Forms.Padding(0);
            this.opnQuickAmount.Name = "opnQuickAmount";
            this.opnQuickAmount.Size = new System.Drawing.Size(464, 103);
            this.opnQuickAmount.TabIndex = 16;
            // 
            // opnLayoutQuickAmount
            // 
            this.opnLayoutQuickAmount.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnLayoutQuickAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.opnLayoutQuickAmount.ColumnCount = 1;
            this.opnLayoutQuickAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutQuickAmount.Controls.Add(this.olaCaptionQuickPrice, 0, 0);
            this.opnLayoutQuickAmount.Controls.Add(this.opnQuickPrice, 0, 1);
            this.opnLayoutQuickAmount.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutQuickAmount.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutQuickAmount.Name = "opnLayoutQuickAmount";
            this.opnLayoutQuickAmount.RowCount = 2;
            this.opnLayoutQuickAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.opnLayoutQuickAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutQuickAmount.Size = new System.Drawing.Size(462, 100);
            this.opnLayoutQuickAmount.TabIndex = 0;
            // 
            // olaCaptionQuickPrice
            // 
            this.olaCaptionQuickPrice.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCaptionQuickPrice.BackColor = System.Drawing.Color.White;
            this.olaCaptionQuickPrice.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCaptionQuickPrice.Location = new System.Drawing.Point(0, 0);
            this.olaCaptionQuickPrice.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.olaCaptionQuickPrice.Name = "olaCaptionQuickPrice";
            this.olaCaptionQuickPrice.Size = new System.Drawing.Size(462, 31);
            this.olaCaptionQuickPrice.TabIndex = 1;
            this.olaCaptionQuickPrice.Text = "ปุ่มลัด";
            this.olaCaptionQuickPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnQuickPrice
            // 
            this.opnQuickPrice.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnQuickPrice.BackColor = System.Drawing.Color.White;
            this.opnQuickPrice.ColumnCount = 4;
            this.opnQuickPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnQuickPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnQuickPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnQuickPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnQuickPrice.Location = new System.Drawing.Point(0, 32);
            this.opnQuickPrice.Margin = new System.Windows.Forms.Padding(0);
            this.opnQuickPrice.Name = "opnQuickPrice";
            this.opnQuickPrice.RowCount = 1;
            this.opnQuickPrice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnQuickPrice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.opnQuickPrice.Size = new System.Drawing.Size(462, 68);
            this.opnQuickPrice.TabIndex = 0;
            // 
            // opnNum
            // 
            this.opnNum.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnNum.Controls.Add(this.onpNumpad);
            this.opnNum.Location = new System.Drawing.Point(469, 2);
            this.opnNum.Margin = new System.Windows.Forms.Padding(2);
            this.opnNum.Name = "opnNum";
            this.opnNum.Size = new System.Drawing.Size(463, 205);
            this.opnNum.TabIndex = 18;
            // 
            // onpNumpad
            // 
            this.onpNumpad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.onpNumpad.Location = new System.Drawing.Point(80, 14);
            this.onpNumpad.Margin = new System.Windows.Forms.Padding(0);
            this.onpNumpad.Name = "onpNumpad";
            this.onpNumpad.Size = new System.Drawing.Size(311, 183);
            this.onpNumpad.TabIndex = 12;
            // 
            // ogdCardHis
            // 
            this.ogdCardHis.AllowEditing = false;
            this.ogdCardHis.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdCardHis.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdCardHis.AutoResize = true;
            this.ogdCardHis.BackColor = System.Drawing.Color.White;
            this.ogdCardHis.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdCardHis.ColumnInfo = resources.GetString("ogdCardHis.ColumnInfo");
            this.ogdCardHis.Dock = DockStyle.Fill;
            this.ogdCardHis.ExtendLastCol = true;
            this.ogdCardHis.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdCardHis.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ogdCardHis.Location = new System.Drawing.Point(0, 0);
            this.ogdCardHis.Margin = new System.Windows.Forms.Padding(2);
            this.ogdCardHis.Name = "ogdCardHis";
            this.ogdCardHis.Rows.Count = 1;
            this.ogdCardHis.Rows.MaxSize = 35;
            this.ogdCardHis.Rows.MinSize = 35;
            this.ogdCardHis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdCardHis.Size = new System.Drawing.Size(934, 209);
            this.ogdCardHis.StyleInfo = resources.GetString("ogdCardHis.StyleInfo");
            this.ogdCardHis.TabIndex = 23;
            // 
            // opnLayoutT
            // 
            this.opnLayoutT.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnLayoutT.BackColor = System.Drawing.Color.White;
            this.opnLayoutT.ColumnCount = 2;
            this.opnLayoutT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutT.Controls.Add(this.opnGrid, 1, 0);
            this.opnLayoutT.Controls.Add(this.opnLayoutDetail, 0, 0);
            this.opnLayoutT.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutT.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutT.Name = "opnLayoutT";
            this.opnLayoutT.RowCount = 1;
            this.opnLayoutT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 257F));
            this.opnLayoutT.Size = new System.Drawing.Size(936, 257);
            this.opnLayoutT.TabIndex = 0;
            // 
            // opnGrid
            // 
            this.opnGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnGrid.Controls.Add(this.ogdCardType);
            this.opnGrid.Location = new System.Drawing.Point(470, 2);
            this.opnGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 8);
            this.opnGrid.Name = "opnGrid";
            this.opnGrid.Size = new System.Drawing.Size(464, 247);
            this.opnGrid.TabIndex = 16;
            // 
            // ogdCardType
            // 
            this.ogdCardType.AllowEditing = false;
            this.ogdCardType.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdCardType.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdCardType.AutoResize = true;
            this.ogdCardType.BackColor = System.Drawing.Color.White;
            this.ogdCardType.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdCardType.ColumnInfo = resources.GetString("ogdCardType.ColumnInfo");
            this.ogdCardType.Dock = DockStyle.Fill;
            this.ogdCardType.ExtendLastCol = true;
            this.ogdCardType.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdCardType.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ogdCardType.Location = new System.Drawing.Point(0, 0);
            this.ogdCardType.Margin = new System.Windows.Forms.Padding(2);
            this.ogdCardType.Name = "ogdCardType";
            this.ogdCardType.Rows.Count = 1;
            this.ogdCardType.Rows.MaxSize = 35;
            this.ogdCardType.Rows.MinSize = 35;
            this.ogdCardType.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdCardType.Size = new System.Drawing.Size(464, 247);
            this.ogdCardType.StyleInfo = resources.GetString("ogdCardType.StyleInfo");
            this.ogdCardType.TabIndex = 22;
            // 
            // opnLayoutDetail
            // 
            this.opnLayoutDetail.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnLayoutDetail.ColumnCount = 1;
            this.opnLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutDetail.Controls.Add(this.olaCrdExpire, 0, 5);
            this.opnLayoutDetail.Controls.Add(this.olaCrdType, 0, 3);
            this.opnLayoutDetail.Controls.Add(this.olaCaptionCrdExpire, 0, 4);
            this.opnLayoutDetail.Controls.Add(this.olaCrdName, 0, 1);
            this.opnLayoutDetail.Controls.Add(this.olaCaptionCrdName, 0, 0);
            this.opnLayoutDetail.Controls.Add(this.olaCaptionCrdType, 0, 2);
            this.opnLayoutDetail.Location = new System.Drawing.Point(2, 2);
            this.opnLayoutDetail.Margin = new System.Windows.Forms.Padding(2, 2, 2, 8);
            this.opnLayoutDetail.Name = "opnLayoutDetail";
            this.opnLayoutDetail.RowCount = 6;
            this.opnLayoutDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.opnLayoutDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.opnLayoutDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.opnLayoutDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.opnLayoutDetail.Size = new System.Drawing.Size(464, 247);
            this.opnLayoutDetail.TabIndex = 17;
            // 
            // olaCrdExpire
            // 
            this.olaCrdExpire.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCrdExpire.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olaCrdExpire.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCrdExpire.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCrdExpire.Location = new System.Drawing.Point(2, 208);
            this.olaCrdExpire.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.olaCrdExpire.Name = "olaCrdExpire";
            this.olaCrdExpire.Size = new System.Drawing.Size(454, 37);
            this.olaCrdExpire.TabIndex = 8;
            this.olaCrdExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCrdType
            // 
            this.olaCrdType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.olaCrdType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olaCrdType.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCrdType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCrdType.Location = new System.Drawing.Point(2, 119);
            this.olaCrdType.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.olaCrdType.Name = "olaCrdType";
            this.olaCrdType.Size = new System.Drawing.Size(454, 37);
            this.olaCrdType.TabIndex = 9;
            this.olaCrdType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCaptionCrdExpire
            // 
            this.olaCaptionCrdExpire.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCaptionCrdExpire.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCaptionCrdExpire.Location = new System.Drawing.Point(2, 160);
            this.olaCaptionCrdExpire.Margin = new System.Windows.Forms.Padding(2);
            this.olaCaptionCrdExpire.Name = "olaCaptionCrdExpire";
            this.olaCaptionCrdExpire.Size = new System.Drawing.Size(460, 44);
            this.olaCaptionCrdExpire.TabIndex = 6;
            this.olaCaptionCrdExpire.Text = "Card Expire";
            this.olaCaptionCrdExpire.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // olaCrdName
            // 
            this.olaCrdName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.olaCrdName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olaCrdName.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCrdName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCrdName.Location = new System.Drawing.Point(2, 30);
            this.olaCrdName.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.olaCrdName.Name = "olaCrdName";
            this.olaCrdName.Size = new System.Drawing.Size(454, 37);
            this.olaCrdName.TabIndex = 10;
            this.olaCrdName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCaptionCrdName
            // 
            this.olaCaptionCrdName.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCaptionCrdName.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCaptionCrdName.Location = new System.Drawing.Point(2, 2);
            this.olaCaptionCrdName.Margin = new System.Windows.Forms.Padding(2);
            this.olaCaptionCrdName.Name = "olaCaptionCrdName";
            this.olaCaptionCrdName.Size = new System.Drawing.Size(460, 24);
            this.olaCaptionCrdName.TabIndex = 2;
            this.olaCaptionCrdName.Text = "Card Name";
            this.olaCaptionCrdName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // olaCaptionCrdType
            // 
            this.olaCaptionCrdType.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaCaptionCrdType.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.olaCaptionCrdType.Location = new System.Drawing.Point(2, 71);
            this.olaCaptionCrdType.Margin = new System.Windows.Forms.Padding(2);
            this.olaCaptionCrdType.Name = "olaCaptionCrdType";
            this.olaCaptionCrdType.Size = new System.Drawing.Size(460, 44);
            this.olaCaptionCrdType.TabIndex = 4;
            this.olaCaptionCrdType.Text = "Card Type";
            this.olaCaptionCrdType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // otbNewPrice
            // 
            this.otbNewPrice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.otbNewPrice.Location = new System.Drawing.Point(24, 364);
            this.otbNewPrice.Name = "otbNewPrice";
            this.otbNewPrice.ReadOnly = true;
            this.otbNewPrice.Size = new System.Drawing.Size(279, 29);
            this.otbNewPrice.TabIndex = 10;
            this.otbNewPrice.Text = "0.00";
            this.otbNewPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olaPriceNew
            // 
            this.olaPriceNew.AutoSize = true;
            this.olaPriceNew.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.olaPriceNew.Location = new System.Drawing.Point(22, 341);
            this.olaPriceNew.Name = "olaPriceNew";
            this.olaPriceNew.Size = new System.Drawing.Size(104, 21);
            this.olaPriceNew.TabIndex = 8;
            this.olaPriceNew.Text = "มูลค่าหลังเติม";
            // 
            // otbOldPrice
            // 
            this.otbOldPrice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.otbOldPrice.Location = new System.Drawing.Point(24, 215);
            this.otbOldPrice.Name = "otbOldPrice";
            this.otbOldPrice.ReadOnly = true;
            this.otbOldPrice.Size = new System.Drawing.Size(280, 29);
            this.otbOldPrice.TabIndex = 6;
            this.otbOldPrice.Text = "0.00";
            this.otbOldPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olaOldPrice
            // 
            this.olaOldPrice.AutoSize = true;
            this.olaOldPrice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.olaOldPrice.Location = new System.Drawing.Point(22, 191);
            this.olaOldPrice.Name = "olaOldPrice";
            this.olaOldPrice.Size = new System.Drawing.Size(106, 21);
            this.olaOldPrice.TabIndex = 4;
            this.olaOldPrice.Text = "มูลค่าก่อนเติม";
            // 
            // opnContentTxn
            // 
            this.opnContentTxn.Controls.Add(this.ogdCardHisTxn);
            this.opnContentTxn.Location = new System.Drawing.Point(2, 53);
            this.opnContentTxn.Name = "opnContentTxn";
            this.opnContentTxn.Padding = new System.Windows.Forms.Padding(5);
            this.opnContentTxn.Size = new System.Drawing.Size(969, 582);
            this.opnContentTxn.TabIndex = 19;
            // 
            // ogdCardHisTxn
            // 
            this.ogdCardHisTxn.AllowEditing = false;
            this.ogdCardHisTxn.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdCardHisTxn.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdCardHisTxn.AutoResize = true;
            this.ogdCardHisTxn.BackColor = System.Drawing.Color.White;
            this.ogdCardHisTxn.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdCardHisTxn.ColumnInfo = resources.GetString("ogdCardHisTxn.ColumnInfo");
            this.ogdCardHisTxn.Dock = DockStyle.Fill;
            this.ogdCardHisTxn.ExtendLastCol = true;
            this.ogdCardHisTxn.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdCardHisTxn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ogdCardHisTxn.Location = new System.Drawing.Point(5, 5);
            this.ogdCardHisTxn.Margin = new System.Windows.Forms.Padding(2);
            this.ogdCardHisTxn.Name = "ogdCardHisTxn";
            this.ogdCardHisTxn.Rows.Count = 1;
            this.ogdCardHisTxn.Rows.MaxSize = 35;
            this.ogdCardHisTxn.Rows.MinSize = 35;
            this.ogdCardHisTxn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdCardHisTxn.Size = new System.Drawing.Size(959, 572);
            this.ogdCardHisTxn.StyleInfo = resources.GetString("ogdCardHisTxn.StyleInfo");
            this.ogdCardHisTxn.TabIndex = 24;
            // 
            // opnHD
            // 
            this.opnHD.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(9, 105, 84);
            this.opnHD.Controls.Add(this.olaTitle);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Location = new System.Drawing.Point(2, 2);
            this.opnHD.Margin = new System.Windows.Forms.Padding(2);
            this.opnHD.Name = "opnHD";
            this.opnHD.Padding = new System.Windows.Forms.Padding(1);
            this.opnHD.Size = new System.Drawing.Size(969, 50);
            this.opnHD.TabIndex = 2;
            // 
            // olaTitle
            // 
            this.olaTitle.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.olaTitle.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.olaTitle.ForeColor = System.Drawing.Color.White;
            this.olaTitle.Location = new System.Drawing.Point(57, 1);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Size = new System.Drawing.Size(579, 49);
            this.olaTitle.TabIndex = 7;
            this.olaTitle.Text = "Top Up";
            this.olaTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmBack
            // 
            this.ocmBack.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Image = global::TeldeVan.Properties.Resources.BackW_32;
            this.ocmBack.Location = new System.Drawing.Point(1, 1);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Size = new System.Drawing.Size(50, 49);
            this.ocmBack.TabIndex = 4;
            this.ocmBack.UseVisualStyleBackColor = true;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // ocmAccept
            // 
            this.ocmAccept.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Right));
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmAccept.Location = new System.Drawing.Point(918, 1);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(1);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Size = new System.Drawing.Size(50, 49);
            this.ocmAccept.TabIndex = 5;
            this.ocmAccept.UseVisualStyleBackColor = true;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // wTopUpPop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(976, 640);
            this.Controls.Add(this.opnPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "wTopUpPop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wTopUpPop";
            this.Shown += new System.EventHandler(this.wTopUpPop_Shown);
            this.opnPage.ResumeLayout(false);
            this.opnContentTopup.ResumeLayout(false);
            this.opnContentTopup.PerformLayout();
            this.opnTop.ResumeLayout(false);
            this.opnLayout.ResumeLayout(false);
            this.opnTopup.ResumeLayout(false);
            this.opnLayoutB.ResumeLayout(false);
            this.opnLayoutAmount.ResumeLayout(false);
            this.opnEnterAmount.ResumeLayout(false);
            this.opnEnterAmount.PerformLayout();
            this.opnQuickAmount.ResumeLayout(false);
            this.opnLayoutQuickAmount.ResumeLayout(false);
            this.opnNum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdCardHis)).EndInit();
            this.opnLayoutT.ResumeLayout(false);
            this.opnGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdCardType)).EndInit();
            this.opnLayoutDetail.ResumeLayout(false);
            this.opnContentTxn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdCardHisTxn)).EndInit();
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Panel opnPage;
        private TextBox otbNewPrice;
        private Label olaPriceNew;
        private TextBox otbPrice;
        private TextBox otbOldPrice;
        private Label olaPrice;
        private Label olaOldPrice;
        private Panel opnHD;
        private Label olaTitle;
        private Button ocmBack;
        private Button ocmAccept;
        private Control.uNumpad onpNumpad;
        private TableLayoutPanel opnLayoutAmount;
        private Panel opnGrid;
        private Label olaCaptionCrdNo;
        private Label olaCaptionCrdExpire;
        private Label olaCaptionCrdName;
        private Label olaCaptionCrdType;
        private Label olaCaptionCrdAmt;
        public C1.Win.C1FlexGrid.C1FlexGrid ogdCardType;
        private Panel opnEnterAmount;
        private Panel opnNum;
        private Label olaCrdExpire;
        private Label olaCrdType;
        private Label olaCrdName;
        private Label olaCrdNo;
        private Label olaCrdAmt;
        private TableLayoutPanel opnLayout;
        private TableLayoutPanel opnLayoutB;
        private TableLayoutPanel opnLayoutT;
        private TableLayoutPanel opnQuickPrice;
        private Panel opnQuickAmount;
        private TableLayoutPanel opnLayoutQuickAmount;
        private Label olaCaptionQuickPrice;
        private Panel opnTop;
        private TableLayoutPanel opnLayoutDetail;
        private Panel opnTopup;
        public C1.Win.C1FlexGrid.C1FlexGrid ogdCardHis;
        private Panel opnContentTopup;
        private Panel opnContentTxn;
        public C1.Win.C1FlexGrid.C1FlexGrid ogdCardHisTxn;
    }
}
