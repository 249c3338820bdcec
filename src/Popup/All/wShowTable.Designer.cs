namespace TeldeVan.Popup.All
{
    partial class wShowTable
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wShowTable));
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnBody = new System.Windows.Forms.Panel();
            this.ogdTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnSearch = new System.Windows.Forms.Panel();
            this.olpLayoutScan = new System.Windows.Forms.TableLayoutPanel();
            this.ocbSchBy = new System.Windows.Forms.ComboBox();
            this.otbSearchPdt = new System.Windows.Forms.TextBox();
            this.ocmSearch = new System.Windows.Forms.Button();
            this.olaTitleSearch = new System.Windows.Forms.Label();
            this.opnHD = new System.Windows.Forms.Panel();
            this.ocmShwKb = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.ocmBack = new System.Windows.Forms.Button();
            this.olaTitle = new System.Windows.Forms.Label();
            this.opnPage.SuspendLayout();
            this.opnBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdTable)).BeginInit();
            this.opnSearch.SuspendLayout();
            this.olpLayoutScan.SuspendLayout();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPage
            // 
            this.opnPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.opnPage.BackColor = System.Drawing.Color.White;
            this.opnPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPage.Controls.Add(this.opnBody);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Location = new System.Drawing.Point(225, 138);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(1);
            this.opnPage.Size = new System.Drawing.Size(776, 500);
            this.opnPage.TabIndex = 2;
            // 
            // opnBody
            // 
            this.opnBody.Controls.Add(this.ogdTable);
            this.opnBody.Controls.Add(this.opnSearch);
            this.opnBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnBody.Location = new System.Drawing.Point(1, 51);
            this.opnBody.Name = "opnBody";
            this.opnBody.Padding = new System.Windows.Forms.Padding(5);
            this.opnBody.Size = new System.Drawing.Size(772, 446);
            this.opnBody.TabIndex = 6;
            // 
            // ogdTable
            // 
            this.ogdTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdTable.AllowEditing = false;
            this.ogdTable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdTable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdTable.BackColor = System.Drawing.Color.White;
            this.ogdTable.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdTable.ColumnInfo = "0,0,0,0,0,-1,Columns:";
            this.ogdTable.ExtendLastCol = true;
            this.ogdTable.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdTable.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ogdTable.Location = new System.Drawing.Point(12, 68);
            this.ogdTable.Name = "ogdTable";
            this.ogdTable.Rows.Count = 1;
            this.ogdTable.Rows.MaxSize = 35;
            this.ogdTable.Rows.MinSize = 35;
            this.ogdTable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdTable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.ogdTable.Size = new System.Drawing.Size(750, 360);
            this.ogdTable.StyleInfo = resources.GetString("ogdTable.StyleInfo");
            this.ogdTable.TabIndex = 5;
            this.ogdTable.Click += new System.EventHandler(this.ogdTable_Click);
            this.ogdTable.DoubleClick += new System.EventHandler(this.ogdTable_DoubleClick);
            // 
            // opnSearch
            // 
            this.opnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnSearch.Controls.Add(this.olpLayoutScan);
            this.opnSearch.Controls.Add(this.olaTitleSearch);
            this.opnSearch.Location = new System.Drawing.Point(12, 5);
            this.opnSearch.Name = "opnSearch";
            this.opnSearch.Size = new System.Drawing.Size(750, 63);
            this.opnSearch.TabIndex = 6;
            // 
            // olpLayoutScan
            // 
            this.olpLayoutScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olpLayoutScan.ColumnCount = 3;
            this.olpLayoutScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.olpLayoutScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.olpLayoutScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.olpLayoutScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.olpLayoutScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.olpLayoutScan.Controls.Add(this.ocbSchBy, 0, 0);
            this.olpLayoutScan.Controls.Add(this.otbSearchPdt, 1, 0);
            this.olpLayoutScan.Controls.Add(this.ocmSearch, 2, 0);
            this.olpLayoutScan.Location = new System.Drawing.Point(3, 19);
            this.olpLayoutScan.Margin = new System.Windows.Forms.Padding(0);
            this.olpLayoutScan.Name = "olpLayoutScan";
            this.olpLayoutScan.RowCount = 1;
            this.olpLayoutScan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.olpLayoutScan.Size = new System.Drawing.Size(747, 33);
            this.olpLayoutScan.TabIndex = 38;
            // 
            // ocbSchBy
            // 
            this.ocbSchBy.DropDownHeight = 120;
            this.ocbSchBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbSchBy.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.ocbSchBy.FormattingEnabled = true;
            this.ocbSchBy.IntegralHeight = false;
            this.ocbSchBy.ItemHeight = 21;
            this.ocbSchBy.Location = new System.Drawing.Point(0, 0);
            this.ocbSchBy.Margin = new System.Windows.Forms.Padding(0);
            this.ocbSchBy.Name = "ocbSchBy";
            this.ocbSchBy.Size = new System.Drawing.Size(122, 29);
            this.ocbSchBy.TabIndex = 22;
            // 
            // otbSearchPdt
            // 
            this.otbSearchPdt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbSearchPdt.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbSearchPdt.Location = new System.Drawing.Point(124, 2);
            this.otbSearchPdt.Margin = new System.Windows.Forms.Padding(2);
            this.otbSearchPdt.Name = "otbSearchPdt";
            this.otbSearchPdt.Size = new System.Drawing.Size(561, 29);
            this.otbSearchPdt.TabIndex = 3;
            this.otbSearchPdt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otbSearchPdt_KeyDown);
            // 
            // ocmSearch
            // 
            this.ocmSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmSearch.FlatAppearance.BorderSize = 0;
            this.ocmSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSearch.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.ocmSearch.ForeColor = System.Drawing.Color.White;
            this.ocmSearch.Image = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSearch.Location = new System.Drawing.Point(688, 1);
            this.ocmSearch.Margin = new System.Windows.Forms.Padding(1);
            this.ocmSearch.Name = "ocmSearch";
            this.ocmSearch.Size = new System.Drawing.Size(58, 31);
            this.ocmSearch.TabIndex = 7;
            this.ocmSearch.UseVisualStyleBackColor = false;
            this.ocmSearch.Click += new System.EventHandler(this.ocmSearch_Click);
            // 
            // olaTitleSearch
            // 
            this.olaTitleSearch.AutoSize = true;
            this.olaTitleSearch.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaTitleSearch.Location = new System.Drawing.Point(0, 0);
            this.olaTitleSearch.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleSearch.Name = "olaTitleSearch";
            this.olaTitleSearch.Size = new System.Drawing.Size(55, 19);
            this.olaTitleSearch.TabIndex = 37;
            this.olaTitleSearch.Text = "Search: ";
            this.olaTitleSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opnHD
            // 
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.ocmShwKb);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Controls.Add(this.olaTitle);
            this.opnHD.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHD.Location = new System.Drawing.Point(1, 1);
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new System.Drawing.Size(772, 50);
            this.opnHD.TabIndex = 1;
            // 
            // ocmShwKb
            // 
            this.ocmShwKb.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmShwKb.FlatAppearance.BorderSize = 0;
            this.ocmShwKb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmShwKb.Image = global::TeldeVan.Properties.Resources.KBB_32;
            this.ocmShwKb.Location = new System.Drawing.Point(672, 0);
            this.ocmShwKb.Name = "ocmShwKb";
            this.ocmShwKb.Size = new System.Drawing.Size(50, 50);
            this.ocmShwKb.TabIndex = 9;
            this.ocmShwKb.UseVisualStyleBackColor = true;
            this.ocmShwKb.Click += new System.EventHandler(this.ocmShwKb_Click);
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
            this.ocmAccept.Location = new System.Drawing.Point(722, 0);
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
            this.ocmBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ocmBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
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
            // olaTitle
            // 
            this.olaTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitle.BackColor = System.Drawing.Color.Transparent;
            this.olaTitle.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.olaTitle.ForeColor = System.Drawing.Color.White;
            this.olaTitle.Location = new System.Drawing.Point(53, 0);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Size = new System.Drawing.Size(517, 50);
            this.olaTitle.TabIndex = 6;
            this.olaTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wShowTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1226, 777);
            this.Controls.Add(this.opnPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "wShowTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wShowTable";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.opnPage.ResumeLayout(false);
            this.opnBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdTable)).EndInit();
            this.opnSearch.ResumeLayout(false);
            this.opnSearch.PerformLayout();
            this.olpLayoutScan.ResumeLayout(false);
            this.olpLayoutScan.PerformLayout();
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Button ocmShwKb;
        private System.Windows.Forms.Button ocmAccept;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Label olaTitle;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdTable;
        private System.Windows.Forms.Panel opnBody;
        private System.Windows.Forms.Panel opnSearch;
        private System.Windows.Forms.Label olaTitleSearch;
        private System.Windows.Forms.TableLayoutPanel olpLayoutScan;
        private System.Windows.Forms.ComboBox ocbSchBy;
        public System.Windows.Forms.TextBox otbSearchPdt;
        public System.Windows.Forms.Button ocmSearch;
    }
}
