namespace TeldeVan.Popup.wPayment
{
    partial class wStoreDebit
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wStoreDebit));
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnShwVoid = new System.Windows.Forms.Panel();
            this.ogdShwVoid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.olaCapShwVoid = new System.Windows.Forms.Label();
            this.opnBottom = new System.Windows.Forms.Panel();
            this.olaCapAftPay = new System.Windows.Forms.Label();
            this.olaAftPayAmt = new System.Windows.Forms.Label();
            this.opnTop = new System.Windows.Forms.Panel();
            this.olaCrdNo = new System.Windows.Forms.Label();
            this.olaCrdAmt = new System.Windows.Forms.Label();
            this.olaCapCrdAmt = new System.Windows.Forms.Label();
            this.olaCapCrdNo = new System.Windows.Forms.Label();
            this.opnLayout = new System.Windows.Forms.TableLayoutPanel();
            this.opnScan = new System.Windows.Forms.Panel();
            this.ocmStaMifare = new System.Windows.Forms.Button();
            this.ocmVerify = new System.Windows.Forms.Button();
            this.opnNum = new System.Windows.Forms.Panel();
            this.onpNumpad = new TeldeVan.Control.uNumpad();
            this.olaCapPay = new System.Windows.Forms.Label();
            this.otbPay = new System.Windows.Forms.TextBox();
            this.olaCapScan = new System.Windows.Forms.Label();
            this.otbScan = new System.Windows.Forms.TextBox();
            this.opnLayoutL = new System.Windows.Forms.TableLayoutPanel();
            this.opnGrid = new System.Windows.Forms.Panel();
            this.ogdCardType = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnLayoutDetail = new System.Windows.Forms.TableLayoutPanel();
            this.olaCrdExpire = new System.Windows.Forms.Label();
            this.olaCrdType = new System.Windows.Forms.Label();
            this.olaCapCrdExpire = new System.Windows.Forms.Label();
            this.olaCrdName = new System.Windows.Forms.Label();
            this.olaCapCrdName = new System.Windows.Forms.Label();
            this.olaCapCrdType = new System.Windows.Forms.Label();
            this.opnHD = new System.Windows.Forms.Panel();
            this.ocmShwSpotChk = new System.Windows.Forms.Button();
            this.ocmShwKb = new System.Windows.Forms.Button();
            this.olaTitleForm = new System.Windows.Forms.Label();
            this.ocmBack = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.otmReadCrd = new System.Windows.Forms.Timer(this.components);
            this.opnPage.SuspendLayout();
            this.opnShwVoid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdShwVoid)).BeginInit();
            this.opnBottom.SuspendLayout();
            this.opnTop.SuspendLayout();
            this.opnLayout.SuspendLayout();
            this.opnScan.SuspendLayout();
            this.opnNum.SuspendLayout();
            this.opnLayoutL.SuspendLayout();
            this.opnGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdCardType)).BeginInit();
            this.opnLayoutDetail.SuspendLayout();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPage
            // 
            this.opnPage.AutoSize = true;
            this.opnPage.BackColor = System.Drawing.Color.White;
            this.opnPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPage.Controls.Add(this.opnShwVoid);
            this.opnPage.Controls.Add(this.opnBottom);
            this.opnPage.Controls.Add(this.opnTop);
            this.opnPage.Controls.Add(this.opnLayout);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPage.Location = new System.Drawing.Point(0, 0);
            this.opnPage.Margin = new System.Windows.Forms.Padding(1);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(2);
            this.opnPage.Size = new System.Drawing.Size(1008, 720);
            this.opnPage.TabIndex = 1;
            // 
            // opnShwVoid
            // 
            this.opnShwVoid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnShwVoid.Controls.Add(this.ogdShwVoid);
            this.opnShwVoid.Controls.Add(this.olaCapShwVoid);
            this.opnShwVoid.Location = new System.Drawing.Point(2, 53);
            this.opnShwVoid.Name = "opnShwVoid";
            this.opnShwVoid.Size = new System.Drawing.Size(1005, 662);
            this.opnShwVoid.TabIndex = 19;
            // 
            // ogdShwVoid
            // 
            this.ogdShwVoid.AllowEditing = false;
            this.ogdShwVoid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdShwVoid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdShwVoid.AutoResize = true;
            this.ogdShwVoid.BackColor = System.Drawing.Color.White;
            this.ogdShwVoid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdShwVoid.ColumnInfo = resources.GetString("ogdShwVoid.ColumnInfo");
            this.ogdShwVoid.ExtendLastCol = true;
            this.ogdShwVoid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdShwVoid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ogdShwVoid.Location = new System.Drawing.Point(8, 44);
            this.ogdShwVoid.Margin = new System.Windows.Forms.Padding(2);
            this.ogdShwVoid.Name = "ogdShwVoid";
            this.ogdShwVoid.Rows.Count = 7;
            this.ogdShwVoid.Rows.MaxSize = 35;
            this.ogdShwVoid.Rows.MinSize = 35;
            this.ogdShwVoid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdShwVoid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdShwVoid.Size = new System.Drawing.Size(986, 615);
            this.ogdShwVoid.StyleInfo = resources.GetString("ogdShwVoid.StyleInfo");
            this.ogdShwVoid.TabIndex = 23;
            // 
            // olaCapShwVoid
            // 
            this.olaCapShwVoid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapShwVoid.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapShwVoid.Location = new System.Drawing.Point(7, 13);
            this.olaCapShwVoid.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaCapShwVoid.Name = "olaCapShwVoid";
            this.olaCapShwVoid.Size = new System.Drawing.Size(334, 29);
            this.olaCapShwVoid.TabIndex = 9;
            this.olaCapShwVoid.Text = "รายการคืนเงิน";
            this.olaCapShwVoid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnBottom
            // 
            this.opnBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(210)))), ((int)(((byte)(191)))));
            this.opnBottom.Controls.Add(this.olaCapAftPay);
            this.opnBottom.Controls.Add(this.olaAftPayAmt);
            this.opnBottom.Location = new System.Drawing.Point(3, 631);
            this.opnBottom.Margin = new System.Windows.Forms.Padding(2);
            this.opnBottom.Name = "opnBottom";
            this.opnBottom.Padding = new System.Windows.Forms.Padding(1);
            this.opnBottom.Size = new System.Drawing.Size(1002, 83);
            this.opnBottom.TabIndex = 18;
            // 
            // olaCapAftPay
            // 
            this.olaCapAftPay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapAftPay.BackColor = System.Drawing.Color.Transparent;
            this.olaCapAftPay.Font = new System.Drawing.Font("Segoe UI", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapAftPay.ForeColor = System.Drawing.Color.Black;
            this.olaCapAftPay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCapAftPay.Location = new System.Drawing.Point(7, 11);
            this.olaCapAftPay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaCapAftPay.Name = "olaCapAftPay";
            this.olaCapAftPay.Size = new System.Drawing.Size(512, 67);
            this.olaCapAftPay.TabIndex = 11;
            this.olaCapAftPay.Text = "ยอดบัตรหลังชำระ";
            this.olaCapAftPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaAftPayAmt
            // 
            this.olaAftPayAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAftPayAmt.BackColor = System.Drawing.Color.Transparent;
            this.olaAftPayAmt.Font = new System.Drawing.Font("Segoe UI", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaAftPayAmt.ForeColor = System.Drawing.Color.Black;
            this.olaAftPayAmt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.olaAftPayAmt.Location = new System.Drawing.Point(637, 12);
            this.olaAftPayAmt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaAftPayAmt.Name = "olaAftPayAmt";
            this.olaAftPayAmt.Size = new System.Drawing.Size(357, 52);
            this.olaAftPayAmt.TabIndex = 23;
            this.olaAftPayAmt.Text = "0.00";
            this.olaAftPayAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opnTop
            // 
            this.opnTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.opnTop.Controls.Add(this.olaCrdNo);
            this.opnTop.Controls.Add(this.olaCrdAmt);
            this.opnTop.Controls.Add(this.olaCapCrdAmt);
            this.opnTop.Controls.Add(this.olaCapCrdNo);
            this.opnTop.Location = new System.Drawing.Point(2, 53);
            this.opnTop.Margin = new System.Windows.Forms.Padding(2);
            this.opnTop.Name = "opnTop";
            this.opnTop.Padding = new System.Windows.Forms.Padding(1);
            this.opnTop.Size = new System.Drawing.Size(1002, 98);
            this.opnTop.TabIndex = 17;
            // 
            // olaCrdNo
            // 
            this.olaCrdNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCrdNo.BackColor = System.Drawing.Color.Transparent;
            this.olaCrdNo.Font = new System.Drawing.Font("Segoe UI", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCrdNo.ForeColor = System.Drawing.Color.White;
            this.olaCrdNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCrdNo.Location = new System.Drawing.Point(7, 30);
            this.olaCrdNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaCrdNo.Name = "olaCrdNo";
            this.olaCrdNo.Size = new System.Drawing.Size(512, 67);
            this.olaCrdNo.TabIndex = 11;
            this.olaCrdNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCrdAmt
            // 
            this.olaCrdAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCrdAmt.BackColor = System.Drawing.Color.Transparent;
            this.olaCrdAmt.Font = new System.Drawing.Font("Segoe UI", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCrdAmt.ForeColor = System.Drawing.Color.White;
            this.olaCrdAmt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.olaCrdAmt.Location = new System.Drawing.Point(637, 30);
            this.olaCrdAmt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaCrdAmt.Name = "olaCrdAmt";
            this.olaCrdAmt.Size = new System.Drawing.Size(357, 67);
            this.olaCrdAmt.TabIndex = 23;
            this.olaCrdAmt.Text = "0.00";
            this.olaCrdAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaCapCrdAmt
            // 
            this.olaCapCrdAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapCrdAmt.BackColor = System.Drawing.Color.Transparent;
            this.olaCapCrdAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapCrdAmt.ForeColor = System.Drawing.Color.White;
            this.olaCapCrdAmt.Location = new System.Drawing.Point(647, 1);
            this.olaCapCrdAmt.Name = "olaCapCrdAmt";
            this.olaCapCrdAmt.Size = new System.Drawing.Size(336, 29);
            this.olaCapCrdAmt.TabIndex = 20;
            this.olaCapCrdAmt.Text = "Card Amount";
            this.olaCapCrdAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaCapCrdNo
            // 
            this.olaCapCrdNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapCrdNo.BackColor = System.Drawing.Color.Transparent;
            this.olaCapCrdNo.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapCrdNo.ForeColor = System.Drawing.Color.Transparent;
            this.olaCapCrdNo.Location = new System.Drawing.Point(14, 1);
            this.olaCapCrdNo.Name = "olaCapCrdNo";
            this.olaCapCrdNo.Size = new System.Drawing.Size(306, 29);
            this.olaCapCrdNo.TabIndex = 0;
            this.olaCapCrdNo.Text = "Card No.";
            this.olaCapCrdNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // opnLayout
            // 
            this.opnLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayout.BackColor = System.Drawing.Color.DarkGray;
            this.opnLayout.ColumnCount = 2;
            this.opnLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayout.Controls.Add(this.opnScan, 0, 0);
            this.opnLayout.Controls.Add(this.opnLayoutL, 1, 0);
            this.opnLayout.Location = new System.Drawing.Point(20, 154);
            this.opnLayout.Margin = new System.Windows.Forms.Padding(2);
            this.opnLayout.Name = "opnLayout";
            this.opnLayout.RowCount = 1;
            this.opnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayout.Size = new System.Drawing.Size(970, 474);
            this.opnLayout.TabIndex = 16;
            // 
            // opnScan
            // 
            this.opnScan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnScan.BackColor = System.Drawing.Color.White;
            this.opnScan.Controls.Add(this.ocmStaMifare);
            this.opnScan.Controls.Add(this.ocmVerify);
            this.opnScan.Controls.Add(this.opnNum);
            this.opnScan.Controls.Add(this.olaCapPay);
            this.opnScan.Controls.Add(this.otbPay);
            this.opnScan.Controls.Add(this.olaCapScan);
            this.opnScan.Controls.Add(this.otbScan);
            this.opnScan.Location = new System.Drawing.Point(0, 0);
            this.opnScan.Margin = new System.Windows.Forms.Padding(0);
            this.opnScan.Name = "opnScan";
            this.opnScan.Size = new System.Drawing.Size(485, 474);
            this.opnScan.TabIndex = 16;
            // 
            // ocmStaMifare
            // 
            this.ocmStaMifare.BackColor = System.Drawing.Color.Lime;
            this.ocmStaMifare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmStaMifare.FlatAppearance.BorderSize = 0;
            this.ocmStaMifare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmStaMifare.Location = new System.Drawing.Point(4, 33);
            this.ocmStaMifare.Name = "ocmStaMifare";
            this.ocmStaMifare.Size = new System.Drawing.Size(5, 34);
            this.ocmStaMifare.TabIndex = 25;
            this.ocmStaMifare.UseVisualStyleBackColor = false;
            // 
            // ocmVerify
            // 
            this.ocmVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmVerify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmVerify.FlatAppearance.BorderSize = 0;
            this.ocmVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmVerify.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmVerify.Location = new System.Drawing.Point(431, 34);
            this.ocmVerify.Name = "ocmVerify";
            this.ocmVerify.Size = new System.Drawing.Size(50, 34);
            this.ocmVerify.TabIndex = 24;
            this.ocmVerify.UseVisualStyleBackColor = false;
            this.ocmVerify.Click += new System.EventHandler(this.ocmVerify_Click);
            // 
            // opnNum
            // 
            this.opnNum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnNum.Controls.Add(this.onpNumpad);
            this.opnNum.Location = new System.Drawing.Point(4, 143);
            this.opnNum.Margin = new System.Windows.Forms.Padding(2);
            this.opnNum.Name = "opnNum";
            this.opnNum.Size = new System.Drawing.Size(479, 323);
            this.opnNum.TabIndex = 20;
            // 
            // onpNumpad
            // 
            this.onpNumpad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.onpNumpad.Location = new System.Drawing.Point(85, 18);
            this.onpNumpad.Margin = new System.Windows.Forms.Padding(0);
            this.onpNumpad.Name = "onpNumpad";
            this.onpNumpad.Size = new System.Drawing.Size(311, 287);
            this.onpNumpad.TabIndex = 13;
            // 
            // olaCapPay
            // 
            this.olaCapPay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapPay.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapPay.Location = new System.Drawing.Point(5, 68);
            this.olaCapPay.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaCapPay.Name = "olaCapPay";
            this.olaCapPay.Size = new System.Drawing.Size(478, 30);
            this.olaCapPay.TabIndex = 8;
            this.olaCapPay.Text = "ยอดชำระ/ตัดจ่าย";
            this.olaCapPay.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // otbPay
            // 
            this.otbPay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbPay.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbPay.Location = new System.Drawing.Point(4, 104);
            this.otbPay.Name = "otbPay";
            this.otbPay.Size = new System.Drawing.Size(477, 35);
            this.otbPay.TabIndex = 1;
            this.otbPay.Text = "0.00";
            this.otbPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.otbPay.TextChanged += new System.EventHandler(this.otbPay_TextChanged);
            this.otbPay.Enter += new System.EventHandler(this.otbPay_Enter);
            this.otbPay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbPay_KeyDown);
            this.otbPay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otbPay_KeyPress);
            // 
            // olaCapScan
            // 
            this.olaCapScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapScan.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapScan.Location = new System.Drawing.Point(3, 0);
            this.olaCapScan.Margin = new System.Windows.Forms.Padding(0);
            this.olaCapScan.Name = "olaCapScan";
            this.olaCapScan.Size = new System.Drawing.Size(478, 26);
            this.olaCapScan.TabIndex = 5;
            this.olaCapScan.Text = "คีย์/สแกน";
            this.olaCapScan.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // otbScan
            // 
            this.otbScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbScan.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbScan.Location = new System.Drawing.Point(9, 33);
            this.otbScan.Name = "otbScan";
            this.otbScan.Size = new System.Drawing.Size(419, 35);
            this.otbScan.TabIndex = 0;
            this.otbScan.Enter += new System.EventHandler(this.otbScan_Enter);
            this.otbScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbScan_KeyDown);
            // 
            // opnLayoutL
            // 
            this.opnLayoutL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutL.BackColor = System.Drawing.Color.White;
            this.opnLayoutL.ColumnCount = 1;
            this.opnLayoutL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutL.Controls.Add(this.opnGrid, 0, 1);
            this.opnLayoutL.Controls.Add(this.opnLayoutDetail, 0, 0);
            this.opnLayoutL.Location = new System.Drawing.Point(485, 0);
            this.opnLayoutL.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutL.Name = "opnLayoutL";
            this.opnLayoutL.RowCount = 2;
            this.opnLayoutL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.opnLayoutL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutL.Size = new System.Drawing.Size(485, 474);
            this.opnLayoutL.TabIndex = 0;
            // 
            // opnGrid
            // 
            this.opnGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnGrid.Controls.Add(this.ogdCardType);
            this.opnGrid.Location = new System.Drawing.Point(2, 222);
            this.opnGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.opnGrid.Name = "opnGrid";
            this.opnGrid.Size = new System.Drawing.Size(481, 248);
            this.opnGrid.TabIndex = 22;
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
            this.ogdCardType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogdCardType.ExtendLastCol = true;
            this.ogdCardType.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdCardType.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ogdCardType.Location = new System.Drawing.Point(0, 0);
            this.ogdCardType.Margin = new System.Windows.Forms.Padding(2);
            this.ogdCardType.Name = "ogdCardType";
            this.ogdCardType.Rows.Count = 7;
            this.ogdCardType.Rows.MaxSize = 35;
            this.ogdCardType.Rows.MinSize = 35;
            this.ogdCardType.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdCardType.Size = new System.Drawing.Size(481, 248);
            this.ogdCardType.StyleInfo = resources.GetString("ogdCardType.StyleInfo");
            this.ogdCardType.TabIndex = 22;
            // 
            // opnLayoutDetail
            // 
            this.opnLayoutDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutDetail.ColumnCount = 1;
            this.opnLayoutDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutDetail.Controls.Add(this.olaCrdExpire, 0, 5);
            this.opnLayoutDetail.Controls.Add(this.olaCrdType, 0, 3);
            this.opnLayoutDetail.Controls.Add(this.olaCapCrdExpire, 0, 4);
            this.opnLayoutDetail.Controls.Add(this.olaCrdName, 0, 1);
            this.opnLayoutDetail.Controls.Add(this.olaCapCrdName, 0, 0);
            this.opnLayoutDetail.Controls.Add(this.olaCapCrdType, 0, 2);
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
            this.opnLayoutDetail.Size = new System.Drawing.Size(481, 210);
            this.opnLayoutDetail.TabIndex = 18;
            // 
            // olaCrdExpire
            // 
            this.olaCrdExpire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCrdExpire.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olaCrdExpire.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCrdExpire.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCrdExpire.Location = new System.Drawing.Point(2, 171);
            this.olaCrdExpire.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.olaCrdExpire.Name = "olaCrdExpire";
            this.olaCrdExpire.Size = new System.Drawing.Size(471, 37);
            this.olaCrdExpire.TabIndex = 8;
            this.olaCrdExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCrdType
            // 
            this.olaCrdType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCrdType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olaCrdType.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCrdType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCrdType.Location = new System.Drawing.Point(2, 100);
            this.olaCrdType.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.olaCrdType.Name = "olaCrdType";
            this.olaCrdType.Size = new System.Drawing.Size(471, 37);
            this.olaCrdType.TabIndex = 9;
            this.olaCrdType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCapCrdExpire
            // 
            this.olaCapCrdExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapCrdExpire.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapCrdExpire.Location = new System.Drawing.Point(2, 141);
            this.olaCapCrdExpire.Margin = new System.Windows.Forms.Padding(2);
            this.olaCapCrdExpire.Name = "olaCapCrdExpire";
            this.olaCapCrdExpire.Size = new System.Drawing.Size(477, 25);
            this.olaCapCrdExpire.TabIndex = 6;
            this.olaCapCrdExpire.Text = "Card Expire";
            this.olaCapCrdExpire.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // olaCrdName
            // 
            this.olaCrdName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCrdName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olaCrdName.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCrdName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaCrdName.Location = new System.Drawing.Point(2, 30);
            this.olaCrdName.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.olaCrdName.Name = "olaCrdName";
            this.olaCrdName.Size = new System.Drawing.Size(471, 37);
            this.olaCrdName.TabIndex = 10;
            this.olaCrdName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCapCrdName
            // 
            this.olaCapCrdName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapCrdName.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapCrdName.Location = new System.Drawing.Point(2, 2);
            this.olaCapCrdName.Margin = new System.Windows.Forms.Padding(2);
            this.olaCapCrdName.Name = "olaCapCrdName";
            this.olaCapCrdName.Size = new System.Drawing.Size(477, 24);
            this.olaCapCrdName.TabIndex = 2;
            this.olaCapCrdName.Text = "Card Name";
            this.olaCapCrdName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // olaCapCrdType
            // 
            this.olaCapCrdType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapCrdType.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapCrdType.Location = new System.Drawing.Point(2, 71);
            this.olaCapCrdType.Margin = new System.Windows.Forms.Padding(2);
            this.olaCapCrdType.Name = "olaCapCrdType";
            this.olaCapCrdType.Size = new System.Drawing.Size(477, 25);
            this.olaCapCrdType.TabIndex = 4;
            this.olaCapCrdType.Text = "Card Type";
            this.olaCapCrdType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // opnHD
            // 
            this.opnHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.ocmShwSpotChk);
            this.opnHD.Controls.Add(this.ocmShwKb);
            this.opnHD.Controls.Add(this.olaTitleForm);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Location = new System.Drawing.Point(2, 2);
            this.opnHD.Margin = new System.Windows.Forms.Padding(2);
            this.opnHD.Name = "opnHD";
            this.opnHD.Padding = new System.Windows.Forms.Padding(1);
            this.opnHD.Size = new System.Drawing.Size(1002, 50);
            this.opnHD.TabIndex = 2;
            // 
            // ocmShwSpotChk
            // 
            this.ocmShwSpotChk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmShwSpotChk.FlatAppearance.BorderSize = 0;
            this.ocmShwSpotChk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmShwSpotChk.Image = global::TeldeVan.Properties.Resources.Help_32;
            this.ocmShwSpotChk.Location = new System.Drawing.Point(842, -1);
            this.ocmShwSpotChk.Name = "ocmShwSpotChk";
            this.ocmShwSpotChk.Size = new System.Drawing.Size(50, 50);
            this.ocmShwSpotChk.TabIndex = 9;
            this.ocmShwSpotChk.UseVisualStyleBackColor = true;
            this.ocmShwSpotChk.Click += new System.EventHandler(this.ocmShwSpotChk_Click);
            // 
            // ocmShwKb
            // 
            this.ocmShwKb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmShwKb.FlatAppearance.BorderSize = 0;
            this.ocmShwKb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmShwKb.Image = global::TeldeVan.Properties.Resources.KBB_32;
            this.ocmShwKb.Location = new System.Drawing.Point(897, 0);
            this.ocmShwKb.Name = "ocmShwKb";
            this.ocmShwKb.Size = new System.Drawing.Size(50, 50);
            this.ocmShwKb.TabIndex = 8;
            this.ocmShwKb.UseVisualStyleBackColor = true;
            this.ocmShwKb.Click += new System.EventHandler(this.ocmShwKb_Click);
            // 
            // olaTitleForm
            // 
            this.olaTitleForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleForm.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.olaTitleForm.ForeColor = System.Drawing.Color.White;
            this.olaTitleForm.Location = new System.Drawing.Point(57, 1);
            this.olaTitleForm.Name = "olaTitleForm";
            this.olaTitleForm.Size = new System.Drawing.Size(612, 49);
            this.olaTitleForm.TabIndex = 7;
            this.olaTitleForm.Text = "Store Debit";
            this.olaTitleForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmBack
            // 
            this.ocmBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            this.ocmAccept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmAccept.Location = new System.Drawing.Point(951, 1);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(1);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Size = new System.Drawing.Size(50, 49);
            this.ocmAccept.TabIndex = 5;
            this.ocmAccept.UseVisualStyleBackColor = true;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // otmReadCrd
            // 
            this.otmReadCrd.Tick += new System.EventHandler(this.otmReadCrd_Tick);
            // 
            // wStoreDebit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(1008, 720);
            this.Controls.Add(this.opnPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "wStoreDebit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wStoreDebit";
            this.TransparencyKey = System.Drawing.SystemColors.ActiveCaption;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.wStoreDebit_FormClosing);
            this.Shown += new System.EventHandler(this.wStoreDebit_Shown);
            this.opnPage.ResumeLayout(false);
            this.opnShwVoid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdShwVoid)).EndInit();
            this.opnBottom.ResumeLayout(false);
            this.opnTop.ResumeLayout(false);
            this.opnLayout.ResumeLayout(false);
            this.opnScan.ResumeLayout(false);
            this.opnScan.PerformLayout();
            this.opnNum.ResumeLayout(false);
            this.opnLayoutL.ResumeLayout(false);
            this.opnGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdCardType)).EndInit();
            this.opnLayoutDetail.ResumeLayout(false);
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnTop;
        private System.Windows.Forms.Label olaCrdNo;
        private System.Windows.Forms.Label olaCrdAmt;
        private System.Windows.Forms.Label olaCapCrdAmt;
        private System.Windows.Forms.Label olaCapCrdNo;
        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Label olaTitleForm;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Button ocmAccept;
        private System.Windows.Forms.Panel opnBottom;
        private System.Windows.Forms.Label olaCapAftPay;
        private System.Windows.Forms.Label olaAftPayAmt;
        private System.Windows.Forms.TableLayoutPanel opnLayout;
        private System.Windows.Forms.TableLayoutPanel opnLayoutL;
        private System.Windows.Forms.TableLayoutPanel opnLayoutDetail;
        private System.Windows.Forms.Label olaCrdExpire;
        private System.Windows.Forms.Label olaCrdType;
        private System.Windows.Forms.Label olaCapCrdExpire;
        private System.Windows.Forms.Label olaCrdName;
        private System.Windows.Forms.Label olaCapCrdName;
        private System.Windows.Forms.Label olaCapCrdType;
        private System.Windows.Forms.Panel opnScan;
        private System.Windows.Forms.Panel opnNum;
        private TeldeVan.Control.uNumpad onpNumpad;
        private System.Windows.Forms.Label olaCapPay;
        private System.Windows.Forms.TextBox otbPay;
        private System.Windows.Forms.Label olaCapScan;
        private System.Windows.Forms.TextBox otbScan;
        private System.Windows.Forms.Panel opnGrid;
        public C1.Win.C1FlexGrid.C1FlexGrid ogdCardType;
        private System.Windows.Forms.Button ocmVerify;
        private System.Windows.Forms.Button ocmShwKb;
        private System.Windows.Forms.Panel opnShwVoid;
        public C1.Win.C1FlexGrid.C1FlexGrid ogdShwVoid;
        private System.Windows.Forms.Label olaCapShwVoid;
        private System.Windows.Forms.Timer otmReadCrd;
        private System.Windows.Forms.Button ocmStaMifare;
        private System.Windows.Forms.Button ocmShwSpotChk;
    }
}
