
namespace TeldeVan.Forms {
    partial class wWhTax {
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wWhTax));
            this.ocbBsnType = new System.Windows.Forms.ComboBox();
            this.olaTitleBsnType = new System.Windows.Forms.Label();
            this.ocbStaHQ = new System.Windows.Forms.ComboBox();
            this.olaTitleStaHQ = new System.Windows.Forms.Label();
            this.otbBchCode = new System.Windows.Forms.TextBox();
            this.olaTitleBchCode = new System.Windows.Forms.Label();
            this.otbCstTaxName = new System.Windows.Forms.TextBox();
            this.olaTitleCstTaxName = new System.Windows.Forms.Label();
            this.opnMenu = new System.Windows.Forms.TableLayoutPanel();
            this.ocmMenu = new System.Windows.Forms.Button();
            this.opnMenuT = new System.Windows.Forms.TableLayoutPanel();
            this.opnMenuB = new System.Windows.Forms.TableLayoutPanel();
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnBody = new System.Windows.Forms.Panel();
            this.opnLayoutContent = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutAddress = new System.Windows.Forms.TableLayoutPanel();
            this.otaAddress = new System.Windows.Forms.TabControl();
            this.otaTabAddrV1 = new System.Windows.Forms.TabPage();
            this.opnLayoutAddrV1 = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutAddrV1Right = new System.Windows.Forms.TableLayoutPanel();
            this.olaAddV1DstCode = new System.Windows.Forms.Label();
            this.olaAddV1No = new System.Windows.Forms.Label();
            this.otbAddV1No = new System.Windows.Forms.TextBox();
            this.olaAddV1Soi = new System.Windows.Forms.Label();
            this.otbAddV1Soi = new System.Windows.Forms.TextBox();
            this.olaAddV1PostCode = new System.Windows.Forms.Label();
            this.otbAddV1PostCode = new System.Windows.Forms.TextBox();
            this.otbAddV1DstCode = new System.Windows.Forms.TextBox();
            this.ocmSchDis = new System.Windows.Forms.Button();
            this.opnLayoutAddrV1Left = new System.Windows.Forms.TableLayoutPanel();
            this.olaAddV1Village = new System.Windows.Forms.Label();
            this.otbAddV1Village = new System.Windows.Forms.TextBox();
            this.olaAddV1Road = new System.Windows.Forms.Label();
            this.otbAddV1Road = new System.Windows.Forms.TextBox();
            this.ocmSchPvt = new System.Windows.Forms.Button();
            this.otbAddV1PvnCode = new System.Windows.Forms.TextBox();
            this.olaAddV1PvnCode = new System.Windows.Forms.Label();
            this.ocmSchSDis = new System.Windows.Forms.Button();
            this.olaAddV1SubDist = new System.Windows.Forms.Label();
            this.otbAddV1SubDist = new System.Windows.Forms.TextBox();
            this.otaTabAddrV2 = new System.Windows.Forms.TabPage();
            this.opnLayoutAddrV2 = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutAddrV2Left = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleAddr1V2 = new System.Windows.Forms.Label();
            this.otbAdd1V2 = new System.Windows.Forms.TextBox();
            this.opnLayoutAddrV2Right = new System.Windows.Forms.TableLayoutPanel();
            this.otbAdd2V2 = new System.Windows.Forms.TextBox();
            this.olaTitleAddr2V2 = new System.Windows.Forms.Label();
            this.opnLayoutAddrCst = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutAddrCstRight = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleCstTaxID = new System.Windows.Forms.Label();
            this.otbCstTaxID = new System.Windows.Forms.TextBox();
            this.olaTitleCstTel = new System.Windows.Forms.Label();
            this.otbCstTel = new System.Windows.Forms.TextBox();
            this.ocmSchTaxAddr = new System.Windows.Forms.Button();
            this.olaTitleCstFax = new System.Windows.Forms.Label();
            this.otbCstFax = new System.Windows.Forms.TextBox();
            this.opnLayoutAddrCstLeft = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleCstName = new System.Windows.Forms.Label();
            this.otbCstName = new System.Windows.Forms.TextBox();
            this.ocmSchCst = new System.Windows.Forms.Button();
            this.opnLayoutPdt = new System.Windows.Forms.TableLayoutPanel();
            this.ogdDataPdt = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.ocmAddPdt = new System.Windows.Forms.Button();
            this.ocbSchPdtBy = new System.Windows.Forms.ComboBox();
            this.otbPdtScan = new System.Windows.Forms.TextBox();
            this.opnLayoutSummary = new System.Windows.Forms.TableLayoutPanel();
            this.olaGrand = new System.Windows.Forms.Label();
            this.olaTotal = new System.Windows.Forms.Label();
            this.olaTitleGrand = new System.Windows.Forms.Label();
            this.olaTitleTotalAmt = new System.Windows.Forms.Label();
            this.otbTotalVat = new System.Windows.Forms.TextBox();
            this.olaTitleRemark = new System.Windows.Forms.Label();
            this.otbTotalVatable = new System.Windows.Forms.TextBox();
            this.ocmDefTotalVat = new System.Windows.Forms.Button();
            this.otbRemark = new System.Windows.Forms.TextBox();
            this.ocmDefVatable = new System.Windows.Forms.Button();
            this.olaTitleTotalVatable = new System.Windows.Forms.Label();
            this.olaTitleTotalVat = new System.Windows.Forms.Label();
            this.olaTitleTotalWhtAmt = new System.Windows.Forms.Label();
            this.otbGrandTxt = new System.Windows.Forms.TextBox();
            this.otbTotalWhtAmt = new System.Windows.Forms.TextBox();
            this.ocmDefTotalWhtAmt = new System.Windows.Forms.Button();
            this.oucPanelPin = new TeldeVan.Control.uPanelPin();
            this.opnLayoutLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.oucDocument = new TeldeVan.Control.uPanelToggle();
            this.opnLayoutDocDate = new System.Windows.Forms.TableLayoutPanel();
            this.otbDocDate = new System.Windows.Forms.TextBox();
            this.otbDocTime = new System.Windows.Forms.TextBox();
            this.olaTitleDocTime = new System.Windows.Forms.Label();
            this.olaTitleDocDate = new System.Windows.Forms.Label();
            this.olaStaDoc = new System.Windows.Forms.Label();
            this.olaTitleStaDoc = new System.Windows.Forms.Label();
            this.olaTitleDocNo = new System.Windows.Forms.Label();
            this.otbDocNo = new System.Windows.Forms.TextBox();
            this.oucRefDocument = new TeldeVan.Control.uPanelToggle();
            this.odtRefExtDate = new System.Windows.Forms.DateTimePicker();
            this.olaTitleRefExtDate = new System.Windows.Forms.Label();
            this.otbRefExt = new System.Windows.Forms.TextBox();
            this.olaTitleRefExt = new System.Windows.Forms.Label();
            this.olaTitleSqDocDate = new System.Windows.Forms.Label();
            this.odtSqDocDate = new System.Windows.Forms.DateTimePicker();
            this.ocmSchSQ = new System.Windows.Forms.Button();
            this.otbSQDocNo = new System.Windows.Forms.TextBox();
            this.olaTitleSqDoc = new System.Windows.Forms.Label();
            this.oucFileAttach = new TeldeVan.Control.uPanelToggle();
            this.ogdDataAttach = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.olaTitleFileAttach = new System.Windows.Forms.Label();
            this.ocmAddAttach = new System.Windows.Forms.Button();
            this.opnHDPage = new System.Windows.Forms.Panel();
            this.opbIcon = new System.Windows.Forms.PictureBox();
            this.olaTitle = new System.Windows.Forms.Label();
            this.opnTopButton = new System.Windows.Forms.FlowLayoutPanel();
            this.ocmApprove = new System.Windows.Forms.Button();
            this.ocmPrint = new System.Windows.Forms.Button();
            this.ocmCancel = new System.Windows.Forms.Button();
            this.ocmSchDoc = new System.Windows.Forms.Button();
            this.ocmNewDoc = new System.Windows.Forms.Button();
            this.opnHDMenu = new System.Windows.Forms.Panel();
            this.opnHDMenuBar = new System.Windows.Forms.FlowLayoutPanel();
            this.opbLogo = new System.Windows.Forms.PictureBox();
            this.olaBranch = new System.Windows.Forms.Label();
            this.opbHome = new System.Windows.Forms.PictureBox();
            this.olaTitleHD = new System.Windows.Forms.Label();
            this.opbPOS = new System.Windows.Forms.PictureBox();
            this.olaPosCode = new System.Windows.Forms.Label();
            this.opnHDUser = new System.Windows.Forms.Panel();
            this.olaUsrName = new System.Windows.Forms.Label();
            this.opbUsr = new System.Windows.Forms.PictureBox();
            this.opnMenu.SuspendLayout();
            this.opnPage.SuspendLayout();
            this.opnBody.SuspendLayout();
            this.opnLayoutContent.SuspendLayout();
            this.opnLayoutRight.SuspendLayout();
            this.opnLayoutAddress.SuspendLayout();
            this.otaAddress.SuspendLayout();
            this.otaTabAddrV1.SuspendLayout();
            this.opnLayoutAddrV1.SuspendLayout();
            this.opnLayoutAddrV1Right.SuspendLayout();
            this.opnLayoutAddrV1Left.SuspendLayout();
            this.otaTabAddrV2.SuspendLayout();
            this.opnLayoutAddrV2.SuspendLayout();
            this.opnLayoutAddrV2Left.SuspendLayout();
            this.opnLayoutAddrV2Right.SuspendLayout();
            this.opnLayoutAddrCst.SuspendLayout();
            this.opnLayoutAddrCstRight.SuspendLayout();
            this.opnLayoutAddrCstLeft.SuspendLayout();
            this.opnLayoutPdt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataPdt)).BeginInit();
            this.opnLayoutSummary.SuspendLayout();
            this.oucPanelPin.SuspendLayout();
            this.opnLayoutLeft.SuspendLayout();
            this.oucDocument.SuspendLayout();
            this.opnLayoutDocDate.SuspendLayout();
            this.oucRefDocument.SuspendLayout();
            this.oucFileAttach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataAttach)).BeginInit();
            this.opnHDPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbIcon)).BeginInit();
            this.opnTopButton.SuspendLayout();
            this.opnHDMenu.SuspendLayout();
            this.opnHDMenuBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).BeginInit();
            this.opnHDUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).BeginInit();
            this.SuspendLayout();
            // 
            // ocbBsnType
            // 
            this.ocbBsnType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbBsnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbBsnType.FormattingEnabled = true;
            this.ocbBsnType.Location = new System.Drawing.Point(0, 83);
            this.ocbBsnType.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ocbBsnType.Name = "ocbBsnType";
            this.ocbBsnType.Size = new System.Drawing.Size(100, 36);
            this.ocbBsnType.TabIndex = 21;
            this.ocbBsnType.SelectedIndexChanged += new System.EventHandler(this.ocbBsnType_SelectedIndexChanged);
            this.ocbBsnType.SelectionChangeCommitted += new System.EventHandler(this.ocbBsnType_SelectedIndexChanged);
            this.ocbBsnType.SelectedValueChanged += new System.EventHandler(this.ocbBsnType_SelectedIndexChanged);
            // 
            // olaTitleBsnType
            // 
            this.olaTitleBsnType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleBsnType.AutoEllipsis = true;
            this.olaTitleBsnType.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleBsnType.Location = new System.Drawing.Point(0, 59);
            this.olaTitleBsnType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleBsnType.Name = "olaTitleBsnType";
            this.olaTitleBsnType.Size = new System.Drawing.Size(105, 21);
            this.olaTitleBsnType.TabIndex = 20;
            this.olaTitleBsnType.Text = "olaTitleBsnType";
            this.olaTitleBsnType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocbStaHQ
            // 
            this.ocbStaHQ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbStaHQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbStaHQ.FormattingEnabled = true;
            this.ocbStaHQ.Location = new System.Drawing.Point(105, 83);
            this.ocbStaHQ.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ocbStaHQ.Name = "ocbStaHQ";
            this.ocbStaHQ.Size = new System.Drawing.Size(101, 36);
            this.ocbStaHQ.TabIndex = 25;
            // 
            // olaTitleStaHQ
            // 
            this.olaTitleStaHQ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleStaHQ.AutoEllipsis = true;
            this.olaTitleStaHQ.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleStaHQ.Location = new System.Drawing.Point(105, 59);
            this.olaTitleStaHQ.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleStaHQ.Name = "olaTitleStaHQ";
            this.olaTitleStaHQ.Size = new System.Drawing.Size(106, 21);
            this.olaTitleStaHQ.TabIndex = 37;
            this.olaTitleStaHQ.Text = "olaTitleStaHQ";
            this.olaTitleStaHQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbBchCode
            // 
            this.otbBchCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbBchCode.Location = new System.Drawing.Point(211, 83);
            this.otbBchCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbBchCode.MaxLength = 5;
            this.otbBchCode.Name = "otbBchCode";
            this.otbBchCode.Size = new System.Drawing.Size(107, 34);
            this.otbBchCode.TabIndex = 35;
            // 
            // olaTitleBchCode
            // 
            this.olaTitleBchCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleBchCode.AutoEllipsis = true;
            this.olaTitleBchCode.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleBchCode.Location = new System.Drawing.Point(211, 59);
            this.olaTitleBchCode.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleBchCode.Name = "olaTitleBchCode";
            this.olaTitleBchCode.Size = new System.Drawing.Size(107, 21);
            this.olaTitleBchCode.TabIndex = 28;
            this.olaTitleBchCode.Text = "olaTitleBchCode";
            this.olaTitleBchCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbCstTaxName
            // 
            this.otbCstTaxName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstLeft.SetColumnSpan(this.otbCstTaxName, 3);
            this.otbCstTaxName.Location = new System.Drawing.Point(0, 27);
            this.otbCstTaxName.Margin = new System.Windows.Forms.Padding(0);
            this.otbCstTaxName.MaxLength = 200;
            this.otbCstTaxName.Name = "otbCstTaxName";
            this.otbCstTaxName.Size = new System.Drawing.Size(318, 34);
            this.otbCstTaxName.TabIndex = 16;
            // 
            // olaTitleCstTaxName
            // 
            this.olaTitleCstTaxName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstLeft.SetColumnSpan(this.olaTitleCstTaxName, 3);
            this.olaTitleCstTaxName.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleCstTaxName.ForeColor = System.Drawing.Color.Blue;
            this.olaTitleCstTaxName.Location = new System.Drawing.Point(0, 0);
            this.olaTitleCstTaxName.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleCstTaxName.Name = "olaTitleCstTaxName";
            this.olaTitleCstTaxName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaTitleCstTaxName.Size = new System.Drawing.Size(318, 27);
            this.olaTitleCstTaxName.TabIndex = 15;
            this.olaTitleCstTaxName.Text = "olaTitleCstTaxName";
            this.olaTitleCstTaxName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnMenu
            // 
            this.opnMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenu.ColumnCount = 1;
            this.opnMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnMenu.Controls.Add(this.ocmMenu, 0, 0);
            this.opnMenu.Controls.Add(this.opnMenuT, 0, 1);
            this.opnMenu.Controls.Add(this.opnMenuB, 0, 2);
            this.opnMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnMenu.Location = new System.Drawing.Point(0, 0);
            this.opnMenu.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.opnMenu.Name = "opnMenu";
            this.opnMenu.RowCount = 3;
            this.opnMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.opnMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnMenu.Size = new System.Drawing.Size(50, 768);
            this.opnMenu.TabIndex = 28;
            // 
            // ocmMenu
            // 
            this.ocmMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmMenu.BackgroundImage = global::TeldeVan.Properties.Resources.Menu_64;
            this.ocmMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.ocmMenu.FlatAppearance.BorderSize = 0;
            this.ocmMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmMenu.Location = new System.Drawing.Point(3, 3);
            this.ocmMenu.Name = "ocmMenu";
            this.ocmMenu.Size = new System.Drawing.Size(50, 49);
            this.ocmMenu.TabIndex = 12;
            this.ocmMenu.UseVisualStyleBackColor = false;
            this.ocmMenu.Click += new System.EventHandler(this.ocmMenu_Click);
            // 
            // opnMenuT
            // 
            this.opnMenuT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenuT.ColumnCount = 1;
            this.opnMenuT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnMenuT.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnMenuT.Location = new System.Drawing.Point(3, 58);
            this.opnMenuT.Name = "opnMenuT";
            this.opnMenuT.RowCount = 12;
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.opnMenuT.Size = new System.Drawing.Size(329, 350);
            this.opnMenuT.TabIndex = 0;
            // 
            // opnMenuB
            // 
            this.opnMenuB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenuB.ColumnCount = 1;
            this.opnMenuB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 329F));
            this.opnMenuB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.opnMenuB.Location = new System.Drawing.Point(3, 414);
            this.opnMenuB.Name = "opnMenuB";
            this.opnMenuB.RowCount = 9;
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.Size = new System.Drawing.Size(329, 351);
            this.opnMenuB.TabIndex = 13;
            // 
            // opnPage
            // 
            this.opnPage.Controls.Add(this.opnBody);
            this.opnPage.Controls.Add(this.opnHDMenu);
            this.opnPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPage.Location = new System.Drawing.Point(0, 0);
            this.opnPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(50, 0, 0, 0);
            this.opnPage.Size = new System.Drawing.Size(1024, 768);
            this.opnPage.TabIndex = 29;
            // 
            // opnBody
            // 
            this.opnBody.Controls.Add(this.opnLayoutContent);
            this.opnBody.Controls.Add(this.opnHDPage);
            this.opnBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnBody.Location = new System.Drawing.Point(50, 50);
            this.opnBody.Name = "opnBody";
            this.opnBody.Size = new System.Drawing.Size(974, 718);
            this.opnBody.TabIndex = 22;
            // 
            // opnLayoutContent
            // 
            this.opnLayoutContent.ColumnCount = 2;
            this.opnLayoutContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutContent.Controls.Add(this.opnLayoutRight, 1, 0);
            this.opnLayoutContent.Controls.Add(this.oucPanelPin, 0, 0);
            this.opnLayoutContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutContent.Location = new System.Drawing.Point(0, 50);
            this.opnLayoutContent.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutContent.Name = "opnLayoutContent";
            this.opnLayoutContent.RowCount = 1;
            this.opnLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutContent.Size = new System.Drawing.Size(974, 668);
            this.opnLayoutContent.TabIndex = 6;
            // 
            // opnLayoutRight
            // 
            this.opnLayoutRight.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.opnLayoutRight.ColumnCount = 1;
            this.opnLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutRight.Controls.Add(this.opnLayoutAddress, 0, 0);
            this.opnLayoutRight.Controls.Add(this.opnLayoutPdt, 0, 1);
            this.opnLayoutRight.Controls.Add(this.opnLayoutSummary, 0, 2);
            this.opnLayoutRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutRight.Location = new System.Drawing.Point(303, 3);
            this.opnLayoutRight.Name = "opnLayoutRight";
            this.opnLayoutRight.RowCount = 3;
            this.opnLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 335F));
            this.opnLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.opnLayoutRight.Size = new System.Drawing.Size(668, 662);
            this.opnLayoutRight.TabIndex = 6;
            // 
            // opnLayoutAddress
            // 
            this.opnLayoutAddress.ColumnCount = 2;
            this.opnLayoutAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutAddress.Controls.Add(this.otaAddress, 0, 6);
            this.opnLayoutAddress.Controls.Add(this.opnLayoutAddrCst, 0, 2);
            this.opnLayoutAddress.Controls.Add(this.olaTitleCstName, 0, 0);
            this.opnLayoutAddress.Controls.Add(this.otbCstName, 0, 1);
            this.opnLayoutAddress.Controls.Add(this.ocmSchCst, 1, 1);
            this.opnLayoutAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutAddress.Location = new System.Drawing.Point(6, 1);
            this.opnLayoutAddress.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.opnLayoutAddress.Name = "opnLayoutAddress";
            this.opnLayoutAddress.RowCount = 7;
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddress.Size = new System.Drawing.Size(656, 335);
            this.opnLayoutAddress.TabIndex = 49;
            // 
            // otaAddress
            // 
            this.otaAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddress.SetColumnSpan(this.otaAddress, 2);
            this.otaAddress.Controls.Add(this.otaTabAddrV1);
            this.otaAddress.Controls.Add(this.otaTabAddrV2);
            this.otaAddress.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.otaAddress.Location = new System.Drawing.Point(0, 175);
            this.otaAddress.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.otaAddress.Multiline = true;
            this.otaAddress.Name = "otaAddress";
            this.otaAddress.SelectedIndex = 0;
            this.otaAddress.Size = new System.Drawing.Size(656, 160);
            this.otaAddress.TabIndex = 38;
            // 
            // otaTabAddrV1
            // 
            this.otaTabAddrV1.Controls.Add(this.opnLayoutAddrV1);
            this.otaTabAddrV1.Location = new System.Drawing.Point(4, 32);
            this.otaTabAddrV1.Margin = new System.Windows.Forms.Padding(0);
            this.otaTabAddrV1.Name = "otaTabAddrV1";
            this.otaTabAddrV1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.otaTabAddrV1.Size = new System.Drawing.Size(648, 124);
            this.otaTabAddrV1.TabIndex = 0;
            this.otaTabAddrV1.Text = "tabPage1";
            this.otaTabAddrV1.UseVisualStyleBackColor = true;
            // 
            // opnLayoutAddrV1
            // 
            this.opnLayoutAddrV1.ColumnCount = 2;
            this.opnLayoutAddrV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrV1.Controls.Add(this.opnLayoutAddrV1Right, 1, 0);
            this.opnLayoutAddrV1.Controls.Add(this.opnLayoutAddrV1Left, 0, 0);
            this.opnLayoutAddrV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutAddrV1.Location = new System.Drawing.Point(0, 3);
            this.opnLayoutAddrV1.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddrV1.Name = "opnLayoutAddrV1";
            this.opnLayoutAddrV1.RowCount = 1;
            this.opnLayoutAddrV1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrV1.Size = new System.Drawing.Size(648, 118);
            this.opnLayoutAddrV1.TabIndex = 0;
            // 
            // opnLayoutAddrV1Right
            // 
            this.opnLayoutAddrV1Right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV1Right.ColumnCount = 3;
            this.opnLayoutAddrV1Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutAddrV1Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddrV1Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutAddrV1Right.Controls.Add(this.olaAddV1DstCode, 0, 2);
            this.opnLayoutAddrV1Right.Controls.Add(this.olaAddV1No, 0, 0);
            this.opnLayoutAddrV1Right.Controls.Add(this.otbAddV1No, 1, 0);
            this.opnLayoutAddrV1Right.Controls.Add(this.olaAddV1Soi, 0, 1);
            this.opnLayoutAddrV1Right.Controls.Add(this.otbAddV1Soi, 1, 1);
            this.opnLayoutAddrV1Right.Controls.Add(this.olaAddV1PostCode, 0, 3);
            this.opnLayoutAddrV1Right.Controls.Add(this.otbAddV1PostCode, 1, 3);
            this.opnLayoutAddrV1Right.Controls.Add(this.otbAddV1DstCode, 1, 2);
            this.opnLayoutAddrV1Right.Controls.Add(this.ocmSchDis, 2, 2);
            this.opnLayoutAddrV1Right.Location = new System.Drawing.Point(324, 0);
            this.opnLayoutAddrV1Right.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddrV1Right.Name = "opnLayoutAddrV1Right";
            this.opnLayoutAddrV1Right.RowCount = 4;
            this.opnLayoutAddrV1Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddrV1Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddrV1Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddrV1Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddrV1Right.Size = new System.Drawing.Size(324, 118);
            this.opnLayoutAddrV1Right.TabIndex = 1;
            // 
            // olaAddV1DstCode
            // 
            this.olaAddV1DstCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1DstCode.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaAddV1DstCode.ForeColor = System.Drawing.Color.Blue;
            this.olaAddV1DstCode.Location = new System.Drawing.Point(0, 59);
            this.olaAddV1DstCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1DstCode.Name = "olaAddV1DstCode";
            this.olaAddV1DstCode.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaAddV1DstCode.Size = new System.Drawing.Size(130, 26);
            this.olaAddV1DstCode.TabIndex = 45;
            this.olaAddV1DstCode.Text = "olaAddV1DstCode";
            // 
            // olaAddV1No
            // 
            this.olaAddV1No.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1No.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaAddV1No.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaAddV1No.Location = new System.Drawing.Point(0, 2);
            this.olaAddV1No.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1No.Name = "olaAddV1No";
            this.olaAddV1No.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaAddV1No.Size = new System.Drawing.Size(130, 25);
            this.olaAddV1No.TabIndex = 40;
            this.olaAddV1No.Text = "olaAddV1No";
            // 
            // otbAddV1No
            // 
            this.otbAddV1No.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV1Right.SetColumnSpan(this.otbAddV1No, 2);
            this.otbAddV1No.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1No.Location = new System.Drawing.Point(130, 0);
            this.otbAddV1No.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1No.MaxLength = 30;
            this.otbAddV1No.Name = "otbAddV1No";
            this.otbAddV1No.Size = new System.Drawing.Size(194, 34);
            this.otbAddV1No.TabIndex = 33;
            // 
            // olaAddV1Soi
            // 
            this.olaAddV1Soi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1Soi.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaAddV1Soi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaAddV1Soi.Location = new System.Drawing.Point(0, 30);
            this.olaAddV1Soi.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1Soi.Name = "olaAddV1Soi";
            this.olaAddV1Soi.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaAddV1Soi.Size = new System.Drawing.Size(130, 26);
            this.olaAddV1Soi.TabIndex = 42;
            this.olaAddV1Soi.Text = "olaAddV1Soi";
            // 
            // otbAddV1Soi
            // 
            this.otbAddV1Soi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV1Right.SetColumnSpan(this.otbAddV1Soi, 2);
            this.otbAddV1Soi.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1Soi.Location = new System.Drawing.Point(130, 29);
            this.otbAddV1Soi.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Soi.MaxLength = 30;
            this.otbAddV1Soi.Name = "otbAddV1Soi";
            this.otbAddV1Soi.Size = new System.Drawing.Size(194, 34);
            this.otbAddV1Soi.TabIndex = 37;
            // 
            // olaAddV1PostCode
            // 
            this.olaAddV1PostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1PostCode.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaAddV1PostCode.ForeColor = System.Drawing.Color.Blue;
            this.olaAddV1PostCode.Location = new System.Drawing.Point(0, 89);
            this.olaAddV1PostCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1PostCode.Name = "olaAddV1PostCode";
            this.olaAddV1PostCode.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaAddV1PostCode.Size = new System.Drawing.Size(130, 26);
            this.olaAddV1PostCode.TabIndex = 47;
            this.olaAddV1PostCode.Text = "olaAddV1PostCode";
            // 
            // otbAddV1PostCode
            // 
            this.otbAddV1PostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV1Right.SetColumnSpan(this.otbAddV1PostCode, 2);
            this.otbAddV1PostCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1PostCode.Location = new System.Drawing.Point(130, 87);
            this.otbAddV1PostCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1PostCode.MaxLength = 5;
            this.otbAddV1PostCode.Name = "otbAddV1PostCode";
            this.otbAddV1PostCode.Size = new System.Drawing.Size(194, 34);
            this.otbAddV1PostCode.TabIndex = 39;
            // 
            // otbAddV1DstCode
            // 
            this.otbAddV1DstCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1DstCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1DstCode.Location = new System.Drawing.Point(130, 58);
            this.otbAddV1DstCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1DstCode.Name = "otbAddV1DstCode";
            this.otbAddV1DstCode.ReadOnly = true;
            this.otbAddV1DstCode.Size = new System.Drawing.Size(154, 34);
            this.otbAddV1DstCode.TabIndex = 32;
            // 
            // ocmSchDis
            // 
            this.ocmSchDis.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ocmSchDis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchDis.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchDis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchDis.FlatAppearance.BorderSize = 0;
            this.ocmSchDis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchDis.Location = new System.Drawing.Point(284, 58);
            this.ocmSchDis.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchDis.Name = "ocmSchDis";
            this.ocmSchDis.Size = new System.Drawing.Size(40, 29);
            this.ocmSchDis.TabIndex = 49;
            this.ocmSchDis.UseVisualStyleBackColor = false;
            this.ocmSchDis.Click += new System.EventHandler(this.ocmSchDis_Click);
            // 
            // opnLayoutAddrV1Left
            // 
            this.opnLayoutAddrV1Left.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV1Left.ColumnCount = 3;
            this.opnLayoutAddrV1Left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutAddrV1Left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddrV1Left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutAddrV1Left.Controls.Add(this.olaAddV1Village, 0, 0);
            this.opnLayoutAddrV1Left.Controls.Add(this.otbAddV1Village, 1, 0);
            this.opnLayoutAddrV1Left.Controls.Add(this.olaAddV1Road, 0, 1);
            this.opnLayoutAddrV1Left.Controls.Add(this.otbAddV1Road, 1, 1);
            this.opnLayoutAddrV1Left.Controls.Add(this.ocmSchPvt, 2, 2);
            this.opnLayoutAddrV1Left.Controls.Add(this.otbAddV1PvnCode, 1, 2);
            this.opnLayoutAddrV1Left.Controls.Add(this.olaAddV1PvnCode, 0, 2);
            this.opnLayoutAddrV1Left.Controls.Add(this.ocmSchSDis, 2, 3);
            this.opnLayoutAddrV1Left.Controls.Add(this.olaAddV1SubDist, 0, 3);
            this.opnLayoutAddrV1Left.Controls.Add(this.otbAddV1SubDist, 1, 3);
            this.opnLayoutAddrV1Left.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutAddrV1Left.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.opnLayoutAddrV1Left.Name = "opnLayoutAddrV1Left";
            this.opnLayoutAddrV1Left.RowCount = 4;
            this.opnLayoutAddrV1Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddrV1Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddrV1Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddrV1Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddrV1Left.Size = new System.Drawing.Size(314, 118);
            this.opnLayoutAddrV1Left.TabIndex = 2;
            // 
            // olaAddV1Village
            // 
            this.olaAddV1Village.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1Village.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaAddV1Village.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaAddV1Village.Location = new System.Drawing.Point(0, 2);
            this.olaAddV1Village.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1Village.Name = "olaAddV1Village";
            this.olaAddV1Village.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaAddV1Village.Size = new System.Drawing.Size(130, 25);
            this.olaAddV1Village.TabIndex = 41;
            this.olaAddV1Village.Text = "olaAddV1Village";
            // 
            // otbAddV1Village
            // 
            this.otbAddV1Village.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV1Left.SetColumnSpan(this.otbAddV1Village, 2);
            this.otbAddV1Village.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1Village.Location = new System.Drawing.Point(130, 0);
            this.otbAddV1Village.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Village.MaxLength = 70;
            this.otbAddV1Village.Name = "otbAddV1Village";
            this.otbAddV1Village.Size = new System.Drawing.Size(184, 34);
            this.otbAddV1Village.TabIndex = 36;
            // 
            // olaAddV1Road
            // 
            this.olaAddV1Road.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1Road.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaAddV1Road.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaAddV1Road.Location = new System.Drawing.Point(0, 30);
            this.olaAddV1Road.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1Road.Name = "olaAddV1Road";
            this.olaAddV1Road.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaAddV1Road.Size = new System.Drawing.Size(130, 26);
            this.olaAddV1Road.TabIndex = 43;
            this.olaAddV1Road.Text = "olaAddV1Road";
            // 
            // otbAddV1Road
            // 
            this.otbAddV1Road.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV1Left.SetColumnSpan(this.otbAddV1Road, 2);
            this.otbAddV1Road.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1Road.Location = new System.Drawing.Point(130, 29);
            this.otbAddV1Road.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Road.MaxLength = 30;
            this.otbAddV1Road.Name = "otbAddV1Road";
            this.otbAddV1Road.Size = new System.Drawing.Size(184, 34);
            this.otbAddV1Road.TabIndex = 38;
            // 
            // ocmSchPvt
            // 
            this.ocmSchPvt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ocmSchPvt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchPvt.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchPvt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchPvt.FlatAppearance.BorderSize = 0;
            this.ocmSchPvt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchPvt.Location = new System.Drawing.Point(274, 58);
            this.ocmSchPvt.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchPvt.Name = "ocmSchPvt";
            this.ocmSchPvt.Size = new System.Drawing.Size(40, 29);
            this.ocmSchPvt.TabIndex = 49;
            this.ocmSchPvt.UseVisualStyleBackColor = false;
            this.ocmSchPvt.Click += new System.EventHandler(this.ocmSchPvt_Click);
            // 
            // otbAddV1PvnCode
            // 
            this.otbAddV1PvnCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1PvnCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1PvnCode.Location = new System.Drawing.Point(130, 58);
            this.otbAddV1PvnCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1PvnCode.Name = "otbAddV1PvnCode";
            this.otbAddV1PvnCode.ReadOnly = true;
            this.otbAddV1PvnCode.Size = new System.Drawing.Size(144, 34);
            this.otbAddV1PvnCode.TabIndex = 34;
            // 
            // olaAddV1PvnCode
            // 
            this.olaAddV1PvnCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1PvnCode.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaAddV1PvnCode.ForeColor = System.Drawing.Color.Blue;
            this.olaAddV1PvnCode.Location = new System.Drawing.Point(0, 59);
            this.olaAddV1PvnCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1PvnCode.Name = "olaAddV1PvnCode";
            this.olaAddV1PvnCode.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaAddV1PvnCode.Size = new System.Drawing.Size(130, 26);
            this.olaAddV1PvnCode.TabIndex = 46;
            this.olaAddV1PvnCode.Text = "olaAddV1PvnCode";
            // 
            // ocmSchSDis
            // 
            this.ocmSchSDis.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ocmSchSDis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchSDis.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchSDis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchSDis.FlatAppearance.BorderSize = 0;
            this.ocmSchSDis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchSDis.Location = new System.Drawing.Point(274, 88);
            this.ocmSchSDis.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchSDis.Name = "ocmSchSDis";
            this.ocmSchSDis.Size = new System.Drawing.Size(40, 29);
            this.ocmSchSDis.TabIndex = 48;
            this.ocmSchSDis.UseVisualStyleBackColor = false;
            this.ocmSchSDis.Click += new System.EventHandler(this.ocmSchSDis_Click);
            // 
            // olaAddV1SubDist
            // 
            this.olaAddV1SubDist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1SubDist.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaAddV1SubDist.ForeColor = System.Drawing.Color.Blue;
            this.olaAddV1SubDist.Location = new System.Drawing.Point(0, 89);
            this.olaAddV1SubDist.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1SubDist.Name = "olaAddV1SubDist";
            this.olaAddV1SubDist.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaAddV1SubDist.Size = new System.Drawing.Size(130, 26);
            this.olaAddV1SubDist.TabIndex = 44;
            this.olaAddV1SubDist.Text = "olaAddV1SubDist";
            // 
            // otbAddV1SubDist
            // 
            this.otbAddV1SubDist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1SubDist.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1SubDist.Location = new System.Drawing.Point(130, 87);
            this.otbAddV1SubDist.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1SubDist.Name = "otbAddV1SubDist";
            this.otbAddV1SubDist.ReadOnly = true;
            this.otbAddV1SubDist.Size = new System.Drawing.Size(144, 34);
            this.otbAddV1SubDist.TabIndex = 35;
            // 
            // otaTabAddrV2
            // 
            this.otaTabAddrV2.Controls.Add(this.opnLayoutAddrV2);
            this.otaTabAddrV2.Location = new System.Drawing.Point(4, 32);
            this.otaTabAddrV2.Margin = new System.Windows.Forms.Padding(0);
            this.otaTabAddrV2.Name = "otaTabAddrV2";
            this.otaTabAddrV2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.otaTabAddrV2.Size = new System.Drawing.Size(648, 124);
            this.otaTabAddrV2.TabIndex = 1;
            this.otaTabAddrV2.Text = "tabPage2";
            this.otaTabAddrV2.UseVisualStyleBackColor = true;
            // 
            // opnLayoutAddrV2
            // 
            this.opnLayoutAddrV2.ColumnCount = 2;
            this.opnLayoutAddrV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrV2.Controls.Add(this.opnLayoutAddrV2Left, 0, 0);
            this.opnLayoutAddrV2.Controls.Add(this.opnLayoutAddrV2Right, 1, 0);
            this.opnLayoutAddrV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutAddrV2.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutAddrV2.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddrV2.Name = "opnLayoutAddrV2";
            this.opnLayoutAddrV2.RowCount = 1;
            this.opnLayoutAddrV2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddrV2.Size = new System.Drawing.Size(648, 119);
            this.opnLayoutAddrV2.TabIndex = 1;
            // 
            // opnLayoutAddrV2Left
            // 
            this.opnLayoutAddrV2Left.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV2Left.ColumnCount = 1;
            this.opnLayoutAddrV2Left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddrV2Left.Controls.Add(this.olaTitleAddr1V2, 0, 0);
            this.opnLayoutAddrV2Left.Controls.Add(this.otbAdd1V2, 0, 1);
            this.opnLayoutAddrV2Left.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutAddrV2Left.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.opnLayoutAddrV2Left.Name = "opnLayoutAddrV2Left";
            this.opnLayoutAddrV2Left.RowCount = 2;
            this.opnLayoutAddrV2Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnLayoutAddrV2Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddrV2Left.Size = new System.Drawing.Size(314, 119);
            this.opnLayoutAddrV2Left.TabIndex = 38;
            // 
            // olaTitleAddr1V2
            // 
            this.olaTitleAddr1V2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleAddr1V2.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleAddr1V2.Location = new System.Drawing.Point(0, 0);
            this.olaTitleAddr1V2.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleAddr1V2.Name = "olaTitleAddr1V2";
            this.olaTitleAddr1V2.Size = new System.Drawing.Size(314, 30);
            this.olaTitleAddr1V2.TabIndex = 31;
            this.olaTitleAddr1V2.Text = "olaTitleAddr1V2";
            this.olaTitleAddr1V2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAdd1V2
            // 
            this.otbAdd1V2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAdd1V2.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAdd1V2.Location = new System.Drawing.Point(0, 30);
            this.otbAdd1V2.Margin = new System.Windows.Forms.Padding(0);
            this.otbAdd1V2.MaxLength = 255;
            this.otbAdd1V2.Multiline = true;
            this.otbAdd1V2.Name = "otbAdd1V2";
            this.otbAdd1V2.Size = new System.Drawing.Size(314, 89);
            this.otbAdd1V2.TabIndex = 35;
            // 
            // opnLayoutAddrV2Right
            // 
            this.opnLayoutAddrV2Right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrV2Right.ColumnCount = 1;
            this.opnLayoutAddrV2Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddrV2Right.Controls.Add(this.otbAdd2V2, 0, 1);
            this.opnLayoutAddrV2Right.Controls.Add(this.olaTitleAddr2V2, 0, 0);
            this.opnLayoutAddrV2Right.Location = new System.Drawing.Point(324, 0);
            this.opnLayoutAddrV2Right.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddrV2Right.Name = "opnLayoutAddrV2Right";
            this.opnLayoutAddrV2Right.RowCount = 2;
            this.opnLayoutAddrV2Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnLayoutAddrV2Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddrV2Right.Size = new System.Drawing.Size(324, 119);
            this.opnLayoutAddrV2Right.TabIndex = 39;
            // 
            // otbAdd2V2
            // 
            this.otbAdd2V2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAdd2V2.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAdd2V2.Location = new System.Drawing.Point(0, 30);
            this.otbAdd2V2.Margin = new System.Windows.Forms.Padding(0);
            this.otbAdd2V2.MaxLength = 255;
            this.otbAdd2V2.Multiline = true;
            this.otbAdd2V2.Name = "otbAdd2V2";
            this.otbAdd2V2.Size = new System.Drawing.Size(324, 89);
            this.otbAdd2V2.TabIndex = 37;
            // 
            // olaTitleAddr2V2
            // 
            this.olaTitleAddr2V2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleAddr2V2.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleAddr2V2.Location = new System.Drawing.Point(0, 0);
            this.olaTitleAddr2V2.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleAddr2V2.Name = "olaTitleAddr2V2";
            this.olaTitleAddr2V2.Size = new System.Drawing.Size(324, 30);
            this.olaTitleAddr2V2.TabIndex = 32;
            this.olaTitleAddr2V2.Text = "olaTitleAddr2V2";
            this.olaTitleAddr2V2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnLayoutAddrCst
            // 
            this.opnLayoutAddrCst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCst.ColumnCount = 2;
            this.opnLayoutAddress.SetColumnSpan(this.opnLayoutAddrCst, 2);
            this.opnLayoutAddrCst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrCst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrCst.Controls.Add(this.opnLayoutAddrCstRight, 1, 0);
            this.opnLayoutAddrCst.Controls.Add(this.opnLayoutAddrCstLeft, 0, 0);
            this.opnLayoutAddrCst.Location = new System.Drawing.Point(0, 56);
            this.opnLayoutAddrCst.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddrCst.Name = "opnLayoutAddrCst";
            this.opnLayoutAddrCst.RowCount = 1;
            this.opnLayoutAddress.SetRowSpan(this.opnLayoutAddrCst, 4);
            this.opnLayoutAddrCst.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrCst.Size = new System.Drawing.Size(656, 112);
            this.opnLayoutAddrCst.TabIndex = 39;
            // 
            // opnLayoutAddrCstRight
            // 
            this.opnLayoutAddrCstRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstRight.ColumnCount = 4;
            this.opnLayoutAddrCstRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
            this.opnLayoutAddrCstRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutAddrCstRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutAddrCstRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.opnLayoutAddrCstRight.Controls.Add(this.olaTitleCstTaxID, 0, 0);
            this.opnLayoutAddrCstRight.Controls.Add(this.otbCstTaxID, 0, 1);
            this.opnLayoutAddrCstRight.Controls.Add(this.olaTitleCstTel, 0, 2);
            this.opnLayoutAddrCstRight.Controls.Add(this.otbCstTel, 0, 3);
            this.opnLayoutAddrCstRight.Controls.Add(this.ocmSchTaxAddr, 3, 1);
            this.opnLayoutAddrCstRight.Controls.Add(this.olaTitleCstFax, 2, 2);
            this.opnLayoutAddrCstRight.Controls.Add(this.otbCstFax, 2, 3);
            this.opnLayoutAddrCstRight.Location = new System.Drawing.Point(328, 0);
            this.opnLayoutAddrCstRight.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddrCstRight.Name = "opnLayoutAddrCstRight";
            this.opnLayoutAddrCstRight.RowCount = 4;
            this.opnLayoutAddrCstRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddrCstRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddrCstRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddrCstRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddrCstRight.Size = new System.Drawing.Size(328, 112);
            this.opnLayoutAddrCstRight.TabIndex = 1;
            // 
            // olaTitleCstTaxID
            // 
            this.olaTitleCstTaxID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstRight.SetColumnSpan(this.olaTitleCstTaxID, 4);
            this.olaTitleCstTaxID.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleCstTaxID.ForeColor = System.Drawing.Color.Blue;
            this.olaTitleCstTaxID.Location = new System.Drawing.Point(0, 0);
            this.olaTitleCstTaxID.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleCstTaxID.Name = "olaTitleCstTaxID";
            this.olaTitleCstTaxID.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaTitleCstTaxID.Size = new System.Drawing.Size(328, 27);
            this.olaTitleCstTaxID.TabIndex = 19;
            this.olaTitleCstTaxID.Text = "olaTitleCstTaxID";
            this.olaTitleCstTaxID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbCstTaxID
            // 
            this.otbCstTaxID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstRight.SetColumnSpan(this.otbCstTaxID, 3);
            this.otbCstTaxID.Location = new System.Drawing.Point(0, 27);
            this.otbCstTaxID.Margin = new System.Windows.Forms.Padding(0);
            this.otbCstTaxID.MaxLength = 20;
            this.otbCstTaxID.Name = "otbCstTaxID";
            this.otbCstTaxID.Size = new System.Drawing.Size(276, 34);
            this.otbCstTaxID.TabIndex = 18;
            this.otbCstTaxID.TextChanged += new System.EventHandler(this.otbCstTaxID_TextChanged);
            // 
            // olaTitleCstTel
            // 
            this.olaTitleCstTel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstRight.SetColumnSpan(this.olaTitleCstTel, 2);
            this.olaTitleCstTel.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleCstTel.Location = new System.Drawing.Point(0, 56);
            this.olaTitleCstTel.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleCstTel.Name = "olaTitleCstTel";
            this.olaTitleCstTel.Size = new System.Drawing.Size(158, 27);
            this.olaTitleCstTel.TabIndex = 29;
            this.olaTitleCstTel.Text = "olaTitleCstTel";
            this.olaTitleCstTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbCstTel
            // 
            this.otbCstTel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstRight.SetColumnSpan(this.otbCstTel, 2);
            this.otbCstTel.Location = new System.Drawing.Point(0, 83);
            this.otbCstTel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbCstTel.MaxLength = 20;
            this.otbCstTel.Name = "otbCstTel";
            this.otbCstTel.Size = new System.Drawing.Size(153, 34);
            this.otbCstTel.TabIndex = 24;
            // 
            // ocmSchTaxAddr
            // 
            this.ocmSchTaxAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchTaxAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchTaxAddr.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchTaxAddr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchTaxAddr.FlatAppearance.BorderSize = 0;
            this.ocmSchTaxAddr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchTaxAddr.Location = new System.Drawing.Point(276, 27);
            this.ocmSchTaxAddr.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchTaxAddr.Name = "ocmSchTaxAddr";
            this.ocmSchTaxAddr.Size = new System.Drawing.Size(52, 29);
            this.ocmSchTaxAddr.TabIndex = 19;
            this.ocmSchTaxAddr.UseVisualStyleBackColor = false;
            this.ocmSchTaxAddr.Click += new System.EventHandler(this.ocmSchTaxAddr_Click);
            // 
            // olaTitleCstFax
            // 
            this.olaTitleCstFax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstRight.SetColumnSpan(this.olaTitleCstFax, 2);
            this.olaTitleCstFax.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleCstFax.Location = new System.Drawing.Point(158, 56);
            this.olaTitleCstFax.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleCstFax.Name = "olaTitleCstFax";
            this.olaTitleCstFax.Size = new System.Drawing.Size(170, 27);
            this.olaTitleCstFax.TabIndex = 30;
            this.olaTitleCstFax.Text = "olaTitleCstFax";
            this.olaTitleCstFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbCstFax
            // 
            this.otbCstFax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstRight.SetColumnSpan(this.otbCstFax, 2);
            this.otbCstFax.Location = new System.Drawing.Point(158, 83);
            this.otbCstFax.Margin = new System.Windows.Forms.Padding(0);
            this.otbCstFax.MaxLength = 20;
            this.otbCstFax.Name = "otbCstFax";
            this.otbCstFax.Size = new System.Drawing.Size(170, 34);
            this.otbCstFax.TabIndex = 26;
            // 
            // opnLayoutAddrCstLeft
            // 
            this.opnLayoutAddrCstLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddrCstLeft.ColumnCount = 3;
            this.opnLayoutAddrCstLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.opnLayoutAddrCstLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.opnLayoutAddrCstLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.opnLayoutAddrCstLeft.Controls.Add(this.olaTitleCstTaxName, 0, 0);
            this.opnLayoutAddrCstLeft.Controls.Add(this.otbCstTaxName, 0, 1);
            this.opnLayoutAddrCstLeft.Controls.Add(this.olaTitleBsnType, 0, 2);
            this.opnLayoutAddrCstLeft.Controls.Add(this.olaTitleStaHQ, 1, 2);
            this.opnLayoutAddrCstLeft.Controls.Add(this.olaTitleBchCode, 2, 2);
            this.opnLayoutAddrCstLeft.Controls.Add(this.otbBchCode, 2, 3);
            this.opnLayoutAddrCstLeft.Controls.Add(this.ocbStaHQ, 1, 3);
            this.opnLayoutAddrCstLeft.Controls.Add(this.ocbBsnType, 0, 3);
            this.opnLayoutAddrCstLeft.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutAddrCstLeft.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.opnLayoutAddrCstLeft.Name = "opnLayoutAddrCstLeft";
            this.opnLayoutAddrCstLeft.RowCount = 4;
            this.opnLayoutAddrCstLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddrCstLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddrCstLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddrCstLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddrCstLeft.Size = new System.Drawing.Size(318, 112);
            this.opnLayoutAddrCstLeft.TabIndex = 0;
            // 
            // olaTitleCstName
            // 
            this.olaTitleCstName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddress.SetColumnSpan(this.olaTitleCstName, 2);
            this.olaTitleCstName.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleCstName.Location = new System.Drawing.Point(0, 0);
            this.olaTitleCstName.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleCstName.Name = "olaTitleCstName";
            this.olaTitleCstName.Size = new System.Drawing.Size(656, 27);
            this.olaTitleCstName.TabIndex = 1;
            this.olaTitleCstName.Text = "olaTitleCstName";
            this.olaTitleCstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbCstName
            // 
            this.otbCstName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbCstName.BackColor = System.Drawing.Color.Gainsboro;
            this.otbCstName.Location = new System.Drawing.Point(0, 27);
            this.otbCstName.Margin = new System.Windows.Forms.Padding(0);
            this.otbCstName.Name = "otbCstName";
            this.otbCstName.Size = new System.Drawing.Size(616, 34);
            this.otbCstName.TabIndex = 13;
            // 
            // ocmSchCst
            // 
            this.ocmSchCst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchCst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchCst.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchCst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchCst.FlatAppearance.BorderSize = 0;
            this.ocmSchCst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchCst.Location = new System.Drawing.Point(616, 27);
            this.ocmSchCst.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchCst.Name = "ocmSchCst";
            this.ocmSchCst.Size = new System.Drawing.Size(40, 29);
            this.ocmSchCst.TabIndex = 14;
            this.ocmSchCst.UseVisualStyleBackColor = false;
            this.ocmSchCst.Click += new System.EventHandler(this.ocmSchCst_Click);
            // 
            // opnLayoutPdt
            // 
            this.opnLayoutPdt.ColumnCount = 3;
            this.opnLayoutPdt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.opnLayoutPdt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutPdt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutPdt.Controls.Add(this.ogdDataPdt, 0, 1);
            this.opnLayoutPdt.Controls.Add(this.ocmAddPdt, 2, 0);
            this.opnLayoutPdt.Controls.Add(this.ocbSchPdtBy, 0, 0);
            this.opnLayoutPdt.Controls.Add(this.otbPdtScan, 1, 0);
            this.opnLayoutPdt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutPdt.Location = new System.Drawing.Point(6, 342);
            this.opnLayoutPdt.Margin = new System.Windows.Forms.Padding(5);
            this.opnLayoutPdt.Name = "opnLayoutPdt";
            this.opnLayoutPdt.RowCount = 2;
            this.opnLayoutPdt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutPdt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutPdt.Size = new System.Drawing.Size(656, 155);
            this.opnLayoutPdt.TabIndex = 48;
            // 
            // ogdDataPdt
            // 
            this.ogdDataPdt.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDataPdt.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDataPdt.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDataPdt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDataPdt.BackColor = System.Drawing.Color.White;
            this.ogdDataPdt.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataPdt.ColumnInfo = resources.GetString("ogdDataPdt.ColumnInfo");
            this.opnLayoutPdt.SetColumnSpan(this.ogdDataPdt, 3);
            this.ogdDataPdt.ExtendLastCol = true;
            this.ogdDataPdt.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDataPdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataPdt.Location = new System.Drawing.Point(0, 34);
            this.ogdDataPdt.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.ogdDataPdt.Name = "ogdDataPdt";
            this.ogdDataPdt.Rows.Count = 1;
            this.ogdDataPdt.Rows.MaxSize = 35;
            this.ogdDataPdt.Rows.MinSize = 35;
            this.ogdDataPdt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDataPdt.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.ogdDataPdt.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdDataPdt.Size = new System.Drawing.Size(656, 121);
            this.ogdDataPdt.StyleInfo = resources.GetString("ogdDataPdt.StyleInfo");
            this.ogdDataPdt.TabIndex = 17;
            this.ogdDataPdt.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ogdDataPdt_AfterEdit);
            this.ogdDataPdt.ComboCloseUp += new C1.Win.C1FlexGrid.RowColEventHandler(this.ogdDataPdt_ComboCloseUp);
            this.ogdDataPdt.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.ogdDataPdt_KeyPressEdit);
            this.ogdDataPdt.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.ogdDataPdt_CellChanged);
            this.ogdDataPdt.Click += new System.EventHandler(this.ogdDataPdt_Click);
            this.ogdDataPdt.DoubleClick += new System.EventHandler(this.ogdDataPdt_DoubleClick);
            this.ogdDataPdt.Resize += new System.EventHandler(this.ogdDataPdt_Resize);
            // 
            // ocmAddPdt
            // 
            this.ocmAddPdt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmAddPdt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAddPdt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmAddPdt.FlatAppearance.BorderSize = 0;
            this.ocmAddPdt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAddPdt.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Bold);
            this.ocmAddPdt.ForeColor = System.Drawing.Color.White;
            this.ocmAddPdt.Image = global::TeldeVan.Properties.Resources.C_KBDxSearchPdt;
            this.ocmAddPdt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmAddPdt.Location = new System.Drawing.Point(616, 0);
            this.ocmAddPdt.Margin = new System.Windows.Forms.Padding(0);
            this.ocmAddPdt.Name = "ocmAddPdt";
            this.ocmAddPdt.Size = new System.Drawing.Size(40, 29);
            this.ocmAddPdt.TabIndex = 46;
            this.ocmAddPdt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ocmAddPdt.UseVisualStyleBackColor = false;
            this.ocmAddPdt.Click += new System.EventHandler(this.ocmAddPdt_Click);
            // 
            // ocbSchPdtBy
            // 
            this.ocbSchPdtBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbSchPdtBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbSchPdtBy.FormattingEnabled = true;
            this.ocbSchPdtBy.Location = new System.Drawing.Point(0, 0);
            this.ocbSchPdtBy.Margin = new System.Windows.Forms.Padding(0);
            this.ocbSchPdtBy.Name = "ocbSchPdtBy";
            this.ocbSchPdtBy.Size = new System.Drawing.Size(140, 36);
            this.ocbSchPdtBy.TabIndex = 47;
            this.ocbSchPdtBy.Visible = false;
            // 
            // otbPdtScan
            // 
            this.otbPdtScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbPdtScan.Location = new System.Drawing.Point(140, 0);
            this.otbPdtScan.Margin = new System.Windows.Forms.Padding(0);
            this.otbPdtScan.Name = "otbPdtScan";
            this.otbPdtScan.Size = new System.Drawing.Size(476, 34);
            this.otbPdtScan.TabIndex = 48;
            this.otbPdtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbPdtScan_KeyDown);
            // 
            // opnLayoutSummary
            // 
            this.opnLayoutSummary.ColumnCount = 4;
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutSummary.Controls.Add(this.olaGrand, 2, 4);
            this.opnLayoutSummary.Controls.Add(this.olaTotal, 2, 2);
            this.opnLayoutSummary.Controls.Add(this.olaTitleGrand, 1, 4);
            this.opnLayoutSummary.Controls.Add(this.olaTitleTotalAmt, 1, 2);
            this.opnLayoutSummary.Controls.Add(this.otbTotalVat, 2, 1);
            this.opnLayoutSummary.Controls.Add(this.olaTitleRemark, 0, 0);
            this.opnLayoutSummary.Controls.Add(this.otbTotalVatable, 2, 0);
            this.opnLayoutSummary.Controls.Add(this.ocmDefTotalVat, 3, 1);
            this.opnLayoutSummary.Controls.Add(this.otbRemark, 0, 1);
            this.opnLayoutSummary.Controls.Add(this.ocmDefVatable, 3, 0);
            this.opnLayoutSummary.Controls.Add(this.olaTitleTotalVatable, 1, 0);
            this.opnLayoutSummary.Controls.Add(this.olaTitleTotalVat, 1, 1);
            this.opnLayoutSummary.Controls.Add(this.olaTitleTotalWhtAmt, 1, 3);
            this.opnLayoutSummary.Controls.Add(this.otbGrandTxt, 0, 4);
            this.opnLayoutSummary.Controls.Add(this.otbTotalWhtAmt, 2, 3);
            this.opnLayoutSummary.Controls.Add(this.ocmDefTotalWhtAmt, 3, 3);
            this.opnLayoutSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutSummary.Location = new System.Drawing.Point(6, 508);
            this.opnLayoutSummary.Margin = new System.Windows.Forms.Padding(5);
            this.opnLayoutSummary.Name = "opnLayoutSummary";
            this.opnLayoutSummary.RowCount = 5;
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutSummary.Size = new System.Drawing.Size(656, 148);
            this.opnLayoutSummary.TabIndex = 47;
            // 
            // olaGrand
            // 
            this.olaGrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaGrand.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaGrand.Location = new System.Drawing.Point(492, 116);
            this.olaGrand.Margin = new System.Windows.Forms.Padding(0);
            this.olaGrand.Name = "olaGrand";
            this.olaGrand.Size = new System.Drawing.Size(123, 32);
            this.olaGrand.TabIndex = 55;
            this.olaGrand.Text = "olaGrand";
            this.olaGrand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaTotal
            // 
            this.olaTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTotal.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaTotal.Location = new System.Drawing.Point(492, 58);
            this.olaTotal.Margin = new System.Windows.Forms.Padding(0);
            this.olaTotal.Name = "olaTotal";
            this.olaTotal.Size = new System.Drawing.Size(123, 29);
            this.olaTotal.TabIndex = 54;
            this.olaTotal.Text = "olaTotal";
            this.olaTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaTitleGrand
            // 
            this.olaTitleGrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleGrand.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaTitleGrand.Location = new System.Drawing.Point(338, 116);
            this.olaTitleGrand.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleGrand.Name = "olaTitleGrand";
            this.olaTitleGrand.Size = new System.Drawing.Size(154, 32);
            this.olaTitleGrand.TabIndex = 53;
            this.olaTitleGrand.Text = "olaTitleGrand";
            this.olaTitleGrand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleTotalAmt
            // 
            this.olaTitleTotalAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleTotalAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaTitleTotalAmt.Location = new System.Drawing.Point(338, 58);
            this.olaTitleTotalAmt.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleTotalAmt.Name = "olaTitleTotalAmt";
            this.olaTitleTotalAmt.Size = new System.Drawing.Size(154, 29);
            this.olaTitleTotalAmt.TabIndex = 51;
            this.olaTitleTotalAmt.Text = "olaTitleTotal";
            this.olaTitleTotalAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbTotalVat
            // 
            this.otbTotalVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbTotalVat.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbTotalVat.Location = new System.Drawing.Point(492, 29);
            this.otbTotalVat.Margin = new System.Windows.Forms.Padding(0);
            this.otbTotalVat.Name = "otbTotalVat";
            this.otbTotalVat.Size = new System.Drawing.Size(123, 34);
            this.otbTotalVat.TabIndex = 46;
            this.otbTotalVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.otbTotalVat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbTotalVatable_KeyDown);
            this.otbTotalVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otbTotalVat_KeyPress);
            // 
            // olaTitleRemark
            // 
            this.olaTitleRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleRemark.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleRemark.Location = new System.Drawing.Point(0, 0);
            this.olaTitleRemark.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleRemark.Name = "olaTitleRemark";
            this.olaTitleRemark.Size = new System.Drawing.Size(338, 29);
            this.olaTitleRemark.TabIndex = 16;
            this.olaTitleRemark.Text = "olaTitleRemark";
            this.olaTitleRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbTotalVatable
            // 
            this.otbTotalVatable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbTotalVatable.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbTotalVatable.Location = new System.Drawing.Point(492, 0);
            this.otbTotalVatable.Margin = new System.Windows.Forms.Padding(0);
            this.otbTotalVatable.Name = "otbTotalVatable";
            this.otbTotalVatable.Size = new System.Drawing.Size(123, 34);
            this.otbTotalVatable.TabIndex = 45;
            this.otbTotalVatable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.otbTotalVatable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbTotalVatable_KeyDown);
            this.otbTotalVatable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otbTotalVatable_KeyPress);
            // 
            // ocmDefTotalVat
            // 
            this.ocmDefTotalVat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmDefTotalVat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmDefTotalVat.BackgroundImage = global::TeldeVan.Properties.Resources.Refresh_32;
            this.ocmDefTotalVat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmDefTotalVat.FlatAppearance.BorderSize = 0;
            this.ocmDefTotalVat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmDefTotalVat.Location = new System.Drawing.Point(615, 29);
            this.ocmDefTotalVat.Margin = new System.Windows.Forms.Padding(0);
            this.ocmDefTotalVat.Name = "ocmDefTotalVat";
            this.ocmDefTotalVat.Size = new System.Drawing.Size(40, 29);
            this.ocmDefTotalVat.TabIndex = 49;
            this.ocmDefTotalVat.UseVisualStyleBackColor = false;
            this.ocmDefTotalVat.Click += new System.EventHandler(this.ocmDefTotalVat_Click);
            // 
            // otbRemark
            // 
            this.otbRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbRemark.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.otbRemark.Location = new System.Drawing.Point(0, 29);
            this.otbRemark.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbRemark.MaxLength = 200;
            this.otbRemark.Multiline = true;
            this.otbRemark.Name = "otbRemark";
            this.opnLayoutSummary.SetRowSpan(this.otbRemark, 3);
            this.otbRemark.Size = new System.Drawing.Size(333, 87);
            this.otbRemark.TabIndex = 34;
            // 
            // ocmDefVatable
            // 
            this.ocmDefVatable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmDefVatable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmDefVatable.BackgroundImage = global::TeldeVan.Properties.Resources.Refresh_32;
            this.ocmDefVatable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmDefVatable.FlatAppearance.BorderSize = 0;
            this.ocmDefVatable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmDefVatable.Location = new System.Drawing.Point(615, 0);
            this.ocmDefVatable.Margin = new System.Windows.Forms.Padding(0);
            this.ocmDefVatable.Name = "ocmDefVatable";
            this.ocmDefVatable.Size = new System.Drawing.Size(40, 29);
            this.ocmDefVatable.TabIndex = 48;
            this.ocmDefVatable.UseVisualStyleBackColor = false;
            this.ocmDefVatable.Click += new System.EventHandler(this.ocmDefTotalAmt_Click);
            // 
            // olaTitleTotalVatable
            // 
            this.olaTitleTotalVatable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleTotalVatable.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleTotalVatable.Location = new System.Drawing.Point(338, 0);
            this.olaTitleTotalVatable.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleTotalVatable.Name = "olaTitleTotalVatable";
            this.olaTitleTotalVatable.Size = new System.Drawing.Size(154, 29);
            this.olaTitleTotalVatable.TabIndex = 19;
            this.olaTitleTotalVatable.Text = "olaTitleTotalVatable";
            this.olaTitleTotalVatable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleTotalVat
            // 
            this.olaTitleTotalVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleTotalVat.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleTotalVat.Location = new System.Drawing.Point(338, 29);
            this.olaTitleTotalVat.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleTotalVat.Name = "olaTitleTotalVat";
            this.olaTitleTotalVat.Size = new System.Drawing.Size(154, 29);
            this.olaTitleTotalVat.TabIndex = 39;
            this.olaTitleTotalVat.Text = "olaTitleTotalVat";
            this.olaTitleTotalVat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleTotalWhtAmt
            // 
            this.olaTitleTotalWhtAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleTotalWhtAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaTitleTotalWhtAmt.Location = new System.Drawing.Point(338, 87);
            this.olaTitleTotalWhtAmt.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleTotalWhtAmt.Name = "olaTitleTotalWhtAmt";
            this.olaTitleTotalWhtAmt.Size = new System.Drawing.Size(154, 29);
            this.olaTitleTotalWhtAmt.TabIndex = 37;
            this.olaTitleTotalWhtAmt.Text = "olaTitleTotalWhtAmt";
            this.olaTitleTotalWhtAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbGrandTxt
            // 
            this.otbGrandTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbGrandTxt.BackColor = System.Drawing.Color.LightGray;
            this.otbGrandTxt.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.otbGrandTxt.Location = new System.Drawing.Point(0, 117);
            this.otbGrandTxt.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbGrandTxt.Name = "otbGrandTxt";
            this.otbGrandTxt.ReadOnly = true;
            this.otbGrandTxt.Size = new System.Drawing.Size(333, 30);
            this.otbGrandTxt.TabIndex = 36;
            this.otbGrandTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // otbTotalWhtAmt
            // 
            this.otbTotalWhtAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbTotalWhtAmt.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbTotalWhtAmt.Location = new System.Drawing.Point(492, 87);
            this.otbTotalWhtAmt.Margin = new System.Windows.Forms.Padding(0);
            this.otbTotalWhtAmt.Name = "otbTotalWhtAmt";
            this.otbTotalWhtAmt.Size = new System.Drawing.Size(123, 34);
            this.otbTotalWhtAmt.TabIndex = 56;
            this.otbTotalWhtAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.otbTotalWhtAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbTotalWhtAmt_KeyDown);
            this.otbTotalWhtAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otbTotalWhtAmt_KeyPress);
            // 
            // ocmDefTotalWhtAmt
            // 
            this.ocmDefTotalWhtAmt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmDefTotalWhtAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmDefTotalWhtAmt.BackgroundImage = global::TeldeVan.Properties.Resources.Refresh_32;
            this.ocmDefTotalWhtAmt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmDefTotalWhtAmt.FlatAppearance.BorderSize = 0;
            this.ocmDefTotalWhtAmt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmDefTotalWhtAmt.Location = new System.Drawing.Point(615, 87);
            this.ocmDefTotalWhtAmt.Margin = new System.Windows.Forms.Padding(0);
            this.ocmDefTotalWhtAmt.Name = "ocmDefTotalWhtAmt";
            this.ocmDefTotalWhtAmt.Size = new System.Drawing.Size(40, 29);
            this.ocmDefTotalWhtAmt.TabIndex = 57;
            this.ocmDefTotalWhtAmt.UseVisualStyleBackColor = false;
            this.ocmDefTotalWhtAmt.Click += new System.EventHandler(this.ocmDefTotalWhtAmt_Click);
            // 
            // oucPanelPin
            // 
            this.oucPanelPin.BackColor = System.Drawing.SystemColors.Control;
            this.oucPanelPin.Controls.Add(this.opnLayoutLeft);
            this.oucPanelPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oucPanelPin.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.oucPanelPin.Location = new System.Drawing.Point(0, 0);
            this.oucPanelPin.Margin = new System.Windows.Forms.Padding(0);
            this.oucPanelPin.Name = "oucPanelPin";
            this.oucPanelPin.Size = new System.Drawing.Size(300, 668);
            this.oucPanelPin.TabIndex = 7;
            this.oucPanelPin.tW_Text = "olaTabPinTitle";
            // 
            // opnLayoutLeft
            // 
            this.opnLayoutLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutLeft.AutoScroll = true;
            this.opnLayoutLeft.BackColor = System.Drawing.Color.White;
            this.opnLayoutLeft.Controls.Add(this.oucDocument);
            this.opnLayoutLeft.Controls.Add(this.oucRefDocument);
            this.opnLayoutLeft.Controls.Add(this.oucFileAttach);
            this.opnLayoutLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.opnLayoutLeft.Location = new System.Drawing.Point(0, 30);
            this.opnLayoutLeft.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutLeft.Name = "opnLayoutLeft";
            this.opnLayoutLeft.Size = new System.Drawing.Size(300, 638);
            this.opnLayoutLeft.TabIndex = 7;
            this.opnLayoutLeft.WrapContents = false;
            // 
            // oucDocument
            // 
            this.oucDocument.AutoSize = true;
            this.oucDocument.BackColor = System.Drawing.Color.White;
            this.oucDocument.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oucDocument.bW_Open = true;
            this.oucDocument.Controls.Add(this.opnLayoutDocDate);
            this.oucDocument.Controls.Add(this.olaStaDoc);
            this.oucDocument.Controls.Add(this.olaTitleStaDoc);
            this.oucDocument.Controls.Add(this.olaTitleDocNo);
            this.oucDocument.Controls.Add(this.otbDocNo);
            this.oucDocument.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.oucDocument.Location = new System.Drawing.Point(5, 5);
            this.oucDocument.Margin = new System.Windows.Forms.Padding(5);
            this.oucDocument.Name = "oucDocument";
            this.oucDocument.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.oucDocument.Size = new System.Drawing.Size(272, 197);
            this.oucDocument.TabIndex = 5;
            this.oucDocument.tW_Text = "Document";
            // 
            // opnLayoutDocDate
            // 
            this.opnLayoutDocDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutDocDate.ColumnCount = 2;
            this.opnLayoutDocDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutDocDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutDocDate.Controls.Add(this.otbDocDate, 0, 1);
            this.opnLayoutDocDate.Controls.Add(this.otbDocTime, 0, 1);
            this.opnLayoutDocDate.Controls.Add(this.olaTitleDocTime, 1, 0);
            this.opnLayoutDocDate.Controls.Add(this.olaTitleDocDate, 0, 0);
            this.opnLayoutDocDate.Location = new System.Drawing.Point(0, 100);
            this.opnLayoutDocDate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.opnLayoutDocDate.Name = "opnLayoutDocDate";
            this.opnLayoutDocDate.RowCount = 2;
            this.opnLayoutDocDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnLayoutDocDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.opnLayoutDocDate.Size = new System.Drawing.Size(270, 59);
            this.opnLayoutDocDate.TabIndex = 35;
            // 
            // otbDocDate
            // 
            this.otbDocDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbDocDate.BackColor = System.Drawing.Color.Gainsboro;
            this.otbDocDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.otbDocDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbDocDate.Location = new System.Drawing.Point(5, 25);
            this.otbDocDate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.otbDocDate.Name = "otbDocDate";
            this.otbDocDate.ReadOnly = true;
            this.otbDocDate.Size = new System.Drawing.Size(125, 34);
            this.otbDocDate.TabIndex = 23;
            this.otbDocDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // otbDocTime
            // 
            this.otbDocTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbDocTime.BackColor = System.Drawing.Color.Gainsboro;
            this.otbDocTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.otbDocTime.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbDocTime.Location = new System.Drawing.Point(135, 25);
            this.otbDocTime.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbDocTime.Name = "otbDocTime";
            this.otbDocTime.ReadOnly = true;
            this.otbDocTime.Size = new System.Drawing.Size(130, 34);
            this.otbDocTime.TabIndex = 22;
            this.otbDocTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olaTitleDocTime
            // 
            this.olaTitleDocTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleDocTime.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleDocTime.Location = new System.Drawing.Point(135, 0);
            this.olaTitleDocTime.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleDocTime.Name = "olaTitleDocTime";
            this.olaTitleDocTime.Size = new System.Drawing.Size(135, 25);
            this.olaTitleDocTime.TabIndex = 21;
            this.olaTitleDocTime.Text = "Time";
            this.olaTitleDocTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleDocDate
            // 
            this.olaTitleDocDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleDocDate.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleDocDate.Location = new System.Drawing.Point(5, 0);
            this.olaTitleDocDate.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.olaTitleDocDate.Name = "olaTitleDocDate";
            this.olaTitleDocDate.Size = new System.Drawing.Size(130, 25);
            this.olaTitleDocDate.TabIndex = 20;
            this.olaTitleDocDate.Text = "Sale Date";
            this.olaTitleDocDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaStaDoc
            // 
            this.olaStaDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaStaDoc.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaStaDoc.Location = new System.Drawing.Point(151, 162);
            this.olaStaDoc.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaStaDoc.Name = "olaStaDoc";
            this.olaStaDoc.Size = new System.Drawing.Size(114, 21);
            this.olaStaDoc.TabIndex = 25;
            this.olaStaDoc.Text = "olaStaDoc";
            this.olaStaDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaTitleStaDoc
            // 
            this.olaTitleStaDoc.AutoSize = true;
            this.olaTitleStaDoc.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaTitleStaDoc.Location = new System.Drawing.Point(2, 162);
            this.olaTitleStaDoc.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleStaDoc.Name = "olaTitleStaDoc";
            this.olaTitleStaDoc.Size = new System.Drawing.Size(130, 28);
            this.olaTitleStaDoc.TabIndex = 24;
            this.olaTitleStaDoc.Text = "olaTitleStaDoc";
            // 
            // olaTitleDocNo
            // 
            this.olaTitleDocNo.AutoSize = true;
            this.olaTitleDocNo.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleDocNo.Location = new System.Drawing.Point(1, 45);
            this.olaTitleDocNo.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.olaTitleDocNo.Name = "olaTitleDocNo";
            this.olaTitleDocNo.Size = new System.Drawing.Size(124, 25);
            this.olaTitleDocNo.TabIndex = 21;
            this.olaTitleDocNo.Text = "olaTitleDocNo";
            // 
            // otbDocNo
            // 
            this.otbDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbDocNo.BackColor = System.Drawing.Color.Gainsboro;
            this.otbDocNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.otbDocNo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbDocNo.Location = new System.Drawing.Point(5, 66);
            this.otbDocNo.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.otbDocNo.Name = "otbDocNo";
            this.otbDocNo.ReadOnly = true;
            this.otbDocNo.Size = new System.Drawing.Size(260, 34);
            this.otbDocNo.TabIndex = 20;
            // 
            // oucRefDocument
            // 
            this.oucRefDocument.AutoSize = true;
            this.oucRefDocument.BackColor = System.Drawing.Color.White;
            this.oucRefDocument.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oucRefDocument.bW_Open = true;
            this.oucRefDocument.Controls.Add(this.odtRefExtDate);
            this.oucRefDocument.Controls.Add(this.olaTitleRefExtDate);
            this.oucRefDocument.Controls.Add(this.otbRefExt);
            this.oucRefDocument.Controls.Add(this.olaTitleRefExt);
            this.oucRefDocument.Controls.Add(this.olaTitleSqDocDate);
            this.oucRefDocument.Controls.Add(this.odtSqDocDate);
            this.oucRefDocument.Controls.Add(this.ocmSchSQ);
            this.oucRefDocument.Controls.Add(this.otbSQDocNo);
            this.oucRefDocument.Controls.Add(this.olaTitleSqDoc);
            this.oucRefDocument.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.oucRefDocument.Location = new System.Drawing.Point(5, 212);
            this.oucRefDocument.Margin = new System.Windows.Forms.Padding(5);
            this.oucRefDocument.Name = "oucRefDocument";
            this.oucRefDocument.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.oucRefDocument.Size = new System.Drawing.Size(272, 266);
            this.oucRefDocument.TabIndex = 2;
            this.oucRefDocument.tW_Text = "Reference";
            // 
            // odtRefExtDate
            // 
            this.odtRefExtDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.odtRefExtDate.CustomFormat = "dd/MM/yyyy";
            this.odtRefExtDate.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.odtRefExtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odtRefExtDate.Location = new System.Drawing.Point(5, 225);
            this.odtRefExtDate.Margin = new System.Windows.Forms.Padding(0);
            this.odtRefExtDate.Name = "odtRefExtDate";
            this.odtRefExtDate.Size = new System.Drawing.Size(260, 34);
            this.odtRefExtDate.TabIndex = 34;
            // 
            // olaTitleRefExtDate
            // 
            this.olaTitleRefExtDate.AutoSize = true;
            this.olaTitleRefExtDate.ForeColor = System.Drawing.Color.Blue;
            this.olaTitleRefExtDate.Location = new System.Drawing.Point(1, 204);
            this.olaTitleRefExtDate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleRefExtDate.Name = "olaTitleRefExtDate";
            this.olaTitleRefExtDate.Size = new System.Drawing.Size(161, 28);
            this.olaTitleRefExtDate.TabIndex = 33;
            this.olaTitleRefExtDate.Text = "olaTitleRefExtDate";
            // 
            // otbRefExt
            // 
            this.otbRefExt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbRefExt.BackColor = System.Drawing.SystemColors.Window;
            this.otbRefExt.Location = new System.Drawing.Point(5, 172);
            this.otbRefExt.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.otbRefExt.MaxLength = 20;
            this.otbRefExt.Name = "otbRefExt";
            this.otbRefExt.Size = new System.Drawing.Size(260, 34);
            this.otbRefExt.TabIndex = 32;
            // 
            // olaTitleRefExt
            // 
            this.olaTitleRefExt.AutoSize = true;
            this.olaTitleRefExt.ForeColor = System.Drawing.Color.Blue;
            this.olaTitleRefExt.Location = new System.Drawing.Point(1, 151);
            this.olaTitleRefExt.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleRefExt.Name = "olaTitleRefExt";
            this.olaTitleRefExt.Size = new System.Drawing.Size(122, 28);
            this.olaTitleRefExt.TabIndex = 31;
            this.olaTitleRefExt.Text = "olaTitleRefExt";
            // 
            // olaTitleSqDocDate
            // 
            this.olaTitleSqDocDate.AutoSize = true;
            this.olaTitleSqDocDate.Location = new System.Drawing.Point(1, 98);
            this.olaTitleSqDocDate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleSqDocDate.Name = "olaTitleSqDocDate";
            this.olaTitleSqDocDate.Size = new System.Drawing.Size(171, 28);
            this.olaTitleSqDocDate.TabIndex = 30;
            this.olaTitleSqDocDate.Text = "olaTitleJobOrdDate";
            // 
            // odtSqDocDate
            // 
            this.odtSqDocDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.odtSqDocDate.CustomFormat = "dd/MM/yyyy";
            this.odtSqDocDate.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.odtSqDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odtSqDocDate.Location = new System.Drawing.Point(5, 119);
            this.odtSqDocDate.Margin = new System.Windows.Forms.Padding(0);
            this.odtSqDocDate.Name = "odtSqDocDate";
            this.odtSqDocDate.Size = new System.Drawing.Size(260, 34);
            this.odtSqDocDate.TabIndex = 29;
            this.odtSqDocDate.Value = new System.DateTime(2021, 11, 1, 2, 35, 14, 0);
            // 
            // ocmSchSQ
            // 
            this.ocmSchSQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchSQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchSQ.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchSQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchSQ.FlatAppearance.BorderSize = 0;
            this.ocmSchSQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchSQ.Location = new System.Drawing.Point(225, 66);
            this.ocmSchSQ.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchSQ.Name = "ocmSchSQ";
            this.ocmSchSQ.Size = new System.Drawing.Size(40, 29);
            this.ocmSchSQ.TabIndex = 28;
            this.ocmSchSQ.UseVisualStyleBackColor = false;
            this.ocmSchSQ.Click += new System.EventHandler(this.ocmSchSQ_Click);
            // 
            // otbSQDocNo
            // 
            this.otbSQDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbSQDocNo.BackColor = System.Drawing.SystemColors.Control;
            this.otbSQDocNo.Location = new System.Drawing.Point(5, 66);
            this.otbSQDocNo.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.otbSQDocNo.Name = "otbSQDocNo";
            this.otbSQDocNo.ReadOnly = true;
            this.otbSQDocNo.Size = new System.Drawing.Size(220, 34);
            this.otbSQDocNo.TabIndex = 27;
            // 
            // olaTitleSqDoc
            // 
            this.olaTitleSqDoc.AutoSize = true;
            this.olaTitleSqDoc.Location = new System.Drawing.Point(1, 45);
            this.olaTitleSqDoc.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleSqDoc.Name = "olaTitleSqDoc";
            this.olaTitleSqDoc.Size = new System.Drawing.Size(125, 28);
            this.olaTitleSqDoc.TabIndex = 26;
            this.olaTitleSqDoc.Text = "olaTitleSqDoc";
            // 
            // oucFileAttach
            // 
            this.oucFileAttach.AutoSize = true;
            this.oucFileAttach.BackColor = System.Drawing.Color.White;
            this.oucFileAttach.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oucFileAttach.bW_Open = true;
            this.oucFileAttach.Controls.Add(this.ogdDataAttach);
            this.oucFileAttach.Controls.Add(this.olaTitleFileAttach);
            this.oucFileAttach.Controls.Add(this.ocmAddAttach);
            this.oucFileAttach.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.oucFileAttach.Location = new System.Drawing.Point(5, 488);
            this.oucFileAttach.Margin = new System.Windows.Forms.Padding(5);
            this.oucFileAttach.Name = "oucFileAttach";
            this.oucFileAttach.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.oucFileAttach.Size = new System.Drawing.Size(272, 287);
            this.oucFileAttach.TabIndex = 3;
            this.oucFileAttach.tW_Text = "File Attach";
            // 
            // ogdDataAttach
            // 
            this.ogdDataAttach.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDataAttach.AllowEditing = false;
            this.ogdDataAttach.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDataAttach.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDataAttach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDataAttach.BackColor = System.Drawing.Color.White;
            this.ogdDataAttach.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataAttach.ColumnInfo = resources.GetString("ogdDataAttach.ColumnInfo");
            this.ogdDataAttach.ExtendLastCol = true;
            this.ogdDataAttach.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDataAttach.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataAttach.Location = new System.Drawing.Point(5, 80);
            this.ogdDataAttach.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ogdDataAttach.Name = "ogdDataAttach";
            this.ogdDataAttach.Rows.Count = 1;
            this.ogdDataAttach.Rows.MaxSize = 35;
            this.ogdDataAttach.Rows.MinSize = 35;
            this.ogdDataAttach.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDataAttach.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.ogdDataAttach.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdDataAttach.Size = new System.Drawing.Size(260, 200);
            this.ogdDataAttach.StyleInfo = resources.GetString("ogdDataAttach.StyleInfo");
            this.ogdDataAttach.TabIndex = 35;
            this.ogdDataAttach.EnterCell += new System.EventHandler(this.ogdDataAttach_EnterCell);
            this.ogdDataAttach.DoubleClick += new System.EventHandler(this.ogdDataAttach_DoubleClick_1);
            // 
            // olaTitleFileAttach
            // 
            this.olaTitleFileAttach.AutoSize = true;
            this.olaTitleFileAttach.Location = new System.Drawing.Point(1, 51);
            this.olaTitleFileAttach.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleFileAttach.Name = "olaTitleFileAttach";
            this.olaTitleFileAttach.Size = new System.Drawing.Size(153, 28);
            this.olaTitleFileAttach.TabIndex = 34;
            this.olaTitleFileAttach.Text = "olaTitleFileAttach";
            // 
            // ocmAddAttach
            // 
            this.ocmAddAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmAddAttach.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAddAttach.BackgroundImage = global::TeldeVan.Properties.Resources.AddCirW_32;
            this.ocmAddAttach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmAddAttach.FlatAppearance.BorderSize = 0;
            this.ocmAddAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAddAttach.Location = new System.Drawing.Point(225, 45);
            this.ocmAddAttach.Margin = new System.Windows.Forms.Padding(0);
            this.ocmAddAttach.Name = "ocmAddAttach";
            this.ocmAddAttach.Size = new System.Drawing.Size(40, 32);
            this.ocmAddAttach.TabIndex = 20;
            this.ocmAddAttach.UseVisualStyleBackColor = false;
            this.ocmAddAttach.Click += new System.EventHandler(this.ocmAddAttach_Click);
            // 
            // opnHDPage
            // 
            this.opnHDPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHDPage.Controls.Add(this.opbIcon);
            this.opnHDPage.Controls.Add(this.olaTitle);
            this.opnHDPage.Controls.Add(this.opnTopButton);
            this.opnHDPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHDPage.Location = new System.Drawing.Point(0, 0);
            this.opnHDPage.Name = "opnHDPage";
            this.opnHDPage.Size = new System.Drawing.Size(974, 50);
            this.opnHDPage.TabIndex = 4;
            // 
            // opbIcon
            // 
            this.opbIcon.Location = new System.Drawing.Point(5, 5);
            this.opbIcon.Name = "opbIcon";
            this.opbIcon.Size = new System.Drawing.Size(40, 40);
            this.opbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbIcon.TabIndex = 3;
            this.opbIcon.TabStop = false;
            // 
            // olaTitle
            // 
            this.olaTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.olaTitle.AutoSize = true;
            this.olaTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.olaTitle.ForeColor = System.Drawing.Color.White;
            this.olaTitle.Location = new System.Drawing.Point(55, 8);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Size = new System.Drawing.Size(105, 37);
            this.olaTitle.TabIndex = 1;
            this.olaTitle.Text = "olaTitle";
            // 
            // opnTopButton
            // 
            this.opnTopButton.Controls.Add(this.ocmApprove);
            this.opnTopButton.Controls.Add(this.ocmPrint);
            this.opnTopButton.Controls.Add(this.ocmCancel);
            this.opnTopButton.Controls.Add(this.ocmSchDoc);
            this.opnTopButton.Controls.Add(this.ocmNewDoc);
            this.opnTopButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnTopButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.opnTopButton.Location = new System.Drawing.Point(0, 0);
            this.opnTopButton.Margin = new System.Windows.Forms.Padding(0);
            this.opnTopButton.Name = "opnTopButton";
            this.opnTopButton.Size = new System.Drawing.Size(974, 50);
            this.opnTopButton.TabIndex = 11;
            // 
            // ocmApprove
            // 
            this.ocmApprove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmApprove.BackgroundImage = global::TeldeVan.Properties.Resources.AcceptCirW_24;
            this.ocmApprove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmApprove.FlatAppearance.BorderSize = 0;
            this.ocmApprove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmApprove.Location = new System.Drawing.Point(924, 0);
            this.ocmApprove.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmApprove.Name = "ocmApprove";
            this.ocmApprove.Size = new System.Drawing.Size(50, 50);
            this.ocmApprove.TabIndex = 7;
            this.ocmApprove.UseVisualStyleBackColor = true;
            this.ocmApprove.EnabledChanged += new System.EventHandler(this.ocmApprove_EnabledChanged);
            this.ocmApprove.Click += new System.EventHandler(this.ocmApprove_Click);
            // 
            // ocmPrint
            // 
            this.ocmPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmPrint.BackgroundImage = global::TeldeVan.Properties.Resources.PrintW_32;
            this.ocmPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmPrint.FlatAppearance.BorderSize = 0;
            this.ocmPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPrint.Location = new System.Drawing.Point(864, 0);
            this.ocmPrint.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmPrint.Name = "ocmPrint";
            this.ocmPrint.Size = new System.Drawing.Size(50, 50);
            this.ocmPrint.TabIndex = 6;
            this.ocmPrint.UseVisualStyleBackColor = true;
            this.ocmPrint.EnabledChanged += new System.EventHandler(this.ocmPrint_EnabledChanged);
            this.ocmPrint.Click += new System.EventHandler(this.ocmPrint_Click);
            // 
            // ocmCancel
            // 
            this.ocmCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmCancel.BackgroundImage = global::TeldeVan.Properties.Resources.CancelCirW_24;
            this.ocmCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmCancel.FlatAppearance.BorderSize = 0;
            this.ocmCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmCancel.Location = new System.Drawing.Point(804, 0);
            this.ocmCancel.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmCancel.Name = "ocmCancel";
            this.ocmCancel.Size = new System.Drawing.Size(50, 50);
            this.ocmCancel.TabIndex = 8;
            this.ocmCancel.UseVisualStyleBackColor = true;
            this.ocmCancel.EnabledChanged += new System.EventHandler(this.ocmCancel_EnabledChanged);
            this.ocmCancel.Click += new System.EventHandler(this.ocmCancel_Click);
            // 
            // ocmSchDoc
            // 
            this.ocmSchDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchDoc.BackgroundImage = global::TeldeVan.Properties.Resources.CstSearch;
            this.ocmSchDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmSchDoc.FlatAppearance.BorderSize = 0;
            this.ocmSchDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchDoc.Location = new System.Drawing.Point(744, 0);
            this.ocmSchDoc.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmSchDoc.Name = "ocmSchDoc";
            this.ocmSchDoc.Size = new System.Drawing.Size(50, 50);
            this.ocmSchDoc.TabIndex = 15;
            this.ocmSchDoc.UseVisualStyleBackColor = true;
            this.ocmSchDoc.Click += new System.EventHandler(this.ocmSchDoc_Click);
            // 
            // ocmNewDoc
            // 
            this.ocmNewDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmNewDoc.BackgroundImage = global::TeldeVan.Properties.Resources.AddCirW_32;
            this.ocmNewDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmNewDoc.FlatAppearance.BorderSize = 0;
            this.ocmNewDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmNewDoc.Location = new System.Drawing.Point(684, 0);
            this.ocmNewDoc.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmNewDoc.Name = "ocmNewDoc";
            this.ocmNewDoc.Size = new System.Drawing.Size(50, 50);
            this.ocmNewDoc.TabIndex = 16;
            this.ocmNewDoc.UseVisualStyleBackColor = true;
            this.ocmNewDoc.Click += new System.EventHandler(this.ocmNewDoc_Click);
            // 
            // opnHDMenu
            // 
            this.opnHDMenu.BackColor = System.Drawing.Color.Transparent;
            this.opnHDMenu.Controls.Add(this.opnHDMenuBar);
            this.opnHDMenu.Controls.Add(this.opnHDUser);
            this.opnHDMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHDMenu.Location = new System.Drawing.Point(50, 0);
            this.opnHDMenu.Margin = new System.Windows.Forms.Padding(0);
            this.opnHDMenu.Name = "opnHDMenu";
            this.opnHDMenu.Size = new System.Drawing.Size(974, 50);
            this.opnHDMenu.TabIndex = 17;
            // 
            // opnHDMenuBar
            // 
            this.opnHDMenuBar.Controls.Add(this.opbLogo);
            this.opnHDMenuBar.Controls.Add(this.olaBranch);
            this.opnHDMenuBar.Controls.Add(this.opbHome);
            this.opnHDMenuBar.Controls.Add(this.olaTitleHD);
            this.opnHDMenuBar.Controls.Add(this.opbPOS);
            this.opnHDMenuBar.Controls.Add(this.olaPosCode);
            this.opnHDMenuBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnHDMenuBar.Location = new System.Drawing.Point(0, 0);
            this.opnHDMenuBar.Name = "opnHDMenuBar";
            this.opnHDMenuBar.Size = new System.Drawing.Size(694, 50);
            this.opnHDMenuBar.TabIndex = 25;
            // 
            // opbLogo
            // 
            this.opbLogo.Location = new System.Drawing.Point(0, 0);
            this.opbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.opbLogo.Name = "opbLogo";
            this.opbLogo.Size = new System.Drawing.Size(100, 50);
            this.opbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbLogo.TabIndex = 27;
            this.opbLogo.TabStop = false;
            this.opbLogo.Visible = false;
            // 
            // olaBranch
            // 
            this.olaBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.olaBranch.AutoSize = true;
            this.olaBranch.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaBranch.Location = new System.Drawing.Point(103, 0);
            this.olaBranch.Name = "olaBranch";
            this.olaBranch.Size = new System.Drawing.Size(80, 50);
            this.olaBranch.TabIndex = 30;
            this.olaBranch.Text = "olaBranch";
            this.olaBranch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbHome
            // 
            this.opbHome.Location = new System.Drawing.Point(186, 0);
            this.opbHome.Margin = new System.Windows.Forms.Padding(0);
            this.opbHome.Name = "opbHome";
            this.opbHome.Size = new System.Drawing.Size(35, 50);
            this.opbHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbHome.TabIndex = 33;
            this.opbHome.TabStop = false;
            // 
            // olaTitleHD
            // 
            this.olaTitleHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.olaTitleHD.AutoSize = true;
            this.olaTitleHD.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleHD.Location = new System.Drawing.Point(221, 0);
            this.olaTitleHD.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleHD.Name = "olaTitleHD";
            this.olaTitleHD.Size = new System.Drawing.Size(83, 50);
            this.olaTitleHD.TabIndex = 34;
            this.olaTitleHD.Text = "olaTitleHD";
            this.olaTitleHD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbPOS
            // 
            this.opbPOS.Image = global::TeldeVan.Properties.Resources.Online_32;
            this.opbPOS.Location = new System.Drawing.Point(304, 0);
            this.opbPOS.Margin = new System.Windows.Forms.Padding(0);
            this.opbPOS.Name = "opbPOS";
            this.opbPOS.Size = new System.Drawing.Size(35, 50);
            this.opbPOS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.opbPOS.TabIndex = 31;
            this.opbPOS.TabStop = false;
            // 
            // olaPosCode
            // 
            this.olaPosCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.olaPosCode.AutoSize = true;
            this.olaPosCode.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPosCode.Location = new System.Drawing.Point(339, 0);
            this.olaPosCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaPosCode.Name = "olaPosCode";
            this.olaPosCode.Size = new System.Drawing.Size(96, 50);
            this.olaPosCode.TabIndex = 32;
            this.olaPosCode.Text = "olaPosCode";
            this.olaPosCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnHDUser
            // 
            this.opnHDUser.BackColor = System.Drawing.Color.White;
            this.opnHDUser.Controls.Add(this.olaUsrName);
            this.opnHDUser.Controls.Add(this.opbUsr);
            this.opnHDUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.opnHDUser.Location = new System.Drawing.Point(694, 0);
            this.opnHDUser.Margin = new System.Windows.Forms.Padding(0);
            this.opnHDUser.Name = "opnHDUser";
            this.opnHDUser.Size = new System.Drawing.Size(280, 50);
            this.opnHDUser.TabIndex = 24;
            // 
            // olaUsrName
            // 
            this.olaUsrName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.olaUsrName.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaUsrName.Location = new System.Drawing.Point(63, 0);
            this.olaUsrName.Name = "olaUsrName";
            this.olaUsrName.Size = new System.Drawing.Size(161, 50);
            this.olaUsrName.TabIndex = 23;
            this.olaUsrName.Text = "olaUsrName";
            this.olaUsrName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opbUsr
            // 
            this.opbUsr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.opbUsr.BackgroundImage = global::TeldeVan.Properties.Resources.DefaultUser_256;
            this.opbUsr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.opbUsr.Location = new System.Drawing.Point(230, 0);
            this.opbUsr.Name = "opbUsr";
            this.opbUsr.Size = new System.Drawing.Size(50, 50);
            this.opbUsr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbUsr.TabIndex = 0;
            this.opbUsr.TabStop = false;
            // 
            // wWhTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 28F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.opnMenu);
            this.Controls.Add(this.opnPage);
            this.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(1022, 726);
            this.Name = "wWhTax";
            this.Text = "wWthHdnTax";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.opnMenu.ResumeLayout(false);
            this.opnPage.ResumeLayout(false);
            this.opnBody.ResumeLayout(false);
            this.opnLayoutContent.ResumeLayout(false);
            this.opnLayoutRight.ResumeLayout(false);
            this.opnLayoutAddress.ResumeLayout(false);
            this.opnLayoutAddress.PerformLayout();
            this.otaAddress.ResumeLayout(false);
            this.otaTabAddrV1.ResumeLayout(false);
            this.opnLayoutAddrV1.ResumeLayout(false);
            this.opnLayoutAddrV1Right.ResumeLayout(false);
            this.opnLayoutAddrV1Right.PerformLayout();
            this.opnLayoutAddrV1Left.ResumeLayout(false);
            this.opnLayoutAddrV1Left.PerformLayout();
            this.otaTabAddrV2.ResumeLayout(false);
            this.opnLayoutAddrV2.ResumeLayout(false);
            this.opnLayoutAddrV2Left.ResumeLayout(false);
            this.opnLayoutAddrV2Left.PerformLayout();
            this.opnLayoutAddrV2Right.ResumeLayout(false);
            this.opnLayoutAddrV2Right.PerformLayout();
            this.opnLayoutAddrCst.ResumeLayout(false);
            this.opnLayoutAddrCstRight.ResumeLayout(false);
            this.opnLayoutAddrCstRight.PerformLayout();
            this.opnLayoutAddrCstLeft.ResumeLayout(false);
            this.opnLayoutAddrCstLeft.PerformLayout();
            this.opnLayoutPdt.ResumeLayout(false);
            this.opnLayoutPdt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataPdt)).EndInit();
            this.opnLayoutSummary.ResumeLayout(false);
            this.opnLayoutSummary.PerformLayout();
            this.oucPanelPin.ResumeLayout(false);
            this.opnLayoutLeft.ResumeLayout(false);
            this.opnLayoutLeft.PerformLayout();
            this.oucDocument.ResumeLayout(false);
            this.oucDocument.PerformLayout();
            this.opnLayoutDocDate.ResumeLayout(false);
            this.opnLayoutDocDate.PerformLayout();
            this.oucRefDocument.ResumeLayout(false);
            this.oucRefDocument.PerformLayout();
            this.oucFileAttach.ResumeLayout(false);
            this.oucFileAttach.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataAttach)).EndInit();
            this.opnHDPage.ResumeLayout(false);
            this.opnHDPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbIcon)).EndInit();
            this.opnTopButton.ResumeLayout(false);
            this.opnHDMenu.ResumeLayout(false);
            this.opnHDMenuBar.ResumeLayout(false);
            this.opnHDMenuBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).EndInit();
            this.opnHDUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).EndInit();
            this.ResumeLayout(false);

        }

        #region Windows Form Designer fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox ocbBsnType;
        private System.Windows.Forms.ComboBox ocbSchPdtBy;
        private System.Windows.Forms.ComboBox ocbStaHQ;
        private System.Windows.Forms.Button ocmAddAttach;
        private System.Windows.Forms.Button ocmAddPdt;
        private System.Windows.Forms.Button ocmApprove;
        private System.Windows.Forms.Button ocmCancel;
        private System.Windows.Forms.Button ocmDefTotalVat;
        private System.Windows.Forms.Button ocmDefTotalWhtAmt;
        private System.Windows.Forms.Button ocmDefVatable;
        private System.Windows.Forms.Button ocmMenu;
        private System.Windows.Forms.Button ocmNewDoc;
        private System.Windows.Forms.Button ocmPrint;
        private System.Windows.Forms.Button ocmSchCst;
        private System.Windows.Forms.Button ocmSchDis;
        private System.Windows.Forms.Button ocmSchDoc;
        private System.Windows.Forms.Button ocmSchPvt;
        private System.Windows.Forms.Button ocmSchSDis;
        private System.Windows.Forms.Button ocmSchSQ;
        private System.Windows.Forms.Button ocmSchTaxAddr;
        private System.Windows.Forms.DateTimePicker odtRefExtDate;
        private System.Windows.Forms.DateTimePicker odtSqDocDate;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdDataAttach;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdDataPdt;
        private System.Windows.Forms.Label olaAddV1DstCode;
        private System.Windows.Forms.Label olaAddV1No;
        private System.Windows.Forms.Label olaAddV1PostCode;
        private System.Windows.Forms.Label olaAddV1PvnCode;
        private System.Windows.Forms.Label olaAddV1Road;
        private System.Windows.Forms.Label olaAddV1Soi;
        private System.Windows.Forms.Label olaAddV1SubDist;
        private System.Windows.Forms.Label olaAddV1Village;
        private System.Windows.Forms.Label olaBranch;
        private System.Windows.Forms.Label olaGrand;
        private System.Windows.Forms.Label olaPosCode;
        private System.Windows.Forms.Label olaStaDoc;
        private System.Windows.Forms.Label olaTitle;
        private System.Windows.Forms.Label olaTitleAddr1V2;
        private System.Windows.Forms.Label olaTitleAddr2V2;
        private System.Windows.Forms.Label olaTitleBchCode;
        private System.Windows.Forms.Label olaTitleBsnType;
        private System.Windows.Forms.Label olaTitleCstFax;
        private System.Windows.Forms.Label olaTitleCstName;
        private System.Windows.Forms.Label olaTitleCstTaxID;
        private System.Windows.Forms.Label olaTitleCstTaxName;
        private System.Windows.Forms.Label olaTitleCstTel;
        private System.Windows.Forms.Label olaTitleDocDate;
        private System.Windows.Forms.Label olaTitleDocNo;
        private System.Windows.Forms.Label olaTitleDocTime;
        private System.Windows.Forms.Label olaTitleFileAttach;
        private System.Windows.Forms.Label olaTitleGrand;
        private System.Windows.Forms.Label olaTitleHD;
        private System.Windows.Forms.Label olaTitleRefExt;
        private System.Windows.Forms.Label olaTitleRefExtDate;
        private System.Windows.Forms.Label olaTitleRemark;
        private System.Windows.Forms.Label olaTitleSqDoc;
        private System.Windows.Forms.Label olaTitleSqDocDate;
        private System.Windows.Forms.Label olaTitleStaDoc;
        private System.Windows.Forms.Label olaTitleStaHQ;
        private System.Windows.Forms.Label olaTitleTotalAmt;
        private System.Windows.Forms.Label olaTitleTotalVat;
        private System.Windows.Forms.Label olaTitleTotalVatable;
        private System.Windows.Forms.Label olaTitleTotalWhtAmt;
        private System.Windows.Forms.Label olaTotal;
        private System.Windows.Forms.Label olaUsrName;
        private System.Windows.Forms.PictureBox opbHome;
        private System.Windows.Forms.PictureBox opbIcon;
        private System.Windows.Forms.PictureBox opbLogo;
        private System.Windows.Forms.PictureBox opbPOS;
        private System.Windows.Forms.PictureBox opbUsr;
        private System.Windows.Forms.Panel opnBody;
        private System.Windows.Forms.Panel opnHDMenu;
        private System.Windows.Forms.FlowLayoutPanel opnHDMenuBar;
        private System.Windows.Forms.Panel opnHDPage;
        private System.Windows.Forms.Panel opnHDUser;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrCst;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrCstLeft;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrCstRight;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrV1;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrV1Left;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrV1Right;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrV2;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrV2Left;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddrV2Right;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAddress;
        private System.Windows.Forms.TableLayoutPanel opnLayoutContent;
        private System.Windows.Forms.TableLayoutPanel opnLayoutDocDate;
        private System.Windows.Forms.FlowLayoutPanel opnLayoutLeft;
        private System.Windows.Forms.TableLayoutPanel opnLayoutPdt;
        private System.Windows.Forms.TableLayoutPanel opnLayoutRight;
        private System.Windows.Forms.TableLayoutPanel opnLayoutSummary;
        private System.Windows.Forms.TableLayoutPanel opnMenu;
        private System.Windows.Forms.TableLayoutPanel opnMenuB;
        private System.Windows.Forms.TableLayoutPanel opnMenuT;
        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.FlowLayoutPanel opnTopButton;
        private System.Windows.Forms.TabControl otaAddress;
        private System.Windows.Forms.TabPage otaTabAddrV1;
        private System.Windows.Forms.TabPage otaTabAddrV2;
        private System.Windows.Forms.TextBox otbAdd1V2;
        private System.Windows.Forms.TextBox otbAdd2V2;
        private System.Windows.Forms.TextBox otbAddV1DstCode;
        private System.Windows.Forms.TextBox otbAddV1No;
        private System.Windows.Forms.TextBox otbAddV1PostCode;
        private System.Windows.Forms.TextBox otbAddV1PvnCode;
        private System.Windows.Forms.TextBox otbAddV1Road;
        private System.Windows.Forms.TextBox otbAddV1Soi;
        private System.Windows.Forms.TextBox otbAddV1SubDist;
        private System.Windows.Forms.TextBox otbAddV1Village;
        private System.Windows.Forms.TextBox otbBchCode;
        private System.Windows.Forms.TextBox otbCstFax;
        private System.Windows.Forms.TextBox otbCstName;
        private System.Windows.Forms.TextBox otbCstTaxID;
        private System.Windows.Forms.TextBox otbCstTaxName;
        private System.Windows.Forms.TextBox otbCstTel;
        private System.Windows.Forms.TextBox otbDocDate;
        private System.Windows.Forms.TextBox otbDocNo;
        private System.Windows.Forms.TextBox otbDocTime;
        private System.Windows.Forms.TextBox otbGrandTxt;
        private System.Windows.Forms.TextBox otbPdtScan;
        private System.Windows.Forms.TextBox otbRefExt;
        private System.Windows.Forms.TextBox otbRemark;
        private System.Windows.Forms.TextBox otbSQDocNo;
        private System.Windows.Forms.TextBox otbTotalVat;
        private System.Windows.Forms.TextBox otbTotalVatable;
        private System.Windows.Forms.TextBox otbTotalWhtAmt;
        private TeldeVan.Control.uPanelToggle oucDocument;
        private TeldeVan.Control.uPanelToggle oucFileAttach;
        private TeldeVan.Control.uPanelPin oucPanelPin;
        private TeldeVan.Control.uPanelToggle oucRefDocument;

        #endregion
    }
}
