namespace TeldeVan.Popup.wPayment
{
    partial class wChooseRate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wChooseRate));
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnPanelSingleRate = new System.Windows.Forms.Panel();
            this.opnPanelNumpad = new System.Windows.Forms.Panel();
            this.oucNumpad = new TeldeVan.Control.uNumpad();
            this.opnPanelTotalAmt = new System.Windows.Forms.Panel();
            this.ocmPayAll = new System.Windows.Forms.Button();
            this.otbAftAmt = new System.Windows.Forms.TextBox();
            this.olaTitleAftAmt = new System.Windows.Forms.Label();
            this.otbAmt = new System.Windows.Forms.TextBox();
            this.olaTitleAmt = new System.Windows.Forms.Label();
            this.otbBefAmt = new System.Windows.Forms.TextBox();
            this.olaTitleBefAmt = new System.Windows.Forms.Label();
            this.opnPanelMultiRate = new System.Windows.Forms.Panel();
            this.opnListRate = new System.Windows.Forms.FlowLayoutPanel();
            this.opnbot = new System.Windows.Forms.TableLayoutPanel();
            this.ocmNext = new System.Windows.Forms.Button();
            this.ocmPrev = new System.Windows.Forms.Button();
            this.olaPage = new System.Windows.Forms.Label();
            this.opnHD = new System.Windows.Forms.Panel();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.olaTitle = new System.Windows.Forms.Label();
            this.ocmBack = new System.Windows.Forms.Button();
            this.opnPage.SuspendLayout();
            this.opnPanelSingleRate.SuspendLayout();
            this.opnPanelNumpad.SuspendLayout();
            this.opnPanelTotalAmt.SuspendLayout();
            this.opnPanelMultiRate.SuspendLayout();
            this.opnbot.SuspendLayout();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPage
            // 
            this.opnPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.opnPage.BackColor = System.Drawing.Color.White;
            this.opnPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPage.Controls.Add(this.opnPanelSingleRate);
            this.opnPage.Controls.Add(this.opnPanelMultiRate);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Location = new System.Drawing.Point(167, 124);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(1);
            this.opnPage.Size = new System.Drawing.Size(675, 481);
            this.opnPage.TabIndex = 2;
            // 
            // opnPanelSingleRate
            // 
            this.opnPanelSingleRate.Controls.Add(this.opnPanelNumpad);
            this.opnPanelSingleRate.Controls.Add(this.opnPanelTotalAmt);
            this.opnPanelSingleRate.Location = new System.Drawing.Point(4, 64);
            this.opnPanelSingleRate.Margin = new System.Windows.Forms.Padding(2);
            this.opnPanelSingleRate.Name = "opnPanelSingleRate";
            this.opnPanelSingleRate.Size = new System.Drawing.Size(667, 422);
            this.opnPanelSingleRate.TabIndex = 6;
            this.opnPanelSingleRate.Visible = false;
            // 
            // opnPanelNumpad
            // 
            this.opnPanelNumpad.Controls.Add(this.oucNumpad);
            this.opnPanelNumpad.Location = new System.Drawing.Point(352, 11);
            this.opnPanelNumpad.Margin = new System.Windows.Forms.Padding(2);
            this.opnPanelNumpad.Name = "opnPanelNumpad";
            this.opnPanelNumpad.Size = new System.Drawing.Size(313, 342);
            this.opnPanelNumpad.TabIndex = 1;
            // 
            // oucNumpad
            // 
            this.oucNumpad.Location = new System.Drawing.Point(8, 14);
            this.oucNumpad.Name = "oucNumpad";
            this.oucNumpad.Size = new System.Drawing.Size(286, 315);
            this.oucNumpad.TabIndex = 9;
            // 
            // opnPanelTotalAmt
            // 
            this.opnPanelTotalAmt.Controls.Add(this.ocmPayAll);
            this.opnPanelTotalAmt.Controls.Add(this.otbAftAmt);
            this.opnPanelTotalAmt.Controls.Add(this.olaTitleAftAmt);
            this.opnPanelTotalAmt.Controls.Add(this.otbAmt);
            this.opnPanelTotalAmt.Controls.Add(this.olaTitleAmt);
            this.opnPanelTotalAmt.Controls.Add(this.otbBefAmt);
            this.opnPanelTotalAmt.Controls.Add(this.olaTitleBefAmt);
            this.opnPanelTotalAmt.Location = new System.Drawing.Point(6, 11);
            this.opnPanelTotalAmt.Margin = new System.Windows.Forms.Padding(2);
            this.opnPanelTotalAmt.Name = "opnPanelTotalAmt";
            this.opnPanelTotalAmt.Size = new System.Drawing.Size(341, 343);
            this.opnPanelTotalAmt.TabIndex = 0;
            // 
            // ocmPayAll
            // 
            this.ocmPayAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmPayAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPayAll.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmPayAll.ForeColor = System.Drawing.Color.White;
            this.ocmPayAll.Location = new System.Drawing.Point(20, 268);
            this.ocmPayAll.Margin = new System.Windows.Forms.Padding(2);
            this.ocmPayAll.Name = "ocmPayAll";
            this.ocmPayAll.Size = new System.Drawing.Size(310, 61);
            this.ocmPayAll.TabIndex = 8;
            this.ocmPayAll.Text = "pay All";
            this.ocmPayAll.UseVisualStyleBackColor = false;
            this.ocmPayAll.Click += new System.EventHandler(this.ocmPayAll_Click);
            // 
            // otbAftAmt
            // 
            this.otbAftAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAftAmt.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.otbAftAmt.Enabled = false;
            this.otbAftAmt.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbAftAmt.Location = new System.Drawing.Point(20, 206);
            this.otbAftAmt.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.otbAftAmt.MaxLength = 255;
            this.otbAftAmt.Name = "otbAftAmt";
            this.otbAftAmt.Size = new System.Drawing.Size(310, 36);
            this.otbAftAmt.TabIndex = 7;
            this.otbAftAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olaTitleAftAmt
            // 
            this.olaTitleAftAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleAftAmt.AutoSize = true;
            this.olaTitleAftAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleAftAmt.Location = new System.Drawing.Point(6, 174);
            this.olaTitleAftAmt.Name = "olaTitleAftAmt";
            this.olaTitleAftAmt.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.olaTitleAftAmt.Size = new System.Drawing.Size(104, 19);
            this.olaTitleAftAmt.TabIndex = 6;
            this.olaTitleAftAmt.Text = "-ยอดหลังชำระ";
            this.olaTitleAftAmt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // otbAmt
            // 
            this.otbAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAmt.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbAmt.Location = new System.Drawing.Point(20, 126);
            this.otbAmt.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.otbAmt.MaxLength = 255;
            this.otbAmt.Name = "otbAmt";
            this.otbAmt.Size = new System.Drawing.Size(310, 36);
            this.otbAmt.TabIndex = 5;
            this.otbAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.otbAmt.TextChanged += new System.EventHandler(this.otbAmt_TextChanged);
            this.otbAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otbAmt_KeyPress);
            // 
            // olaTitleAmt
            // 
            this.olaTitleAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleAmt.AutoSize = true;
            this.olaTitleAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleAmt.Location = new System.Drawing.Point(6, 93);
            this.olaTitleAmt.Name = "olaTitleAmt";
            this.olaTitleAmt.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.olaTitleAmt.Size = new System.Drawing.Size(80, 19);
            this.olaTitleAmt.TabIndex = 4;
            this.olaTitleAmt.Text = "-ยอดชำระ";
            this.olaTitleAmt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // otbBefAmt
            // 
            this.otbBefAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbBefAmt.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.otbBefAmt.Enabled = false;
            this.otbBefAmt.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbBefAmt.Location = new System.Drawing.Point(20, 38);
            this.otbBefAmt.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.otbBefAmt.MaxLength = 255;
            this.otbBefAmt.Name = "otbBefAmt";
            this.otbBefAmt.Size = new System.Drawing.Size(310, 36);
            this.otbBefAmt.TabIndex = 3;
            this.otbBefAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olaTitleBefAmt
            // 
            this.olaTitleBefAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleBefAmt.AutoSize = true;
            this.olaTitleBefAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleBefAmt.Location = new System.Drawing.Point(5, 11);
            this.olaTitleBefAmt.Name = "olaTitleBefAmt";
            this.olaTitleBefAmt.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.olaTitleBefAmt.Size = new System.Drawing.Size(107, 19);
            this.olaTitleBefAmt.TabIndex = 2;
            this.olaTitleBefAmt.Text = "-ยอดก่อนชำระ";
            this.olaTitleBefAmt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // opnPanelMultiRate
            // 
            this.opnPanelMultiRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnPanelMultiRate.Controls.Add(this.opnListRate);
            this.opnPanelMultiRate.Controls.Add(this.opnbot);
            this.opnPanelMultiRate.Location = new System.Drawing.Point(4, 54);
            this.opnPanelMultiRate.Margin = new System.Windows.Forms.Padding(2);
            this.opnPanelMultiRate.Name = "opnPanelMultiRate";
            this.opnPanelMultiRate.Size = new System.Drawing.Size(662, 420);
            this.opnPanelMultiRate.TabIndex = 5;
            // 
            // opnListRate
            // 
            this.opnListRate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnListRate.Location = new System.Drawing.Point(6, 11);
            this.opnListRate.Margin = new System.Windows.Forms.Padding(2);
            this.opnListRate.Name = "opnListRate";
            this.opnListRate.Size = new System.Drawing.Size(651, 349);
            this.opnListRate.TabIndex = 3;
            // 
            // opnbot
            // 
            this.opnbot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnbot.ColumnCount = 3;
            this.opnbot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.opnbot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnbot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.opnbot.Controls.Add(this.ocmNext, 2, 0);
            this.opnbot.Controls.Add(this.ocmPrev, 0, 0);
            this.opnbot.Controls.Add(this.olaPage, 1, 0);
            this.opnbot.Location = new System.Drawing.Point(0, 366);
            this.opnbot.Margin = new System.Windows.Forms.Padding(2);
            this.opnbot.Name = "opnbot";
            this.opnbot.RowCount = 1;
            this.opnbot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnbot.Size = new System.Drawing.Size(659, 49);
            this.opnbot.TabIndex = 4;
            // 
            // ocmNext
            // 
            this.ocmNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmNext.FlatAppearance.BorderSize = 0;
            this.ocmNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmNext.Image = global::TeldeVan.Properties.Resources.NextB_48;
            this.ocmNext.Location = new System.Drawing.Point(607, 2);
            this.ocmNext.Margin = new System.Windows.Forms.Padding(2);
            this.ocmNext.Name = "ocmNext";
            this.ocmNext.Size = new System.Drawing.Size(50, 44);
            this.ocmNext.TabIndex = 2;
            this.ocmNext.UseVisualStyleBackColor = true;
            this.ocmNext.Click += new System.EventHandler(this.ocmNext_Click);
            // 
            // ocmPrev
            // 
            this.ocmPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmPrev.FlatAppearance.BorderSize = 0;
            this.ocmPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPrev.Image = global::TeldeVan.Properties.Resources.PreviousB_48;
            this.ocmPrev.Location = new System.Drawing.Point(2, 2);
            this.ocmPrev.Margin = new System.Windows.Forms.Padding(2);
            this.ocmPrev.Name = "ocmPrev";
            this.ocmPrev.Size = new System.Drawing.Size(51, 45);
            this.ocmPrev.TabIndex = 0;
            this.ocmPrev.UseVisualStyleBackColor = true;
            this.ocmPrev.Click += new System.EventHandler(this.ocmPrev_Click);
            // 
            // olaPage
            // 
            this.olaPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaPage.AutoSize = true;
            this.olaPage.Font = new System.Drawing.Font("Segoe UI", 10.8F);
            this.olaPage.ForeColor = System.Drawing.Color.Black;
            this.olaPage.Location = new System.Drawing.Point(59, 4);
            this.olaPage.Margin = new System.Windows.Forms.Padding(4);
            this.olaPage.Name = "olaPage";
            this.olaPage.Size = new System.Drawing.Size(542, 41);
            this.olaPage.TabIndex = 1;
            this.olaPage.Text = "Found 35 records. Page 3/5";
            this.olaPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // opnHD
            // 
            this.opnHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Controls.Add(this.olaTitle);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Location = new System.Drawing.Point(1, 1);
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new System.Drawing.Size(671, 50);
            this.opnHD.TabIndex = 2;
            // 
            // ocmAccept
            // 
            this.ocmAccept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmAccept.Location = new System.Drawing.Point(620, 0);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Size = new System.Drawing.Size(50, 50);
            this.ocmAccept.TabIndex = 8;
            this.ocmAccept.UseVisualStyleBackColor = true;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // olaTitle
            // 
            this.olaTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitle.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitle.ForeColor = System.Drawing.Color.White;
            this.olaTitle.Location = new System.Drawing.Point(56, 0);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Size = new System.Drawing.Size(557, 50);
            this.olaTitle.TabIndex = 7;
            this.olaTitle.Text = "Choose Rate";
            this.olaTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmBack
            // 
            this.ocmBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Image = ((System.Drawing.Image)(resources.GetObject("ocmBack.Image")));
            this.ocmBack.Location = new System.Drawing.Point(0, 0);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Size = new System.Drawing.Size(50, 50);
            this.ocmBack.TabIndex = 4;
            this.ocmBack.UseVisualStyleBackColor = true;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // wChooseRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.opnPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "wChooseRate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wChooseRate";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.wChooseRate_Shown);
            this.opnPage.ResumeLayout(false);
            this.opnPanelSingleRate.ResumeLayout(false);
            this.opnPanelNumpad.ResumeLayout(false);
            this.opnPanelTotalAmt.ResumeLayout(false);
            this.opnPanelTotalAmt.PerformLayout();
            this.opnPanelMultiRate.ResumeLayout(false);
            this.opnbot.ResumeLayout(false);
            this.opnbot.PerformLayout();
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnPanelMultiRate;
        private System.Windows.Forms.FlowLayoutPanel opnListRate;
        private System.Windows.Forms.TableLayoutPanel opnbot;
        private System.Windows.Forms.Button ocmNext;
        private System.Windows.Forms.Button ocmPrev;
        private System.Windows.Forms.Label olaPage;
        private System.Windows.Forms.Panel opnPanelSingleRate;
        private System.Windows.Forms.Panel opnPanelNumpad;
        private Control.uNumpad oucNumpad;
        private System.Windows.Forms.Panel opnPanelTotalAmt;
        private System.Windows.Forms.Button ocmPayAll;
        private System.Windows.Forms.TextBox otbAftAmt;
        private System.Windows.Forms.Label olaTitleAftAmt;
        private System.Windows.Forms.TextBox otbAmt;
        private System.Windows.Forms.Label olaTitleAmt;
        private System.Windows.Forms.TextBox otbBefAmt;
        private System.Windows.Forms.Label olaTitleBefAmt;
        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Button ocmAccept;
        private System.Windows.Forms.Label olaTitle;
        private System.Windows.Forms.Button ocmBack;
    }
}
