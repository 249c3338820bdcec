namespace TeldeVan.Popup.wPayment
{
    partial class wListPayEdcRet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wListPayEdcRet));
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnShwVoid = new System.Windows.Forms.Panel();
            this.ogdShwVoid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.olaCapShwVoid = new System.Windows.Forms.Label();
            this.opnHD = new System.Windows.Forms.Panel();
            this.olaTitleForm = new System.Windows.Forms.Label();
            this.ocmBack = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.opnPage.SuspendLayout();
            this.opnShwVoid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdShwVoid)).BeginInit();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPage
            // 
            this.opnPage.AutoSize = true;
            this.opnPage.BackColor = System.Drawing.Color.White;
            this.opnPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPage.Controls.Add(this.opnShwVoid);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPage.Location = new System.Drawing.Point(0, 0);
            this.opnPage.Margin = new System.Windows.Forms.Padding(1);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(2);
            this.opnPage.Size = new System.Drawing.Size(846, 363);
            this.opnPage.TabIndex = 2;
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
            this.opnShwVoid.Size = new System.Drawing.Size(839, 306);
            this.opnShwVoid.TabIndex = 19;
            // 
            // ogdShwVoid
            // 
            this.ogdShwVoid.AllowEditing = false;
            this.ogdShwVoid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdShwVoid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdShwVoid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.ogdShwVoid.Size = new System.Drawing.Size(824, 248);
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
            this.olaCapShwVoid.Size = new System.Drawing.Size(258, 29);
            this.olaCapShwVoid.TabIndex = 9;
            this.olaCapShwVoid.Text = "เลือกรายการที่ต้องการคืน";
            this.olaCapShwVoid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnHD
            // 
            this.opnHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.olaTitleForm);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Location = new System.Drawing.Point(2, 2);
            this.opnHD.Margin = new System.Windows.Forms.Padding(2);
            this.opnHD.Name = "opnHD";
            this.opnHD.Padding = new System.Windows.Forms.Padding(1);
            this.opnHD.Size = new System.Drawing.Size(840, 50);
            this.opnHD.TabIndex = 2;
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
            this.olaTitleForm.Size = new System.Drawing.Size(450, 49);
            this.olaTitleForm.TabIndex = 7;
            this.olaTitleForm.Text = "Select Item";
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
            this.ocmAccept.Location = new System.Drawing.Point(789, 1);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(1);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Size = new System.Drawing.Size(50, 49);
            this.ocmAccept.TabIndex = 5;
            this.ocmAccept.UseVisualStyleBackColor = true;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // wListPayEdcRet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(846, 363);
            this.Controls.Add(this.opnPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "wListPayEdcRet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wListPayEdcRet";
            this.TransparencyKey = System.Drawing.SystemColors.ActiveCaption;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.wListPayEdcRet_FormClosing);
            this.opnPage.ResumeLayout(false);
            this.opnShwVoid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdShwVoid)).EndInit();
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnShwVoid;
        public C1.Win.C1FlexGrid.C1FlexGrid ogdShwVoid;
        private System.Windows.Forms.Label olaCapShwVoid;
        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Label olaTitleForm;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Button ocmAccept;
    }
}
