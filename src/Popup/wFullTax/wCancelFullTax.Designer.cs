namespace TeldeVan.Popup.wFullTax
{
    partial class wCancelFullTax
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

        private void InitializeComponent()
        {
            this.opnHD = new System.Windows.Forms.Panel();
            this.olaTitleCancelFullTax = new System.Windows.Forms.Label();
            this.ocmBack = new System.Windows.Forms.Button();
            this.ocmShwKb = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnTableCenter = new System.Windows.Forms.TableLayoutPanel();
            this.olaTaxName = new System.Windows.Forms.Label();
            this.otbTaxName = new System.Windows.Forms.TextBox();
            this.olaEmail = new System.Windows.Forms.Label();
            this.olaCstName = new System.Windows.Forms.Label();
            this.otbCstName = new System.Windows.Forms.TextBox();
            this.olaDocNo = new System.Windows.Forms.Label();
            this.otbDocNo = new System.Windows.Forms.TextBox();
            this.ocmSchReason = new System.Windows.Forms.Button();
            this.otbReason = new System.Windows.Forms.TextBox();
            this.olaReason = new System.Windows.Forms.Label();
            this.olaTaxNo = new System.Windows.Forms.Label();
            this.otbTaxNo = new System.Windows.Forms.TextBox();
            this.opnPanelAdrCenter = new System.Windows.Forms.Panel();
            this.opnTableAdrOpn1 = new System.Windows.Forms.TableLayoutPanel();
            this.ocmSchSDis = new System.Windows.Forms.Button();
            this.olaAddV1PvnCode = new System.Windows.Forms.Label();
            this.olaAddV1DstCode = new System.Windows.Forms.Label();
            this.olaAddV1SubDist = new System.Windows.Forms.Label();
            this.olaAddV1PostCode = new System.Windows.Forms.Label();
            this.otbAddV1DstCode = new System.Windows.Forms.TextBox();
            this.ocmSchPvt = new System.Windows.Forms.Button();
            this.ocmSchDis = new System.Windows.Forms.Button();
            this.otbAddV1PostCode = new System.Windows.Forms.TextBox();
            this.otbAddV1SubDist = new System.Windows.Forms.TextBox();
            this.olaAddV1No = new System.Windows.Forms.Label();
            this.olaAddV1Village = new System.Windows.Forms.Label();
            this.olaAddV1Soi = new System.Windows.Forms.Label();
            this.olaAddV1Road = new System.Windows.Forms.Label();
            this.otbAddV1No = new System.Windows.Forms.TextBox();
            this.otbAddV1Soi = new System.Windows.Forms.TextBox();
            this.otbAddV1Village = new System.Windows.Forms.TextBox();
            this.otbAddV1Road = new System.Windows.Forms.TextBox();
            this.otbAddV1PvnCode = new System.Windows.Forms.TextBox();
            this.opnTableAdrOpn2 = new System.Windows.Forms.TableLayoutPanel();
            this.olaAddV2Address1 = new System.Windows.Forms.Label();
            this.otbAddV2Address1 = new System.Windows.Forms.TextBox();
            this.olaAddV2Address2 = new System.Windows.Forms.Label();
            this.otbAddV2Address2 = new System.Windows.Forms.TextBox();
            this.opnLayoutBussiness = new System.Windows.Forms.TableLayoutPanel();
            this.olaBsnType = new System.Windows.Forms.Label();
            this.olaStaHQ = new System.Windows.Forms.Label();
            this.olaTaxBchCode = new System.Windows.Forms.Label();
            this.otbTaxBchCode = new System.Windows.Forms.TextBox();
            this.ocbBsnType = new System.Windows.Forms.ComboBox();
            this.ocbStaHQ = new System.Windows.Forms.ComboBox();
            this.opnLayoutContact = new System.Windows.Forms.TableLayoutPanel();
            this.otbTaxTel = new System.Windows.Forms.TextBox();
            this.olaTaxTel = new System.Windows.Forms.Label();
            this.olaTaxFax = new System.Windows.Forms.Label();
            this.otbTaxFax = new System.Windows.Forms.TextBox();
            this.ocmSchCst = new System.Windows.Forms.Button();
            this.olaRemark = new System.Windows.Forms.Label();
            this.otbRemark = new System.Windows.Forms.TextBox();
            this.opnPostCodeAndCtyCode = new System.Windows.Forms.TableLayoutPanel();
            this.olaPostCode = new System.Windows.Forms.Label();
            this.olaCountryCode = new System.Windows.Forms.Label();
            this.otbPostCode = new System.Windows.Forms.TextBox();
            this.otbCountryCode = new System.Windows.Forms.TextBox();
            this.ocmSchCountry = new System.Windows.Forms.Button();
            this.otbEmail = new System.Windows.Forms.TextBox();
            this.opnPanelMain = new System.Windows.Forms.Panel();
            this.opnHD.SuspendLayout();
            this.opnPage.SuspendLayout();
            this.opnTableCenter.SuspendLayout();
            this.opnPanelAdrCenter.SuspendLayout();
            this.opnTableAdrOpn1.SuspendLayout();
            this.opnTableAdrOpn2.SuspendLayout();
            this.opnLayoutBussiness.SuspendLayout();
            this.opnLayoutContact.SuspendLayout();
            this.opnPostCodeAndCtyCode.SuspendLayout();
            this.opnPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnHD
            // 
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(9, 105, 84);
            this.opnHD.Controls.Add(this.olaTitleCancelFullTax);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Controls.Add(this.ocmShwKb);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHD.Location = new System.Drawing.Point(1, 1);
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new System.Drawing.Size(763, 50);
            this.opnHD.TabIndex = 0;
            // 
            // olaTitleCancelFullTax
            // 
            this.olaTitleCancelFullTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleCancelFullTax.Font = new System.Drawing.Font("Segoe UI Historic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleCancelFullTax.ForeColor = System.Drawing.Color.White;
            this.olaTitleCancelFullTax.Location = new System.Drawing.Point(50, 0);
            this.olaTitleCancelFullTax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.olaTitleCancelFullTax.Name = "olaTitleCancelFullTax";
            this.olaTitleCancelFullTax.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.olaTitleCancelFullTax.Size = new System.Drawing.Size(613, 50);
            this.olaTitleCancelFullTax.TabIndex = 25;
            this.olaTitleCancelFullTax.Text = "olaTitleCancelFullTax";
            this.olaTitleCancelFullTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmBack
            // 
            this.ocmBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Image = global::TeldeVan.Properties.Resources.BackW_32;
            this.ocmBack.Location = new System.Drawing.Point(0, 0);
            this.ocmBack.Margin = new System.Windows.Forms.Padding(0);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Size = new System.Drawing.Size(50, 50);
            this.ocmBack.TabIndex = 5;
            this.ocmBack.UseVisualStyleBackColor = true;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // ocmShwKb
            // 
            this.ocmShwKb.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmShwKb.FlatAppearance.BorderSize = 0;
            this.ocmShwKb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmShwKb.Image = global::TeldeVan.Properties.Resources.KBB_32;
            this.ocmShwKb.Location = new System.Drawing.Point(663, 0);
            this.ocmShwKb.Margin = new System.Windows.Forms.Padding(4);
            this.ocmShwKb.Name = "ocmShwKb";
            this.ocmShwKb.Size = new System.Drawing.Size(50, 50);
            this.ocmShwKb.TabIndex = 7;
            this.ocmShwKb.UseVisualStyleBackColor = true;
            this.ocmShwKb.Visible = false;
            // 
            // ocmAccept
            // 
            this.ocmAccept.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmAccept.Location = new System.Drawing.Point(713, 0);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(4);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Size = new System.Drawing.Size(50, 50);
            this.ocmAccept.TabIndex = 8;
            this.ocmAccept.UseVisualStyleBackColor = true;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // opnPage
            // 
            this.opnPage.Controls.Add(this.opnTableCenter);
            this.opnPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPage.Location = new System.Drawing.Point(1, 51);
            this.opnPage.Margin = new System.Windows.Forms.Padding(0);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(10);
            this.opnPage.Size = new System.Drawing.Size(763, 632);
            this.opnPage.TabIndex = 1;
            // 
            // opnTableCenter
            // 
            this.opnTableCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableCenter.ColumnCount = 5;
            this.opnTableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnTableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnTableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.opnTableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnTableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.opnTableCenter.Controls.Add(this.olaTaxName, 0, 4);
            this.opnTableCenter.Controls.Add(this.otbTaxName, 0, 5);
            this.opnTableCenter.Controls.Add(this.olaEmail, 3, 9);
            this.opnTableCenter.Controls.Add(this.olaCstName, 0, 2);
            this.opnTableCenter.Controls.Add(this.otbCstName, 0, 3);
            this.opnTableCenter.Controls.Add(this.olaDocNo, 0, 0);
            this.opnTableCenter.Controls.Add(this.otbDocNo, 0, 1);
            this.opnTableCenter.Controls.Add(this.ocmSchReason, 4, 1);
            this.opnTableCenter.Controls.Add(this.otbReason, 3, 1);
            this.opnTableCenter.Controls.Add(this.olaReason, 3, 0);
            this.opnTableCenter.Controls.Add(this.olaTaxNo, 3, 4);
            this.opnTableCenter.Controls.Add(this.otbTaxNo, 3, 5);
            this.opnTableCenter.Controls.Add(this.opnPanelAdrCenter, 0, 8);
            this.opnTableCenter.Controls.Add(this.opnLayoutBussiness, 0, 6);
            this.opnTableCenter.Controls.Add(this.opnLayoutContact, 3, 6);
            this.opnTableCenter.Controls.Add(this.ocmSchCst, 1, 3);
            this.opnTableCenter.Controls.Add(this.olaRemark, 0, 11);
            this.opnTableCenter.Controls.Add(this.otbRemark, 0, 12);
            this.opnTableCenter.Controls.Add(this.opnPostCodeAndCtyCode, 0, 9);
            this.opnTableCenter.Controls.Add(this.otbEmail, 3, 10);
            this.opnTableCenter.Location = new System.Drawing.Point(10, 10);
            this.opnTableCenter.Name = "opnTableCenter";
            this.opnTableCenter.RowCount = 13;
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.opnTableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTableCenter.Size = new System.Drawing.Size(743, 612);
            this.opnTableCenter.TabIndex = 3;
            // 
            // olaTaxName
            // 
            this.olaTaxName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTaxName.AutoSize = true;
            this.olaTaxName.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaTaxName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaTaxName.Location = new System.Drawing.Point(0, 110);
            this.olaTaxName.Margin = new System.Windows.Forms.Padding(0);
            this.olaTaxName.Name = "olaTaxName";
            this.olaTaxName.Size = new System.Drawing.Size(326, 25);
            this.olaTaxName.TabIndex = 31;
            this.olaTaxName.Text = "olaTaxName";
            this.olaTaxName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbTaxName
            // 
            this.otbTaxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableCenter.SetColumnSpan(this.otbTaxName, 2);
            this.otbTaxName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbTaxName.Location = new System.Drawing.Point(0, 135);
            this.otbTaxName.Margin = new System.Windows.Forms.Padding(0);
            this.otbTaxName.MaxLength = 200;
            this.otbTaxName.Name = "otbTaxName";
            this.otbTaxName.Size = new System.Drawing.Size(366, 34);
            this.otbTaxName.TabIndex = 30;
            // 
            // olaEmail
            // 
            this.olaEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaEmail.AutoSize = true;
            this.olaEmail.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaEmail.Location = new System.Drawing.Point(376, 425);
            this.olaEmail.Margin = new System.Windows.Forms.Padding(0);
            this.olaEmail.Name = "olaEmail";
            this.olaEmail.Size = new System.Drawing.Size(326, 35);
            this.olaEmail.TabIndex = 37;
            this.olaEmail.Text = "olaEmail";
            this.olaEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCstName
            // 
            this.olaCstName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCstName.AutoSize = true;
            this.olaCstName.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaCstName.ForeColor = System.Drawing.Color.Blue;
            this.olaCstName.Location = new System.Drawing.Point(0, 55);
            this.olaCstName.Margin = new System.Windows.Forms.Padding(0);
            this.olaCstName.Name = "olaCstName";
            this.olaCstName.Size = new System.Drawing.Size(326, 25);
            this.olaCstName.TabIndex = 1;
            this.olaCstName.Text = "olaCstName ";
            this.olaCstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbCstName
            // 
            this.otbCstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbCstName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbCstName.Location = new System.Drawing.Point(0, 80);
            this.otbCstName.Margin = new System.Windows.Forms.Padding(0);
            this.otbCstName.Name = "otbCstName";
            this.otbCstName.ReadOnly = true;
            this.otbCstName.Size = new System.Drawing.Size(326, 34);
            this.otbCstName.TabIndex = 26;
            // 
            // olaDocNo
            // 
            this.olaDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaDocNo.AutoSize = true;
            this.olaDocNo.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaDocNo.Location = new System.Drawing.Point(0, 0);
            this.olaDocNo.Margin = new System.Windows.Forms.Padding(0);
            this.olaDocNo.Name = "olaDocNo";
            this.olaDocNo.Size = new System.Drawing.Size(326, 25);
            this.olaDocNo.TabIndex = 0;
            this.olaDocNo.Text = "olaDocNo";
            this.olaDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbDocNo
            // 
            this.otbDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableCenter.SetColumnSpan(this.otbDocNo, 2);
            this.otbDocNo.Enabled = false;
            this.otbDocNo.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbDocNo.Location = new System.Drawing.Point(0, 25);
            this.otbDocNo.Margin = new System.Windows.Forms.Padding(0);
            this.otbDocNo.Name = "otbDocNo";
            this.otbDocNo.ReadOnly = true;
            this.otbDocNo.Size = new System.Drawing.Size(366, 34);
            this.otbDocNo.TabIndex = 24;
            // 
            // ocmSchReason
            // 
            this.ocmSchReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchReason.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.ocmSchReason.FlatAppearance.BorderSize = 0;
            this.ocmSchReason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchReason.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmSchReason.ForeColor = System.Drawing.Color.White;
            this.ocmSchReason.Image = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchReason.Location = new System.Drawing.Point(702, 25);
            this.ocmSchReason.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchReason.Name = "ocmSchReason";
            this.ocmSchReason.Size = new System.Drawing.Size(41, 29);
            this.ocmSchReason.TabIndex = 18;
            this.ocmSchReason.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ocmSchReason.UseVisualStyleBackColor = false;
            this.ocmSchReason.Click += new System.EventHandler(this.ocmReason_Click);
            // 
            // otbReason
            // 
            this.otbReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbReason.Enabled = false;
            this.otbReason.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbReason.Location = new System.Drawing.Point(376, 25);
            this.otbReason.Margin = new System.Windows.Forms.Padding(0);
            this.otbReason.Name = "otbReason";
            this.otbReason.ReadOnly = true;
            this.otbReason.Size = new System.Drawing.Size(326, 34);
            this.otbReason.TabIndex = 25;
            // 
            // olaReason
            // 
            this.olaReason.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaReason.AutoSize = true;
            this.olaReason.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaReason.ForeColor = System.Drawing.Color.Blue;
            this.olaReason.Location = new System.Drawing.Point(376, 0);
            this.olaReason.Margin = new System.Windows.Forms.Padding(0);
            this.olaReason.Name = "olaReason";
            this.olaReason.Size = new System.Drawing.Size(326, 25);
            this.olaReason.TabIndex = 5;
            this.olaReason.Text = "olaReason";
            this.olaReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTaxNo
            // 
            this.olaTaxNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTaxNo.AutoSize = true;
            this.olaTaxNo.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaTaxNo.ForeColor = System.Drawing.Color.Blue;
            this.olaTaxNo.Location = new System.Drawing.Point(376, 110);
            this.olaTaxNo.Margin = new System.Windows.Forms.Padding(0);
            this.olaTaxNo.Name = "olaTaxNo";
            this.olaTaxNo.Size = new System.Drawing.Size(326, 25);
            this.olaTaxNo.TabIndex = 28;
            this.olaTaxNo.Text = "olaTaxNo";
            this.olaTaxNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbTaxNo
            // 
            this.otbTaxNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableCenter.SetColumnSpan(this.otbTaxNo, 2);
            this.otbTaxNo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbTaxNo.Location = new System.Drawing.Point(376, 135);
            this.otbTaxNo.Margin = new System.Windows.Forms.Padding(0);
            this.otbTaxNo.MaxLength = 20;
            this.otbTaxNo.Name = "otbTaxNo";
            this.otbTaxNo.Size = new System.Drawing.Size(367, 34);
            this.otbTaxNo.TabIndex = 27;
            // 
            // opnPanelAdrCenter
            // 
            this.opnPanelAdrCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableCenter.SetColumnSpan(this.opnPanelAdrCenter, 5);
            this.opnPanelAdrCenter.Controls.Add(this.opnTableAdrOpn1);
            this.opnPanelAdrCenter.Controls.Add(this.opnTableAdrOpn2);
            this.opnPanelAdrCenter.Location = new System.Drawing.Point(0, 225);
            this.opnPanelAdrCenter.Margin = new System.Windows.Forms.Padding(0);
            this.opnPanelAdrCenter.Name = "opnPanelAdrCenter";
            this.opnPanelAdrCenter.Size = new System.Drawing.Size(743, 200);
            this.opnPanelAdrCenter.TabIndex = 1;
            // 
            // opnTableAdrOpn1
            // 
            this.opnTableAdrOpn1.ColumnCount = 5;
            this.opnTableAdrOpn1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnTableAdrOpn1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnTableAdrOpn1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.opnTableAdrOpn1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnTableAdrOpn1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.opnTableAdrOpn1.Controls.Add(this.ocmSchSDis, 1, 7);
            this.opnTableAdrOpn1.Controls.Add(this.olaAddV1PvnCode, 0, 4);
            this.opnTableAdrOpn1.Controls.Add(this.olaAddV1DstCode, 3, 4);
            this.opnTableAdrOpn1.Controls.Add(this.olaAddV1SubDist, 0, 6);
            this.opnTableAdrOpn1.Controls.Add(this.olaAddV1PostCode, 3, 6);
            this.opnTableAdrOpn1.Controls.Add(this.otbAddV1DstCode, 3, 5);
            this.opnTableAdrOpn1.Controls.Add(this.ocmSchPvt, 1, 5);
            this.opnTableAdrOpn1.Controls.Add(this.ocmSchDis, 4, 5);
            this.opnTableAdrOpn1.Controls.Add(this.otbAddV1PostCode, 3, 7);
            this.opnTableAdrOpn1.Controls.Add(this.otbAddV1SubDist, 0, 7);
            this.opnTableAdrOpn1.Controls.Add(this.olaAddV1No, 0, 0);
            this.opnTableAdrOpn1.Controls.Add(this.olaAddV1Village, 3, 0);
            this.opnTableAdrOpn1.Controls.Add(this.olaAddV1Soi, 0, 2);
            this.opnTableAdrOpn1.Controls.Add(this.olaAddV1Road, 3, 2);
            this.opnTableAdrOpn1.Controls.Add(this.otbAddV1No, 0, 1);
            this.opnTableAdrOpn1.Controls.Add(this.otbAddV1Soi, 0, 3);
            this.opnTableAdrOpn1.Controls.Add(this.otbAddV1Village, 3, 1);
            this.opnTableAdrOpn1.Controls.Add(this.otbAddV1Road, 3, 3);
            this.opnTableAdrOpn1.Controls.Add(this.otbAddV1PvnCode, 0, 5);
            this.opnTableAdrOpn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnTableAdrOpn1.Location = new System.Drawing.Point(0, 0);
            this.opnTableAdrOpn1.Margin = new System.Windows.Forms.Padding(0);
            this.opnTableAdrOpn1.Name = "opnTableAdrOpn1";
            this.opnTableAdrOpn1.RowCount = 8;
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.opnTableAdrOpn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.opnTableAdrOpn1.Size = new System.Drawing.Size(743, 200);
            this.opnTableAdrOpn1.TabIndex = 0;
            // 
            // ocmSchSDis
            // 
            this.ocmSchSDis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchSDis.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.ocmSchSDis.FlatAppearance.BorderSize = 0;
            this.ocmSchSDis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchSDis.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmSchSDis.ForeColor = System.Drawing.Color.White;
            this.ocmSchSDis.Image = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchSDis.Location = new System.Drawing.Point(326, 219);
            this.ocmSchSDis.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchSDis.Name = "ocmSchSDis";
            this.ocmSchSDis.Size = new System.Drawing.Size(40, 29);
            this.ocmSchSDis.TabIndex = 22;
            this.ocmSchSDis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ocmSchSDis.UseVisualStyleBackColor = false;
            this.ocmSchSDis.Click += new System.EventHandler(this.ocmSchSDis_Click);
            // 
            // olaAddV1PvnCode
            // 
            this.olaAddV1PvnCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1PvnCode.AutoSize = true;
            this.olaAddV1PvnCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV1PvnCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaAddV1PvnCode.Location = new System.Drawing.Point(0, 128);
            this.olaAddV1PvnCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1PvnCode.Name = "olaAddV1PvnCode";
            this.olaAddV1PvnCode.Size = new System.Drawing.Size(326, 27);
            this.olaAddV1PvnCode.TabIndex = 3;
            this.olaAddV1PvnCode.Text = "olaAddV1PvnCode  ";
            this.olaAddV1PvnCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaAddV1DstCode
            // 
            this.olaAddV1DstCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1DstCode.AutoSize = true;
            this.olaAddV1DstCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV1DstCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaAddV1DstCode.Location = new System.Drawing.Point(376, 128);
            this.olaAddV1DstCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1DstCode.Name = "olaAddV1DstCode";
            this.olaAddV1DstCode.Size = new System.Drawing.Size(326, 27);
            this.olaAddV1DstCode.TabIndex = 7;
            this.olaAddV1DstCode.Text = "olaAddV1DstCode";
            this.olaAddV1DstCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaAddV1SubDist
            // 
            this.olaAddV1SubDist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1SubDist.AutoSize = true;
            this.olaAddV1SubDist.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV1SubDist.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaAddV1SubDist.Location = new System.Drawing.Point(0, 189);
            this.olaAddV1SubDist.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1SubDist.Name = "olaAddV1SubDist";
            this.olaAddV1SubDist.Size = new System.Drawing.Size(326, 30);
            this.olaAddV1SubDist.TabIndex = 4;
            this.olaAddV1SubDist.Text = "olaAddV1SubDist ";
            this.olaAddV1SubDist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaAddV1PostCode
            // 
            this.olaAddV1PostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1PostCode.AutoSize = true;
            this.olaAddV1PostCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV1PostCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaAddV1PostCode.Location = new System.Drawing.Point(376, 189);
            this.olaAddV1PostCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1PostCode.Name = "olaAddV1PostCode";
            this.olaAddV1PostCode.Size = new System.Drawing.Size(326, 30);
            this.olaAddV1PostCode.TabIndex = 8;
            this.olaAddV1PostCode.Text = "olaAddV1PostCode";
            this.olaAddV1PostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1DstCode
            // 
            this.otbAddV1DstCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1DstCode.Enabled = false;
            this.otbAddV1DstCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1DstCode.Location = new System.Drawing.Point(376, 155);
            this.otbAddV1DstCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1DstCode.Name = "otbAddV1DstCode";
            this.otbAddV1DstCode.ReadOnly = true;
            this.otbAddV1DstCode.Size = new System.Drawing.Size(326, 34);
            this.otbAddV1DstCode.TabIndex = 32;
            // 
            // ocmSchPvt
            // 
            this.ocmSchPvt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchPvt.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.ocmSchPvt.FlatAppearance.BorderSize = 0;
            this.ocmSchPvt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchPvt.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmSchPvt.ForeColor = System.Drawing.Color.White;
            this.ocmSchPvt.Image = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchPvt.Location = new System.Drawing.Point(326, 155);
            this.ocmSchPvt.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchPvt.Name = "ocmSchPvt";
            this.ocmSchPvt.Size = new System.Drawing.Size(40, 29);
            this.ocmSchPvt.TabIndex = 21;
            this.ocmSchPvt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ocmSchPvt.UseVisualStyleBackColor = false;
            this.ocmSchPvt.Click += new System.EventHandler(this.ocmSchPvt_Click);
            // 
            // ocmSchDis
            // 
            this.ocmSchDis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchDis.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.ocmSchDis.FlatAppearance.BorderSize = 0;
            this.ocmSchDis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchDis.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmSchDis.ForeColor = System.Drawing.Color.White;
            this.ocmSchDis.Image = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchDis.Location = new System.Drawing.Point(702, 155);
            this.ocmSchDis.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchDis.Name = "ocmSchDis";
            this.ocmSchDis.Size = new System.Drawing.Size(41, 29);
            this.ocmSchDis.TabIndex = 23;
            this.ocmSchDis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ocmSchDis.UseVisualStyleBackColor = false;
            this.ocmSchDis.Click += new System.EventHandler(this.ocmSchDis_Click);
            // 
            // otbAddV1PostCode
            // 
            this.otbAddV1PostCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableAdrOpn1.SetColumnSpan(this.otbAddV1PostCode, 2);
            this.otbAddV1PostCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1PostCode.Location = new System.Drawing.Point(376, 219);
            this.otbAddV1PostCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1PostCode.MaxLength = 5;
            this.otbAddV1PostCode.Name = "otbAddV1PostCode";
            this.otbAddV1PostCode.Size = new System.Drawing.Size(367, 34);
            this.otbAddV1PostCode.TabIndex = 34;
            // 
            // otbAddV1SubDist
            // 
            this.otbAddV1SubDist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1SubDist.Enabled = false;
            this.otbAddV1SubDist.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1SubDist.Location = new System.Drawing.Point(0, 219);
            this.otbAddV1SubDist.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1SubDist.Name = "otbAddV1SubDist";
            this.otbAddV1SubDist.ReadOnly = true;
            this.otbAddV1SubDist.Size = new System.Drawing.Size(326, 34);
            this.otbAddV1SubDist.TabIndex = 33;
            // 
            // olaAddV1No
            // 
            this.olaAddV1No.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1No.AutoSize = true;
            this.opnTableAdrOpn1.SetColumnSpan(this.olaAddV1No, 2);
            this.olaAddV1No.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV1No.Location = new System.Drawing.Point(0, 0);
            this.olaAddV1No.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1No.Name = "olaAddV1No";
            this.olaAddV1No.Size = new System.Drawing.Size(366, 30);
            this.olaAddV1No.TabIndex = 33;
            this.olaAddV1No.Text = "olaAddV1No";
            this.olaAddV1No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaAddV1Village
            // 
            this.olaAddV1Village.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1Village.AutoSize = true;
            this.opnTableAdrOpn1.SetColumnSpan(this.olaAddV1Village, 2);
            this.olaAddV1Village.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV1Village.Location = new System.Drawing.Point(376, 0);
            this.olaAddV1Village.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1Village.Name = "olaAddV1Village";
            this.olaAddV1Village.Size = new System.Drawing.Size(367, 30);
            this.olaAddV1Village.TabIndex = 34;
            this.olaAddV1Village.Text = "olaAddV1Village";
            this.olaAddV1Village.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaAddV1Soi
            // 
            this.olaAddV1Soi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1Soi.AutoSize = true;
            this.olaAddV1Soi.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV1Soi.Location = new System.Drawing.Point(0, 64);
            this.olaAddV1Soi.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1Soi.Name = "olaAddV1Soi";
            this.olaAddV1Soi.Size = new System.Drawing.Size(326, 30);
            this.olaAddV1Soi.TabIndex = 35;
            this.olaAddV1Soi.Text = "olaAddV1Soi";
            this.olaAddV1Soi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaAddV1Road
            // 
            this.olaAddV1Road.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV1Road.AutoSize = true;
            this.olaAddV1Road.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV1Road.Location = new System.Drawing.Point(376, 64);
            this.olaAddV1Road.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1Road.Name = "olaAddV1Road";
            this.olaAddV1Road.Size = new System.Drawing.Size(326, 30);
            this.olaAddV1Road.TabIndex = 36;
            this.olaAddV1Road.Text = "olaAddV1Road";
            this.olaAddV1Road.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1No
            // 
            this.otbAddV1No.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableAdrOpn1.SetColumnSpan(this.otbAddV1No, 2);
            this.otbAddV1No.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1No.Location = new System.Drawing.Point(0, 30);
            this.otbAddV1No.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1No.MaxLength = 30;
            this.otbAddV1No.Name = "otbAddV1No";
            this.otbAddV1No.Size = new System.Drawing.Size(366, 34);
            this.otbAddV1No.TabIndex = 27;
            // 
            // otbAddV1Soi
            // 
            this.otbAddV1Soi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableAdrOpn1.SetColumnSpan(this.otbAddV1Soi, 2);
            this.otbAddV1Soi.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1Soi.Location = new System.Drawing.Point(0, 94);
            this.otbAddV1Soi.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Soi.MaxLength = 30;
            this.otbAddV1Soi.Name = "otbAddV1Soi";
            this.otbAddV1Soi.Size = new System.Drawing.Size(366, 34);
            this.otbAddV1Soi.TabIndex = 29;
            // 
            // otbAddV1Village
            // 
            this.otbAddV1Village.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableAdrOpn1.SetColumnSpan(this.otbAddV1Village, 2);
            this.otbAddV1Village.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1Village.Location = new System.Drawing.Point(376, 30);
            this.otbAddV1Village.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Village.MaxLength = 70;
            this.otbAddV1Village.Name = "otbAddV1Village";
            this.otbAddV1Village.Size = new System.Drawing.Size(367, 34);
            this.otbAddV1Village.TabIndex = 28;
            // 
            // otbAddV1Road
            // 
            this.otbAddV1Road.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableAdrOpn1.SetColumnSpan(this.otbAddV1Road, 2);
            this.otbAddV1Road.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1Road.Location = new System.Drawing.Point(376, 94);
            this.otbAddV1Road.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Road.MaxLength = 30;
            this.otbAddV1Road.Name = "otbAddV1Road";
            this.otbAddV1Road.Size = new System.Drawing.Size(367, 34);
            this.otbAddV1Road.TabIndex = 30;
            // 
            // otbAddV1PvnCode
            // 
            this.otbAddV1PvnCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1PvnCode.Enabled = false;
            this.otbAddV1PvnCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV1PvnCode.Location = new System.Drawing.Point(0, 155);
            this.otbAddV1PvnCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1PvnCode.Name = "otbAddV1PvnCode";
            this.otbAddV1PvnCode.ReadOnly = true;
            this.otbAddV1PvnCode.Size = new System.Drawing.Size(326, 34);
            this.otbAddV1PvnCode.TabIndex = 31;
            // 
            // opnTableAdrOpn2
            // 
            this.opnTableAdrOpn2.ColumnCount = 3;
            this.opnTableAdrOpn2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnTableAdrOpn2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.opnTableAdrOpn2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnTableAdrOpn2.Controls.Add(this.olaAddV2Address1, 0, 0);
            this.opnTableAdrOpn2.Controls.Add(this.otbAddV2Address1, 0, 1);
            this.opnTableAdrOpn2.Controls.Add(this.olaAddV2Address2, 2, 0);
            this.opnTableAdrOpn2.Controls.Add(this.otbAddV2Address2, 2, 1);
            this.opnTableAdrOpn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnTableAdrOpn2.Location = new System.Drawing.Point(0, 0);
            this.opnTableAdrOpn2.Margin = new System.Windows.Forms.Padding(0);
            this.opnTableAdrOpn2.Name = "opnTableAdrOpn2";
            this.opnTableAdrOpn2.RowCount = 2;
            this.opnTableAdrOpn2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnTableAdrOpn2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTableAdrOpn2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.opnTableAdrOpn2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.opnTableAdrOpn2.Size = new System.Drawing.Size(743, 200);
            this.opnTableAdrOpn2.TabIndex = 0;
            // 
            // olaAddV2Address1
            // 
            this.olaAddV2Address1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV2Address1.AutoSize = true;
            this.olaAddV2Address1.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV2Address1.Location = new System.Drawing.Point(0, 0);
            this.olaAddV2Address1.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV2Address1.Name = "olaAddV2Address1";
            this.olaAddV2Address1.Size = new System.Drawing.Size(366, 25);
            this.olaAddV2Address1.TabIndex = 2;
            this.olaAddV2Address1.Text = "olaAddV2Address1";
            this.olaAddV2Address1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV2Address1
            // 
            this.otbAddV2Address1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV2Address1.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV2Address1.Location = new System.Drawing.Point(0, 25);
            this.otbAddV2Address1.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV2Address1.MaxLength = 255;
            this.otbAddV2Address1.Multiline = true;
            this.otbAddV2Address1.Name = "otbAddV2Address1";
            this.otbAddV2Address1.Size = new System.Drawing.Size(366, 175);
            this.otbAddV2Address1.TabIndex = 27;
            // 
            // olaAddV2Address2
            // 
            this.olaAddV2Address2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaAddV2Address2.AutoSize = true;
            this.olaAddV2Address2.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaAddV2Address2.Location = new System.Drawing.Point(376, 0);
            this.olaAddV2Address2.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV2Address2.Name = "olaAddV2Address2";
            this.olaAddV2Address2.Size = new System.Drawing.Size(367, 25);
            this.olaAddV2Address2.TabIndex = 6;
            this.olaAddV2Address2.Text = "olaAddV2Address2";
            this.olaAddV2Address2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV2Address2
            // 
            this.otbAddV2Address2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV2Address2.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbAddV2Address2.Location = new System.Drawing.Point(376, 25);
            this.otbAddV2Address2.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV2Address2.MaxLength = 255;
            this.otbAddV2Address2.Multiline = true;
            this.otbAddV2Address2.Name = "otbAddV2Address2";
            this.otbAddV2Address2.Size = new System.Drawing.Size(367, 175);
            this.otbAddV2Address2.TabIndex = 28;
            // 
            // opnLayoutBussiness
            // 
            this.opnLayoutBussiness.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutBussiness.ColumnCount = 3;
            this.opnTableCenter.SetColumnSpan(this.opnLayoutBussiness, 2);
            this.opnLayoutBussiness.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.opnLayoutBussiness.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.opnLayoutBussiness.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.opnLayoutBussiness.Controls.Add(this.olaBsnType, 0, 0);
            this.opnLayoutBussiness.Controls.Add(this.olaStaHQ, 1, 0);
            this.opnLayoutBussiness.Controls.Add(this.olaTaxBchCode, 2, 0);
            this.opnLayoutBussiness.Controls.Add(this.otbTaxBchCode, 2, 1);
            this.opnLayoutBussiness.Controls.Add(this.ocbBsnType, 0, 1);
            this.opnLayoutBussiness.Controls.Add(this.ocbStaHQ, 1, 1);
            this.opnLayoutBussiness.Location = new System.Drawing.Point(0, 165);
            this.opnLayoutBussiness.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutBussiness.Name = "opnLayoutBussiness";
            this.opnLayoutBussiness.RowCount = 2;
            this.opnTableCenter.SetRowSpan(this.opnLayoutBussiness, 2);
            this.opnLayoutBussiness.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutBussiness.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutBussiness.Size = new System.Drawing.Size(366, 60);
            this.opnLayoutBussiness.TabIndex = 32;
            // 
            // olaBsnType
            // 
            this.olaBsnType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaBsnType.AutoSize = true;
            this.olaBsnType.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaBsnType.Location = new System.Drawing.Point(0, 0);
            this.olaBsnType.Margin = new System.Windows.Forms.Padding(0);
            this.olaBsnType.Name = "olaBsnType";
            this.olaBsnType.Size = new System.Drawing.Size(122, 30);
            this.olaBsnType.TabIndex = 1;
            this.olaBsnType.Text = "olaBsnType";
            this.olaBsnType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaStaHQ
            // 
            this.olaStaHQ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaStaHQ.AutoSize = true;
            this.olaStaHQ.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaStaHQ.Location = new System.Drawing.Point(127, 0);
            this.olaStaHQ.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.olaStaHQ.Name = "olaStaHQ";
            this.olaStaHQ.Size = new System.Drawing.Size(117, 30);
            this.olaStaHQ.TabIndex = 3;
            this.olaStaHQ.Text = "olaStaHQ";
            this.olaStaHQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTaxBchCode
            // 
            this.olaTaxBchCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTaxBchCode.AutoSize = true;
            this.olaTaxBchCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaTaxBchCode.Location = new System.Drawing.Point(249, 0);
            this.olaTaxBchCode.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.olaTaxBchCode.Name = "olaTaxBchCode";
            this.olaTaxBchCode.Size = new System.Drawing.Size(117, 30);
            this.olaTaxBchCode.TabIndex = 2;
            this.olaTaxBchCode.Text = "olaTaxBchCode";
            this.olaTaxBchCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbTaxBchCode
            // 
            this.otbTaxBchCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbTaxBchCode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbTaxBchCode.Location = new System.Drawing.Point(249, 30);
            this.otbTaxBchCode.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.otbTaxBchCode.MaxLength = 5;
            this.otbTaxBchCode.Name = "otbTaxBchCode";
            this.otbTaxBchCode.Size = new System.Drawing.Size(117, 34);
            this.otbTaxBchCode.TabIndex = 28;
            // 
            // ocbBsnType
            // 
            this.ocbBsnType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbBsnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbBsnType.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.ocbBsnType.FormattingEnabled = true;
            this.ocbBsnType.Location = new System.Drawing.Point(0, 30);
            this.ocbBsnType.Margin = new System.Windows.Forms.Padding(0);
            this.ocbBsnType.Name = "ocbBsnType";
            this.ocbBsnType.Size = new System.Drawing.Size(122, 36);
            this.ocbBsnType.TabIndex = 29;
            this.ocbBsnType.SelectedIndexChanged += new System.EventHandler(this.ocbBsnType_SelectedIndexChanged);
            // 
            // ocbStaHQ
            // 
            this.ocbStaHQ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbStaHQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbStaHQ.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.ocbStaHQ.FormattingEnabled = true;
            this.ocbStaHQ.Location = new System.Drawing.Point(127, 30);
            this.ocbStaHQ.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ocbStaHQ.Name = "ocbStaHQ";
            this.ocbStaHQ.Size = new System.Drawing.Size(117, 36);
            this.ocbStaHQ.TabIndex = 30;
            this.ocbStaHQ.SelectedIndexChanged += new System.EventHandler(this.ocbStaHQ_SelectedIndexChanged);
            // 
            // opnLayoutContact
            // 
            this.opnLayoutContact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutContact.ColumnCount = 2;
            this.opnTableCenter.SetColumnSpan(this.opnLayoutContact, 2);
            this.opnLayoutContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutContact.Controls.Add(this.otbTaxTel, 0, 1);
            this.opnLayoutContact.Controls.Add(this.olaTaxTel, 0, 0);
            this.opnLayoutContact.Controls.Add(this.olaTaxFax, 1, 0);
            this.opnLayoutContact.Controls.Add(this.otbTaxFax, 1, 1);
            this.opnLayoutContact.Location = new System.Drawing.Point(376, 165);
            this.opnLayoutContact.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutContact.Name = "opnLayoutContact";
            this.opnLayoutContact.RowCount = 2;
            this.opnTableCenter.SetRowSpan(this.opnLayoutContact, 2);
            this.opnLayoutContact.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutContact.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnLayoutContact.Size = new System.Drawing.Size(367, 60);
            this.opnLayoutContact.TabIndex = 33;
            // 
            // otbTaxTel
            // 
            this.otbTaxTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbTaxTel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbTaxTel.Location = new System.Drawing.Point(0, 30);
            this.otbTaxTel.Margin = new System.Windows.Forms.Padding(0);
            this.otbTaxTel.MaxLength = 20;
            this.otbTaxTel.Name = "otbTaxTel";
            this.otbTaxTel.Size = new System.Drawing.Size(183, 34);
            this.otbTaxTel.TabIndex = 29;
            // 
            // olaTaxTel
            // 
            this.olaTaxTel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTaxTel.AutoSize = true;
            this.olaTaxTel.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaTaxTel.Location = new System.Drawing.Point(0, 0);
            this.olaTaxTel.Margin = new System.Windows.Forms.Padding(0);
            this.olaTaxTel.Name = "olaTaxTel";
            this.olaTaxTel.Size = new System.Drawing.Size(183, 30);
            this.olaTaxTel.TabIndex = 1;
            this.olaTaxTel.Text = "olaTaxTel";
            this.olaTaxTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTaxFax
            // 
            this.olaTaxFax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTaxFax.AutoSize = true;
            this.olaTaxFax.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaTaxFax.Location = new System.Drawing.Point(188, 0);
            this.olaTaxFax.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.olaTaxFax.Name = "olaTaxFax";
            this.olaTaxFax.Size = new System.Drawing.Size(179, 30);
            this.olaTaxFax.TabIndex = 2;
            this.olaTaxFax.Text = "olaTaxFax";
            this.olaTaxFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbTaxFax
            // 
            this.otbTaxFax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbTaxFax.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbTaxFax.Location = new System.Drawing.Point(188, 30);
            this.otbTaxFax.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.otbTaxFax.MaxLength = 20;
            this.otbTaxFax.Name = "otbTaxFax";
            this.otbTaxFax.Size = new System.Drawing.Size(179, 34);
            this.otbTaxFax.TabIndex = 30;
            // 
            // ocmSchCst
            // 
            this.ocmSchCst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchCst.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.ocmSchCst.FlatAppearance.BorderSize = 0;
            this.ocmSchCst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchCst.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmSchCst.ForeColor = System.Drawing.Color.White;
            this.ocmSchCst.Image = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchCst.Location = new System.Drawing.Point(326, 80);
            this.ocmSchCst.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchCst.Name = "ocmSchCst";
            this.ocmSchCst.Size = new System.Drawing.Size(40, 29);
            this.ocmSchCst.TabIndex = 19;
            this.ocmSchCst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ocmSchCst.UseVisualStyleBackColor = false;
            this.ocmSchCst.Click += new System.EventHandler(this.ocmCstSearch_Click);
            // 
            // olaRemark
            // 
            this.olaRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaRemark.AutoSize = true;
            this.olaRemark.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaRemark.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaRemark.Location = new System.Drawing.Point(0, 497);
            this.olaRemark.Margin = new System.Windows.Forms.Padding(0);
            this.olaRemark.Name = "olaRemark";
            this.olaRemark.Size = new System.Drawing.Size(326, 28);
            this.olaRemark.TabIndex = 37;
            this.olaRemark.Text = "olaRemark";
            this.olaRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbRemark
            // 
            this.otbRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTableCenter.SetColumnSpan(this.otbRemark, 5);
            this.otbRemark.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.otbRemark.Location = new System.Drawing.Point(0, 525);
            this.otbRemark.Margin = new System.Windows.Forms.Padding(0);
            this.otbRemark.MaxLength = 200;
            this.otbRemark.Multiline = true;
            this.otbRemark.Name = "otbRemark";
            this.otbRemark.Size = new System.Drawing.Size(743, 87);
            this.otbRemark.TabIndex = 38;
            // 
            // opnPostCodeAndCtyCode
            // 
            this.opnPostCodeAndCtyCode.ColumnCount = 3;
            this.opnTableCenter.SetColumnSpan(this.opnPostCodeAndCtyCode, 2);
            this.opnPostCodeAndCtyCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnPostCodeAndCtyCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnPostCodeAndCtyCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.opnPostCodeAndCtyCode.Controls.Add(this.olaPostCode, 0, 0);
            this.opnPostCodeAndCtyCode.Controls.Add(this.olaCountryCode, 1, 0);
            this.opnPostCodeAndCtyCode.Controls.Add(this.otbPostCode, 0, 1);
            this.opnPostCodeAndCtyCode.Controls.Add(this.otbCountryCode, 1, 1);
            this.opnPostCodeAndCtyCode.Controls.Add(this.ocmSchCountry, 2, 1);
            this.opnPostCodeAndCtyCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPostCodeAndCtyCode.Location = new System.Drawing.Point(3, 428);
            this.opnPostCodeAndCtyCode.Name = "opnPostCodeAndCtyCode";
            this.opnPostCodeAndCtyCode.RowCount = 2;
            this.opnTableCenter.SetRowSpan(this.opnPostCodeAndCtyCode, 2);
            this.opnPostCodeAndCtyCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnPostCodeAndCtyCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnPostCodeAndCtyCode.Size = new System.Drawing.Size(360, 66);
            this.opnPostCodeAndCtyCode.TabIndex = 39;
            // 
            // olaPostCode
            // 
            this.olaPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaPostCode.AutoSize = true;
            this.olaPostCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaPostCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaPostCode.Location = new System.Drawing.Point(0, 0);
            this.olaPostCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaPostCode.Name = "olaPostCode";
            this.olaPostCode.Size = new System.Drawing.Size(159, 33);
            this.olaPostCode.TabIndex = 37;
            this.olaPostCode.Text = "olaPostCode";
            this.olaPostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCountryCode
            // 
            this.olaCountryCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCountryCode.AutoSize = true;
            this.olaCountryCode.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.olaCountryCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.olaCountryCode.Location = new System.Drawing.Point(159, 0);
            this.olaCountryCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaCountryCode.Name = "olaCountryCode";
            this.olaCountryCode.Size = new System.Drawing.Size(159, 33);
            this.olaCountryCode.TabIndex = 37;
            this.olaCountryCode.Text = "olaCountryCode";
            this.olaCountryCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbPostCode
            // 
            this.otbPostCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbPostCode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbPostCode.Location = new System.Drawing.Point(3, 36);
            this.otbPostCode.MaxLength = 5;
            this.otbPostCode.Name = "otbPostCode";
            this.otbPostCode.Size = new System.Drawing.Size(153, 34);
            this.otbPostCode.TabIndex = 38;
            // 
            // otbCountryCode
            // 
            this.otbCountryCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbCountryCode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbCountryCode.Location = new System.Drawing.Point(162, 36);
            this.otbCountryCode.Name = "otbCountryCode";
            this.otbCountryCode.ReadOnly = true;
            this.otbCountryCode.Size = new System.Drawing.Size(153, 34);
            this.otbCountryCode.TabIndex = 39;
            // 
            // ocmSchCountry
            // 
            this.ocmSchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchCountry.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.ocmSchCountry.FlatAppearance.BorderSize = 0;
            this.ocmSchCountry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchCountry.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmSchCountry.ForeColor = System.Drawing.Color.White;
            this.ocmSchCountry.Image = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchCountry.Location = new System.Drawing.Point(318, 33);
            this.ocmSchCountry.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchCountry.Name = "ocmSchCountry";
            this.ocmSchCountry.Size = new System.Drawing.Size(42, 29);
            this.ocmSchCountry.TabIndex = 40;
            this.ocmSchCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ocmSchCountry.UseVisualStyleBackColor = false;
            this.ocmSchCountry.Click += new System.EventHandler(this.ocmSchCountry_Click);
            // 
            // otbEmail
            // 
            this.opnTableCenter.SetColumnSpan(this.otbEmail, 2);
            this.otbEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbEmail.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbEmail.Location = new System.Drawing.Point(379, 463);
            this.otbEmail.MaxLength = 100;
            this.otbEmail.Name = "otbEmail";
            this.otbEmail.Size = new System.Drawing.Size(361, 34);
            this.otbEmail.TabIndex = 40;
            // 
            // opnPanelMain
            // 
            this.opnPanelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPanelMain.Controls.Add(this.opnPage);
            this.opnPanelMain.Controls.Add(this.opnHD);
            this.opnPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPanelMain.Location = new System.Drawing.Point(0, 0);
            this.opnPanelMain.Name = "opnPanelMain";
            this.opnPanelMain.Padding = new System.Windows.Forms.Padding(1);
            this.opnPanelMain.Size = new System.Drawing.Size(767, 686);
            this.opnPanelMain.TabIndex = 2;
            // 
            // wCancelFullTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(767, 686);
            this.Controls.Add(this.opnPanelMain);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "wCancelFullTax";
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wCancelFullTax";
            this.opnHD.ResumeLayout(false);
            this.opnPage.ResumeLayout(false);
            this.opnTableCenter.ResumeLayout(false);
            this.opnTableCenter.PerformLayout();
            this.opnPanelAdrCenter.ResumeLayout(false);
            this.opnTableAdrOpn1.ResumeLayout(false);
            this.opnTableAdrOpn1.PerformLayout();
            this.opnTableAdrOpn2.ResumeLayout(false);
            this.opnTableAdrOpn2.PerformLayout();
            this.opnLayoutBussiness.ResumeLayout(false);
            this.opnLayoutBussiness.PerformLayout();
            this.opnLayoutContact.ResumeLayout(false);
            this.opnLayoutContact.PerformLayout();
            this.opnPostCodeAndCtyCode.ResumeLayout(false);
            this.opnPostCodeAndCtyCode.PerformLayout();
            this.opnPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Button ocmShwKb;
        private System.Windows.Forms.Button ocmAccept;
        private System.Windows.Forms.Label olaDocNo;
        private System.Windows.Forms.Label olaCstName;
        private System.Windows.Forms.Label olaAddV2Address1;
        private System.Windows.Forms.Label olaAddV1PvnCode;
        private System.Windows.Forms.Label olaAddV1SubDist;
        private System.Windows.Forms.Label olaReason;
        private System.Windows.Forms.Label olaAddV2Address2;
        private System.Windows.Forms.Label olaAddV1DstCode;
        private System.Windows.Forms.Label olaAddV1PostCode;
        private System.Windows.Forms.Button ocmSchReason;
        private System.Windows.Forms.Button ocmSchPvt;
        private System.Windows.Forms.Button ocmSchSDis;
        private System.Windows.Forms.Button ocmSchDis;
        private System.Windows.Forms.TextBox otbDocNo;
        private System.Windows.Forms.TextBox otbAddV2Address1;
        private System.Windows.Forms.TextBox otbAddV2Address2;
        private System.Windows.Forms.TextBox otbAddV1PvnCode;
        private System.Windows.Forms.TextBox otbAddV1DstCode;
        private System.Windows.Forms.TextBox otbAddV1SubDist;
        private System.Windows.Forms.TextBox otbAddV1PostCode;
        private System.Windows.Forms.Label olaTitleCancelFullTax;
        private System.Windows.Forms.TableLayoutPanel opnTableAdrOpn2;
        private System.Windows.Forms.TableLayoutPanel opnTableAdrOpn1;
        private System.Windows.Forms.Label olaAddV1No;
        private System.Windows.Forms.Label olaAddV1Village;
        private System.Windows.Forms.Label olaAddV1Soi;
        private System.Windows.Forms.Label olaAddV1Road;
        private System.Windows.Forms.TextBox otbAddV1No;
        private System.Windows.Forms.TextBox otbAddV1Soi;
        private System.Windows.Forms.TextBox otbAddV1Village;
        private System.Windows.Forms.TextBox otbAddV1Road;
        private System.Windows.Forms.TableLayoutPanel opnTableCenter;
        private System.Windows.Forms.Panel opnPanelAdrCenter;
        private System.Windows.Forms.Panel opnPanelMain;
        private System.Windows.Forms.Button ocmSchCst;
        private System.Windows.Forms.TextBox otbCstName;
        private System.Windows.Forms.TextBox otbReason;
        private System.Windows.Forms.Label olaTaxNo;
        private System.Windows.Forms.TextBox otbTaxNo;
        private System.Windows.Forms.Label olaTaxName;
        private System.Windows.Forms.TextBox otbTaxName;
        private System.Windows.Forms.TableLayoutPanel opnLayoutBussiness;
        private System.Windows.Forms.Label olaBsnType;
        private System.Windows.Forms.Label olaStaHQ;
        private System.Windows.Forms.Label olaTaxBchCode;
        private System.Windows.Forms.TextBox otbTaxBchCode;
        private System.Windows.Forms.TableLayoutPanel opnLayoutContact;
        private System.Windows.Forms.TextBox otbTaxTel;
        private System.Windows.Forms.Label olaTaxTel;
        private System.Windows.Forms.Label olaTaxFax;
        private System.Windows.Forms.TextBox otbTaxFax;
        private System.Windows.Forms.ComboBox ocbBsnType;
        private System.Windows.Forms.ComboBox ocbStaHQ;
        private System.Windows.Forms.Label olaRemark;
        private System.Windows.Forms.TextBox otbRemark;
        private System.Windows.Forms.Label olaEmail;
        private System.Windows.Forms.TableLayoutPanel opnPostCodeAndCtyCode;
        private System.Windows.Forms.Label olaPostCode;
        private System.Windows.Forms.Label olaCountryCode;
        private System.Windows.Forms.TextBox otbPostCode;
        private System.Windows.Forms.TextBox otbCountryCode;
        private System.Windows.Forms.TextBox otbEmail;
        private System.Windows.Forms.Button ocmSchCountry;
    }
}
