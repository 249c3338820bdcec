namespace TeldeVan.Forms
{
    partial class wAddPdt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wAddPdt));
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnMenu = new System.Windows.Forms.Panel();
            this.opnMenuBT = new System.Windows.Forms.FlowLayoutPanel();
            this.ocmBack = new System.Windows.Forms.Button();
            this.opnMenuHD = new System.Windows.Forms.FlowLayoutPanel();
            this.ocmMenu = new System.Windows.Forms.Button();
            this.opnHDMenu = new System.Windows.Forms.Panel();
            this.opnHDMenuBar = new System.Windows.Forms.FlowLayoutPanel();
            this.opbLogo = new System.Windows.Forms.PictureBox();
            this.olaBranch = new System.Windows.Forms.Label();
            this.opbHome = new System.Windows.Forms.PictureBox();
            this.olaHome = new System.Windows.Forms.Label();
            this.opbPOS = new System.Windows.Forms.PictureBox();
            this.olaPos = new System.Windows.Forms.Label();
            this.opbVersion = new System.Windows.Forms.PictureBox();
            this.olaVersion = new System.Windows.Forms.Label();
            this.opnTblTop = new System.Windows.Forms.TableLayoutPanel();
            this.opnHDUser = new System.Windows.Forms.Panel();
            this.olaMsgCount = new System.Windows.Forms.Label();
            this.ocmNotify = new System.Windows.Forms.Button();
            this.olaUsrName = new System.Windows.Forms.Label();
            this.opbUsr = new System.Windows.Forms.PictureBox();
            this.opnContent = new System.Windows.Forms.Panel();
            this.opnTblMain = new System.Windows.Forms.TableLayoutPanel();
            this.ogdBar = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnTblHD = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleListNewPdt = new System.Windows.Forms.Label();
            this.ocmAdd = new System.Windows.Forms.Button();
            this.opnTblBot = new System.Windows.Forms.TableLayoutPanel();
            this.ocmSubmit = new System.Windows.Forms.Button();
            this.opgWait = new System.Windows.Forms.ProgressBar();
            this.olaStatus = new System.Windows.Forms.Label();
            this.olaMsgMaxSend = new System.Windows.Forms.Label();
            this.opnNotify = new System.Windows.Forms.FlowLayoutPanel();
            this.otmProgress = new System.Windows.Forms.Timer(this.components);
            this.opnPage.SuspendLayout();
            this.opnMenu.SuspendLayout();
            this.opnMenuBT.SuspendLayout();
            this.opnHDMenu.SuspendLayout();
            this.opnHDMenuBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbVersion)).BeginInit();
            this.opnHDUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).BeginInit();
            this.opnContent.SuspendLayout();
            this.opnTblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdBar)).BeginInit();
            this.opnTblHD.SuspendLayout();
            this.opnTblBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPage
            // 
            this.opnPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnPage.Controls.Add(this.opnMenu);
            this.opnPage.Controls.Add(this.opnHDMenu);
            this.opnPage.Controls.Add(this.opnContent);
            this.opnPage.Location = new System.Drawing.Point(0, 0);
            this.opnPage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.opnPage.Name = "opnPage";
            this.opnPage.Size = new System.Drawing.Size(1383, 945);
            this.opnPage.TabIndex = 0;
            // 
            // opnMenu
            // 
            this.opnMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.opnMenu.BackColor = System.Drawing.Color.FromArgb(9, 105, 84);
            this.opnMenu.Controls.Add(this.opnMenuBT);
            this.opnMenu.Controls.Add(this.opnMenuHD);
            this.opnMenu.Controls.Add(this.ocmMenu);
            this.opnMenu.Location = new System.Drawing.Point(0, 0);
            this.opnMenu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.opnMenu.Name = "opnMenu";
            this.opnMenu.Size = new System.Drawing.Size(67, 945);
            this.opnMenu.TabIndex = 26;
            // 
            // opnMenuBT
            // 
            this.opnMenuBT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnMenuBT.Controls.Add(this.ocmBack);
            this.opnMenuBT.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.opnMenuBT.Location = new System.Drawing.Point(0, 761);
            this.opnMenuBT.Margin = new System.Windows.Forms.Padding(0);
            this.opnMenuBT.Name = "opnMenuBT";
            this.opnMenuBT.Size = new System.Drawing.Size(333, 183);
            this.opnMenuBT.TabIndex = 6;
            // 
            // ocmBack
            // 
            this.ocmBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ocmBack.BackColor = System.Drawing.Color.FromArgb(9, 105, 84);
            this.ocmBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.ocmBack.ForeColor = System.Drawing.Color.White;
            this.ocmBack.Image = global::TeldeVan.Properties.Resources.BackW_32;
            this.ocmBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmBack.Location = new System.Drawing.Point(0, 121);
            this.ocmBack.Margin = new System.Windows.Forms.Padding(0);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.ocmBack.Size = new System.Drawing.Size(333, 62);
            this.ocmBack.TabIndex = 10;
            this.ocmBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmBack.UseVisualStyleBackColor = false;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // opnMenuHD
            // 
            this.opnMenuHD.Location = new System.Drawing.Point(0, 62);
            this.opnMenuHD.Margin = new System.Windows.Forms.Padding(0);
            this.opnMenuHD.Name = "opnMenuHD";
            this.opnMenuHD.Size = new System.Drawing.Size(333, 699);
            this.opnMenuHD.TabIndex = 0;
            // 
            // ocmMenu
            // 
            this.ocmMenu.BackColor = System.Drawing.Color.FromArgb(9, 105, 84);
            this.ocmMenu.BackgroundImage = global::TeldeVan.Properties.Resources.Menu_64;
            this.ocmMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmMenu.FlatAppearance.BorderSize = 0;
            this.ocmMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmMenu.Location = new System.Drawing.Point(0, 0);
            this.ocmMenu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ocmMenu.Name = "ocmMenu";
            this.ocmMenu.Size = new System.Drawing.Size(67, 62);
            this.ocmMenu.TabIndex = 11;
            this.ocmMenu.UseVisualStyleBackColor = false;
            this.ocmMenu.Click += new System.EventHandler(this.ocmMenu_Click);
            // 
            // opnHDMenu
            // 
            this.opnHDMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnHDMenu.BackColor = System.Drawing.Color.Transparent;
            this.opnHDMenu.Controls.Add(this.opnHDMenuBar);
            this.opnHDMenu.Controls.Add(this.opnHDUser);
            this.opnHDMenu.Location = new System.Drawing.Point(67, 0);
            this.opnHDMenu.Margin = new System.Windows.Forms.Padding(0);
            this.opnHDMenu.Name = "opnHDMenu";
            this.opnHDMenu.Size = new System.Drawing.Size(1299, 62);
            this.opnHDMenu.TabIndex = 23;
            // 
            // opnHDMenuBar
            // 
            this.opnHDMenuBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnHDMenuBar.BackColor = System.Drawing.Color.White;
            this.opnHDMenuBar.Controls.Add(this.opbLogo);
            this.opnHDMenuBar.Controls.Add(this.olaBranch);
            this.opnHDMenuBar.Controls.Add(this.opbHome);
            this.opnHDMenuBar.Controls.Add(this.olaHome);
            this.opnHDMenuBar.Controls.Add(this.opbPOS);
            this.opnHDMenuBar.Controls.Add(this.olaPos);
            this.opnHDMenuBar.Controls.Add(this.opbVersion);
            this.opnHDMenuBar.Controls.Add(this.olaVersion);
            this.opnHDMenuBar.Controls.Add(this.opnTblTop);
            this.opnHDMenuBar.Location = new System.Drawing.Point(0, 0);
            this.opnHDMenuBar.Margin = new System.Windows.Forms.Padding(0);
            this.opnHDMenuBar.Name = "opnHDMenuBar";
            this.opnHDMenuBar.Size = new System.Drawing.Size(925, 62);
            this.opnHDMenuBar.TabIndex = 3;
            // 
            // opbLogo
            // 
            this.opbLogo.Location = new System.Drawing.Point(0, 0);
            this.opbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.opbLogo.Name = "opbLogo";
            this.opbLogo.Size = new System.Drawing.Size(133, 62);
            this.opbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbLogo.TabIndex = 4;
            this.opbLogo.TabStop = false;
            this.opbLogo.Visible = false;
            // 
            // olaBranch
            // 
            this.olaBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.olaBranch.AutoSize = true;
            this.olaBranch.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaBranch.Location = new System.Drawing.Point(137, 0);
            this.olaBranch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.olaBranch.Name = "olaBranch";
            this.olaBranch.Padding = new System.Windows.Forms.Padding(13, 0, 13, 0);
            this.olaBranch.Size = new System.Drawing.Size(166, 62);
            this.olaBranch.TabIndex = 7;
            this.olaBranch.Text = "Sample Branch";
            this.olaBranch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbHome
            // 
            this.opbHome.Image = global::TeldeVan.Properties.Resources.HomeB_32;
            this.opbHome.Location = new System.Drawing.Point(307, 0);
            this.opbHome.Margin = new System.Windows.Forms.Padding(0);
            this.opbHome.Name = "opbHome";
            this.opbHome.Size = new System.Drawing.Size(47, 62);
            this.opbHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.opbHome.TabIndex = 5;
            this.opbHome.TabStop = false;
            // 
            // olaHome
            // 
            this.olaHome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.olaHome.AutoSize = true;
            this.olaHome.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaHome.Location = new System.Drawing.Point(354, 0);
            this.olaHome.Margin = new System.Windows.Forms.Padding(0);
            this.olaHome.Name = "olaHome";
            this.olaHome.Size = new System.Drawing.Size(55, 62);
            this.olaHome.TabIndex = 6;
            this.olaHome.Text = "Home";
            this.olaHome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbPOS
            // 
            this.opbPOS.Image = global::TeldeVan.Properties.Resources.Online_32;
            this.opbPOS.Location = new System.Drawing.Point(409, 0);
            this.opbPOS.Margin = new System.Windows.Forms.Padding(0);
            this.opbPOS.Name = "opbPOS";
            this.opbPOS.Size = new System.Drawing.Size(47, 62);
            this.opbPOS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.opbPOS.TabIndex = 0;
            this.opbPOS.TabStop = false;
            // 
            // olaPos
            // 
            this.olaPos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.olaPos.AutoSize = true;
            this.olaPos.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPos.Location = new System.Drawing.Point(456, 0);
            this.olaPos.Margin = new System.Windows.Forms.Padding(0);
            this.olaPos.Name = "olaPos";
            this.olaPos.Size = new System.Drawing.Size(0, 62);
            this.olaPos.TabIndex = 1;
            this.olaPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbVersion
            // 
            this.opbVersion.Image = global::TeldeVan.Properties.Resources.VersionB_32;
            this.opbVersion.Location = new System.Drawing.Point(456, 0);
            this.opbVersion.Margin = new System.Windows.Forms.Padding(0);
            this.opbVersion.Name = "opbVersion";
            this.opbVersion.Size = new System.Drawing.Size(47, 62);
            this.opbVersion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.opbVersion.TabIndex = 2;
            this.opbVersion.TabStop = false;
            // 
            // olaVersion
            // 
            this.olaVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.olaVersion.AutoSize = true;
            this.olaVersion.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaVersion.Location = new System.Drawing.Point(503, 0);
            this.olaVersion.Margin = new System.Windows.Forms.Padding(0);
            this.olaVersion.Name = "olaVersion";
            this.olaVersion.Size = new System.Drawing.Size(0, 62);
            this.olaVersion.TabIndex = 3;
            this.olaVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnTblTop
            // 
            this.opnTblTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTblTop.ColumnCount = 2;
            this.opnTblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.opnTblTop.Location = new System.Drawing.Point(3, 64);
            this.opnTblTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.opnTblTop.Name = "opnTblTop";
            this.opnTblTop.RowCount = 1;
            this.opnTblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblTop.Size = new System.Drawing.Size(1224, 60);
            this.opnTblTop.TabIndex = 1;
            // 
            // opnHDUser
            // 
            this.opnHDUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnHDUser.BackColor = System.Drawing.Color.White;
            this.opnHDUser.Controls.Add(this.olaMsgCount);
            this.opnHDUser.Controls.Add(this.ocmNotify);
            this.opnHDUser.Controls.Add(this.olaUsrName);
            this.opnHDUser.Controls.Add(this.opbUsr);
            this.opnHDUser.Location = new System.Drawing.Point(925, 0);
            this.opnHDUser.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.opnHDUser.Name = "opnHDUser";
            this.opnHDUser.Size = new System.Drawing.Size(373, 62);
            this.opnHDUser.TabIndex = 1;
            // 
            // olaMsgCount
            // 
            this.olaMsgCount.AutoSize = true;
            this.olaMsgCount.BackColor = System.Drawing.Color.Red;
            this.olaMsgCount.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaMsgCount.ForeColor = System.Drawing.Color.White;
            this.olaMsgCount.Location = new System.Drawing.Point(44, 10);
            this.olaMsgCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.olaMsgCount.Name = "olaMsgCount";
            this.olaMsgCount.Size = new System.Drawing.Size(26, 23);
            this.olaMsgCount.TabIndex = 7;
            this.olaMsgCount.Text = "10";
            this.olaMsgCount.Visible = false;
            // 
            // ocmNotify
            // 
            this.ocmNotify.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmNotify.BackColor = System.Drawing.Color.Transparent;
            this.ocmNotify.FlatAppearance.BorderSize = 0;
            this.ocmNotify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmNotify.Image = global::TeldeVan.Properties.Resources.Notify_32;
            this.ocmNotify.Location = new System.Drawing.Point(0, 0);
            this.ocmNotify.Margin = new System.Windows.Forms.Padding(0);
            this.ocmNotify.Name = "ocmNotify";
            this.ocmNotify.Size = new System.Drawing.Size(80, 62);
            this.ocmNotify.TabIndex = 2;
            this.ocmNotify.UseVisualStyleBackColor = false;
            this.ocmNotify.Click += new System.EventHandler(this.ocmNotify_Click);
            // 
            // olaUsrName
            // 
            this.olaUsrName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaUsrName.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaUsrName.Location = new System.Drawing.Point(84, 0);
            this.olaUsrName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.olaUsrName.Name = "olaUsrName";
            this.olaUsrName.Size = new System.Drawing.Size(215, 62);
            this.olaUsrName.TabIndex = 1;
            this.olaUsrName.Text = "User Name";
            this.olaUsrName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opbUsr
            // 
            this.opbUsr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.opbUsr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.opbUsr.Image = global::TeldeVan.Properties.Resources.DefaultUser_256;
            this.opbUsr.Location = new System.Drawing.Point(307, 0);
            this.opbUsr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.opbUsr.Name = "opbUsr";
            this.opbUsr.Size = new System.Drawing.Size(67, 62);
            this.opbUsr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbUsr.TabIndex = 0;
            this.opbUsr.TabStop = false;
            // 
            // opnContent
            // 
            this.opnContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnContent.BackColor = System.Drawing.Color.White;
            this.opnContent.Controls.Add(this.opnTblMain);
            this.opnContent.Location = new System.Drawing.Point(69, 64);
            this.opnContent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.opnContent.Name = "opnContent";
            this.opnContent.Size = new System.Drawing.Size(1293, 880);
            this.opnContent.TabIndex = 25;
            // 
            // opnTblMain
            // 
            this.opnTblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTblMain.ColumnCount = 1;
            this.opnTblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblMain.Controls.Add(this.ogdBar, 0, 1);
            this.opnTblMain.Controls.Add(this.opnTblHD, 0, 0);
            this.opnTblMain.Controls.Add(this.opnTblBot, 0, 3);
            this.opnTblMain.Controls.Add(this.olaMsgMaxSend, 0, 2);
            this.opnTblMain.Location = new System.Drawing.Point(28, 7);
            this.opnTblMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.opnTblMain.Name = "opnTblMain";
            this.opnTblMain.RowCount = 4;
            this.opnTblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.opnTblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.opnTblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.opnTblMain.Size = new System.Drawing.Size(1236, 862);
            this.opnTblMain.TabIndex = 21;
            // 
            // ogdBar
            // 
            this.ogdBar.BackColor = System.Drawing.Color.White;
            this.ogdBar.ColumnInfo = resources.GetString("ogdBar.ColumnInfo");
            this.ogdBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogdBar.ExtendLastCol = true;
            this.ogdBar.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdBar.Location = new System.Drawing.Point(4, 74);
            this.ogdBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ogdBar.Name = "ogdBar";
            this.ogdBar.Rows.Count = 9;
            this.ogdBar.Rows.MaxSize = 35;
            this.ogdBar.Rows.MinSize = 35;
            this.ogdBar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdBar.Size = new System.Drawing.Size(1228, 695);
            this.ogdBar.StyleInfo = resources.GetString("ogdBar.StyleInfo");
            this.ogdBar.TabIndex = 18;
            this.ogdBar.EnterCell += new System.EventHandler(this.ogdBar_EnterCell);
            // 
            // opnTblHD
            // 
            this.opnTblHD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTblHD.ColumnCount = 2;
            this.opnTblHD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblHD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.opnTblHD.Controls.Add(this.olaTitleListNewPdt, 0, 0);
            this.opnTblHD.Controls.Add(this.ocmAdd, 1, 0);
            this.opnTblHD.Location = new System.Drawing.Point(3, 2);
            this.opnTblHD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.opnTblHD.Name = "opnTblHD";
            this.opnTblHD.RowCount = 1;
            this.opnTblHD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblHD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.opnTblHD.Size = new System.Drawing.Size(1230, 66);
            this.opnTblHD.TabIndex = 0;
            // 
            // olaTitleListNewPdt
            // 
            this.olaTitleListNewPdt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleListNewPdt.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleListNewPdt.Location = new System.Drawing.Point(3, 2);
            this.olaTitleListNewPdt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.olaTitleListNewPdt.Name = "olaTitleListNewPdt";
            this.olaTitleListNewPdt.Size = new System.Drawing.Size(1124, 62);
            this.olaTitleListNewPdt.TabIndex = 1;
            this.olaTitleListNewPdt.Text = "List New Product";
            this.olaTitleListNewPdt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmAdd
            // 
            this.ocmAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmAdd.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.ocmAdd.FlatAppearance.BorderSize = 0;
            this.ocmAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAdd.Image = global::TeldeVan.Properties.Resources.AddCirW_32;
            this.ocmAdd.Location = new System.Drawing.Point(1135, 5);
            this.ocmAdd.Margin = new System.Windows.Forms.Padding(5, 5, 4, 5);
            this.ocmAdd.Name = "ocmAdd";
            this.ocmAdd.Size = new System.Drawing.Size(91, 56);
            this.ocmAdd.TabIndex = 0;
            this.ocmAdd.UseVisualStyleBackColor = false;
            this.ocmAdd.Click += new System.EventHandler(this.ocmAdd_Click);
            // 
            // opnTblBot
            // 
            this.opnTblBot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnTblBot.ColumnCount = 2;
            this.opnTblBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.opnTblBot.Controls.Add(this.ocmSubmit, 1, 0);
            this.opnTblBot.Controls.Add(this.opgWait, 0, 1);
            this.opnTblBot.Controls.Add(this.olaStatus, 0, 0);
            this.opnTblBot.Location = new System.Drawing.Point(3, 802);
            this.opnTblBot.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.opnTblBot.Name = "opnTblBot";
            this.opnTblBot.RowCount = 2;
            this.opnTblBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnTblBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnTblBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.opnTblBot.Size = new System.Drawing.Size(1230, 58);
            this.opnTblBot.TabIndex = 19;
            // 
            // ocmSubmit
            // 
            this.ocmSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSubmit.BackColor = System.Drawing.Color.FromArgb(0, 171, 132);
            this.ocmSubmit.FlatAppearance.BorderSize = 0;
            this.ocmSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSubmit.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmSubmit.ForeColor = System.Drawing.Color.White;
            this.ocmSubmit.Image = global::TeldeVan.Properties.Resources.SendW_32;
            this.ocmSubmit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmSubmit.Location = new System.Drawing.Point(933, 2);
            this.ocmSubmit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ocmSubmit.Name = "ocmSubmit";
            this.opnTblBot.SetRowSpan(this.ocmSubmit, 2);
            this.ocmSubmit.Size = new System.Drawing.Size(294, 54);
            this.ocmSubmit.TabIndex = 1;
            this.ocmSubmit.Text = "Send product to system";
            this.ocmSubmit.UseVisualStyleBackColor = false;
            this.ocmSubmit.Click += new System.EventHandler(this.ocmSubmit_Click);
            // 
            // opgWait
            // 
            this.opgWait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opgWait.Location = new System.Drawing.Point(4, 37);
            this.opgWait.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.opgWait.Name = "opgWait";
            this.opgWait.Size = new System.Drawing.Size(922, 17);
            this.opgWait.TabIndex = 0;
            // 
            // olaStatus
            // 
            this.olaStatus.AutoSize = true;
            this.olaStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaStatus.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaStatus.Location = new System.Drawing.Point(3, 0);
            this.olaStatus.Name = "olaStatus";
            this.olaStatus.Size = new System.Drawing.Size(924, 33);
            this.olaStatus.TabIndex = 20;
            this.olaStatus.Text = "Status : Wait Process (0%)";
            this.olaStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // olaMsgMaxSend
            // 
            this.olaMsgMaxSend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaMsgMaxSend.AutoSize = true;
            this.olaMsgMaxSend.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaMsgMaxSend.ForeColor = System.Drawing.Color.Red;
            this.olaMsgMaxSend.Location = new System.Drawing.Point(3, 775);
            this.olaMsgMaxSend.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.olaMsgMaxSend.Name = "olaMsgMaxSend";
            this.olaMsgMaxSend.Size = new System.Drawing.Size(1230, 23);
            this.olaMsgMaxSend.TabIndex = 20;
            this.olaMsgMaxSend.Text = "* Add up to 40 items at a time";
            this.olaMsgMaxSend.Visible = false;
            // 
            // opnNotify
            // 
            this.opnNotify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.opnNotify.AutoScroll = true;
            this.opnNotify.BackColor = System.Drawing.Color.White;
            this.opnNotify.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnNotify.Location = new System.Drawing.Point(784, 62);
            this.opnNotify.Margin = new System.Windows.Forms.Padding(0);
            this.opnNotify.Name = "opnNotify";
            this.opnNotify.Size = new System.Drawing.Size(498, 369);
            this.opnNotify.TabIndex = 20;
            this.opnNotify.Visible = false;
            // 
            // otmProgress
            // 
            this.otmProgress.Interval = 1000;
            this.otmProgress.Tick += new System.EventHandler(this.otmProgress_Tick);
            // 
            // wAddPdt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1365, 945);
            this.Controls.Add(this.opnNotify);
            this.Controls.Add(this.opnPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "wAddPdt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wAddPdt";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.wAddPdt_Shown);
            this.opnPage.ResumeLayout(false);
            this.opnMenu.ResumeLayout(false);
            this.opnMenuBT.ResumeLayout(false);
            this.opnHDMenu.ResumeLayout(false);
            this.opnHDMenuBar.ResumeLayout(false);
            this.opnHDMenuBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbVersion)).EndInit();
            this.opnHDUser.ResumeLayout(false);
            this.opnHDUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).EndInit();
            this.opnContent.ResumeLayout(false);
            this.opnTblMain.ResumeLayout(false);
            this.opnTblMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdBar)).EndInit();
            this.opnTblHD.ResumeLayout(false);
            this.opnTblBot.ResumeLayout(false);
            this.opnTblBot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnHDMenu;
        private System.Windows.Forms.FlowLayoutPanel opnHDMenuBar;
        private System.Windows.Forms.PictureBox opbLogo;
        private System.Windows.Forms.Label olaBranch;
        private System.Windows.Forms.PictureBox opbHome;
        private System.Windows.Forms.Label olaHome;
        private System.Windows.Forms.PictureBox opbPOS;
        private System.Windows.Forms.Label olaPos;
        private System.Windows.Forms.PictureBox opbVersion;
        private System.Windows.Forms.Label olaVersion;
        private System.Windows.Forms.Panel opnHDUser;
        private System.Windows.Forms.Label olaMsgCount;
        private System.Windows.Forms.Button ocmNotify;
        private System.Windows.Forms.Label olaUsrName;
        private System.Windows.Forms.PictureBox opbUsr;
        private System.Windows.Forms.Button ocmAdd;
        private System.Windows.Forms.Panel opnContent;
        private System.Windows.Forms.TableLayoutPanel opnTblMain;
        private System.Windows.Forms.TableLayoutPanel opnTblTop;
        private System.Windows.Forms.Label olaTitleListNewPdt;
        private System.Windows.Forms.TableLayoutPanel opnTblHD;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdBar;
        private System.Windows.Forms.TableLayoutPanel opnTblBot;
        private System.Windows.Forms.Button ocmSubmit;
        private System.Windows.Forms.ProgressBar opgWait;
        private System.Windows.Forms.FlowLayoutPanel opnNotify;
        private System.Windows.Forms.Panel opnMenu;
        private System.Windows.Forms.FlowLayoutPanel opnMenuBT;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.FlowLayoutPanel opnMenuHD;
        private System.Windows.Forms.Button ocmMenu;
        private System.Windows.Forms.Timer otmProgress;
        private System.Windows.Forms.Label olaStatus;
        private System.Windows.Forms.Label olaMsgMaxSend;
    }
}
