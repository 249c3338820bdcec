namespace TeldeVan.Popup.All
{
    partial class wAutoUpgrade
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wAutoUpgrade));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.opnUpgrade = new System.Windows.Forms.Panel();
            this.opnDT = new System.Windows.Forms.Panel();
            this.opnTblLayoutDT = new System.Windows.Forms.TableLayoutPanel();
            this.ogdDTUpgraded = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.olaHeadJson = new System.Windows.Forms.Label();
            this.otbHeadJson = new System.Windows.Forms.TextBox();
            this.olaReadme = new System.Windows.Forms.Label();
            this.olaDetailNew = new System.Windows.Forms.Label();
            this.otbReadme = new System.Windows.Forms.TextBox();
            this.opnShowUpgrade = new System.Windows.Forms.Panel();
            this.ogdShowUpgrd = new System.Windows.Forms.DataGridView();
            this.otbColDateUp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otbColRelease = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otbColReadme = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.olaShow = new System.Windows.Forms.Label();
            this.opnBottom = new System.Windows.Forms.TableLayoutPanel();
            this.ocmBack = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.opnHD = new System.Windows.Forms.Panel();
            this.olaTitle = new System.Windows.Forms.Label();
            this.opnTblLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.opnUpgrade.SuspendLayout();
            this.opnDT.SuspendLayout();
            this.opnTblLayoutDT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDTUpgraded)).BeginInit();
            this.opnShowUpgrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdShowUpgrd)).BeginInit();
            this.opnBottom.SuspendLayout();
            this.opnHD.SuspendLayout();
            this.opnTblLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnUpgrade
            // 
            this.opnUpgrade.BackColor = System.Drawing.Color.White;
            this.opnUpgrade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnUpgrade.Controls.Add(this.opnDT);
            this.opnUpgrade.Controls.Add(this.opnShowUpgrade);
            this.opnUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnUpgrade.Location = new System.Drawing.Point(3, 56);
            this.opnUpgrade.Name = "opnUpgrade";
            this.opnUpgrade.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.opnUpgrade.Size = new System.Drawing.Size(793, 579);
            this.opnUpgrade.TabIndex = 3;
            // 
            // opnDT
            // 
            this.opnDT.Controls.Add(this.opnTblLayoutDT);
            this.opnDT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnDT.Location = new System.Drawing.Point(8, 8);
            this.opnDT.Name = "opnDT";
            this.opnDT.Size = new System.Drawing.Size(775, 561);
            this.opnDT.TabIndex = 12;
            // 
            // opnTblLayoutDT
            // 
            this.opnTblLayoutDT.ColumnCount = 1;
            this.opnTblLayoutDT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblLayoutDT.Controls.Add(this.ogdDTUpgraded, 0, 5);
            this.opnTblLayoutDT.Controls.Add(this.olaHeadJson, 0, 0);
            this.opnTblLayoutDT.Controls.Add(this.otbHeadJson, 0, 1);
            this.opnTblLayoutDT.Controls.Add(this.olaReadme, 0, 2);
            this.opnTblLayoutDT.Controls.Add(this.olaDetailNew, 0, 4);
            this.opnTblLayoutDT.Controls.Add(this.otbReadme, 0, 3);
            this.opnTblLayoutDT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnTblLayoutDT.Location = new System.Drawing.Point(0, 0);
            this.opnTblLayoutDT.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.opnTblLayoutDT.Name = "opnTblLayoutDT";
            this.opnTblLayoutDT.RowCount = 6;
            this.opnTblLayoutDT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.opnTblLayoutDT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnTblLayoutDT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.opnTblLayoutDT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.opnTblLayoutDT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.opnTblLayoutDT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.opnTblLayoutDT.Size = new System.Drawing.Size(775, 561);
            this.opnTblLayoutDT.TabIndex = 47;
            // 
            // ogdDTUpgraded
            // 
            this.ogdDTUpgraded.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDTUpgraded.AllowEditing = false;
            this.ogdDTUpgraded.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDTUpgraded.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDTUpgraded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDTUpgraded.BackColor = System.Drawing.Color.White;
            this.ogdDTUpgraded.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDTUpgraded.ColumnInfo = resources.GetString("ogdDTUpgraded.ColumnInfo");
            this.ogdDTUpgraded.ExtendLastCol = true;
            this.ogdDTUpgraded.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDTUpgraded.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdDTUpgraded.Location = new System.Drawing.Point(4, 389);
            this.ogdDTUpgraded.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ogdDTUpgraded.Name = "ogdDTUpgraded";
            this.ogdDTUpgraded.Rows.Count = 1;
            this.ogdDTUpgraded.Rows.MaxSize = 35;
            this.ogdDTUpgraded.Rows.MinSize = 35;
            this.ogdDTUpgraded.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDTUpgraded.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.ogdDTUpgraded.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdDTUpgraded.Size = new System.Drawing.Size(767, 168);
            this.ogdDTUpgraded.StyleInfo = resources.GetString("ogdDTUpgraded.StyleInfo");
            this.ogdDTUpgraded.TabIndex = 45;
            // 
            // olaHeadJson
            // 
            this.olaHeadJson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaHeadJson.BackColor = System.Drawing.Color.Transparent;
            this.olaHeadJson.Font = new System.Drawing.Font("Segoe UI Light", 13F, System.Drawing.FontStyle.Bold);
            this.olaHeadJson.ForeColor = System.Drawing.Color.Black;
            this.olaHeadJson.Location = new System.Drawing.Point(3, 3);
            this.olaHeadJson.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.olaHeadJson.Name = "olaHeadJson";
            this.olaHeadJson.Size = new System.Drawing.Size(769, 35);
            this.olaHeadJson.TabIndex = 39;
            this.olaHeadJson.Text = "กรุณากดยืนยัน เพื่อรับการปรับปรุงเวอร์ชั่นใหม่";
            this.olaHeadJson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbHeadJson
            // 
            this.otbHeadJson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbHeadJson.Font = new System.Drawing.Font("Segoe UI Symbol", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbHeadJson.Location = new System.Drawing.Point(3, 44);
            this.otbHeadJson.Multiline = true;
            this.otbHeadJson.Name = "otbHeadJson";
            this.otbHeadJson.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.otbHeadJson.Size = new System.Drawing.Size(769, 81);
            this.otbHeadJson.TabIndex = 40;
            // 
            // olaReadme
            // 
            this.olaReadme.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaReadme.BackColor = System.Drawing.Color.Transparent;
            this.olaReadme.Font = new System.Drawing.Font("Segoe UI Light", 13F, System.Drawing.FontStyle.Bold);
            this.olaReadme.ForeColor = System.Drawing.Color.Black;
            this.olaReadme.Location = new System.Drawing.Point(3, 131);
            this.olaReadme.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.olaReadme.Name = "olaReadme";
            this.olaReadme.Size = new System.Drawing.Size(769, 35);
            this.olaReadme.TabIndex = 41;
            this.olaReadme.Text = "รายการปรับปรุง";
            this.olaReadme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaDetailNew
            // 
            this.olaDetailNew.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaDetailNew.BackColor = System.Drawing.Color.Transparent;
            this.olaDetailNew.Font = new System.Drawing.Font("Segoe UI Light", 13F, System.Drawing.FontStyle.Bold);
            this.olaDetailNew.ForeColor = System.Drawing.Color.Black;
            this.olaDetailNew.Location = new System.Drawing.Point(3, 347);
            this.olaDetailNew.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.olaDetailNew.Name = "olaDetailNew";
            this.olaDetailNew.Size = new System.Drawing.Size(769, 35);
            this.olaDetailNew.TabIndex = 43;
            this.olaDetailNew.Text = "รายการใหม่";
            this.olaDetailNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbReadme
            // 
            this.otbReadme.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbReadme.Font = new System.Drawing.Font("Segoe UI Symbol", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbReadme.Location = new System.Drawing.Point(3, 172);
            this.otbReadme.Multiline = true;
            this.otbReadme.Name = "otbReadme";
            this.otbReadme.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.otbReadme.Size = new System.Drawing.Size(769, 169);
            this.otbReadme.TabIndex = 42;
            // 
            // opnShowUpgrade
            // 
            this.opnShowUpgrade.Controls.Add(this.ogdShowUpgrd);
            this.opnShowUpgrade.Controls.Add(this.olaShow);
            this.opnShowUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnShowUpgrade.Location = new System.Drawing.Point(8, 8);
            this.opnShowUpgrade.Name = "opnShowUpgrade";
            this.opnShowUpgrade.Size = new System.Drawing.Size(775, 561);
            this.opnShowUpgrade.TabIndex = 45;
            // 
            // ogdShowUpgrd
            // 
            this.ogdShowUpgrd.AllowUserToAddRows = false;
            this.ogdShowUpgrd.AllowUserToDeleteRows = false;
            this.ogdShowUpgrd.AllowUserToResizeColumns = false;
            this.ogdShowUpgrd.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ogdShowUpgrd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ogdShowUpgrd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdShowUpgrd.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ogdShowUpgrd.BackgroundColor = System.Drawing.Color.White;
            this.ogdShowUpgrd.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ogdShowUpgrd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ogdShowUpgrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ogdShowUpgrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.otbColDateUp,
            this.otbColRelease,
            this.otbColReadme});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ogdShowUpgrd.DefaultCellStyle = dataGridViewCellStyle3;
            this.ogdShowUpgrd.EnableHeadersVisualStyles = false;
            this.ogdShowUpgrd.GridColor = System.Drawing.Color.Gainsboro;
            this.ogdShowUpgrd.Location = new System.Drawing.Point(10, 46);
            this.ogdShowUpgrd.MultiSelect = false;
            this.ogdShowUpgrd.Name = "ogdShowUpgrd";
            this.ogdShowUpgrd.RowHeadersVisible = false;
            this.ogdShowUpgrd.RowHeadersWidth = 51;
            this.ogdShowUpgrd.RowTemplate.Height = 40;
            this.ogdShowUpgrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ogdShowUpgrd.ShowCellErrors = false;
            this.ogdShowUpgrd.ShowCellToolTips = false;
            this.ogdShowUpgrd.ShowEditingIcon = false;
            this.ogdShowUpgrd.ShowRowErrors = false;
            this.ogdShowUpgrd.Size = new System.Drawing.Size(754, 505);
            this.ogdShowUpgrd.TabIndex = 44;
            this.ogdShowUpgrd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ogdShowUpgrd_CellDoubleClick);
            // 
            // otbColDateUp
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.otbColDateUp.DefaultCellStyle = dataGridViewCellStyle4;
            this.otbColDateUp.FillWeight = 43.01514F;
            this.otbColDateUp.HeaderText = "ลำดับ";
            this.otbColDateUp.MinimumWidth = 6;
            this.otbColDateUp.Name = "otbColDateUp";
            this.otbColDateUp.ReadOnly = true;
            this.otbColDateUp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // otbColRelease
            // 
            this.otbColRelease.FillWeight = 114.5515F;
            this.otbColRelease.HeaderText = "โปรแกรม";
            this.otbColRelease.MinimumWidth = 6;
            this.otbColRelease.Name = "otbColRelease";
            this.otbColRelease.ReadOnly = true;
            this.otbColRelease.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // otbColReadme
            // 
            this.otbColReadme.FillWeight = 46.11237F;
            this.otbColReadme.HeaderText = "เวอร์ชั่น";
            this.otbColReadme.MinimumWidth = 6;
            this.otbColReadme.Name = "otbColReadme";
            this.otbColReadme.ReadOnly = true;
            this.otbColReadme.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // olaShow
            // 
            this.olaShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaShow.BackColor = System.Drawing.Color.Transparent;
            this.olaShow.Font = new System.Drawing.Font("Segoe UI Light", 13F, System.Drawing.FontStyle.Bold);
            this.olaShow.ForeColor = System.Drawing.Color.Black;
            this.olaShow.Location = new System.Drawing.Point(10, 3);
            this.olaShow.Name = "olaShow";
            this.olaShow.Size = new System.Drawing.Size(724, 0);
            this.olaShow.TabIndex = 39;
            this.olaShow.Text = "รายการที่อัพเกรด";
            this.olaShow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnBottom
            // 
            this.opnBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(85)))));
            this.opnBottom.ColumnCount = 4;
            this.opnBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.opnBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.opnBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnBottom.Controls.Add(this.ocmBack, 2, 0);
            this.opnBottom.Controls.Add(this.ocmAccept, 1, 0);
            this.opnBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnBottom.Location = new System.Drawing.Point(1, 639);
            this.opnBottom.Margin = new System.Windows.Forms.Padding(1);
            this.opnBottom.Name = "opnBottom";
            this.opnBottom.RowCount = 1;
            this.opnBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnBottom.Size = new System.Drawing.Size(797, 47);
            this.opnBottom.TabIndex = 0;
            // 
            // ocmBack
            // 
            this.ocmBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.ocmBack.ForeColor = System.Drawing.Color.White;
            this.ocmBack.Location = new System.Drawing.Point(401, 3);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Size = new System.Drawing.Size(219, 41);
            this.ocmBack.TabIndex = 3;
            this.ocmBack.Text = "ยกเลิก";
            this.ocmBack.UseVisualStyleBackColor = false;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // ocmAccept
            // 
            this.ocmAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.ocmAccept.ForeColor = System.Drawing.Color.White;
            this.ocmAccept.Location = new System.Drawing.Point(176, 3);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Size = new System.Drawing.Size(219, 41);
            this.ocmAccept.TabIndex = 38;
            this.ocmAccept.Text = "ตกลง";
            this.ocmAccept.UseVisualStyleBackColor = false;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // opnHD
            // 
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.olaTitle);
            this.opnHD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnHD.Location = new System.Drawing.Point(1, 1);
            this.opnHD.Margin = new System.Windows.Forms.Padding(1);
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new System.Drawing.Size(797, 51);
            this.opnHD.TabIndex = 11;
            // 
            // olaTitle
            // 
            this.olaTitle.BackColor = System.Drawing.Color.Transparent;
            this.olaTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitle.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.olaTitle.ForeColor = System.Drawing.Color.White;
            this.olaTitle.Location = new System.Drawing.Point(0, 0);
            this.olaTitle.Margin = new System.Windows.Forms.Padding(1);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Size = new System.Drawing.Size(797, 51);
            this.olaTitle.TabIndex = 4;
            this.olaTitle.Text = "พบการปรับปรุงเวอร์ชั่นใหม่";
            this.olaTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnTblLayoutMain
            // 
            this.opnTblLayoutMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTblLayoutMain.BackColor = System.Drawing.Color.White;
            this.opnTblLayoutMain.ColumnCount = 1;
            this.opnTblLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.opnTblLayoutMain.Controls.Add(this.opnBottom, 0, 2);
            this.opnTblLayoutMain.Controls.Add(this.opnUpgrade, 0, 1);
            this.opnTblLayoutMain.Controls.Add(this.opnHD, 0, 0);
            this.opnTblLayoutMain.Location = new System.Drawing.Point(112, 41);
            this.opnTblLayoutMain.Margin = new System.Windows.Forms.Padding(1);
            this.opnTblLayoutMain.Name = "opnTblLayoutMain";
            this.opnTblLayoutMain.RowCount = 3;
            this.opnTblLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.opnTblLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.opnTblLayoutMain.Size = new System.Drawing.Size(799, 687);
            this.opnTblLayoutMain.TabIndex = 47;
            // 
            // wAutoUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.opnTblLayoutMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "wAutoUpgrade";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wAutoUpgrade";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.opnUpgrade.ResumeLayout(false);
            this.opnDT.ResumeLayout(false);
            this.opnTblLayoutDT.ResumeLayout(false);
            this.opnTblLayoutDT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDTUpgraded)).EndInit();
            this.opnShowUpgrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdShowUpgrd)).EndInit();
            this.opnBottom.ResumeLayout(false);
            this.opnHD.ResumeLayout(false);
            this.opnTblLayoutMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel opnUpgrade;
        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Label olaTitle;
        private System.Windows.Forms.Panel opnDT;
        private System.Windows.Forms.Label olaDetailNew;
        private System.Windows.Forms.TextBox otbReadme;
        private System.Windows.Forms.Label olaReadme;
        private System.Windows.Forms.TextBox otbHeadJson;
        private System.Windows.Forms.Label olaHeadJson;
        private System.Windows.Forms.Panel opnShowUpgrade;
        private System.Windows.Forms.DataGridView ogdShowUpgrd;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbColDateUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbColRelease;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbColReadme;
        private System.Windows.Forms.Label olaShow;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Button ocmAccept;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdDTUpgraded;
        private System.Windows.Forms.TableLayoutPanel opnTblLayoutDT;
        private System.Windows.Forms.TableLayoutPanel opnBottom;
        private System.Windows.Forms.TableLayoutPanel opnTblLayoutMain;
    }
}
