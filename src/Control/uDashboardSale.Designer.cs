namespace TeldeVan.Control
{
    partial class uDashboardSale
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uDashboardSale));
            this.odtDateTo = new System.Windows.Forms.DateTimePicker();
            this.odtDateFrom = new System.Windows.Forms.DateTimePicker();
            this.ocbCondDate = new System.Windows.Forms.ComboBox();
            this.opnTop10 = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleTopPdtQty = new System.Windows.Forms.Label();
            this.olaTitleTopPdtValue = new System.Windows.Forms.Label();
            this.opnPageSalSum = new System.Windows.Forms.Panel();
            this.opnPageContent = new System.Windows.Forms.Panel();
            this.opnPageSalDoc = new System.Windows.Forms.Panel();
            this.ogdSaleDoc = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnPageSalBar = new System.Windows.Forms.Panel();
            this.opnPageSalLine = new System.Windows.Forms.Panel();
            this.opnPageControl = new System.Windows.Forms.TableLayoutPanel();
            this.ocmNextPage = new System.Windows.Forms.Button();
            this.olaTitlePageCon = new System.Windows.Forms.Label();
            this.ocmPrevPage = new System.Windows.Forms.Button();
            this.ocmRefresh = new System.Windows.Forms.Button();
            this.opnFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.ocbCondSaleDoc = new System.Windows.Forms.ComboBox();
            this.ocmExport = new System.Windows.Forms.Button();
            this.oucTopPdtValue = new global::TeldeVan.Control.Dashboard.uChartGraph();
            this.oucTopPdtQty = new global::TeldeVan.Control.Dashboard.uChartGraph();
            this.oucSaleSummary = new global::TeldeVan.Control.Dashboard.uChartBoxList();
            this.oucSaleDailyBar = new global::TeldeVan.Control.Dashboard.uChartGraph();
            this.oucSaleDailyLine = new global::TeldeVan.Control.Dashboard.uChartGraph();
            this.opnTop10.SuspendLayout();
            this.opnPageSalSum.SuspendLayout();
            this.opnPageContent.SuspendLayout();
            this.opnPageSalDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdSaleDoc)).BeginInit();
            this.opnPageSalBar.SuspendLayout();
            this.opnPageSalLine.SuspendLayout();
            this.opnPageControl.SuspendLayout();
            this.opnFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // odtDateTo
            // 
            this.odtDateTo.CustomFormat = "dd/MM/yyyy";
            this.odtDateTo.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.odtDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odtDateTo.Location = new System.Drawing.Point(363, 8);
            this.odtDateTo.Name = "odtDateTo";
            this.odtDateTo.Size = new System.Drawing.Size(150, 30);
            this.odtDateTo.TabIndex = 8;
            this.odtDateTo.ValueChanged += new System.EventHandler(this.odtDateTo_ValueChanged);
            // 
            // odtDateFrom
            // 
            this.odtDateFrom.CustomFormat = "dd/MM/yyyy";
            this.odtDateFrom.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.odtDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odtDateFrom.Location = new System.Drawing.Point(207, 8);
            this.odtDateFrom.Name = "odtDateFrom";
            this.odtDateFrom.Size = new System.Drawing.Size(150, 30);
            this.odtDateFrom.TabIndex = 7;
            this.odtDateFrom.ValueChanged += new System.EventHandler(this.odtDateFrom_ValueChanged);
            // 
            // ocbCondDate
            // 
            this.ocbCondDate.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.ocbCondDate.FormattingEnabled = true;
            this.ocbCondDate.Location = new System.Drawing.Point(2, 7);
            this.ocbCondDate.Margin = new System.Windows.Forms.Padding(2);
            this.ocbCondDate.Name = "ocbCondDate";
            this.ocbCondDate.Size = new System.Drawing.Size(200, 31);
            this.ocbCondDate.TabIndex = 6;
            this.ocbCondDate.SelectedIndexChanged += new System.EventHandler(this.ocbCondDate_SelectedIndexChanged);
            this.ocbCondDate.SelectionChangeCommitted += new System.EventHandler(this.ocbCondDate_SelectionChangeCommitted);
            // 
            // opnTop10
            // 
            this.opnTop10.ColumnCount = 2;
            this.opnTop10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnTop10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnTop10.Controls.Add(this.olaTitleTopPdtQty, 1, 0);
            this.opnTop10.Controls.Add(this.oucTopPdtValue, 0, 1);
            this.opnTop10.Controls.Add(this.oucTopPdtQty, 1, 1);
            this.opnTop10.Controls.Add(this.olaTitleTopPdtValue, 0, 0);
            this.opnTop10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnTop10.Location = new System.Drawing.Point(0, 100);
            this.opnTop10.Name = "opnTop10";
            this.opnTop10.RowCount = 2;
            this.opnTop10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.opnTop10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTop10.Size = new System.Drawing.Size(942, 403);
            this.opnTop10.TabIndex = 10;
            // 
            // olaTitleTopPdtQty
            // 
            this.olaTitleTopPdtQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleTopPdtQty.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.olaTitleTopPdtQty.Location = new System.Drawing.Point(474, 0);
            this.olaTitleTopPdtQty.Name = "olaTitleTopPdtQty";
            this.olaTitleTopPdtQty.Size = new System.Drawing.Size(465, 35);
            this.olaTitleTopPdtQty.TabIndex = 4;
            this.olaTitleTopPdtQty.Text = "olaTitleTopPdtQty";
            this.olaTitleTopPdtQty.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // olaTitleTopPdtValue
            // 
            this.olaTitleTopPdtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleTopPdtValue.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.olaTitleTopPdtValue.Location = new System.Drawing.Point(3, 0);
            this.olaTitleTopPdtValue.Name = "olaTitleTopPdtValue";
            this.olaTitleTopPdtValue.Size = new System.Drawing.Size(465, 35);
            this.olaTitleTopPdtValue.TabIndex = 3;
            this.olaTitleTopPdtValue.Text = "olaTitleTopPdtValue";
            this.olaTitleTopPdtValue.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // opnPageSalSum
            // 
            this.opnPageSalSum.Controls.Add(this.opnTop10);
            this.opnPageSalSum.Controls.Add(this.oucSaleSummary);
            this.opnPageSalSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPageSalSum.Location = new System.Drawing.Point(0, 0);
            this.opnPageSalSum.Name = "opnPageSalSum";
            this.opnPageSalSum.Size = new System.Drawing.Size(942, 503);
            this.opnPageSalSum.TabIndex = 11;
            this.opnPageSalSum.Visible = false;
            // 
            // opnPageContent
            // 
            this.opnPageContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnPageContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPageContent.Controls.Add(this.opnPageSalDoc);
            this.opnPageContent.Controls.Add(this.opnPageSalSum);
            this.opnPageContent.Controls.Add(this.opnPageSalBar);
            this.opnPageContent.Controls.Add(this.opnPageSalLine);
            this.opnPageContent.Location = new System.Drawing.Point(10, 43);
            this.opnPageContent.Name = "opnPageContent";
            this.opnPageContent.Size = new System.Drawing.Size(944, 505);
            this.opnPageContent.TabIndex = 12;
            // 
            // opnPageSalDoc
            // 
            this.opnPageSalDoc.Controls.Add(this.ogdSaleDoc);
            this.opnPageSalDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPageSalDoc.Location = new System.Drawing.Point(0, 0);
            this.opnPageSalDoc.Name = "opnPageSalDoc";
            this.opnPageSalDoc.Size = new System.Drawing.Size(942, 503);
            this.opnPageSalDoc.TabIndex = 14;
            // 
            // ogdSaleDoc
            // 
            this.ogdSaleDoc.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdSaleDoc.AllowEditing = false;
            this.ogdSaleDoc.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdSaleDoc.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdSaleDoc.AutoGenerateColumns = false;
            this.ogdSaleDoc.BackColor = System.Drawing.Color.White;
            this.ogdSaleDoc.ColumnInfo = resources.GetString("ogdSaleDoc.ColumnInfo");
            this.ogdSaleDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogdSaleDoc.ExtendLastCol = true;
            this.ogdSaleDoc.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdSaleDoc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ogdSaleDoc.ForeColor = System.Drawing.Color.Black;
            this.ogdSaleDoc.Location = new System.Drawing.Point(0, 0);
            this.ogdSaleDoc.Name = "ogdSaleDoc";
            this.ogdSaleDoc.Rows.Count = 8;
            this.ogdSaleDoc.Rows.MaxSize = 35;
            this.ogdSaleDoc.Rows.MinSize = 35;
            this.ogdSaleDoc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdSaleDoc.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdSaleDoc.Size = new System.Drawing.Size(942, 503);
            this.ogdSaleDoc.StyleInfo = resources.GetString("ogdSaleDoc.StyleInfo");
            this.ogdSaleDoc.TabIndex = 42;
            this.ogdSaleDoc.UseCompatibleTextRendering = true;
            // 
            // opnPageSalBar
            // 
            this.opnPageSalBar.Controls.Add(this.oucSaleDailyBar);
            this.opnPageSalBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPageSalBar.Location = new System.Drawing.Point(0, 0);
            this.opnPageSalBar.Name = "opnPageSalBar";
            this.opnPageSalBar.Size = new System.Drawing.Size(942, 503);
            this.opnPageSalBar.TabIndex = 12;
            this.opnPageSalBar.Visible = false;
            // 
            // opnPageSalLine
            // 
            this.opnPageSalLine.Controls.Add(this.oucSaleDailyLine);
            this.opnPageSalLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPageSalLine.Location = new System.Drawing.Point(0, 0);
            this.opnPageSalLine.Name = "opnPageSalLine";
            this.opnPageSalLine.Size = new System.Drawing.Size(942, 503);
            this.opnPageSalLine.TabIndex = 13;
            this.opnPageSalLine.Visible = false;
            // 
            // opnPageControl
            // 
            this.opnPageControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnPageControl.ColumnCount = 3;
            this.opnPageControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnPageControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnPageControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnPageControl.Controls.Add(this.ocmNextPage, 2, 0);
            this.opnPageControl.Controls.Add(this.olaTitlePageCon, 1, 0);
            this.opnPageControl.Controls.Add(this.ocmPrevPage, 0, 0);
            this.opnPageControl.Location = new System.Drawing.Point(10, 548);
            this.opnPageControl.Name = "opnPageControl";
            this.opnPageControl.RowCount = 1;
            this.opnPageControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnPageControl.Size = new System.Drawing.Size(944, 50);
            this.opnPageControl.TabIndex = 13;
            // 
            // ocmNextPage
            // 
            this.ocmNextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmNextPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ocmNextPage.FlatAppearance.BorderSize = 0;
            this.ocmNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmNextPage.Image = global::TeldeVan.Properties.Resources.NextB_48;
            this.ocmNextPage.Location = new System.Drawing.Point(894, 0);
            this.ocmNextPage.Margin = new System.Windows.Forms.Padding(0);
            this.ocmNextPage.Name = "ocmNextPage";
            this.ocmNextPage.Size = new System.Drawing.Size(50, 50);
            this.ocmNextPage.TabIndex = 3;
            this.ocmNextPage.UseVisualStyleBackColor = true;
            this.ocmNextPage.Click += new System.EventHandler(this.ocmNextPage_Click);
            // 
            // olaTitlePageCon
            // 
            this.olaTitlePageCon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePageCon.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.olaTitlePageCon.Location = new System.Drawing.Point(53, 3);
            this.olaTitlePageCon.Margin = new System.Windows.Forms.Padding(3);
            this.olaTitlePageCon.Name = "olaTitlePageCon";
            this.olaTitlePageCon.Size = new System.Drawing.Size(838, 44);
            this.olaTitlePageCon.TabIndex = 1;
            this.olaTitlePageCon.Text = "olaTitlePageCon";
            this.olaTitlePageCon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ocmPrevPage
            // 
            this.ocmPrevPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmPrevPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ocmPrevPage.FlatAppearance.BorderSize = 0;
            this.ocmPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPrevPage.Image = global::TeldeVan.Properties.Resources.PreviousB_48;
            this.ocmPrevPage.Location = new System.Drawing.Point(0, 0);
            this.ocmPrevPage.Margin = new System.Windows.Forms.Padding(0);
            this.ocmPrevPage.Name = "ocmPrevPage";
            this.ocmPrevPage.Size = new System.Drawing.Size(50, 50);
            this.ocmPrevPage.TabIndex = 2;
            this.ocmPrevPage.UseVisualStyleBackColor = true;
            this.ocmPrevPage.Click += new System.EventHandler(this.ocmPrevPage_Click);
            // 
            // ocmRefresh
            // 
            this.ocmRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmRefresh.FlatAppearance.BorderSize = 0;
            this.ocmRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmRefresh.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.ocmRefresh.Image = global::TeldeVan.Properties.Resources.Refresh_32;
            this.ocmRefresh.Location = new System.Drawing.Point(723, 8);
            this.ocmRefresh.Name = "ocmRefresh";
            this.ocmRefresh.Size = new System.Drawing.Size(50, 30);
            this.ocmRefresh.TabIndex = 14;
            this.ocmRefresh.Tag = "0";
            this.ocmRefresh.UseVisualStyleBackColor = false;
            this.ocmRefresh.Click += new System.EventHandler(this.ocmRefresh_Click);
            // 
            // opnFilter
            // 
            this.opnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnFilter.Controls.Add(this.ocbCondDate);
            this.opnFilter.Controls.Add(this.odtDateFrom);
            this.opnFilter.Controls.Add(this.odtDateTo);
            this.opnFilter.Controls.Add(this.ocbCondSaleDoc);
            this.opnFilter.Controls.Add(this.ocmRefresh);
            this.opnFilter.Location = new System.Drawing.Point(10, 0);
            this.opnFilter.Name = "opnFilter";
            this.opnFilter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.opnFilter.Size = new System.Drawing.Size(805, 43);
            this.opnFilter.TabIndex = 16;
            // 
            // ocbCondSaleDoc
            // 
            this.ocbCondSaleDoc.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.ocbCondSaleDoc.FormattingEnabled = true;
            this.ocbCondSaleDoc.Location = new System.Drawing.Point(518, 7);
            this.ocbCondSaleDoc.Margin = new System.Windows.Forms.Padding(2);
            this.ocbCondSaleDoc.Name = "ocbCondSaleDoc";
            this.ocbCondSaleDoc.Size = new System.Drawing.Size(200, 31);
            this.ocbCondSaleDoc.TabIndex = 9;
            this.ocbCondSaleDoc.Visible = false;
            this.ocbCondSaleDoc.SelectedIndexChanged += new System.EventHandler(this.ocbCondSaleDoc_SelectedIndexChanged);
            // 
            // ocmExport
            // 
            this.ocmExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmExport.FlatAppearance.BorderSize = 0;
            this.ocmExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmExport.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.ocmExport.ForeColor = System.Drawing.Color.White;
            this.ocmExport.Location = new System.Drawing.Point(821, 7);
            this.ocmExport.Name = "ocmExport";
            this.ocmExport.Size = new System.Drawing.Size(132, 31);
            this.ocmExport.TabIndex = 17;
            this.ocmExport.Tag = "0";
            this.ocmExport.Text = "ocmExport";
            this.ocmExport.UseVisualStyleBackColor = false;
            this.ocmExport.Click += new System.EventHandler(this.ocmExport_Click);
            // 
            // oucTopPdtValue
            // 
            this.oucTopPdtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oucTopPdtValue.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.oucTopPdtValue.Location = new System.Drawing.Point(0, 35);
            this.oucTopPdtValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.oucTopPdtValue.Name = "oucTopPdtValue";
            this.oucTopPdtValue.Size = new System.Drawing.Size(468, 368);
            this.oucTopPdtValue.TabIndex = 2;
            // 
            // oucTopPdtQty
            // 
            this.oucTopPdtQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oucTopPdtQty.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.oucTopPdtQty.Location = new System.Drawing.Point(474, 35);
            this.oucTopPdtQty.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.oucTopPdtQty.Name = "oucTopPdtQty";
            this.oucTopPdtQty.Size = new System.Drawing.Size(468, 368);
            this.oucTopPdtQty.TabIndex = 1;
            // 
            // oucSaleSummary
            // 
            this.oucSaleSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.oucSaleSummary.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.oucSaleSummary.Location = new System.Drawing.Point(0, 0);
            this.oucSaleSummary.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.oucSaleSummary.Name = "oucSaleSummary";
            this.oucSaleSummary.Size = new System.Drawing.Size(942, 100);
            this.oucSaleSummary.TabIndex = 9;
            // 
            // oucSaleDailyBar
            // 
            this.oucSaleDailyBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oucSaleDailyBar.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.oucSaleDailyBar.Location = new System.Drawing.Point(8, 6);
            this.oucSaleDailyBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.oucSaleDailyBar.Name = "oucSaleDailyBar";
            this.oucSaleDailyBar.Size = new System.Drawing.Size(929, 491);
            this.oucSaleDailyBar.TabIndex = 0;
            // 
            // oucSaleDailyLine
            // 
            this.oucSaleDailyLine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oucSaleDailyLine.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.oucSaleDailyLine.Location = new System.Drawing.Point(8, 6);
            this.oucSaleDailyLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.oucSaleDailyLine.Name = "oucSaleDailyLine";
            this.oucSaleDailyLine.Size = new System.Drawing.Size(929, 491);
            this.oucSaleDailyLine.TabIndex = 0;
            // 
            // uDashboardSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ocmExport);
            this.Controls.Add(this.opnPageContent);
            this.Controls.Add(this.opnFilter);
            this.Controls.Add(this.opnPageControl);
            this.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "uDashboardSale";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.Size = new System.Drawing.Size(964, 608);
            this.opnTop10.ResumeLayout(false);
            this.opnPageSalSum.ResumeLayout(false);
            this.opnPageContent.ResumeLayout(false);
            this.opnPageSalDoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdSaleDoc)).EndInit();
            this.opnPageSalBar.ResumeLayout(false);
            this.opnPageSalLine.ResumeLayout(false);
            this.opnPageControl.ResumeLayout(false);
            this.opnFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker odtDateTo;
        private System.Windows.Forms.DateTimePicker odtDateFrom;
        private System.Windows.Forms.ComboBox ocbCondDate;
        private global::TeldeVan.Control.Dashboard.uChartBoxList oucSaleSummary;
        private System.Windows.Forms.TableLayoutPanel opnTop10;
        private System.Windows.Forms.Label olaTitleTopPdtQty;
        private global::TeldeVan.Control.Dashboard.uChartGraph oucTopPdtValue;
        private global::TeldeVan.Control.Dashboard.uChartGraph oucTopPdtQty;
        private System.Windows.Forms.Label olaTitleTopPdtValue;
        private System.Windows.Forms.Panel opnPageSalSum;
        private System.Windows.Forms.Panel opnPageContent;
        private System.Windows.Forms.TableLayoutPanel opnPageControl;
        private System.Windows.Forms.Label olaTitlePageCon;
        private System.Windows.Forms.Button ocmPrevPage;
        private System.Windows.Forms.Button ocmNextPage;
        private System.Windows.Forms.Panel opnPageSalBar;
        private global::TeldeVan.Control.Dashboard.uChartGraph oucSaleDailyBar;
        private System.Windows.Forms.Panel opnPageSalLine;
        private global::TeldeVan.Control.Dashboard.uChartGraph oucSaleDailyLine;
        private System.Windows.Forms.Button ocmRefresh;
        private System.Windows.Forms.Panel opnPageSalDoc;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdSaleDoc;
        private System.Windows.Forms.FlowLayoutPanel opnFilter;
        private System.Windows.Forms.ComboBox ocbCondSaleDoc;
        private System.Windows.Forms.Button ocmExport;
    }
}
