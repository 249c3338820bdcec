namespace TeldeVan
{
    partial class wRegister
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wRegister));
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnActivate = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.olaModeUrlAct = new System.Windows.Forms.Label();
            this.olaCapDataStoreAct = new System.Windows.Forms.Label();
            this.olaCapStatus = new System.Windows.Forms.Label();
            this.olaCopy = new System.Windows.Forms.Label();
            this.ocmBwsBch = new System.Windows.Forms.Button();
            this.otbBchAct = new System.Windows.Forms.TextBox();
            this.olaCapBchAct = new System.Windows.Forms.Label();
            this.olaCapRefCode = new System.Windows.Forms.Label();
            this.otbRefCode = new System.Windows.Forms.TextBox();
            this.ocmVerify = new System.Windows.Forms.Button();
            this.olaCapNameAct = new System.Windows.Forms.Label();
            this.otbNameAct = new System.Windows.Forms.TextBox();
            this.olaCapEmailAct = new System.Windows.Forms.Label();
            this.otbEmailAct = new System.Windows.Forms.TextBox();
            this.olaCapTelAct = new System.Windows.Forms.Label();
            this.otbTelAct = new System.Windows.Forms.TextBox();
            this.olaCapBusTypeAct = new System.Windows.Forms.Label();
            this.otbBusTypeAct = new System.Windows.Forms.TextBox();
            this.ocmActivate = new System.Windows.Forms.Button();
            this.ocmImport = new System.Windows.Forms.Button();
            this.opnImportLic = new System.Windows.Forms.Panel();
            this.olaImportLic = new System.Windows.Forms.Label();
            this.opnRegister = new System.Windows.Forms.Panel();
            this.ocmAcceptReg = new System.Windows.Forms.Button();
            this.olaCapPackage = new System.Windows.Forms.Label();
            this.ocbPkgList = new System.Windows.Forms.ComboBox();
            this.olaModeUrl = new System.Windows.Forms.Label();
            this.olaRegis = new System.Windows.Forms.Label();
            this.olaLabel = new System.Windows.Forms.Label();
            this.olaCapBusType = new System.Windows.Forms.Label();
            this.ocbBusType = new System.Windows.Forms.ComboBox();
            this.opnChlPrivacy = new System.Windows.Forms.Panel();
            this.olaPrivicy = new System.Windows.Forms.Label();
            this.olaTerms = new System.Windows.Forms.Label();
            this.olaAnd = new System.Windows.Forms.Label();
            this.olaAccept = new System.Windows.Forms.Label();
            this.ocbChkPrivacy = new System.Windows.Forms.CheckBox();
            this.onmQtyBch = new System.Windows.Forms.NumericUpDown();
            this.olaCapQtyBch = new System.Windows.Forms.Label();
            this.olaCapDataStore = new System.Windows.Forms.Label();
            this.olaCapName = new System.Windows.Forms.Label();
            this.otbName = new System.Windows.Forms.TextBox();
            this.olaCapEmail = new System.Windows.Forms.Label();
            this.otbEmail = new System.Windows.Forms.TextBox();
            this.olaCapTel = new System.Windows.Forms.Label();
            this.otbTel = new System.Windows.Forms.TextBox();
            this.olaCapPlan = new System.Windows.Forms.Label();
            this.ocbPlan = new System.Windows.Forms.ComboBox();
            this.opnProfile = new System.Windows.Forms.Panel();
            this.olaBusProV = new System.Windows.Forms.Label();
            this.olaLabelExp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.olaBusProfile = new System.Windows.Forms.Label();
            this.olaStatusV = new System.Windows.Forms.Label();
            this.olaEndV = new System.Windows.Forms.Label();
            this.olaStartV = new System.Windows.Forms.Label();
            this.olaTelProV = new System.Windows.Forms.Label();
            this.olaMailProV = new System.Windows.Forms.Label();
            this.olaCstKeyV = new System.Windows.Forms.Label();
            this.olaStatus = new System.Windows.Forms.Label();
            this.olaEndDate = new System.Windows.Forms.Label();
            this.olaStartDate = new System.Windows.Forms.Label();
            this.olaTelProfile = new System.Windows.Forms.Label();
            this.opbLogo = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.olaDataExp = new System.Windows.Forms.Label();
            this.olaMailProfile = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.olaCstKeyReg = new System.Windows.Forms.Label();
            this.olaRegister = new System.Windows.Forms.Label();
            this.opnHD = new System.Windows.Forms.Panel();
            this.ocmENKb = new System.Windows.Forms.Button();
            this.ocmShwKb = new System.Windows.Forms.Button();
            this.olaTitleForm = new System.Windows.Forms.Label();
            this.ocmBack = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.olaTitPrivicy = new System.Windows.Forms.Label();
            this.olaTitTerms = new System.Windows.Forms.Label();
            this.otmModeURL = new System.Windows.Forms.Timer(this.components);
            this.opnPage.SuspendLayout();
            this.opnActivate.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.opnImportLic.SuspendLayout();
            this.opnRegister.SuspendLayout();
            this.opnChlPrivacy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onmQtyBch)).BeginInit();
            this.opnProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).BeginInit();
            this.opnHD.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPage
            // 
            this.opnPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnPage.BackColor = System.Drawing.Color.White;
            this.opnPage.Controls.Add(this.opnImportLic);
            this.opnPage.Controls.Add(this.opnActivate);
            this.opnPage.Controls.Add(this.opnRegister);
            this.opnPage.Controls.Add(this.opnProfile);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Location = new System.Drawing.Point(0, 0);
            this.opnPage.Margin = new System.Windows.Forms.Padding(1);
            this.opnPage.Name = "opnPage";
            this.opnPage.Size = new System.Drawing.Size(650, 560);
            this.opnPage.TabIndex = 1;
            // 
            // opnActivate
            // 
            this.opnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnActivate.Controls.Add(this.tableLayoutPanel1);
            this.opnActivate.Controls.Add(this.ocmBwsBch);
            this.opnActivate.Controls.Add(this.otbBchAct);
            this.opnActivate.Controls.Add(this.olaCapBchAct);
            this.opnActivate.Controls.Add(this.olaCapRefCode);
            this.opnActivate.Controls.Add(this.otbRefCode);
            this.opnActivate.Controls.Add(this.ocmVerify);
            this.opnActivate.Controls.Add(this.olaCapNameAct);
            this.opnActivate.Controls.Add(this.otbNameAct);
            this.opnActivate.Controls.Add(this.olaCapEmailAct);
            this.opnActivate.Controls.Add(this.otbEmailAct);
            this.opnActivate.Controls.Add(this.olaCapTelAct);
            this.opnActivate.Controls.Add(this.otbTelAct);
            this.opnActivate.Controls.Add(this.olaCapBusTypeAct);
            this.opnActivate.Controls.Add(this.otbBusTypeAct);
            this.opnActivate.Controls.Add(this.ocmActivate);
            this.opnActivate.Controls.Add(this.ocmImport);
            this.opnActivate.Location = new System.Drawing.Point(3, 53);
            this.opnActivate.Name = "opnActivate";
            this.opnActivate.Size = new System.Drawing.Size(644, 503);
            this.opnActivate.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.olaModeUrlAct, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.olaCapDataStoreAct, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.olaCapStatus, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.olaCopy, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(24, 15);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 34);
            this.tableLayoutPanel1.TabIndex = 50;
            // 
            // olaModeUrlAct
            // 
            this.olaModeUrlAct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaModeUrlAct.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaModeUrlAct.Location = new System.Drawing.Point(255, 2);
            this.olaModeUrlAct.Margin = new System.Windows.Forms.Padding(2);
            this.olaModeUrlAct.Name = "olaModeUrlAct";
            this.olaModeUrlAct.Size = new System.Drawing.Size(146, 29);
            this.olaModeUrlAct.TabIndex = 51;
            this.olaModeUrlAct.Text = "Mode";
            this.olaModeUrlAct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCapDataStoreAct
            // 
            this.olaCapDataStoreAct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapDataStoreAct.AutoSize = true;
            this.olaCapDataStoreAct.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapDataStoreAct.Location = new System.Drawing.Point(2, 2);
            this.olaCapDataStoreAct.Margin = new System.Windows.Forms.Padding(2);
            this.olaCapDataStoreAct.Name = "olaCapDataStoreAct";
            this.olaCapDataStoreAct.Size = new System.Drawing.Size(99, 30);
            this.olaCapDataStoreAct.TabIndex = 28;
            this.olaCapDataStoreAct.Text = "ข้อมูลร้านค้า";
            this.olaCapDataStoreAct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCapStatus
            // 
            this.olaCapStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapStatus.ForeColor = System.Drawing.Color.Lime;
            this.olaCapStatus.Location = new System.Drawing.Point(105, 2);
            this.olaCapStatus.Margin = new System.Windows.Forms.Padding(2);
            this.olaCapStatus.Name = "olaCapStatus";
            this.olaCapStatus.Size = new System.Drawing.Size(146, 30);
            this.olaCapStatus.TabIndex = 40;
            this.olaCapStatus.Text = "(ลงทะเบียนแล้ว)";
            this.olaCapStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCopy
            // 
            this.olaCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.olaCopy.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
            this.olaCopy.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.olaCopy.Location = new System.Drawing.Point(405, 2);
            this.olaCopy.Margin = new System.Windows.Forms.Padding(2);
            this.olaCopy.Name = "olaCopy";
            this.olaCopy.Size = new System.Drawing.Size(193, 30);
            this.olaCopy.TabIndex = 44;
            this.olaCopy.Text = "คัดลอกรหัสเครื่องจุดขาย";
            this.olaCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.olaCopy.Click += new System.EventHandler(this.olaCopy_Click);
            // 
            // ocmBwsBch
            // 
            this.ocmBwsBch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmBwsBch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmBwsBch.Enabled = false;
            this.ocmBwsBch.FlatAppearance.BorderSize = 0;
            this.ocmBwsBch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBwsBch.Image = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmBwsBch.Location = new System.Drawing.Point(524, 403);
            this.ocmBwsBch.Margin = new System.Windows.Forms.Padding(1);
            this.ocmBwsBch.Name = "ocmBwsBch";
            this.ocmBwsBch.Size = new System.Drawing.Size(52, 34);
            this.ocmBwsBch.TabIndex = 49;
            this.ocmBwsBch.UseVisualStyleBackColor = false;
            this.ocmBwsBch.Click += new System.EventHandler(this.ocmBwsBch_Click);
            // 
            // otbBchAct
            // 
            this.otbBchAct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbBchAct.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbBchAct.Location = new System.Drawing.Point(65, 403);
            this.otbBchAct.MaxLength = 20;
            this.otbBchAct.Name = "otbBchAct";
            this.otbBchAct.Size = new System.Drawing.Size(455, 34);
            this.otbBchAct.TabIndex = 48;
            // 
            // olaCapBchAct
            // 
            this.olaCapBchAct.AutoSize = true;
            this.olaCapBchAct.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapBchAct.Location = new System.Drawing.Point(65, 381);
            this.olaCapBchAct.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapBchAct.Name = "olaCapBchAct";
            this.olaCapBchAct.Size = new System.Drawing.Size(42, 19);
            this.olaCapBchAct.TabIndex = 47;
            this.olaCapBchAct.Text = "สาขา";
            // 
            // olaCapRefCode
            // 
            this.olaCapRefCode.AutoSize = true;
            this.olaCapRefCode.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapRefCode.Location = new System.Drawing.Point(65, 51);
            this.olaCapRefCode.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapRefCode.Name = "olaCapRefCode";
            this.olaCapRefCode.Size = new System.Drawing.Size(103, 19);
            this.olaCapRefCode.TabIndex = 36;
            this.olaCapRefCode.Text = "รหัสอ้างอิงลูกค้า";
            // 
            // otbRefCode
            // 
            this.otbRefCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbRefCode.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbRefCode.Location = new System.Drawing.Point(65, 73);
            this.otbRefCode.MaxLength = 20;
            this.otbRefCode.Name = "otbRefCode";
            this.otbRefCode.Size = new System.Drawing.Size(398, 34);
            this.otbRefCode.TabIndex = 9;
            // 
            // ocmVerify
            // 
            this.ocmVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmVerify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmVerify.FlatAppearance.BorderSize = 0;
            this.ocmVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmVerify.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmVerify.ForeColor = System.Drawing.Color.White;
            this.ocmVerify.Location = new System.Drawing.Point(469, 73);
            this.ocmVerify.Name = "ocmVerify";
            this.ocmVerify.Size = new System.Drawing.Size(107, 34);
            this.ocmVerify.TabIndex = 10;
            this.ocmVerify.Text = "ตรวจสอบ";
            this.ocmVerify.UseVisualStyleBackColor = false;
            this.ocmVerify.Click += new System.EventHandler(this.ocmVerify_Click);
            // 
            // olaCapNameAct
            // 
            this.olaCapNameAct.AutoSize = true;
            this.olaCapNameAct.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapNameAct.Location = new System.Drawing.Point(65, 117);
            this.olaCapNameAct.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapNameAct.Name = "olaCapNameAct";
            this.olaCapNameAct.Size = new System.Drawing.Size(127, 19);
            this.olaCapNameAct.TabIndex = 30;
            this.olaCapNameAct.Text = "ชื่อร้านค้า/ชื่อลูกค้า";
            // 
            // otbNameAct
            // 
            this.otbNameAct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbNameAct.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbNameAct.Location = new System.Drawing.Point(65, 139);
            this.otbNameAct.MaxLength = 100;
            this.otbNameAct.Name = "otbNameAct";
            this.otbNameAct.Size = new System.Drawing.Size(511, 34);
            this.otbNameAct.TabIndex = 11;
            // 
            // olaCapEmailAct
            // 
            this.olaCapEmailAct.AutoSize = true;
            this.olaCapEmailAct.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapEmailAct.Location = new System.Drawing.Point(65, 249);
            this.olaCapEmailAct.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapEmailAct.Name = "olaCapEmailAct";
            this.olaCapEmailAct.Size = new System.Drawing.Size(39, 19);
            this.olaCapEmailAct.TabIndex = 32;
            this.olaCapEmailAct.Text = "อีเมล์";
            this.olaCapEmailAct.Click += new System.EventHandler(this.olaCapEmailAct_Click);
            this.olaCapEmailAct.DoubleClick += new System.EventHandler(this.olaCapEmailAct_DoubleClick);
            // 
            // otbEmailAct
            // 
            this.otbEmailAct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbEmailAct.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbEmailAct.Location = new System.Drawing.Point(65, 271);
            this.otbEmailAct.MaxLength = 100;
            this.otbEmailAct.Name = "otbEmailAct";
            this.otbEmailAct.Size = new System.Drawing.Size(511, 34);
            this.otbEmailAct.TabIndex = 13;
            // 
            // olaCapTelAct
            // 
            this.olaCapTelAct.AutoSize = true;
            this.olaCapTelAct.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapTelAct.Location = new System.Drawing.Point(65, 183);
            this.olaCapTelAct.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapTelAct.Name = "olaCapTelAct";
            this.olaCapTelAct.Size = new System.Drawing.Size(90, 19);
            this.olaCapTelAct.TabIndex = 34;
            this.olaCapTelAct.Text = "เบอร์โทรศัพท์";
            this.olaCapTelAct.Click += new System.EventHandler(this.olaCapTelAct_Click);
            this.olaCapTelAct.DoubleClick += new System.EventHandler(this.olaCapTelAct_DoubleClick);
            // 
            // otbTelAct
            // 
            this.otbTelAct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbTelAct.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbTelAct.Location = new System.Drawing.Point(65, 205);
            this.otbTelAct.MaxLength = 20;
            this.otbTelAct.Name = "otbTelAct";
            this.otbTelAct.Size = new System.Drawing.Size(511, 34);
            this.otbTelAct.TabIndex = 12;
            // 
            // olaCapBusTypeAct
            // 
            this.olaCapBusTypeAct.AutoSize = true;
            this.olaCapBusTypeAct.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapBusTypeAct.Location = new System.Drawing.Point(65, 315);
            this.olaCapBusTypeAct.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapBusTypeAct.Name = "olaCapBusTypeAct";
            this.olaCapBusTypeAct.Size = new System.Drawing.Size(85, 19);
            this.olaCapBusTypeAct.TabIndex = 46;
            this.olaCapBusTypeAct.Text = "ประเภทธุรกิจ";
            this.olaCapBusTypeAct.Click += new System.EventHandler(this.olaCapBusTypeAct_Click);
            this.olaCapBusTypeAct.DoubleClick += new System.EventHandler(this.olaCapBusTypeAct_DoubleClick);
            // 
            // otbBusTypeAct
            // 
            this.otbBusTypeAct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbBusTypeAct.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbBusTypeAct.Location = new System.Drawing.Point(65, 337);
            this.otbBusTypeAct.MaxLength = 20;
            this.otbBusTypeAct.Name = "otbBusTypeAct";
            this.otbBusTypeAct.Size = new System.Drawing.Size(511, 34);
            this.otbBusTypeAct.TabIndex = 45;
            // 
            // ocmActivate
            // 
            this.ocmActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmActivate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmActivate.FlatAppearance.BorderSize = 0;
            this.ocmActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmActivate.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmActivate.ForeColor = System.Drawing.Color.White;
            this.ocmActivate.Location = new System.Drawing.Point(402, 451);
            this.ocmActivate.Name = "ocmActivate";
            this.ocmActivate.Size = new System.Drawing.Size(173, 40);
            this.ocmActivate.TabIndex = 0;
            this.ocmActivate.Text = "ยืนยันจุดขาย";
            this.ocmActivate.UseVisualStyleBackColor = false;
            this.ocmActivate.Click += new System.EventHandler(this.ocmActivate_Click);
            // 
            // ocmImport
            // 
            this.ocmImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmImport.FlatAppearance.BorderSize = 0;
            this.ocmImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmImport.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmImport.ForeColor = System.Drawing.Color.White;
            this.ocmImport.Location = new System.Drawing.Point(65, 451);
            this.ocmImport.Name = "ocmImport";
            this.ocmImport.Size = new System.Drawing.Size(173, 40);
            this.ocmImport.TabIndex = 1;
            this.ocmImport.Text = "นำเข้า License";
            this.ocmImport.UseVisualStyleBackColor = false;
            this.ocmImport.Visible = false;
            this.ocmImport.Click += new System.EventHandler(this.ocmImport_Click);
            // 
            // opnImportLic
            // 
            this.opnImportLic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnImportLic.Controls.Add(this.olaImportLic);
            this.opnImportLic.Location = new System.Drawing.Point(485, 45);
            this.opnImportLic.Name = "opnImportLic";
            this.opnImportLic.Size = new System.Drawing.Size(162, 44);
            this.opnImportLic.TabIndex = 55;
            this.opnImportLic.Click += new System.EventHandler(this.opnImportLic_Click);
            // 
            // olaImportLic
            // 
            this.olaImportLic.AutoSize = true;
            this.olaImportLic.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.olaImportLic.Location = new System.Drawing.Point(15, 13);
            this.olaImportLic.Name = "olaImportLic";
            this.olaImportLic.Size = new System.Drawing.Size(99, 19);
            this.olaImportLic.TabIndex = 0;
            this.olaImportLic.Text = "นำเข้า License";
            this.olaImportLic.Click += new System.EventHandler(this.olaImportLic_Click);
            // 
            // opnRegister
            // 
            this.opnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnRegister.Controls.Add(this.ocmAcceptReg);
            this.opnRegister.Controls.Add(this.olaCapPackage);
            this.opnRegister.Controls.Add(this.ocbPkgList);
            this.opnRegister.Controls.Add(this.olaModeUrl);
            this.opnRegister.Controls.Add(this.olaRegis);
            this.opnRegister.Controls.Add(this.olaLabel);
            this.opnRegister.Controls.Add(this.olaCapBusType);
            this.opnRegister.Controls.Add(this.ocbBusType);
            this.opnRegister.Controls.Add(this.opnChlPrivacy);
            this.opnRegister.Controls.Add(this.onmQtyBch);
            this.opnRegister.Controls.Add(this.olaCapQtyBch);
            this.opnRegister.Controls.Add(this.olaCapDataStore);
            this.opnRegister.Controls.Add(this.olaCapName);
            this.opnRegister.Controls.Add(this.otbName);
            this.opnRegister.Controls.Add(this.olaCapEmail);
            this.opnRegister.Controls.Add(this.otbEmail);
            this.opnRegister.Controls.Add(this.olaCapTel);
            this.opnRegister.Controls.Add(this.otbTel);
            this.opnRegister.Controls.Add(this.olaCapPlan);
            this.opnRegister.Controls.Add(this.ocbPlan);
            this.opnRegister.Location = new System.Drawing.Point(3, 53);
            this.opnRegister.Name = "opnRegister";
            this.opnRegister.Size = new System.Drawing.Size(644, 503);
            this.opnRegister.TabIndex = 4;
            // 
            // ocmAcceptReg
            // 
            this.ocmAcceptReg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmAcceptReg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmAcceptReg.FlatAppearance.BorderSize = 0;
            this.ocmAcceptReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAcceptReg.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmAcceptReg.ForeColor = System.Drawing.Color.White;
            this.ocmAcceptReg.Location = new System.Drawing.Point(209, 453);
            this.ocmAcceptReg.Margin = new System.Windows.Forms.Padding(1);
            this.ocmAcceptReg.Name = "ocmAcceptReg";
            this.ocmAcceptReg.Size = new System.Drawing.Size(226, 41);
            this.ocmAcceptReg.TabIndex = 45;
            this.ocmAcceptReg.Text = "ยืนยันการลงทะเบียน";
            this.ocmAcceptReg.UseVisualStyleBackColor = false;
            this.ocmAcceptReg.Click += new System.EventHandler(this.ocmAcceptReg_Click);
            // 
            // olaCapPackage
            // 
            this.olaCapPackage.AutoSize = true;
            this.olaCapPackage.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapPackage.Location = new System.Drawing.Point(66, 249);
            this.olaCapPackage.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapPackage.Name = "olaCapPackage";
            this.olaCapPackage.Size = new System.Drawing.Size(102, 19);
            this.olaCapPackage.TabIndex = 44;
            this.olaCapPackage.Text = "ประเภทแพ็กเกจ";
            // 
            // ocbPkgList
            // 
            this.ocbPkgList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbPkgList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbPkgList.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocbPkgList.FormattingEnabled = true;
            this.ocbPkgList.Location = new System.Drawing.Point(65, 271);
            this.ocbPkgList.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.ocbPkgList.Name = "ocbPkgList";
            this.ocbPkgList.Size = new System.Drawing.Size(513, 36);
            this.ocbPkgList.TabIndex = 43;
            // 
            // olaModeUrl
            // 
            this.olaModeUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaModeUrl.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaModeUrl.Location = new System.Drawing.Point(245, 15);
            this.olaModeUrl.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaModeUrl.Name = "olaModeUrl";
            this.olaModeUrl.Size = new System.Drawing.Size(184, 29);
            this.olaModeUrl.TabIndex = 42;
            this.olaModeUrl.Text = "Mode";
            this.olaModeUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaRegis
            // 
            this.olaRegis.AutoSize = true;
            this.olaRegis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.olaRegis.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
            this.olaRegis.Location = new System.Drawing.Point(478, 21);
            this.olaRegis.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.olaRegis.Name = "olaRegis";
            this.olaRegis.Size = new System.Drawing.Size(115, 19);
            this.olaRegis.TabIndex = 39;
            this.olaRegis.Text = "มีบัญชีร้านค้าแล้ว";
            this.olaRegis.Click += new System.EventHandler(this.olaRegis_Click);
            // 
            // olaLabel
            // 
            this.olaLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.olaLabel.Location = new System.Drawing.Point(9, 414);
            this.olaLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.olaLabel.Name = "olaLabel";
            this.olaLabel.Size = new System.Drawing.Size(626, 40);
            this.olaLabel.TabIndex = 39;
            this.olaLabel.Text = "ฉันยอมรับ";
            this.olaLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // olaCapBusType
            // 
            this.olaCapBusType.AutoSize = true;
            this.olaCapBusType.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapBusType.Location = new System.Drawing.Point(65, 315);
            this.olaCapBusType.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapBusType.Name = "olaCapBusType";
            this.olaCapBusType.Size = new System.Drawing.Size(85, 19);
            this.olaCapBusType.TabIndex = 41;
            this.olaCapBusType.Text = "ประเภทธุรกิจ";
            // 
            // ocbBusType
            // 
            this.ocbBusType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbBusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbBusType.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocbBusType.FormattingEnabled = true;
            this.ocbBusType.Location = new System.Drawing.Point(65, 337);
            this.ocbBusType.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.ocbBusType.Name = "ocbBusType";
            this.ocbBusType.Size = new System.Drawing.Size(513, 36);
            this.ocbBusType.TabIndex = 40;
            // 
            // opnChlPrivacy
            // 
            this.opnChlPrivacy.Controls.Add(this.olaPrivicy);
            this.opnChlPrivacy.Controls.Add(this.olaTerms);
            this.opnChlPrivacy.Controls.Add(this.olaAnd);
            this.opnChlPrivacy.Controls.Add(this.olaAccept);
            this.opnChlPrivacy.Controls.Add(this.ocbChkPrivacy);
            this.opnChlPrivacy.Location = new System.Drawing.Point(100, 374);
            this.opnChlPrivacy.Name = "opnChlPrivacy";
            this.opnChlPrivacy.Size = new System.Drawing.Size(434, 37);
            this.opnChlPrivacy.TabIndex = 39;
            // 
            // olaPrivicy
            // 
            this.olaPrivicy.AutoSize = true;
            this.olaPrivicy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.olaPrivicy.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
            this.olaPrivicy.Location = new System.Drawing.Point(263, 10);
            this.olaPrivicy.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.olaPrivicy.Name = "olaPrivicy";
            this.olaPrivicy.Size = new System.Drawing.Size(152, 19);
            this.olaPrivicy.TabIndex = 38;
            this.olaPrivicy.Text = "นโยบายความเป็นส่วนตัว";
            this.olaPrivicy.Click += new System.EventHandler(this.olaPrivicy_Click);
            // 
            // olaTerms
            // 
            this.olaTerms.AutoSize = true;
            this.olaTerms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.olaTerms.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
            this.olaTerms.Location = new System.Drawing.Point(111, 10);
            this.olaTerms.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.olaTerms.Name = "olaTerms";
            this.olaTerms.Size = new System.Drawing.Size(126, 19);
            this.olaTerms.TabIndex = 37;
            this.olaTerms.Text = "เงื่อนไขการให้บริการ";
            this.olaTerms.Click += new System.EventHandler(this.olaTerms_Click);
            // 
            // olaAnd
            // 
            this.olaAnd.AutoSize = true;
            this.olaAnd.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaAnd.Location = new System.Drawing.Point(235, 10);
            this.olaAnd.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.olaAnd.Name = "olaAnd";
            this.olaAnd.Size = new System.Drawing.Size(31, 19);
            this.olaAnd.TabIndex = 36;
            this.olaAnd.Text = "และ";
            // 
            // olaAccept
            // 
            this.olaAccept.AutoSize = true;
            this.olaAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaAccept.Location = new System.Drawing.Point(46, 10);
            this.olaAccept.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.olaAccept.Name = "olaAccept";
            this.olaAccept.Size = new System.Drawing.Size(70, 19);
            this.olaAccept.TabIndex = 35;
            this.olaAccept.Text = "ฉันยอมรับ";
            // 
            // ocbChkPrivacy
            // 
            this.ocbChkPrivacy.Font = new System.Drawing.Font("Segoe UI Symbol", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocbChkPrivacy.Location = new System.Drawing.Point(24, 6);
            this.ocbChkPrivacy.Name = "ocbChkPrivacy";
            this.ocbChkPrivacy.Size = new System.Drawing.Size(30, 30);
            this.ocbChkPrivacy.TabIndex = 34;
            this.ocbChkPrivacy.UseVisualStyleBackColor = true;
            this.ocbChkPrivacy.Click += new System.EventHandler(this.ocbChkPrivacy_Click);
            // 
            // onmQtyBch
            // 
            this.onmQtyBch.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.onmQtyBch.Location = new System.Drawing.Point(326, 204);
            this.onmQtyBch.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.onmQtyBch.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.onmQtyBch.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.onmQtyBch.Name = "onmQtyBch";
            this.onmQtyBch.ReadOnly = true;
            this.onmQtyBch.Size = new System.Drawing.Size(251, 34);
            this.onmQtyBch.TabIndex = 33;
            this.onmQtyBch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.onmQtyBch.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // olaCapQtyBch
            // 
            this.olaCapQtyBch.AutoSize = true;
            this.olaCapQtyBch.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapQtyBch.Location = new System.Drawing.Point(327, 182);
            this.olaCapQtyBch.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapQtyBch.Name = "olaCapQtyBch";
            this.olaCapQtyBch.Size = new System.Drawing.Size(84, 19);
            this.olaCapQtyBch.TabIndex = 32;
            this.olaCapQtyBch.Text = "จำนวนสาขา";
            // 
            // olaCapDataStore
            // 
            this.olaCapDataStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCapDataStore.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCapDataStore.Location = new System.Drawing.Point(20, 15);
            this.olaCapDataStore.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaCapDataStore.Name = "olaCapDataStore";
            this.olaCapDataStore.Size = new System.Drawing.Size(184, 29);
            this.olaCapDataStore.TabIndex = 10;
            this.olaCapDataStore.Text = "ข้อมูลร้านค้า";
            this.olaCapDataStore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCapName
            // 
            this.olaCapName.AutoSize = true;
            this.olaCapName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapName.Location = new System.Drawing.Point(65, 51);
            this.olaCapName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapName.Name = "olaCapName";
            this.olaCapName.Size = new System.Drawing.Size(127, 19);
            this.olaCapName.TabIndex = 23;
            this.olaCapName.Text = "ชื่อร้านค้า/ชื่อลูกค้า";
            // 
            // otbName
            // 
            this.otbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbName.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbName.Location = new System.Drawing.Point(65, 73);
            this.otbName.MaxLength = 100;
            this.otbName.Name = "otbName";
            this.otbName.Size = new System.Drawing.Size(513, 34);
            this.otbName.TabIndex = 0;
            // 
            // olaCapEmail
            // 
            this.olaCapEmail.AutoSize = true;
            this.olaCapEmail.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapEmail.Location = new System.Drawing.Point(327, 117);
            this.olaCapEmail.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapEmail.Name = "olaCapEmail";
            this.olaCapEmail.Size = new System.Drawing.Size(39, 19);
            this.olaCapEmail.TabIndex = 25;
            this.olaCapEmail.Text = "อีเมล์";
            this.olaCapEmail.Click += new System.EventHandler(this.olaCapEmail_Click);
            this.olaCapEmail.DoubleClick += new System.EventHandler(this.olaCapEmail_DoubleClick);
            // 
            // otbEmail
            // 
            this.otbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbEmail.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbEmail.Location = new System.Drawing.Point(326, 139);
            this.otbEmail.MaxLength = 100;
            this.otbEmail.Name = "otbEmail";
            this.otbEmail.Size = new System.Drawing.Size(252, 34);
            this.otbEmail.TabIndex = 2;
            // 
            // olaCapTel
            // 
            this.olaCapTel.AutoSize = true;
            this.olaCapTel.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapTel.Location = new System.Drawing.Point(65, 117);
            this.olaCapTel.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapTel.Name = "olaCapTel";
            this.olaCapTel.Size = new System.Drawing.Size(90, 19);
            this.olaCapTel.TabIndex = 27;
            this.olaCapTel.Text = "เบอร์โทรศัพท์";
            this.olaCapTel.Click += new System.EventHandler(this.olaCapTel_Click);
            this.olaCapTel.DoubleClick += new System.EventHandler(this.olaCapTel_DoubleClick);
            // 
            // otbTel
            // 
            this.otbTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbTel.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.otbTel.Location = new System.Drawing.Point(65, 139);
            this.otbTel.MaxLength = 20;
            this.otbTel.Name = "otbTel";
            this.otbTel.Size = new System.Drawing.Size(252, 34);
            this.otbTel.TabIndex = 1;
            this.otbTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otbTel_KeyPress);
            // 
            // olaCapPlan
            // 
            this.olaCapPlan.AutoSize = true;
            this.olaCapPlan.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.olaCapPlan.Location = new System.Drawing.Point(65, 182);
            this.olaCapPlan.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.olaCapPlan.Name = "olaCapPlan";
            this.olaCapPlan.Size = new System.Drawing.Size(98, 19);
            this.olaCapPlan.TabIndex = 29;
            this.olaCapPlan.Text = "แผนการใช้งาน";
            this.olaCapPlan.Click += new System.EventHandler(this.olaCapPlan_Click);
            this.olaCapPlan.DoubleClick += new System.EventHandler(this.olaCapPlan_DoubleClick);
            // 
            // ocbPlan
            // 
            this.ocbPlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbPlan.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.ocbPlan.FormattingEnabled = true;
            this.ocbPlan.Location = new System.Drawing.Point(65, 204);
            this.ocbPlan.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.ocbPlan.Name = "ocbPlan";
            this.ocbPlan.Size = new System.Drawing.Size(252, 36);
            this.ocbPlan.TabIndex = 3;
            this.ocbPlan.SelectedIndexChanged += new System.EventHandler(this.ocbPlan_SelectedIndexChanged);
            // 
            // opnProfile
            // 
            this.opnProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnProfile.Controls.Add(this.olaBusProV);
            this.opnProfile.Controls.Add(this.olaLabelExp);
            this.opnProfile.Controls.Add(this.label1);
            this.opnProfile.Controls.Add(this.olaBusProfile);
            this.opnProfile.Controls.Add(this.olaStatusV);
            this.opnProfile.Controls.Add(this.olaEndV);
            this.opnProfile.Controls.Add(this.olaStartV);
            this.opnProfile.Controls.Add(this.olaTelProV);
            this.opnProfile.Controls.Add(this.olaMailProV);
            this.opnProfile.Controls.Add(this.olaCstKeyV);
            this.opnProfile.Controls.Add(this.olaStatus);
            this.opnProfile.Controls.Add(this.olaEndDate);
            this.opnProfile.Controls.Add(this.olaStartDate);
            this.opnProfile.Controls.Add(this.olaTelProfile);
            this.opnProfile.Controls.Add(this.opbLogo);
            this.opnProfile.Controls.Add(this.label9);
            this.opnProfile.Controls.Add(this.olaDataExp);
            this.opnProfile.Controls.Add(this.olaMailProfile);
            this.opnProfile.Controls.Add(this.label5);
            this.opnProfile.Controls.Add(this.olaCstKeyReg);
            this.opnProfile.Controls.Add(this.olaRegister);
            this.opnProfile.Location = new System.Drawing.Point(3, 53);
            this.opnProfile.Name = "opnProfile";
            this.opnProfile.Size = new System.Drawing.Size(644, 503);
            this.opnProfile.TabIndex = 47;
            // 
            // olaBusProV
            // 
            this.olaBusProV.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaBusProV.Location = new System.Drawing.Point(261, 110);
            this.olaBusProV.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaBusProV.Name = "olaBusProV";
            this.olaBusProV.Size = new System.Drawing.Size(311, 32);
            this.olaBusProV.TabIndex = 47;
            this.olaBusProV.Text = "ชื่อธุรกิจ / ชื่อลูกค้า";
            this.olaBusProV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaLabelExp
            // 
            this.olaLabelExp.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaLabelExp.Location = new System.Drawing.Point(74, 437);
            this.olaLabelExp.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaLabelExp.Name = "olaLabelExp";
            this.olaLabelExp.Size = new System.Drawing.Size(492, 46);
            this.olaLabelExp.TabIndex = 54;
            this.olaLabelExp.Text = "*กรณีเครื่องจุดขายหมดอายุกรุณาติดต่อเจ้าหน้าที่";
            this.olaLabelExp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.label1.Location = new System.Drawing.Point(72, 428);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(500, 1);
            this.label1.TabIndex = 53;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaBusProfile
            // 
            this.olaBusProfile.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaBusProfile.Location = new System.Drawing.Point(44, 107);
            this.olaBusProfile.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaBusProfile.Name = "olaBusProfile";
            this.olaBusProfile.Size = new System.Drawing.Size(230, 37);
            this.olaBusProfile.TabIndex = 31;
            this.olaBusProfile.Text = "ชื่อธุรกิจ / ชื่อลูกค้า";
            this.olaBusProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaStatusV
            // 
            this.olaStatusV.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaStatusV.Location = new System.Drawing.Point(180, 364);
            this.olaStatusV.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaStatusV.Name = "olaStatusV";
            this.olaStatusV.Size = new System.Drawing.Size(266, 36);
            this.olaStatusV.TabIndex = 52;
            this.olaStatusV.Text = "สถานะ";
            this.olaStatusV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaEndV
            // 
            this.olaEndV.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaEndV.Location = new System.Drawing.Point(180, 328);
            this.olaEndV.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaEndV.Name = "olaEndV";
            this.olaEndV.Size = new System.Drawing.Size(234, 36);
            this.olaEndV.TabIndex = 51;
            this.olaEndV.Text = "วันที่สิ้นสุด";
            this.olaEndV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaStartV
            // 
            this.olaStartV.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaStartV.Location = new System.Drawing.Point(180, 292);
            this.olaStartV.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaStartV.Name = "olaStartV";
            this.olaStartV.Size = new System.Drawing.Size(234, 36);
            this.olaStartV.TabIndex = 50;
            this.olaStartV.Text = "วันที่เริ่มต้น";
            this.olaStartV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTelProV
            // 
            this.olaTelProV.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTelProV.Location = new System.Drawing.Point(259, 183);
            this.olaTelProV.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaTelProV.Name = "olaTelProV";
            this.olaTelProV.Size = new System.Drawing.Size(307, 36);
            this.olaTelProV.TabIndex = 49;
            this.olaTelProV.Text = "เบอร์โทรศัพท์";
            this.olaTelProV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaMailProV
            // 
            this.olaMailProV.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaMailProV.Location = new System.Drawing.Point(259, 146);
            this.olaMailProV.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaMailProV.Name = "olaMailProV";
            this.olaMailProV.Size = new System.Drawing.Size(311, 36);
            this.olaMailProV.TabIndex = 48;
            this.olaMailProV.Text = "E-Mail";
            this.olaMailProV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCstKeyV
            // 
            this.olaCstKeyV.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCstKeyV.Location = new System.Drawing.Point(261, 66);
            this.olaCstKeyV.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaCstKeyV.Name = "olaCstKeyV";
            this.olaCstKeyV.Size = new System.Drawing.Size(311, 46);
            this.olaCstKeyV.TabIndex = 46;
            this.olaCstKeyV.Text = "รหัสอ้างอิงลูกค้า";
            this.olaCstKeyV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaStatus
            // 
            this.olaStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaStatus.Location = new System.Drawing.Point(44, 364);
            this.olaStatus.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaStatus.Name = "olaStatus";
            this.olaStatus.Size = new System.Drawing.Size(132, 36);
            this.olaStatus.TabIndex = 45;
            this.olaStatus.Text = "สถานะ";
            this.olaStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaEndDate
            // 
            this.olaEndDate.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaEndDate.Location = new System.Drawing.Point(44, 328);
            this.olaEndDate.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaEndDate.Name = "olaEndDate";
            this.olaEndDate.Size = new System.Drawing.Size(132, 36);
            this.olaEndDate.TabIndex = 44;
            this.olaEndDate.Text = "วันที่สิ้นสุด";
            this.olaEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaStartDate
            // 
            this.olaStartDate.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaStartDate.Location = new System.Drawing.Point(44, 292);
            this.olaStartDate.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaStartDate.Name = "olaStartDate";
            this.olaStartDate.Size = new System.Drawing.Size(132, 36);
            this.olaStartDate.TabIndex = 43;
            this.olaStartDate.Text = "วันที่เริ่มต้น";
            this.olaStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTelProfile
            // 
            this.olaTelProfile.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTelProfile.Location = new System.Drawing.Point(44, 182);
            this.olaTelProfile.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaTelProfile.Name = "olaTelProfile";
            this.olaTelProfile.Size = new System.Drawing.Size(194, 36);
            this.olaTelProfile.TabIndex = 42;
            this.olaTelProfile.Text = "เบอร์โทรศัพท์";
            this.olaTelProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbLogo
            // 
            this.opbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.opbLogo.Image = global::TeldeVan.Properties.Resources.TeldeVan__Logo;
            this.opbLogo.Location = new System.Drawing.Point(452, 292);
            this.opbLogo.Name = "opbLogo";
            this.opbLogo.Size = new System.Drawing.Size(158, 130);
            this.opbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbLogo.TabIndex = 40;
            this.opbLogo.TabStop = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.BackColor = System.Drawing.Color.Black;
            this.label9.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.label9.Location = new System.Drawing.Point(72, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(500, 1);
            this.label9.TabIndex = 39;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaDataExp
            // 
            this.olaDataExp.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaDataExp.Location = new System.Drawing.Point(39, 231);
            this.olaDataExp.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaDataExp.Name = "olaDataExp";
            this.olaDataExp.Size = new System.Drawing.Size(276, 46);
            this.olaDataExp.TabIndex = 38;
            this.olaDataExp.Text = "ข้อมูลวันหมดอายุ";
            this.olaDataExp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaMailProfile
            // 
            this.olaMailProfile.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaMailProfile.Location = new System.Drawing.Point(44, 145);
            this.olaMailProfile.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaMailProfile.Name = "olaMailProfile";
            this.olaMailProfile.Size = new System.Drawing.Size(181, 36);
            this.olaMailProfile.TabIndex = 36;
            this.olaMailProfile.Text = "E-Mail";
            this.olaMailProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.label5.Location = new System.Drawing.Point(74, 281);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(500, 1);
            this.label5.TabIndex = 35;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaCstKeyReg
            // 
            this.olaCstKeyReg.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaCstKeyReg.Location = new System.Drawing.Point(44, 66);
            this.olaCstKeyReg.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaCstKeyReg.Name = "olaCstKeyReg";
            this.olaCstKeyReg.Size = new System.Drawing.Size(177, 46);
            this.olaCstKeyReg.TabIndex = 30;
            this.olaCstKeyReg.Text = "รหัสอ้างอิงลูกค้า";
            this.olaCstKeyReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaRegister
            // 
            this.olaRegister.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaRegister.Location = new System.Drawing.Point(39, 12);
            this.olaRegister.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.olaRegister.Name = "olaRegister";
            this.olaRegister.Size = new System.Drawing.Size(276, 46);
            this.olaRegister.TabIndex = 29;
            this.olaRegister.Text = "ข้อมูลการลงทะเบียน";
            this.olaRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnHD
            // 
            this.opnHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.ocmENKb);
            this.opnHD.Controls.Add(this.ocmShwKb);
            this.opnHD.Controls.Add(this.olaTitleForm);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Location = new System.Drawing.Point(2, 2);
            this.opnHD.Margin = new System.Windows.Forms.Padding(2);
            this.opnHD.Name = "opnHD";
            this.opnHD.Padding = new System.Windows.Forms.Padding(1);
            this.opnHD.Size = new System.Drawing.Size(646, 50);
            this.opnHD.TabIndex = 3;
            // 
            // ocmENKb
            // 
            this.ocmENKb.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmENKb.FlatAppearance.BorderSize = 0;
            this.ocmENKb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmENKb.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ocmENKb.ForeColor = System.Drawing.Color.White;
            this.ocmENKb.Location = new System.Drawing.Point(480, 1);
            this.ocmENKb.Name = "ocmENKb";
            this.ocmENKb.Size = new System.Drawing.Size(65, 48);
            this.ocmENKb.TabIndex = 10;
            this.ocmENKb.Text = "EN";
            this.ocmENKb.UseVisualStyleBackColor = true;
            this.ocmENKb.Click += new System.EventHandler(this.ocmENKb_Click);
            // 
            // ocmShwKb
            // 
            this.ocmShwKb.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmShwKb.FlatAppearance.BorderSize = 0;
            this.ocmShwKb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmShwKb.Image = global::TeldeVan.Properties.Resources.KBB_32;
            this.ocmShwKb.Location = new System.Drawing.Point(545, 1);
            this.ocmShwKb.Name = "ocmShwKb";
            this.ocmShwKb.Size = new System.Drawing.Size(50, 48);
            this.ocmShwKb.TabIndex = 8;
            this.ocmShwKb.UseVisualStyleBackColor = true;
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
            this.olaTitleForm.Size = new System.Drawing.Size(390, 49);
            this.olaTitleForm.TabIndex = 7;
            this.olaTitleForm.Text = "ลงทะเบียน";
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
            this.ocmAccept.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmAccept.Location = new System.Drawing.Point(595, 1);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(1);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Size = new System.Drawing.Size(50, 48);
            this.ocmAccept.TabIndex = 0;
            this.ocmAccept.UseVisualStyleBackColor = true;
            this.ocmAccept.Visible = false;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.olaTitPrivicy);
            this.panel1.Controls.Add(this.olaTitTerms);
            this.panel1.Location = new System.Drawing.Point(100, 376);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 37);
            this.panel1.TabIndex = 40;
            // 
            // olaTitPrivicy
            // 
            this.olaTitPrivicy.AutoSize = true;
            this.olaTitPrivicy.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.olaTitPrivicy.ForeColor = System.Drawing.Color.Red;
            this.olaTitPrivicy.Location = new System.Drawing.Point(47, 21);
            this.olaTitPrivicy.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.olaTitPrivicy.Name = "olaTitPrivicy";
            this.olaTitPrivicy.Size = new System.Drawing.Size(190, 15);
            this.olaTitPrivicy.TabIndex = 36;
            this.olaTitPrivicy.Text = "* กรุณาตรวจสอบนโยบายความเป็นส่วนตัว";
            this.olaTitPrivicy.Visible = false;
            // 
            // olaTitTerms
            // 
            this.olaTitTerms.AutoSize = true;
            this.olaTitTerms.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.olaTitTerms.ForeColor = System.Drawing.Color.Red;
            this.olaTitTerms.Location = new System.Drawing.Point(47, 4);
            this.olaTitTerms.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.olaTitTerms.Name = "olaTitTerms";
            this.olaTitTerms.Size = new System.Drawing.Size(172, 15);
            this.olaTitTerms.TabIndex = 35;
            this.olaTitTerms.Text = "* กรุณาตรวจสอบเงื่อนไขการให้บริหาร";
            this.olaTitTerms.Visible = false;
            // 
            // otmModeURL
            // 
            this.otmModeURL.Tick += new System.EventHandler(this.otmModeURL_Tick);
            // 
            // wRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(650, 560);
            this.Controls.Add(this.opnPage);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "wRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.wRegister_FormClosing);
            this.Shown += new System.EventHandler(this.wRegister_Shown);
            this.opnPage.ResumeLayout(false);
            this.opnActivate.ResumeLayout(false);
            this.opnActivate.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.opnImportLic.ResumeLayout(false);
            this.opnImportLic.PerformLayout();
            this.opnRegister.ResumeLayout(false);
            this.opnRegister.PerformLayout();
            this.opnChlPrivacy.ResumeLayout(false);
            this.opnChlPrivacy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onmQtyBch)).EndInit();
            this.opnProfile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).EndInit();
            this.opnHD.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Button ocmShwKb;
        private System.Windows.Forms.Label olaTitleForm;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Button ocmAccept;
        private System.Windows.Forms.Panel opnRegister;
        private System.Windows.Forms.Panel opnActivate;
        private System.Windows.Forms.Label olaCapDataStore;
        private System.Windows.Forms.ComboBox ocbPlan;
        private System.Windows.Forms.Label olaCapPlan;
        private System.Windows.Forms.TextBox otbTel;
        private System.Windows.Forms.Label olaCapTel;
        private System.Windows.Forms.TextBox otbEmail;
        private System.Windows.Forms.Label olaCapEmail;
        private System.Windows.Forms.TextBox otbName;
        private System.Windows.Forms.Label olaCapName;
        private System.Windows.Forms.TextBox otbRefCode;
        private System.Windows.Forms.Label olaCapRefCode;
        private System.Windows.Forms.TextBox otbTelAct;
        private System.Windows.Forms.Label olaCapTelAct;
        private System.Windows.Forms.TextBox otbEmailAct;
        private System.Windows.Forms.Label olaCapEmailAct;
        private System.Windows.Forms.TextBox otbNameAct;
        private System.Windows.Forms.Label olaCapNameAct;
        private System.Windows.Forms.Label olaCapDataStoreAct;
        private System.Windows.Forms.Button ocmActivate;
        private System.Windows.Forms.Button ocmImport;
        private System.Windows.Forms.Button ocmVerify;
        private System.Windows.Forms.Label olaCapStatus;
        private System.Windows.Forms.NumericUpDown onmQtyBch;
        private System.Windows.Forms.Label olaCapQtyBch;
        private System.Windows.Forms.Label olaCopy;
        private System.Windows.Forms.Button ocmENKb;
        private System.Windows.Forms.CheckBox ocbChkPrivacy;
        private System.Windows.Forms.Label olaAnd;
        private System.Windows.Forms.Label olaAccept;
        private System.Windows.Forms.Label olaPrivicy;
        private System.Windows.Forms.Label olaTerms;
        private System.Windows.Forms.Label olaCapBusType;
        private System.Windows.Forms.ComboBox ocbBusType;
        private System.Windows.Forms.Panel opnChlPrivacy;
        private System.Windows.Forms.Label olaCapBusTypeAct;
        private System.Windows.Forms.TextBox otbBusTypeAct;
        private System.Windows.Forms.Label olaRegis;
        private System.Windows.Forms.Label olaLabel;
        private System.Windows.Forms.Panel opnProfile;
        private System.Windows.Forms.Label olaBusProfile;
        private System.Windows.Forms.Label olaCstKeyReg;
        private System.Windows.Forms.Label olaRegister;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label olaDataExp;
        private System.Windows.Forms.Label olaMailProfile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox opbLogo;
        private System.Windows.Forms.Label olaStatus;
        private System.Windows.Forms.Label olaEndDate;
        private System.Windows.Forms.Label olaStartDate;
        private System.Windows.Forms.Label olaTelProfile;
        private System.Windows.Forms.Label olaStatusV;
        private System.Windows.Forms.Label olaEndV;
        private System.Windows.Forms.Label olaStartV;
        private System.Windows.Forms.Label olaTelProV;
        private System.Windows.Forms.Label olaMailProV;
        private System.Windows.Forms.Label olaBusProV;
        private System.Windows.Forms.Label olaCstKeyV;
        private System.Windows.Forms.Label olaLabelExp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel opnImportLic;
        private System.Windows.Forms.Label olaImportLic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label olaTitPrivicy;
        private System.Windows.Forms.Label olaTitTerms;
        private System.Windows.Forms.Timer otmModeURL;
        private System.Windows.Forms.Label olaModeUrl;
        private System.Windows.Forms.Label olaCapPackage;
        private System.Windows.Forms.ComboBox ocbPkgList;
        private System.Windows.Forms.Button ocmBwsBch;
        private System.Windows.Forms.TextBox otbBchAct;
        private System.Windows.Forms.Label olaCapBchAct;
        private System.Windows.Forms.Button ocmAcceptReg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label olaModeUrlAct;
    }
}
