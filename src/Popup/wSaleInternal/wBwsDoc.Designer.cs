namespace TeldeVan.Popup.wSaleInternal
{
    partial class wBwsDoc
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wBwsDoc));
            this.opnMain = new System.Windows.Forms.Panel();
            this.opnTapMain = new System.Windows.Forms.TabControl();
            this.opnTapOnline = new System.Windows.Forms.TabPage();
            this.opnLayoutOnline = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutSchOnline = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutLabel = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleDate = new System.Windows.Forms.Label();
            this.olaTitleCustomer = new System.Windows.Forms.Label();
            this.olaTitleCarRegNo = new System.Windows.Forms.Label();
            this.olaTitleDocNo = new System.Windows.Forms.Label();
            this.olaValueCustomer = new System.Windows.Forms.Label();
            this.olaValueCarRegNo = new System.Windows.Forms.Label();
            this.opnLayoutSearch = new System.Windows.Forms.TableLayoutPanel();
            this.odtDateOnline = new System.Windows.Forms.DateTimePicker();
            this.otbDocument = new System.Windows.Forms.TextBox();
            this.ocmSchDoc = new System.Windows.Forms.Button();
            this.ogdDocOnline = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnTapLocal = new System.Windows.Forms.TabPage();
            this.opnLayoutOffline = new System.Windows.Forms.TableLayoutPanel();
            this.opnLaypoutPage = new System.Windows.Forms.TableLayoutPanel();
            this.ocmDocPrevious = new System.Windows.Forms.Button();
            this.olaPageQuickDoc = new System.Windows.Forms.Label();
            this.ocmDocNext = new System.Windows.Forms.Button();
            this.ogdTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnLayoutSchOffline = new System.Windows.Forms.TableLayoutPanel();
            this.ocbDocStatus = new System.Windows.Forms.ComboBox();
            this.olaDate = new System.Windows.Forms.Label();
            this.otbFillter = new System.Windows.Forms.TextBox();
            this.olaTitleFillter = new System.Windows.Forms.Label();
            this.ocmSearch = new System.Windows.Forms.Button();
            this.olaStatus = new System.Windows.Forms.Label();
            this.odtSaleDate = new System.Windows.Forms.DateTimePicker();
            this.opnHD = new System.Windows.Forms.Panel();
            this.olaTitleBows = new System.Windows.Forms.Label();
            this.ocmKB = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.ocmBack = new System.Windows.Forms.Button();
            this.opnMain.SuspendLayout();
            this.opnTapMain.SuspendLayout();
            this.opnTapOnline.SuspendLayout();
            this.opnLayoutOnline.SuspendLayout();
            this.opnLayoutSchOnline.SuspendLayout();
            this.opnLayoutLabel.SuspendLayout();
            this.opnLayoutSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDocOnline)).BeginInit();
            this.opnTapLocal.SuspendLayout();
            this.opnLayoutOffline.SuspendLayout();
            this.opnLaypoutPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdTable)).BeginInit();
            this.opnLayoutSchOffline.SuspendLayout();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnMain
            // 
            this.opnMain.BackColor = System.Drawing.Color.White;
            this.opnMain.Controls.Add(this.opnTapMain);
            this.opnMain.Controls.Add(this.opnHD);
            this.opnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnMain.Location = new System.Drawing.Point(1, 1);
            this.opnMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.opnMain.Name = "opnMain";
            this.opnMain.Padding = new System.Windows.Forms.Padding(1);
            this.opnMain.Size = new System.Drawing.Size(1331, 748);
            this.opnMain.TabIndex = 0;
            // 
            // opnTapMain
            // 
            this.opnTapMain.Controls.Add(this.opnTapOnline);
            this.opnTapMain.Controls.Add(this.opnTapLocal);
            this.opnTapMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnTapMain.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.opnTapMain.ItemSize = new System.Drawing.Size(200, 45);
            this.opnTapMain.Location = new System.Drawing.Point(1, 63);
            this.opnTapMain.Margin = new System.Windows.Forms.Padding(0);
            this.opnTapMain.Name = "opnTapMain";
            this.opnTapMain.Padding = new System.Drawing.Point(15, 3);
            this.opnTapMain.SelectedIndex = 0;
            this.opnTapMain.Size = new System.Drawing.Size(1329, 684);
            this.opnTapMain.TabIndex = 4;
            this.opnTapMain.Tag = "";
            this.opnTapMain.SelectedIndexChanged += new System.EventHandler(this.opnTapMain_SelectedIndexChanged);
            // 
            // opnTapOnline
            // 
            this.opnTapOnline.Controls.Add(this.opnLayoutOnline);
            this.opnTapOnline.Location = new System.Drawing.Point(4, 49);
            this.opnTapOnline.Margin = new System.Windows.Forms.Padding(0);
            this.opnTapOnline.Name = "opnTapOnline";
            this.opnTapOnline.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.opnTapOnline.Size = new System.Drawing.Size(1321, 631);
            this.opnTapOnline.TabIndex = 1;
            this.opnTapOnline.Text = "Search by Online";
            this.opnTapOnline.UseVisualStyleBackColor = true;
            // 
            // opnLayoutOnline
            // 
            this.opnLayoutOnline.ColumnCount = 1;
            this.opnLayoutOnline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutOnline.Controls.Add(this.opnLayoutSchOnline, 0, 0);
            this.opnLayoutOnline.Controls.Add(this.ogdDocOnline, 0, 1);
            this.opnLayoutOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutOnline.Location = new System.Drawing.Point(7, 6);
            this.opnLayoutOnline.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutOnline.Name = "opnLayoutOnline";
            this.opnLayoutOnline.RowCount = 2;
            this.opnLayoutOnline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.opnLayoutOnline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutOnline.Size = new System.Drawing.Size(1307, 619);
            this.opnLayoutOnline.TabIndex = 4;
            // 
            // opnLayoutSchOnline
            // 
            this.opnLayoutSchOnline.ColumnCount = 1;
            this.opnLayoutSchOnline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutSchOnline.Controls.Add(this.opnLayoutLabel, 0, 0);
            this.opnLayoutSchOnline.Controls.Add(this.opnLayoutSearch, 0, 1);
            this.opnLayoutSchOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutSchOnline.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutSchOnline.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutSchOnline.Name = "opnLayoutSchOnline";
            this.opnLayoutSchOnline.RowCount = 2;
            this.opnLayoutSchOnline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.opnLayoutSchOnline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutSchOnline.Size = new System.Drawing.Size(1307, 86);
            this.opnLayoutSchOnline.TabIndex = 1;
            // 
            // opnLayoutLabel
            // 
            this.opnLayoutLabel.ColumnCount = 6;
            this.opnLayoutLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 267F));
            this.opnLayoutLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.opnLayoutLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.opnLayoutLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.opnLayoutLabel.Controls.Add(this.olaTitleDate, 0, 0);
            this.opnLayoutLabel.Controls.Add(this.olaTitleCustomer, 2, 0);
            this.opnLayoutLabel.Controls.Add(this.olaTitleCarRegNo, 4, 0);
            this.opnLayoutLabel.Controls.Add(this.olaTitleDocNo, 1, 0);
            this.opnLayoutLabel.Controls.Add(this.olaValueCustomer, 3, 0);
            this.opnLayoutLabel.Controls.Add(this.olaValueCarRegNo, 5, 0);
            this.opnLayoutLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutLabel.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutLabel.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutLabel.Name = "opnLayoutLabel";
            this.opnLayoutLabel.RowCount = 1;
            this.opnLayoutLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutLabel.Size = new System.Drawing.Size(1307, 34);
            this.opnLayoutLabel.TabIndex = 0;
            // 
            // olaTitleDate
            // 
            this.olaTitleDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleDate.Location = new System.Drawing.Point(0, 0);
            this.olaTitleDate.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleDate.Name = "olaTitleDate";
            this.olaTitleDate.Size = new System.Drawing.Size(267, 34);
            this.olaTitleDate.TabIndex = 33;
            this.olaTitleDate.Text = "Sale Date";
            this.olaTitleDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // olaTitleCustomer
            // 
            this.olaTitleCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleCustomer.Font = new System.Drawing.Font("Segoe UI Semibold", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleCustomer.Location = new System.Drawing.Point(810, 0);
            this.olaTitleCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleCustomer.Name = "olaTitleCustomer";
            this.olaTitleCustomer.Size = new System.Drawing.Size(144, 34);
            this.olaTitleCustomer.TabIndex = 29;
            this.olaTitleCustomer.Text = "Cst Name :";
            this.olaTitleCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.olaTitleCustomer.Visible = false;
            // 
            // olaTitleCarRegNo
            // 
            this.olaTitleCarRegNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleCarRegNo.Font = new System.Drawing.Font("Segoe UI Semibold", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleCarRegNo.Location = new System.Drawing.Point(1070, 0);
            this.olaTitleCarRegNo.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleCarRegNo.Name = "olaTitleCarRegNo";
            this.olaTitleCarRegNo.Size = new System.Drawing.Size(119, 34);
            this.olaTitleCarRegNo.TabIndex = 30;
            this.olaTitleCarRegNo.Text = "Car RegNo :";
            this.olaTitleCarRegNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.olaTitleCarRegNo.Visible = false;
            // 
            // olaTitleDocNo
            // 
            this.olaTitleDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleDocNo.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleDocNo.Location = new System.Drawing.Point(267, 0);
            this.olaTitleDocNo.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleDocNo.Name = "olaTitleDocNo";
            this.olaTitleDocNo.Size = new System.Drawing.Size(543, 34);
            this.olaTitleDocNo.TabIndex = 14;
            this.olaTitleDocNo.Text = "Document No.";
            this.olaTitleDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaValueCustomer
            // 
            this.olaValueCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaValueCustomer.AutoEllipsis = true;
            this.olaValueCustomer.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaValueCustomer.ForeColor = System.Drawing.Color.Blue;
            this.olaValueCustomer.Location = new System.Drawing.Point(954, 0);
            this.olaValueCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.olaValueCustomer.Name = "olaValueCustomer";
            this.olaValueCustomer.Size = new System.Drawing.Size(116, 34);
            this.olaValueCustomer.TabIndex = 31;
            this.olaValueCustomer.Text = "Cst Name";
            this.olaValueCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaValueCustomer.UseCompatibleTextRendering = true;
            this.olaValueCustomer.Visible = false;
            // 
            // olaValueCarRegNo
            // 
            this.olaValueCarRegNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaValueCarRegNo.AutoEllipsis = true;
            this.olaValueCarRegNo.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaValueCarRegNo.ForeColor = System.Drawing.Color.Blue;
            this.olaValueCarRegNo.Location = new System.Drawing.Point(1189, 0);
            this.olaValueCarRegNo.Margin = new System.Windows.Forms.Padding(0);
            this.olaValueCarRegNo.Name = "olaValueCarRegNo";
            this.olaValueCarRegNo.Size = new System.Drawing.Size(118, 34);
            this.olaValueCarRegNo.TabIndex = 32;
            this.olaValueCarRegNo.Text = "Car RegNo";
            this.olaValueCarRegNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaValueCarRegNo.UseCompatibleTextRendering = true;
            this.olaValueCarRegNo.Visible = false;
            // 
            // opnLayoutSearch
            // 
            this.opnLayoutSearch.ColumnCount = 3;
            this.opnLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 267F));
            this.opnLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.opnLayoutSearch.Controls.Add(this.odtDateOnline, 0, 0);
            this.opnLayoutSearch.Controls.Add(this.otbDocument, 1, 0);
            this.opnLayoutSearch.Controls.Add(this.ocmSchDoc, 2, 0);
            this.opnLayoutSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutSearch.Location = new System.Drawing.Point(0, 34);
            this.opnLayoutSearch.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutSearch.Name = "opnLayoutSearch";
            this.opnLayoutSearch.RowCount = 1;
            this.opnLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutSearch.Size = new System.Drawing.Size(1307, 52);
            this.opnLayoutSearch.TabIndex = 3;
            // 
            // odtDateOnline
            // 
            this.odtDateOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.odtDateOnline.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.odtDateOnline.CustomFormat = "dd/MM/yyyy";
            this.odtDateOnline.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.odtDateOnline.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.odtDateOnline.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odtDateOnline.Location = new System.Drawing.Point(0, 9);
            this.odtDateOnline.Margin = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.odtDateOnline.Name = "odtDateOnline";
            this.odtDateOnline.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.odtDateOnline.Size = new System.Drawing.Size(260, 34);
            this.odtDateOnline.TabIndex = 17;
            this.odtDateOnline.Value = new System.DateTime(2019, 8, 28, 13, 9, 0, 0);
            // 
            // otbDocument
            // 
            this.otbDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbDocument.BackColor = System.Drawing.Color.White;
            this.otbDocument.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbDocument.Location = new System.Drawing.Point(267, 9);
            this.otbDocument.Margin = new System.Windows.Forms.Padding(0);
            this.otbDocument.Name = "otbDocument";
            this.otbDocument.Size = new System.Drawing.Size(940, 34);
            this.otbDocument.TabIndex = 10;
            this.otbDocument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbDocument_KeyDown);
            // 
            // ocmSchDoc
            // 
            this.ocmSchDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchDoc.BackColor = System.Drawing.Color.SeaGreen;
            this.ocmSchDoc.BackgroundImage = global::TeldeVan.Properties.Resources.C_KBDxSearchPdt;
            this.ocmSchDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmSchDoc.FlatAppearance.BorderSize = 0;
            this.ocmSchDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchDoc.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.ocmSchDoc.ForeColor = System.Drawing.Color.White;
            this.ocmSchDoc.Location = new System.Drawing.Point(1207, 7);
            this.ocmSchDoc.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchDoc.Name = "ocmSchDoc";
            this.ocmSchDoc.Size = new System.Drawing.Size(100, 37);
            this.ocmSchDoc.TabIndex = 9;
            this.ocmSchDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmSchDoc.UseVisualStyleBackColor = false;
            this.ocmSchDoc.Click += new System.EventHandler(this.ocmSchDoc_Click);
            // 
            // ogdDocOnline
            // 
            this.ogdDocOnline.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDocOnline.AllowEditing = false;
            this.ogdDocOnline.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDocOnline.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDocOnline.BackColor = System.Drawing.Color.White;
            this.ogdDocOnline.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.ogdDocOnline.ColumnInfo = resources.GetString("ogdDocOnline.ColumnInfo");
            this.ogdDocOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogdDocOnline.ExtendLastCol = true;
            this.ogdDocOnline.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDocOnline.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ogdDocOnline.Location = new System.Drawing.Point(0, 86);
            this.ogdDocOnline.Margin = new System.Windows.Forms.Padding(0);
            this.ogdDocOnline.Name = "ogdDocOnline";
            this.ogdDocOnline.Rows.Count = 1;
            this.ogdDocOnline.Rows.MaxSize = 35;
            this.ogdDocOnline.Rows.MinSize = 35;
            this.ogdDocOnline.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDocOnline.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.ogdDocOnline.Size = new System.Drawing.Size(1307, 533);
            this.ogdDocOnline.StyleInfo = resources.GetString("ogdDocOnline.StyleInfo");
            this.ogdDocOnline.TabIndex = 17;
            this.ogdDocOnline.Click += new System.EventHandler(this.ogdDocOnline_Click);
            this.ogdDocOnline.DoubleClick += new System.EventHandler(this.ogdDocOnline_DoubleClick);
            // 
            // opnTapLocal
            // 
            this.opnTapLocal.Controls.Add(this.opnLayoutOffline);
            this.opnTapLocal.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.opnTapLocal.Location = new System.Drawing.Point(4, 49);
            this.opnTapLocal.Margin = new System.Windows.Forms.Padding(0);
            this.opnTapLocal.Name = "opnTapLocal";
            this.opnTapLocal.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.opnTapLocal.Size = new System.Drawing.Size(1321, 631);
            this.opnTapLocal.TabIndex = 0;
            this.opnTapLocal.Text = "Seach by local";
            this.opnTapLocal.UseVisualStyleBackColor = true;
            // 
            // opnLayoutOffline
            // 
            this.opnLayoutOffline.BackColor = System.Drawing.Color.White;
            this.opnLayoutOffline.ColumnCount = 1;
            this.opnLayoutOffline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutOffline.Controls.Add(this.opnLaypoutPage, 0, 2);
            this.opnLayoutOffline.Controls.Add(this.ogdTable, 0, 1);
            this.opnLayoutOffline.Controls.Add(this.opnLayoutSchOffline, 0, 0);
            this.opnLayoutOffline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutOffline.Location = new System.Drawing.Point(7, 6);
            this.opnLayoutOffline.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutOffline.Name = "opnLayoutOffline";
            this.opnLayoutOffline.RowCount = 3;
            this.opnLayoutOffline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.opnLayoutOffline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutOffline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.opnLayoutOffline.Size = new System.Drawing.Size(1307, 619);
            this.opnLayoutOffline.TabIndex = 0;
            // 
            // opnLaypoutPage
            // 
            this.opnLaypoutPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.opnLaypoutPage.ColumnCount = 3;
            this.opnLaypoutPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.opnLaypoutPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLaypoutPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.opnLaypoutPage.Controls.Add(this.ocmDocPrevious, 0, 0);
            this.opnLaypoutPage.Controls.Add(this.olaPageQuickDoc, 1, 0);
            this.opnLaypoutPage.Controls.Add(this.ocmDocNext, 2, 0);
            this.opnLaypoutPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLaypoutPage.Location = new System.Drawing.Point(0, 555);
            this.opnLaypoutPage.Margin = new System.Windows.Forms.Padding(0);
            this.opnLaypoutPage.Name = "opnLaypoutPage";
            this.opnLaypoutPage.RowCount = 1;
            this.opnLaypoutPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLaypoutPage.Size = new System.Drawing.Size(1307, 64);
            this.opnLaypoutPage.TabIndex = 18;
            // 
            // ocmDocPrevious
            // 
            this.ocmDocPrevious.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmDocPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ocmDocPrevious.FlatAppearance.BorderSize = 0;
            this.ocmDocPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmDocPrevious.Image = global::TeldeVan.Properties.Resources.PreviousB_48;
            this.ocmDocPrevious.Location = new System.Drawing.Point(0, 4);
            this.ocmDocPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.ocmDocPrevious.Name = "ocmDocPrevious";
            this.ocmDocPrevious.Size = new System.Drawing.Size(60, 55);
            this.ocmDocPrevious.TabIndex = 34;
            this.ocmDocPrevious.UseVisualStyleBackColor = false;
            this.ocmDocPrevious.Click += new System.EventHandler(this.ocmDocPrevious_Click);
            // 
            // olaPageQuickDoc
            // 
            this.olaPageQuickDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaPageQuickDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.olaPageQuickDoc.Location = new System.Drawing.Point(67, 0);
            this.olaPageQuickDoc.Margin = new System.Windows.Forms.Padding(0);
            this.olaPageQuickDoc.Name = "olaPageQuickDoc";
            this.olaPageQuickDoc.Size = new System.Drawing.Size(1173, 64);
            this.olaPageQuickDoc.TabIndex = 36;
            this.olaPageQuickDoc.Text = "พบ 0 ข้อมูล หน้า 0/0";
            this.olaPageQuickDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ocmDocNext
            // 
            this.ocmDocNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ocmDocNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ocmDocNext.FlatAppearance.BorderSize = 0;
            this.ocmDocNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmDocNext.Image = global::TeldeVan.Properties.Resources.NextB_48;
            this.ocmDocNext.Location = new System.Drawing.Point(1247, 4);
            this.ocmDocNext.Margin = new System.Windows.Forms.Padding(0);
            this.ocmDocNext.Name = "ocmDocNext";
            this.ocmDocNext.Size = new System.Drawing.Size(60, 55);
            this.ocmDocNext.TabIndex = 35;
            this.ocmDocNext.UseVisualStyleBackColor = false;
            this.ocmDocNext.Click += new System.EventHandler(this.ocmDocNext_Click);
            // 
            // ogdTable
            // 
            this.ogdTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdTable.AllowEditing = false;
            this.ogdTable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdTable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdTable.BackColor = System.Drawing.Color.White;
            this.ogdTable.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.ogdTable.ColumnInfo = resources.GetString("ogdTable.ColumnInfo");
            this.ogdTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogdTable.ExtendLastCol = true;
            this.ogdTable.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdTable.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ogdTable.Location = new System.Drawing.Point(0, 86);
            this.ogdTable.Margin = new System.Windows.Forms.Padding(0);
            this.ogdTable.Name = "ogdTable";
            this.ogdTable.Rows.Count = 1;
            this.ogdTable.Rows.MaxSize = 35;
            this.ogdTable.Rows.MinSize = 35;
            this.ogdTable.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ogdTable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.ogdTable.Size = new System.Drawing.Size(1307, 469);
            this.ogdTable.StyleInfo = resources.GetString("ogdTable.StyleInfo");
            this.ogdTable.TabIndex = 16;
            this.ogdTable.Click += new System.EventHandler(this.ogdTable_Click);
            this.ogdTable.DoubleClick += new System.EventHandler(this.ogdTable_DoubleClick);
            // 
            // opnLayoutSchOffline
            // 
            this.opnLayoutSchOffline.ColumnCount = 4;
            this.opnLayoutSchOffline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.opnLayoutSchOffline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 277F));
            this.opnLayoutSchOffline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutSchOffline.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.opnLayoutSchOffline.Controls.Add(this.ocbDocStatus, 0, 1);
            this.opnLayoutSchOffline.Controls.Add(this.olaDate, 0, 0);
            this.opnLayoutSchOffline.Controls.Add(this.otbFillter, 2, 1);
            this.opnLayoutSchOffline.Controls.Add(this.olaTitleFillter, 2, 0);
            this.opnLayoutSchOffline.Controls.Add(this.ocmSearch, 3, 1);
            this.opnLayoutSchOffline.Controls.Add(this.olaStatus, 1, 0);
            this.opnLayoutSchOffline.Controls.Add(this.odtSaleDate, 0, 1);
            this.opnLayoutSchOffline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutSchOffline.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutSchOffline.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutSchOffline.Name = "opnLayoutSchOffline";
            this.opnLayoutSchOffline.RowCount = 2;
            this.opnLayoutSchOffline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.opnLayoutSchOffline.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutSchOffline.Size = new System.Drawing.Size(1307, 86);
            this.opnLayoutSchOffline.TabIndex = 17;
            // 
            // ocbDocStatus
            // 
            this.ocbDocStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbDocStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbDocStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocbDocStatus.FormattingEnabled = true;
            this.ocbDocStatus.Location = new System.Drawing.Point(300, 43);
            this.ocbDocStatus.Margin = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.ocbDocStatus.Name = "ocbDocStatus";
            this.ocbDocStatus.Size = new System.Drawing.Size(270, 36);
            this.ocbDocStatus.TabIndex = 22;
            this.ocbDocStatus.SelectedValueChanged += new System.EventHandler(this.ocbDocStatus_SelectedValueChanged);
            // 
            // olaDate
            // 
            this.olaDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaDate.Location = new System.Drawing.Point(0, 0);
            this.olaDate.Margin = new System.Windows.Forms.Padding(0);
            this.olaDate.Name = "olaDate";
            this.olaDate.Size = new System.Drawing.Size(300, 36);
            this.olaDate.TabIndex = 14;
            this.olaDate.Text = "Sale Date";
            this.olaDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // otbFillter
            // 
            this.otbFillter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbFillter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbFillter.Location = new System.Drawing.Point(577, 44);
            this.otbFillter.Margin = new System.Windows.Forms.Padding(0);
            this.otbFillter.Name = "otbFillter";
            this.otbFillter.Size = new System.Drawing.Size(630, 34);
            this.otbFillter.TabIndex = 17;
            this.otbFillter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbFillter_KeyDown);
            // 
            // olaTitleFillter
            // 
            this.olaTitleFillter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleFillter.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleFillter.Location = new System.Drawing.Point(577, 0);
            this.olaTitleFillter.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleFillter.Name = "olaTitleFillter";
            this.olaTitleFillter.Size = new System.Drawing.Size(630, 36);
            this.olaTitleFillter.TabIndex = 18;
            this.olaTitleFillter.Text = "Fillter";
            this.olaTitleFillter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ocmSearch
            // 
            this.ocmSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmSearch.FlatAppearance.BorderSize = 0;
            this.ocmSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSearch.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.ocmSearch.ForeColor = System.Drawing.Color.White;
            this.ocmSearch.Image = global::TeldeVan.Properties.Resources.C_KBDxSearchPdt;
            this.ocmSearch.Location = new System.Drawing.Point(1207, 43);
            this.ocmSearch.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSearch.Name = "ocmSearch";
            this.ocmSearch.Size = new System.Drawing.Size(100, 36);
            this.ocmSearch.TabIndex = 19;
            this.ocmSearch.UseVisualStyleBackColor = false;
            this.ocmSearch.Click += new System.EventHandler(this.ocmSearch_Click);
            // 
            // olaStatus
            // 
            this.olaStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaStatus.Location = new System.Drawing.Point(300, 0);
            this.olaStatus.Margin = new System.Windows.Forms.Padding(0);
            this.olaStatus.Name = "olaStatus";
            this.olaStatus.Size = new System.Drawing.Size(277, 36);
            this.olaStatus.TabIndex = 21;
            this.olaStatus.Text = "Status";
            this.olaStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // odtSaleDate
            // 
            this.odtSaleDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.odtSaleDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.odtSaleDate.CustomFormat = "dd/MM/yyyy";
            this.odtSaleDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.odtSaleDate.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.odtSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odtSaleDate.Location = new System.Drawing.Point(0, 44);
            this.odtSaleDate.Margin = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.odtSaleDate.Name = "odtSaleDate";
            this.odtSaleDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.odtSaleDate.Size = new System.Drawing.Size(293, 34);
            this.odtSaleDate.TabIndex = 16;
            this.odtSaleDate.Value = new System.DateTime(2019, 8, 28, 13, 9, 0, 0);
            this.odtSaleDate.ValueChanged += new System.EventHandler(this.otpSaleDate_ValueChanged);
            // 
            // opnHD
            // 
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.olaTitleBows);
            this.opnHD.Controls.Add(this.ocmKB);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHD.Location = new System.Drawing.Point(1, 1);
            this.opnHD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new System.Drawing.Size(1329, 62);
            this.opnHD.TabIndex = 2;
            // 
            // olaTitleBows
            // 
            this.olaTitleBows.BackColor = System.Drawing.Color.Transparent;
            this.olaTitleBows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleBows.Font = new System.Drawing.Font("Segoe UI Semibold", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleBows.ForeColor = System.Drawing.Color.White;
            this.olaTitleBows.Location = new System.Drawing.Point(63, 0);
            this.olaTitleBows.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.olaTitleBows.Name = "olaTitleBows";
            this.olaTitleBows.Size = new System.Drawing.Size(1134, 62);
            this.olaTitleBows.TabIndex = 10;
            this.olaTitleBows.Text = "Title Brows ";
            this.olaTitleBows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmKB
            // 
            this.ocmKB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmKB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmKB.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmKB.FlatAppearance.BorderSize = 0;
            this.ocmKB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmKB.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.ocmKB.ForeColor = System.Drawing.Color.White;
            this.ocmKB.Image = global::TeldeVan.Properties.Resources.KBB_32;
            this.ocmKB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmKB.Location = new System.Drawing.Point(1197, 0);
            this.ocmKB.Margin = new System.Windows.Forms.Padding(0);
            this.ocmKB.Name = "ocmKB";
            this.ocmKB.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.ocmKB.Size = new System.Drawing.Size(65, 62);
            this.ocmKB.TabIndex = 7;
            this.ocmKB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmKB.UseVisualStyleBackColor = false;
            this.ocmKB.Click += new System.EventHandler(this.ocmKB_Click);
            // 
            // ocmAccept
            // 
            this.ocmAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmAccept.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.ocmAccept.ForeColor = System.Drawing.Color.White;
            this.ocmAccept.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmAccept.Location = new System.Drawing.Point(1262, 0);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.ocmAccept.Size = new System.Drawing.Size(67, 62);
            this.ocmAccept.TabIndex = 6;
            this.ocmAccept.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmAccept.UseVisualStyleBackColor = false;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // ocmBack
            // 
            this.ocmBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.ocmBack.ForeColor = System.Drawing.Color.White;
            this.ocmBack.Image = ((System.Drawing.Image)(resources.GetObject("ocmBack.Image")));
            this.ocmBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmBack.Location = new System.Drawing.Point(0, 0);
            this.ocmBack.Margin = new System.Windows.Forms.Padding(1);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.ocmBack.Size = new System.Drawing.Size(63, 62);
            this.ocmBack.TabIndex = 5;
            this.ocmBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmBack.UseVisualStyleBackColor = false;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // wBwsDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1333, 750);
            this.Controls.Add(this.opnMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "wBwsDoc";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wBwsDoc";
            this.opnMain.ResumeLayout(false);
            this.opnTapMain.ResumeLayout(false);
            this.opnTapOnline.ResumeLayout(false);
            this.opnLayoutOnline.ResumeLayout(false);
            this.opnLayoutSchOnline.ResumeLayout(false);
            this.opnLayoutLabel.ResumeLayout(false);
            this.opnLayoutSearch.ResumeLayout(false);
            this.opnLayoutSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDocOnline)).EndInit();
            this.opnTapLocal.ResumeLayout(false);
            this.opnLayoutOffline.ResumeLayout(false);
            this.opnLaypoutPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdTable)).EndInit();
            this.opnLayoutSchOffline.ResumeLayout(false);
            this.opnLayoutSchOffline.PerformLayout();
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
