namespace TeldeVan.Control
{
    partial class uExchangeRate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uExchangeRate));
            this.opnTableBodyRate = new System.Windows.Forms.TableLayoutPanel();
            this.opnPanelRatename = new System.Windows.Forms.Panel();
            this.olaShwRate = new System.Windows.Forms.Label();
            this.olaRteName = new System.Windows.Forms.Label();
            this.olaAmt = new System.Windows.Forms.Label();
            this.opbCty = new TeldeVan.Components.cCirclePicture();
            this.opbSelect = new System.Windows.Forms.PictureBox();
            this.olaRteCode = new System.Windows.Forms.Label();
            this.olaRate = new System.Windows.Forms.Label();
            this.olaRteType = new System.Windows.Forms.Label();
            this.olaRndDiff = new System.Windows.Forms.Label();
            this.olaMaxChg = new System.Windows.Forms.Label();
            this.opnTableBodyRate.SuspendLayout();
            this.opnPanelRatename.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbCty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // opnTableBodyRate
            // 
            this.opnTableBodyRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableBodyRate.ColumnCount = 4;
            this.opnTableBodyRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.opnTableBodyRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTableBodyRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.opnTableBodyRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.opnTableBodyRate.Controls.Add(this.opnPanelRatename, 1, 0);
            this.opnTableBodyRate.Controls.Add(this.olaAmt, 2, 0);
            this.opnTableBodyRate.Controls.Add(this.opbCty, 0, 0);
            this.opnTableBodyRate.Controls.Add(this.opbSelect, 3, 0);
            this.opnTableBodyRate.Location = new System.Drawing.Point(1, 2);
            this.opnTableBodyRate.Margin = new System.Windows.Forms.Padding(2);
            this.opnTableBodyRate.Name = "opnTableBodyRate";
            this.opnTableBodyRate.RowCount = 1;
            this.opnTableBodyRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTableBodyRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.opnTableBodyRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.opnTableBodyRate.Size = new System.Drawing.Size(640, 101);
            this.opnTableBodyRate.TabIndex = 3;
            this.opnTableBodyRate.Click += new System.EventHandler(this.opnTableBodyRate_Click);
            // 
            // opnPanelRatename
            // 
            this.opnPanelRatename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnPanelRatename.Controls.Add(this.olaShwRate);
            this.opnPanelRatename.Controls.Add(this.olaRteName);
            this.opnPanelRatename.Location = new System.Drawing.Point(114, 2);
            this.opnPanelRatename.Margin = new System.Windows.Forms.Padding(2);
            this.opnPanelRatename.Name = "opnPanelRatename";
            this.opnPanelRatename.Size = new System.Drawing.Size(256, 97);
            this.opnPanelRatename.TabIndex = 3;
            this.opnPanelRatename.Click += new System.EventHandler(this.opnPanelRatename_Click);
            // 
            // olaShwRate
            // 
            this.olaShwRate.AutoSize = true;
            this.olaShwRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaShwRate.ForeColor = System.Drawing.Color.Gray;
            this.olaShwRate.Location = new System.Drawing.Point(13, 55);
            this.olaShwRate.Margin = new System.Windows.Forms.Padding(8);
            this.olaShwRate.Name = "olaShwRate";
            this.olaShwRate.Size = new System.Drawing.Size(69, 15);
            this.olaShwRate.TabIndex = 2;
            this.olaShwRate.Text = "(Rate 0.000)";
            this.olaShwRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaShwRate.Click += new System.EventHandler(this.olaShwRate_Click);
            // 
            // olaRteName
            // 
            this.olaRteName.AutoSize = true;
            this.olaRteName.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaRteName.Location = new System.Drawing.Point(13, 24);
            this.olaRteName.Margin = new System.Windows.Forms.Padding(8);
            this.olaRteName.Name = "olaRteName";
            this.olaRteName.Size = new System.Drawing.Size(77, 21);
            this.olaRteName.TabIndex = 1;
            this.olaRteName.Text = "Thai bath";
            this.olaRteName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaRteName.Click += new System.EventHandler(this.olaRteName_Click);
            // 
            // olaAmt
            // 
            this.olaAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAmt.AutoSize = true;
            this.olaAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaAmt.Location = new System.Drawing.Point(380, 8);
            this.olaAmt.Margin = new System.Windows.Forms.Padding(8);
            this.olaAmt.Name = "olaAmt";
            this.olaAmt.Size = new System.Drawing.Size(172, 85);
            this.olaAmt.TabIndex = 3;
            this.olaAmt.Text = "30.00";
            this.olaAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.olaAmt.Click += new System.EventHandler(this.olaAmt_Click);
            // 
            // opbCty
            // 
            this.opbCty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opbCty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("opbCty.BackgroundImage")));
            this.opbCty.Location = new System.Drawing.Point(4, 4);
            this.opbCty.Margin = new System.Windows.Forms.Padding(4);
            this.opbCty.Name = "opbCty";
            this.opbCty.Size = new System.Drawing.Size(104, 93);
            this.opbCty.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.opbCty.TabIndex = 0;
            this.opbCty.TabStop = false;
            this.opbCty.Click += new System.EventHandler(this.opbCty_Click);
            // 
            // opbSelect
            // 
            this.opbSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opbSelect.Image = ((System.Drawing.Image)(resources.GetObject("opbSelect.Image")));
            this.opbSelect.Location = new System.Drawing.Point(562, 20);
            this.opbSelect.Margin = new System.Windows.Forms.Padding(2, 20, 2, 20);
            this.opbSelect.Name = "opbSelect";
            this.opbSelect.Size = new System.Drawing.Size(76, 61);
            this.opbSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbSelect.TabIndex = 2;
            this.opbSelect.TabStop = false;
            this.opbSelect.Click += new System.EventHandler(this.opbSelect_Click);
            // 
            // olaRate
            // 
            this.olaRate.AutoSize = true;
            this.olaRate.Location = new System.Drawing.Point(315, 46);
            this.olaRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaRate.Name = "olaRate";
            this.olaRate.Size = new System.Drawing.Size(13, 13);
            this.olaRate.TabIndex = 6;
            this.olaRate.Text = "0";
            // 
            // olaRteType
            // 
            this.olaRteType.AutoSize = true;
            this.olaRteType.Location = new System.Drawing.Point(321, 46);
            this.olaRteType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaRteType.Name = "olaRteType";
            this.olaRteType.Size = new System.Drawing.Size(0, 13);
            this.olaRteType.TabIndex = 7;
            // 
            // olaRndDiff
            // 
            this.olaRndDiff.AutoSize = true;
            this.olaRndDiff.Location = new System.Drawing.Point(323, 54);
            this.olaRndDiff.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaRndDiff.Name = "olaRndDiff";
            this.olaRndDiff.Size = new System.Drawing.Size(13, 13);
            this.olaRndDiff.TabIndex = 8;
            this.olaRndDiff.Text = "0";
            // 
            // olaMaxChg
            // 
            this.olaMaxChg.AutoSize = true;
            this.olaMaxChg.Location = new System.Drawing.Point(331, 62);
            this.olaMaxChg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaMaxChg.Name = "olaMaxChg";
            this.olaMaxChg.Size = new System.Drawing.Size(13, 13);
            this.olaMaxChg.TabIndex = 9;
            this.olaMaxChg.Text = "0";
            // 
            // olaRteCode
            // 
            this.olaRteCode.AutoSize = true;
            this.olaRteCode.Location = new System.Drawing.Point(58, 69);
            this.olaRteCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaRteCode.Name = "olaRteCode";
            this.olaRteCode.Size = new System.Drawing.Size(35, 13);
            this.olaRteCode.TabIndex = 11;
            this.olaRteCode.Text = "label1";
            // 
            // uExchangeRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.opnTableBodyRate);
            this.Controls.Add(this.olaRate);
            this.Controls.Add(this.olaRteType);
            this.Controls.Add(this.olaRndDiff);
            this.Controls.Add(this.olaMaxChg);
            this.Controls.Add(this.olaRteCode);
            this.Name = "uExchangeRate";
            this.Size = new System.Drawing.Size(643, 104);
            this.Click += new System.EventHandler(this.uExchangeRate_Click);
            this.opnTableBodyRate.ResumeLayout(false);
            this.opnTableBodyRate.PerformLayout();
            this.opnPanelRatename.ResumeLayout(false);
            this.opnPanelRatename.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbCty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel opnTableBodyRate;
        private System.Windows.Forms.Panel opnPanelRatename;
        private System.Windows.Forms.Label olaShwRate;
        private System.Windows.Forms.Label olaRteName;
        private System.Windows.Forms.Label olaAmt;
        private TeldeVan.Components.cCirclePicture opbCty;
        private System.Windows.Forms.PictureBox opbSelect;
        private System.Windows.Forms.Label olaRteCode;
        private System.Windows.Forms.Label olaRate;
        private System.Windows.Forms.Label olaRteType;
        private System.Windows.Forms.Label olaRndDiff;
        private System.Windows.Forms.Label olaMaxChg;
    }
}
