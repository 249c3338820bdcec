namespace TeldeVan.Popup.All
{
    partial class wChooseDoc
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wChooseDoc));
            this.opnLayoutBody = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutFilter = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleBranch = new System.Windows.Forms.Label();
            this.otbBranch = new System.Windows.Forms.TextBox();
            this.ocmSchBch = new System.Windows.Forms.Button();
            this.ocbDocType = new System.Windows.Forms.ComboBox();
            this.olaCstName = new System.Windows.Forms.Label();
            this.olaTitleCst = new System.Windows.Forms.Label();
            this.odtDocDate = new System.Windows.Forms.DateTimePicker();
            this.ocmRefresh = new System.Windows.Forms.Button();
            this.opnLayoutData = new System.Windows.Forms.TableLayoutPanel();
            this.ogdDataDoc = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.olaTitleDoc = new System.Windows.Forms.Label();
            this.ockSelectAll = new System.Windows.Forms.CheckBox();
            this.olaTotal = new System.Windows.Forms.Label();
            this.olaTitleTotal = new System.Windows.Forms.Label();
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnHD = new System.Windows.Forms.Panel();
            this.olaTitle = new System.Windows.Forms.Label();
            this.ocmShwKb = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.ocmBack = new System.Windows.Forms.Button();
            this.opnLayoutBody.SuspendLayout();
            this.opnLayoutFilter.SuspendLayout();
            this.opnLayoutData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataDoc)).BeginInit();
            this.opnPage.SuspendLayout();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnLayoutBody
            // 
            this.opnLayoutBody.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.opnLayoutBody.ColumnCount = 1;
            this.opnLayoutBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutBody.Controls.Add(this.opnLayoutFilter, 0, 0);
            this.opnLayoutBody.Controls.Add(this.opnLayoutData, 0, 1);
            this.opnLayoutBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutBody.Location = new System.Drawing.Point(1, 51);
            this.opnLayoutBody.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutBody.Name = "opnLayoutBody";
            this.opnLayoutBody.RowCount = 2;
            this.opnLayoutBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.opnLayoutBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutBody.Size = new System.Drawing.Size(994, 544);
            this.opnLayoutBody.TabIndex = 0;
            // 
            // opnLayoutFilter
            // 
            this.opnLayoutFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutFilter.ColumnCount = 8;
            this.opnLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.opnLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.opnLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.opnLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.opnLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.opnLayoutFilter.Controls.Add(this.olaTitleBranch, 0, 0);
            this.opnLayoutFilter.Controls.Add(this.otbBranch, 0, 1);
            this.opnLayoutFilter.Controls.Add(this.ocmSchBch, 1, 1);
            this.opnLayoutFilter.Controls.Add(this.ocbDocType, 2, 1);
            this.opnLayoutFilter.Controls.Add(this.olaCstName, 7, 1);
            this.opnLayoutFilter.Controls.Add(this.olaTitleCst, 6, 1);
            this.opnLayoutFilter.Controls.Add(this.odtDocDate, 3, 1);
            this.opnLayoutFilter.Controls.Add(this.ocmRefresh, 4, 1);
            this.opnLayoutFilter.Location = new System.Drawing.Point(6, 6);
            this.opnLayoutFilter.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.opnLayoutFilter.Name = "opnLayoutFilter";
            this.opnLayoutFilter.RowCount = 2;
            this.opnLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.opnLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutFilter.Size = new System.Drawing.Size(982, 56);
            this.opnLayoutFilter.TabIndex = 2;
            // 
            // olaTitleBranch
            // 
            this.olaTitleBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutFilter.SetColumnSpan(this.olaTitleBranch, 5);
            this.olaTitleBranch.Location = new System.Drawing.Point(0, 0);
            this.olaTitleBranch.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleBranch.Name = "olaTitleBranch";
            this.olaTitleBranch.Size = new System.Drawing.Size(580, 21);
            this.olaTitleBranch.TabIndex = 0;
            this.olaTitleBranch.Text = "olaTitleBranch";
            this.olaTitleBranch.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // otbBranch
            // 
            this.otbBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbBranch.BackColor = System.Drawing.Color.Gainsboro;
            this.otbBranch.Location = new System.Drawing.Point(0, 21);
            this.otbBranch.Margin = new System.Windows.Forms.Padding(0);
            this.otbBranch.Name = "otbBranch";
            this.otbBranch.ReadOnly = true;
            this.otbBranch.Size = new System.Drawing.Size(200, 29);
            this.otbBranch.TabIndex = 1;
            // 
            // ocmSchBch
            // 
            this.ocmSchBch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchBch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchBch.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchBch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchBch.FlatAppearance.BorderSize = 0;
            this.ocmSchBch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchBch.Location = new System.Drawing.Point(200, 21);
            this.ocmSchBch.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchBch.Name = "ocmSchBch";
            this.ocmSchBch.Size = new System.Drawing.Size(40, 29);
            this.ocmSchBch.TabIndex = 31;
            this.ocmSchBch.UseVisualStyleBackColor = false;
            this.ocmSchBch.Click += new System.EventHandler(this.ocmSchBch_Click);
            // 
            // ocbDocType
            // 
            this.ocbDocType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbDocType.FormattingEnabled = true;
            this.ocbDocType.Location = new System.Drawing.Point(250, 21);
            this.ocbDocType.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.ocbDocType.Name = "ocbDocType";
            this.ocbDocType.Size = new System.Drawing.Size(130, 29);
            this.ocbDocType.TabIndex = 33;
            // 
            // olaCstName
            // 
            this.olaCstName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCstName.ForeColor = System.Drawing.Color.Blue;
            this.olaCstName.Location = new System.Drawing.Point(825, 21);
            this.olaCstName.Name = "olaCstName";
            this.olaCstName.Size = new System.Drawing.Size(154, 35);
            this.olaCstName.TabIndex = 35;
            this.olaCstName.Text = "olaCstName";
            this.olaCstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleCst
            // 
            this.olaTitleCst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleCst.Location = new System.Drawing.Point(725, 21);
            this.olaTitleCst.Name = "olaTitleCst";
            this.olaTitleCst.Size = new System.Drawing.Size(94, 35);
            this.olaTitleCst.TabIndex = 34;
            this.olaTitleCst.Text = "olaTitleCst";
            this.olaTitleCst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // odtDocDate
            // 
            this.odtDocDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.odtDocDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.odtDocDate.CustomFormat = "dd/MM/yyyy";
            this.odtDocDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.odtDocDate.Font = new System.Drawing.Font("Segoe UI", 12.75F);
            this.odtDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odtDocDate.Location = new System.Drawing.Point(400, 21);
            this.odtDocDate.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.odtDocDate.Name = "odtDocDate";
            this.odtDocDate.Size = new System.Drawing.Size(130, 30);
            this.odtDocDate.TabIndex = 36;
            // 
            // ocmRefresh
            // 
            this.ocmRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmRefresh.BackgroundImage = global::TeldeVan.Properties.Resources.Refresh_32;
            this.ocmRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmRefresh.FlatAppearance.BorderSize = 0;
            this.ocmRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmRefresh.Location = new System.Drawing.Point(540, 21);
            this.ocmRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.ocmRefresh.Name = "ocmRefresh";
            this.ocmRefresh.Size = new System.Drawing.Size(40, 29);
            this.ocmRefresh.TabIndex = 32;
            this.ocmRefresh.UseVisualStyleBackColor = false;
            this.ocmRefresh.Click += new System.EventHandler(this.ocmRefresh_Click);
            // 
            // opnLayoutData
            // 
            this.opnLayoutData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutData.ColumnCount = 3;
            this.opnLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.opnLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.opnLayoutData.Controls.Add(this.ogdDataDoc, 0, 1);
            this.opnLayoutData.Controls.Add(this.olaTitleDoc, 0, 0);
            this.opnLayoutData.Controls.Add(this.ockSelectAll, 0, 2);
            this.opnLayoutData.Controls.Add(this.olaTotal, 2, 2);
            this.opnLayoutData.Controls.Add(this.olaTitleTotal, 1, 2);
            this.opnLayoutData.Location = new System.Drawing.Point(6, 63);
            this.opnLayoutData.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.opnLayoutData.Name = "opnLayoutData";
            this.opnLayoutData.RowCount = 4;
            this.opnLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnLayoutData.Size = new System.Drawing.Size(982, 475);
            this.opnLayoutData.TabIndex = 3;
            // 
            // ogdDataDoc
            // 
            this.ogdDataDoc.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDataDoc.AllowEditing = false;
            this.ogdDataDoc.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDataDoc.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDataDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDataDoc.AutoGenerateColumns = false;
            this.ogdDataDoc.AutoResize = true;
            this.ogdDataDoc.BackColor = System.Drawing.Color.White;
            this.ogdDataDoc.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataDoc.ColumnInfo = "0,0,0,0,0,-1,Columns:";
            this.opnLayoutData.SetColumnSpan(this.ogdDataDoc, 3);
            this.ogdDataDoc.ExtendLastCol = true;
            this.ogdDataDoc.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDataDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataDoc.Location = new System.Drawing.Point(0, 45);
            this.ogdDataDoc.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.ogdDataDoc.Name = "ogdDataDoc";
            this.ogdDataDoc.Rows.Count = 1;
            this.ogdDataDoc.Rows.MaxSize = 35;
            this.ogdDataDoc.Rows.MinSize = 35;
            this.ogdDataDoc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDataDoc.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.ogdDataDoc.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdDataDoc.Size = new System.Drawing.Size(982, 370);
            this.ogdDataDoc.StyleInfo = resources.GetString("ogdDataDoc.StyleInfo");
            this.ogdDataDoc.TabIndex = 28;
            this.ogdDataDoc.Click += new System.EventHandler(this.ogdDataDoc_Click);
            // 
            // olaTitleDoc
            // 
            this.olaTitleDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutData.SetColumnSpan(this.olaTitleDoc, 5);
            this.olaTitleDoc.Font = new System.Drawing.Font("Segoe UI Semibold", 16F, System.Drawing.FontStyle.Bold);
            this.olaTitleDoc.Location = new System.Drawing.Point(0, 0);
            this.olaTitleDoc.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleDoc.Name = "olaTitleDoc";
            this.olaTitleDoc.Size = new System.Drawing.Size(982, 40);
            this.olaTitleDoc.TabIndex = 1;
            this.olaTitleDoc.Text = "olaTitleDoc";
            this.olaTitleDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ockSelectAll
            // 
            this.ockSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ockSelectAll.AutoSize = true;
            this.ockSelectAll.Location = new System.Drawing.Point(0, 417);
            this.ockSelectAll.Margin = new System.Windows.Forms.Padding(0);
            this.ockSelectAll.Name = "ockSelectAll";
            this.ockSelectAll.Size = new System.Drawing.Size(107, 25);
            this.ockSelectAll.TabIndex = 29;
            this.ockSelectAll.Text = "ockSelectAll";
            this.ockSelectAll.UseVisualStyleBackColor = true;
            this.ockSelectAll.CheckedChanged += new System.EventHandler(this.ocmSelectAll_CheckedChanged);
            // 
            // olaTotal
            // 
            this.olaTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTotal.Font = new System.Drawing.Font("Segoe UI Semibold", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTotal.Location = new System.Drawing.Point(763, 415);
            this.olaTotal.Margin = new System.Windows.Forms.Padding(0);
            this.olaTotal.Name = "olaTotal";
            this.opnLayoutData.SetRowSpan(this.olaTotal, 2);
            this.olaTotal.Size = new System.Drawing.Size(219, 60);
            this.olaTotal.TabIndex = 30;
            this.olaTotal.Text = "olaTotal";
            this.olaTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaTitleTotal
            // 
            this.olaTitleTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleTotal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleTotal.Location = new System.Drawing.Point(523, 415);
            this.olaTitleTotal.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleTotal.Name = "olaTitleTotal";
            this.opnLayoutData.SetRowSpan(this.olaTitleTotal, 2);
            this.olaTitleTotal.Size = new System.Drawing.Size(240, 60);
            this.olaTitleTotal.TabIndex = 31;
            this.olaTitleTotal.Text = "olaTitleTotal";
            this.olaTitleTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnPage
            // 
            this.opnPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPage.Controls.Add(this.opnLayoutBody);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPage.Location = new System.Drawing.Point(1, 1);
            this.opnPage.Margin = new System.Windows.Forms.Padding(0);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(1);
            this.opnPage.Size = new System.Drawing.Size(998, 598);
            this.opnPage.TabIndex = 1;
            // 
            // opnHD
            // 
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.olaTitle);
            this.opnHD.Controls.Add(this.ocmShwKb);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHD.Location = new System.Drawing.Point(1, 1);
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new System.Drawing.Size(994, 50);
            this.opnHD.TabIndex = 2;
            // 
            // olaTitle
            // 
            this.olaTitle.BackColor = System.Drawing.Color.Transparent;
            this.olaTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitle.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.olaTitle.ForeColor = System.Drawing.Color.White;
            this.olaTitle.Location = new System.Drawing.Point(50, 0);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Size = new System.Drawing.Size(844, 50);
            this.olaTitle.TabIndex = 6;
            this.olaTitle.Text = "olaTitle";
            this.olaTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmShwKb
            // 
            this.ocmShwKb.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmShwKb.FlatAppearance.BorderSize = 0;
            this.ocmShwKb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmShwKb.Image = global::TeldeVan.Properties.Resources.KBB_32;
            this.ocmShwKb.Location = new System.Drawing.Point(894, 0);
            this.ocmShwKb.Name = "ocmShwKb";
            this.ocmShwKb.Size = new System.Drawing.Size(50, 50);
            this.ocmShwKb.TabIndex = 9;
            this.ocmShwKb.UseVisualStyleBackColor = true;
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
            this.ocmAccept.Location = new System.Drawing.Point(944, 0);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(0);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ocmAccept.Size = new System.Drawing.Size(50, 50);
            this.ocmAccept.TabIndex = 7;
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
            this.ocmBack.Image = global::TeldeVan.Properties.Resources.BackW_32;
            this.ocmBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmBack.Location = new System.Drawing.Point(0, 0);
            this.ocmBack.Margin = new System.Windows.Forms.Padding(0);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ocmBack.Size = new System.Drawing.Size(50, 50);
            this.ocmBack.TabIndex = 5;
            this.ocmBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmBack.UseVisualStyleBackColor = false;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // wChooseDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.opnPage);
            this.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "wChooseDoc";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wChooseDoc";
            this.Shown += new System.EventHandler(this.wChooseDoc_Shown);
            this.opnLayoutBody.ResumeLayout(false);
            this.opnLayoutFilter.ResumeLayout(false);
            this.opnLayoutFilter.PerformLayout();
            this.opnLayoutData.ResumeLayout(false);
            this.opnLayoutData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataDoc)).EndInit();
            this.opnPage.ResumeLayout(false);
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel opnLayoutBody;
        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Label olaTitle;
        private System.Windows.Forms.Button ocmShwKb;
        private System.Windows.Forms.Button ocmAccept;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Label olaTitleBranch;
        private System.Windows.Forms.TableLayoutPanel opnLayoutFilter;
        private System.Windows.Forms.TextBox otbBranch;
        private System.Windows.Forms.Button ocmSchBch;
        private System.Windows.Forms.Button ocmRefresh;
        private System.Windows.Forms.ComboBox ocbDocType;
        private System.Windows.Forms.TableLayoutPanel opnLayoutData;
        private System.Windows.Forms.Label olaTitleDoc;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdDataDoc;
        private System.Windows.Forms.CheckBox ockSelectAll;
        private System.Windows.Forms.Label olaTotal;
        private System.Windows.Forms.Label olaTitleTotal;
        private System.Windows.Forms.Label olaTitleCst;
        private System.Windows.Forms.Label olaCstName;
        private System.Windows.Forms.DateTimePicker odtDocDate;
    }
}
