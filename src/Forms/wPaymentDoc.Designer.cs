namespace TeldeVan.Forms
{
    partial class wPaymentDoc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wPaymentDoc));
            this.opnHDMenu = new System.Windows.Forms.Panel();
            this.opnHDMenuBar = new System.Windows.Forms.FlowLayoutPanel();
            this.opbLogo = new System.Windows.Forms.PictureBox();
            this.olaBranch = new System.Windows.Forms.Label();
            this.opbHome = new System.Windows.Forms.PictureBox();
            this.olaTitleHD = new System.Windows.Forms.Label();
            this.opbPOS = new System.Windows.Forms.PictureBox();
            this.olaPosCode = new System.Windows.Forms.Label();
            this.opbDocNo = new System.Windows.Forms.PictureBox();
            this.olaDocNo = new System.Windows.Forms.Label();
            this.opnHDUser = new System.Windows.Forms.Panel();
            this.olaUsrName = new System.Windows.Forms.Label();
            this.opbUsr = new System.Windows.Forms.PictureBox();
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnBody = new System.Windows.Forms.Panel();
            this.opnLayoutContent = new System.Windows.Forms.TableLayoutPanel();
            this.olaCashPayment = new System.Windows.Forms.Label();
            this.olaTitleCashPay = new System.Windows.Forms.Label();
            this.ogdPayment = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.opnSummary = new System.Windows.Forms.Panel();
            this.opnLayoutSummary = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleSumLeft = new System.Windows.Forms.Label();
            this.olaTitleSumAmt = new System.Windows.Forms.Label();
            this.olaTitleSumName = new System.Windows.Forms.Label();
            this.olaTitleTotal = new System.Windows.Forms.Label();
            this.olaTitleWhTaxAmt = new System.Windows.Forms.Label();
            this.olaTitleInterest = new System.Windows.Forms.Label();
            this.olaTitleWaitPay = new System.Windows.Forms.Label();
            this.otbAmtWhTax = new System.Windows.Forms.TextBox();
            this.otbAmtInterest = new System.Windows.Forms.TextBox();
            this.otbAmtTotal = new System.Windows.Forms.TextBox();
            this.otbAmtWhTaxTotal = new System.Windows.Forms.TextBox();
            this.otbAmtInsTotal = new System.Windows.Forms.TextBox();
            this.otbAmtWaitPay = new System.Windows.Forms.TextBox();
            this.opnQuickPay = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutAmount = new System.Windows.Forms.TableLayoutPanel();
            this.otbAmount = new System.Windows.Forms.TextBox();
            this.ocmShowNumpad = new System.Windows.Forms.Button();
            this.opnLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutPayPage = new System.Windows.Forms.TableLayoutPanel();
            this.olaPagePdt = new System.Windows.Forms.Label();
            this.ocmPayPrevPage = new System.Windows.Forms.Button();
            this.ocmPayNextPage = new System.Windows.Forms.Button();
            this.opnPaymentType = new System.Windows.Forms.TableLayoutPanel();
            this.opnMenuB = new System.Windows.Forms.TableLayoutPanel();
            this.opnMenuT = new System.Windows.Forms.TableLayoutPanel();
            this.ocmMenu = new System.Windows.Forms.Button();
            this.opnMenu = new System.Windows.Forms.TableLayoutPanel();
            this.opnHDMenu.SuspendLayout();
            this.opnHDMenuBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbDocNo)).BeginInit();
            this.opnHDUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).BeginInit();
            this.opnPage.SuspendLayout();
            this.opnBody.SuspendLayout();
            this.opnLayoutContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdPayment)).BeginInit();
            this.opnLayoutLeft.SuspendLayout();
            this.opnSummary.SuspendLayout();
            this.opnLayoutSummary.SuspendLayout();
            this.opnLayoutAmount.SuspendLayout();
            this.opnLayoutRight.SuspendLayout();
            this.opnLayoutPayPage.SuspendLayout();
            this.opnMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnHDMenu
            // 
            this.opnHDMenu.BackColor = System.Drawing.Color.Transparent;
            this.opnHDMenu.Controls.Add(this.opnHDMenuBar);
            this.opnHDMenu.Controls.Add(this.opnHDUser);
            this.opnHDMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHDMenu.Location = new System.Drawing.Point(50, 0);
            this.opnHDMenu.Margin = new System.Windows.Forms.Padding(0);
            this.opnHDMenu.Name = "opnHDMenu";
            this.opnHDMenu.Size = new System.Drawing.Size(974, 50);
            this.opnHDMenu.TabIndex = 17;
            // 
            // opnHDMenuBar
            // 
            this.opnHDMenuBar.Controls.Add(this.opbLogo);
            this.opnHDMenuBar.Controls.Add(this.olaBranch);
            this.opnHDMenuBar.Controls.Add(this.opbHome);
            this.opnHDMenuBar.Controls.Add(this.olaTitleHD);
            this.opnHDMenuBar.Controls.Add(this.opbPOS);
            this.opnHDMenuBar.Controls.Add(this.olaPosCode);
            this.opnHDMenuBar.Controls.Add(this.opbDocNo);
            this.opnHDMenuBar.Controls.Add(this.olaDocNo);
            this.opnHDMenuBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnHDMenuBar.Location = new System.Drawing.Point(0, 0);
            this.opnHDMenuBar.Name = "opnHDMenuBar";
            this.opnHDMenuBar.Size = new System.Drawing.Size(694, 50);
            this.opnHDMenuBar.TabIndex = 27;
            // 
            // opbLogo
            // 
            this.opbLogo.Location = new System.Drawing.Point(0, 0);
            this.opbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.opbLogo.Name = "opbLogo";
            this.opbLogo.Size = new System.Drawing.Size(100, 50);
            this.opbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbLogo.TabIndex = 27;
            this.opbLogo.TabStop = false;
            this.opbLogo.Visible = false;
            // 
            // olaBranch
            // 
            this.olaBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.olaBranch.AutoSize = true;
            this.olaBranch.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaBranch.Location = new System.Drawing.Point(103, 0);
            this.olaBranch.Name = "olaBranch";
            this.olaBranch.Size = new System.Drawing.Size(67, 50);
            this.olaBranch.TabIndex = 30;
            this.olaBranch.Text = "olaBranch";
            this.olaBranch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbHome
            // 
            this.opbHome.Image = global::TeldeVan.Properties.Resources.C_KBDxRcvPaymentB;
            this.opbHome.Location = new System.Drawing.Point(173, 0);
            this.opbHome.Margin = new System.Windows.Forms.Padding(0);
            this.opbHome.Name = "opbHome";
            this.opbHome.Size = new System.Drawing.Size(35, 50);
            this.opbHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbHome.TabIndex = 33;
            this.opbHome.TabStop = false;
            // 
            // olaTitleHD
            // 
            this.olaTitleHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.olaTitleHD.AutoSize = true;
            this.olaTitleHD.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleHD.Location = new System.Drawing.Point(208, 0);
            this.olaTitleHD.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleHD.Name = "olaTitleHD";
            this.olaTitleHD.Size = new System.Drawing.Size(69, 50);
            this.olaTitleHD.TabIndex = 34;
            this.olaTitleHD.Text = "olaTitleHD";
            this.olaTitleHD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbPOS
            // 
            this.opbPOS.Image = global::TeldeVan.Properties.Resources.Online_32;
            this.opbPOS.Location = new System.Drawing.Point(277, 0);
            this.opbPOS.Margin = new System.Windows.Forms.Padding(0);
            this.opbPOS.Name = "opbPOS";
            this.opbPOS.Size = new System.Drawing.Size(35, 50);
            this.opbPOS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.opbPOS.TabIndex = 31;
            this.opbPOS.TabStop = false;
            // 
            // olaPosCode
            // 
            this.olaPosCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.olaPosCode.AutoSize = true;
            this.olaPosCode.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPosCode.Location = new System.Drawing.Point(312, 0);
            this.olaPosCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaPosCode.Name = "olaPosCode";
            this.olaPosCode.Size = new System.Drawing.Size(79, 50);
            this.olaPosCode.TabIndex = 32;
            this.olaPosCode.Text = "olaPosCode";
            this.olaPosCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbDocNo
            // 
            this.opbDocNo.Image = global::TeldeVan.Properties.Resources.S;
            this.opbDocNo.Location = new System.Drawing.Point(391, 0);
            this.opbDocNo.Margin = new System.Windows.Forms.Padding(0);
            this.opbDocNo.Name = "opbDocNo";
            this.opbDocNo.Size = new System.Drawing.Size(35, 50);
            this.opbDocNo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbDocNo.TabIndex = 35;
            this.opbDocNo.TabStop = false;
            this.opbDocNo.Visible = false;
            // 
            // olaDocNo
            // 
            this.olaDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.olaDocNo.AutoSize = true;
            this.olaDocNo.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaDocNo.Location = new System.Drawing.Point(426, 0);
            this.olaDocNo.Margin = new System.Windows.Forms.Padding(0);
            this.olaDocNo.Name = "olaDocNo";
            this.olaDocNo.Size = new System.Drawing.Size(126, 50);
            this.olaDocNo.TabIndex = 36;
            this.olaDocNo.Text = "1500001001-0000001";
            this.olaDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnHDUser
            // 
            this.opnHDUser.BackColor = System.Drawing.Color.White;
            this.opnHDUser.Controls.Add(this.olaUsrName);
            this.opnHDUser.Controls.Add(this.opbUsr);
            this.opnHDUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.opnHDUser.Location = new System.Drawing.Point(694, 0);
            this.opnHDUser.Margin = new System.Windows.Forms.Padding(0);
            this.opnHDUser.Name = "opnHDUser";
            this.opnHDUser.Size = new System.Drawing.Size(280, 50);
            this.opnHDUser.TabIndex = 26;
            // 
            // olaUsrName
            // 
            this.olaUsrName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.olaUsrName.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaUsrName.Location = new System.Drawing.Point(63, 0);
            this.olaUsrName.Name = "olaUsrName";
            this.olaUsrName.Size = new System.Drawing.Size(161, 50);
            this.olaUsrName.TabIndex = 23;
            this.olaUsrName.Text = "olaUsrName";
            this.olaUsrName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opbUsr
            // 
            this.opbUsr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.opbUsr.BackgroundImage = global::TeldeVan.Properties.Resources.DefaultUser_256;
            this.opbUsr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.opbUsr.Location = new System.Drawing.Point(230, 0);
            this.opbUsr.Name = "opbUsr";
            this.opbUsr.Size = new System.Drawing.Size(50, 50);
            this.opbUsr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbUsr.TabIndex = 0;
            this.opbUsr.TabStop = false;
            // 
            // opnPage
            // 
            this.opnPage.Controls.Add(this.opnBody);
            this.opnPage.Controls.Add(this.opnHDMenu);
            this.opnPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPage.Location = new System.Drawing.Point(0, 0);
            this.opnPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(50, 0, 0, 0);
            this.opnPage.Size = new System.Drawing.Size(1024, 768);
            this.opnPage.TabIndex = 29;
            // 
            // opnBody
            // 
            this.opnBody.Controls.Add(this.opnLayoutContent);
            this.opnBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnBody.Location = new System.Drawing.Point(50, 50);
            this.opnBody.Name = "opnBody";
            this.opnBody.Size = new System.Drawing.Size(974, 718);
            this.opnBody.TabIndex = 22;
            // 
            // opnLayoutContent
            // 
            this.opnLayoutContent.ColumnCount = 2;
            this.opnLayoutContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 440F));
            this.opnLayoutContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutContent.Controls.Add(this.olaCashPayment, 1, 0);
            this.opnLayoutContent.Controls.Add(this.olaTitleCashPay, 0, 0);
            this.opnLayoutContent.Controls.Add(this.ogdPayment, 0, 2);
            this.opnLayoutContent.Controls.Add(this.opnLayoutLeft, 0, 1);
            this.opnLayoutContent.Controls.Add(this.opnLayoutRight, 1, 1);
            this.opnLayoutContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutContent.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutContent.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutContent.Name = "opnLayoutContent";
            this.opnLayoutContent.RowCount = 3;
            this.opnLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.opnLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.opnLayoutContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.opnLayoutContent.Size = new System.Drawing.Size(974, 718);
            this.opnLayoutContent.TabIndex = 7;
            // 
            // olaCashPayment
            // 
            this.olaCashPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaCashPayment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.olaCashPayment.Font = new System.Drawing.Font("Segoe UI Semibold", 40F);
            this.olaCashPayment.ForeColor = System.Drawing.Color.White;
            this.olaCashPayment.Location = new System.Drawing.Point(440, 0);
            this.olaCashPayment.Margin = new System.Windows.Forms.Padding(0);
            this.olaCashPayment.Name = "olaCashPayment";
            this.olaCashPayment.Size = new System.Drawing.Size(534, 115);
            this.olaCashPayment.TabIndex = 58;
            this.olaCashPayment.Text = "12,345.00";
            this.olaCashPayment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaTitleCashPay
            // 
            this.olaTitleCashPay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleCashPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.olaTitleCashPay.Font = new System.Drawing.Font("Segoe UI Semibold", 40F);
            this.olaTitleCashPay.ForeColor = System.Drawing.Color.White;
            this.olaTitleCashPay.Location = new System.Drawing.Point(0, 0);
            this.olaTitleCashPay.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleCashPay.Name = "olaTitleCashPay";
            this.olaTitleCashPay.Size = new System.Drawing.Size(440, 115);
            this.olaTitleCashPay.TabIndex = 57;
            this.olaTitleCashPay.Text = "Cash Payment";
            this.olaTitleCashPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ogdPayment
            // 
            this.ogdPayment.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdPayment.AllowEditing = false;
            this.ogdPayment.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdPayment.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdPayment.BackColor = System.Drawing.Color.White;
            this.ogdPayment.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdPayment.ColumnInfo = resources.GetString("ogdPayment.ColumnInfo");
            this.opnLayoutContent.SetColumnSpan(this.ogdPayment, 2);
            this.ogdPayment.ExtendLastCol = true;
            this.ogdPayment.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdPayment.Location = new System.Drawing.Point(5, 542);
            this.ogdPayment.Margin = new System.Windows.Forms.Padding(5);
            this.ogdPayment.Name = "ogdPayment";
            this.ogdPayment.Rows.Count = 1;
            this.ogdPayment.Rows.MaxSize = 35;
            this.ogdPayment.Rows.MinSize = 35;
            this.ogdPayment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdPayment.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.ogdPayment.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdPayment.Size = new System.Drawing.Size(964, 171);
            this.ogdPayment.StyleInfo = resources.GetString("ogdPayment.StyleInfo");
            this.ogdPayment.TabIndex = 52;
            // 
            // opnLayoutLeft
            // 
            this.opnLayoutLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutLeft.ColumnCount = 1;
            this.opnLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutLeft.Controls.Add(this.opnSummary, 0, 0);
            this.opnLayoutLeft.Controls.Add(this.opnQuickPay, 0, 2);
            this.opnLayoutLeft.Controls.Add(this.opnLayoutAmount, 0, 1);
            this.opnLayoutLeft.Location = new System.Drawing.Point(0, 115);
            this.opnLayoutLeft.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutLeft.Name = "opnLayoutLeft";
            this.opnLayoutLeft.RowCount = 3;
            this.opnLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.opnLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.opnLayoutLeft.Size = new System.Drawing.Size(440, 422);
            this.opnLayoutLeft.TabIndex = 55;
            // 
            // opnSummary
            // 
            this.opnSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnSummary.Controls.Add(this.opnLayoutSummary);
            this.opnSummary.Location = new System.Drawing.Point(5, 5);
            this.opnSummary.Margin = new System.Windows.Forms.Padding(5);
            this.opnSummary.Name = "opnSummary";
            this.opnSummary.Size = new System.Drawing.Size(430, 248);
            this.opnSummary.TabIndex = 0;
            // 
            // opnLayoutSummary
            // 
            this.opnLayoutSummary.ColumnCount = 3;
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.opnLayoutSummary.Controls.Add(this.olaTitleSumLeft, 2, 0);
            this.opnLayoutSummary.Controls.Add(this.olaTitleSumAmt, 1, 0);
            this.opnLayoutSummary.Controls.Add(this.olaTitleSumName, 0, 0);
            this.opnLayoutSummary.Controls.Add(this.olaTitleTotal, 0, 1);
            this.opnLayoutSummary.Controls.Add(this.olaTitleWhTaxAmt, 0, 2);
            this.opnLayoutSummary.Controls.Add(this.olaTitleInterest, 0, 3);
            this.opnLayoutSummary.Controls.Add(this.olaTitleWaitPay, 0, 4);
            this.opnLayoutSummary.Controls.Add(this.otbAmtWhTax, 1, 2);
            this.opnLayoutSummary.Controls.Add(this.otbAmtInterest, 1, 3);
            this.opnLayoutSummary.Controls.Add(this.otbAmtTotal, 2, 1);
            this.opnLayoutSummary.Controls.Add(this.otbAmtWhTaxTotal, 2, 2);
            this.opnLayoutSummary.Controls.Add(this.otbAmtInsTotal, 2, 3);
            this.opnLayoutSummary.Controls.Add(this.otbAmtWaitPay, 2, 4);
            this.opnLayoutSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutSummary.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutSummary.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.opnLayoutSummary.Name = "opnLayoutSummary";
            this.opnLayoutSummary.RowCount = 6;
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutSummary.Size = new System.Drawing.Size(428, 246);
            this.opnLayoutSummary.TabIndex = 55;
            // 
            // olaTitleSumLeft
            // 
            this.olaTitleSumLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleSumLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.olaTitleSumLeft.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.olaTitleSumLeft.ForeColor = System.Drawing.Color.White;
            this.olaTitleSumLeft.Location = new System.Drawing.Point(299, 0);
            this.olaTitleSumLeft.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleSumLeft.Name = "olaTitleSumLeft";
            this.olaTitleSumLeft.Size = new System.Drawing.Size(129, 40);
            this.olaTitleSumLeft.TabIndex = 2;
            this.olaTitleSumLeft.Text = "olaTitleSumLeft";
            this.olaTitleSumLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // olaTitleSumAmt
            // 
            this.olaTitleSumAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleSumAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.olaTitleSumAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.olaTitleSumAmt.ForeColor = System.Drawing.Color.White;
            this.olaTitleSumAmt.Location = new System.Drawing.Point(171, 0);
            this.olaTitleSumAmt.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleSumAmt.Name = "olaTitleSumAmt";
            this.olaTitleSumAmt.Size = new System.Drawing.Size(128, 40);
            this.olaTitleSumAmt.TabIndex = 1;
            this.olaTitleSumAmt.Text = "olaTitleSumAmt";
            this.olaTitleSumAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // olaTitleSumName
            // 
            this.olaTitleSumName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleSumName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.olaTitleSumName.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.olaTitleSumName.ForeColor = System.Drawing.Color.White;
            this.olaTitleSumName.Location = new System.Drawing.Point(0, 0);
            this.olaTitleSumName.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleSumName.Name = "olaTitleSumName";
            this.olaTitleSumName.Size = new System.Drawing.Size(171, 40);
            this.olaTitleSumName.TabIndex = 0;
            this.olaTitleSumName.Text = "olaTitleSumName";
            this.olaTitleSumName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // olaTitleTotal
            // 
            this.olaTitleTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleTotal.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.olaTitleTotal.Location = new System.Drawing.Point(3, 40);
            this.olaTitleTotal.Name = "olaTitleTotal";
            this.olaTitleTotal.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.olaTitleTotal.Size = new System.Drawing.Size(165, 53);
            this.olaTitleTotal.TabIndex = 3;
            this.olaTitleTotal.Text = "olaTitleTotal";
            this.olaTitleTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleWhTaxAmt
            // 
            this.olaTitleWhTaxAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleWhTaxAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.olaTitleWhTaxAmt.Location = new System.Drawing.Point(3, 93);
            this.olaTitleWhTaxAmt.Name = "olaTitleWhTaxAmt";
            this.olaTitleWhTaxAmt.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.olaTitleWhTaxAmt.Size = new System.Drawing.Size(165, 53);
            this.olaTitleWhTaxAmt.TabIndex = 4;
            this.olaTitleWhTaxAmt.Text = "olaTitleWhTaxAmt";
            this.olaTitleWhTaxAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleInterest
            // 
            this.olaTitleInterest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleInterest.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.olaTitleInterest.Location = new System.Drawing.Point(3, 146);
            this.olaTitleInterest.Name = "olaTitleInterest";
            this.olaTitleInterest.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.olaTitleInterest.Size = new System.Drawing.Size(165, 53);
            this.olaTitleInterest.TabIndex = 5;
            this.olaTitleInterest.Text = "olaTitleInterest";
            this.olaTitleInterest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleWaitPay
            // 
            this.olaTitleWaitPay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleWaitPay.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.olaTitleWaitPay.Location = new System.Drawing.Point(3, 199);
            this.olaTitleWaitPay.Name = "olaTitleWaitPay";
            this.olaTitleWaitPay.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.olaTitleWaitPay.Size = new System.Drawing.Size(165, 53);
            this.olaTitleWaitPay.TabIndex = 6;
            this.olaTitleWaitPay.Text = "olaTitleWaitPay";
            this.olaTitleWaitPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAmtWhTax
            // 
            this.otbAmtWhTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAmtWhTax.BackColor = System.Drawing.Color.Gainsboro;
            this.otbAmtWhTax.Font = new System.Drawing.Font("Segoe UI Light", 13F);
            this.otbAmtWhTax.ForeColor = System.Drawing.Color.Black;
            this.otbAmtWhTax.Location = new System.Drawing.Point(181, 104);
            this.otbAmtWhTax.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.otbAmtWhTax.Name = "otbAmtWhTax";
            this.otbAmtWhTax.ReadOnly = true;
            this.otbAmtWhTax.Size = new System.Drawing.Size(108, 31);
            this.otbAmtWhTax.TabIndex = 7;
            this.otbAmtWhTax.Text = "0.00";
            this.otbAmtWhTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // otbAmtInterest
            // 
            this.otbAmtInterest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAmtInterest.Font = new System.Drawing.Font("Segoe UI Light", 13F);
            this.otbAmtInterest.Location = new System.Drawing.Point(181, 157);
            this.otbAmtInterest.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.otbAmtInterest.Name = "otbAmtInterest";
            this.otbAmtInterest.Size = new System.Drawing.Size(108, 31);
            this.otbAmtInterest.TabIndex = 8;
            this.otbAmtInterest.Text = "0.00";
            this.otbAmtInterest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.otbAmtInterest.TextChanged += new System.EventHandler(this.otbAmtInterest_TextChanged);
            this.otbAmtInterest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otbAmtInterest_KeyPress);
            this.otbAmtInterest.Leave += new System.EventHandler(this.otbAmtInterest_Leave);
            // 
            // otbAmtTotal
            // 
            this.otbAmtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAmtTotal.BackColor = System.Drawing.Color.Gainsboro;
            this.otbAmtTotal.Font = new System.Drawing.Font("Segoe UI Light", 13F);
            this.otbAmtTotal.ForeColor = System.Drawing.Color.Black;
            this.otbAmtTotal.Location = new System.Drawing.Point(299, 51);
            this.otbAmtTotal.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.otbAmtTotal.Name = "otbAmtTotal";
            this.otbAmtTotal.ReadOnly = true;
            this.otbAmtTotal.Size = new System.Drawing.Size(119, 31);
            this.otbAmtTotal.TabIndex = 9;
            this.otbAmtTotal.Text = "0.00";
            this.otbAmtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // otbAmtWhTaxTotal
            // 
            this.otbAmtWhTaxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAmtWhTaxTotal.BackColor = System.Drawing.Color.Gainsboro;
            this.otbAmtWhTaxTotal.Font = new System.Drawing.Font("Segoe UI Light", 13F);
            this.otbAmtWhTaxTotal.ForeColor = System.Drawing.Color.Black;
            this.otbAmtWhTaxTotal.Location = new System.Drawing.Point(299, 104);
            this.otbAmtWhTaxTotal.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.otbAmtWhTaxTotal.Name = "otbAmtWhTaxTotal";
            this.otbAmtWhTaxTotal.ReadOnly = true;
            this.otbAmtWhTaxTotal.Size = new System.Drawing.Size(119, 31);
            this.otbAmtWhTaxTotal.TabIndex = 10;
            this.otbAmtWhTaxTotal.Text = "0.00";
            this.otbAmtWhTaxTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // otbAmtInsTotal
            // 
            this.otbAmtInsTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAmtInsTotal.BackColor = System.Drawing.Color.Gainsboro;
            this.otbAmtInsTotal.Font = new System.Drawing.Font("Segoe UI Light", 13F);
            this.otbAmtInsTotal.ForeColor = System.Drawing.Color.Black;
            this.otbAmtInsTotal.Location = new System.Drawing.Point(299, 157);
            this.otbAmtInsTotal.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.otbAmtInsTotal.Name = "otbAmtInsTotal";
            this.otbAmtInsTotal.ReadOnly = true;
            this.otbAmtInsTotal.Size = new System.Drawing.Size(119, 31);
            this.otbAmtInsTotal.TabIndex = 11;
            this.otbAmtInsTotal.Text = "0.00";
            this.otbAmtInsTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // otbAmtWaitPay
            // 
            this.otbAmtWaitPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAmtWaitPay.BackColor = System.Drawing.Color.Gainsboro;
            this.otbAmtWaitPay.Font = new System.Drawing.Font("Segoe UI Light", 13F);
            this.otbAmtWaitPay.ForeColor = System.Drawing.Color.Black;
            this.otbAmtWaitPay.Location = new System.Drawing.Point(299, 210);
            this.otbAmtWaitPay.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.otbAmtWaitPay.Name = "otbAmtWaitPay";
            this.otbAmtWaitPay.ReadOnly = true;
            this.otbAmtWaitPay.Size = new System.Drawing.Size(119, 31);
            this.otbAmtWaitPay.TabIndex = 12;
            this.otbAmtWaitPay.Text = "0.00";
            this.otbAmtWaitPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // opnQuickPay
            // 
            this.opnQuickPay.ColumnCount = 5;
            this.opnQuickPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnQuickPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnQuickPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnQuickPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnQuickPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnQuickPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnQuickPay.Location = new System.Drawing.Point(5, 338);
            this.opnQuickPay.Margin = new System.Windows.Forms.Padding(5);
            this.opnQuickPay.Name = "opnQuickPay";
            this.opnQuickPay.RowCount = 1;
            this.opnQuickPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnQuickPay.Size = new System.Drawing.Size(430, 79);
            this.opnQuickPay.TabIndex = 54;
            // 
            // opnLayoutAmount
            // 
            this.opnLayoutAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAmount.ColumnCount = 2;
            this.opnLayoutAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.opnLayoutAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAmount.Controls.Add(this.otbAmount, 1, 0);
            this.opnLayoutAmount.Controls.Add(this.ocmShowNumpad, 0, 0);
            this.opnLayoutAmount.Location = new System.Drawing.Point(5, 258);
            this.opnLayoutAmount.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.opnLayoutAmount.Name = "opnLayoutAmount";
            this.opnLayoutAmount.RowCount = 1;
            this.opnLayoutAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAmount.Size = new System.Drawing.Size(430, 75);
            this.opnLayoutAmount.TabIndex = 56;
            // 
            // otbAmount
            // 
            this.otbAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAmount.Font = new System.Drawing.Font("Segoe UI Semibold", 35F, System.Drawing.FontStyle.Bold);
            this.otbAmount.Location = new System.Drawing.Point(26, 0);
            this.otbAmount.Margin = new System.Windows.Forms.Padding(0);
            this.otbAmount.Multiline = true;
            this.otbAmount.Name = "otbAmount";
            this.otbAmount.Size = new System.Drawing.Size(404, 75);
            this.otbAmount.TabIndex = 4;
            this.otbAmount.Text = "0.00";
            this.otbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.otbAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otbAmount_KeyPress);
            // 
            // ocmShowNumpad
            // 
            this.ocmShowNumpad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmShowNumpad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmShowNumpad.FlatAppearance.BorderSize = 0;
            this.ocmShowNumpad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmShowNumpad.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ocmShowNumpad.ForeColor = System.Drawing.Color.White;
            this.ocmShowNumpad.Image = global::TeldeVan.Properties.Resources.KBB_32;
            this.ocmShowNumpad.Location = new System.Drawing.Point(0, 0);
            this.ocmShowNumpad.Margin = new System.Windows.Forms.Padding(0);
            this.ocmShowNumpad.Name = "ocmShowNumpad";
            this.ocmShowNumpad.Size = new System.Drawing.Size(26, 75);
            this.ocmShowNumpad.TabIndex = 11;
            this.ocmShowNumpad.UseVisualStyleBackColor = false;
            // 
            // opnLayoutRight
            // 
            this.opnLayoutRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutRight.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.opnLayoutRight.ColumnCount = 1;
            this.opnLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutRight.Controls.Add(this.opnLayoutPayPage, 0, 1);
            this.opnLayoutRight.Controls.Add(this.opnPaymentType, 0, 0);
            this.opnLayoutRight.Location = new System.Drawing.Point(440, 115);
            this.opnLayoutRight.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutRight.Name = "opnLayoutRight";
            this.opnLayoutRight.RowCount = 2;
            this.opnLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutRight.Size = new System.Drawing.Size(534, 422);
            this.opnLayoutRight.TabIndex = 56;
            // 
            // opnLayoutPayPage
            // 
            this.opnLayoutPayPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutPayPage.ColumnCount = 3;
            this.opnLayoutPayPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnLayoutPayPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutPayPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnLayoutPayPage.Controls.Add(this.olaPagePdt, 1, 0);
            this.opnLayoutPayPage.Controls.Add(this.ocmPayPrevPage, 0, 0);
            this.opnLayoutPayPage.Controls.Add(this.ocmPayNextPage, 2, 0);
            this.opnLayoutPayPage.Location = new System.Drawing.Point(6, 381);
            this.opnLayoutPayPage.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.opnLayoutPayPage.Name = "opnLayoutPayPage";
            this.opnLayoutPayPage.RowCount = 1;
            this.opnLayoutPayPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutPayPage.Size = new System.Drawing.Size(522, 35);
            this.opnLayoutPayPage.TabIndex = 55;
            // 
            // olaPagePdt
            // 
            this.olaPagePdt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olaPagePdt.BackColor = System.Drawing.Color.White;
            this.olaPagePdt.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.olaPagePdt.Location = new System.Drawing.Point(25, 0);
            this.olaPagePdt.Margin = new System.Windows.Forms.Padding(0);
            this.olaPagePdt.Name = "olaPagePdt";
            this.olaPagePdt.Size = new System.Drawing.Size(472, 35);
            this.olaPagePdt.TabIndex = 1;
            this.olaPagePdt.Text = "Page 1/ 2";
            this.olaPagePdt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ocmPayPrevPage
            // 
            this.ocmPayPrevPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ocmPayPrevPage.FlatAppearance.BorderSize = 0;
            this.ocmPayPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPayPrevPage.Image = global::TeldeVan.Properties.Resources.PreviousB_48;
            this.ocmPayPrevPage.Location = new System.Drawing.Point(2, 6);
            this.ocmPayPrevPage.Margin = new System.Windows.Forms.Padding(0);
            this.ocmPayPrevPage.Name = "ocmPayPrevPage";
            this.ocmPayPrevPage.Size = new System.Drawing.Size(21, 22);
            this.ocmPayPrevPage.TabIndex = 33;
            this.ocmPayPrevPage.UseVisualStyleBackColor = true;
            this.ocmPayPrevPage.Click += new System.EventHandler(this.ocmPayPrevPage_Click);
            // 
            // ocmPayNextPage
            // 
            this.ocmPayNextPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ocmPayNextPage.FlatAppearance.BorderSize = 0;
            this.ocmPayNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPayNextPage.Image = global::TeldeVan.Properties.Resources.NextB_48;
            this.ocmPayNextPage.Location = new System.Drawing.Point(499, 6);
            this.ocmPayNextPage.Margin = new System.Windows.Forms.Padding(0);
            this.ocmPayNextPage.Name = "ocmPayNextPage";
            this.ocmPayNextPage.Size = new System.Drawing.Size(21, 22);
            this.ocmPayNextPage.TabIndex = 34;
            this.ocmPayNextPage.UseVisualStyleBackColor = true;
            this.ocmPayNextPage.Click += new System.EventHandler(this.ocmPayNextPage_Click);
            // 
            // opnPaymentType
            // 
            this.opnPaymentType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.opnPaymentType.ColumnCount = 4;
            this.opnPaymentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnPaymentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnPaymentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnPaymentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnPaymentType.Location = new System.Drawing.Point(6, 6);
            this.opnPaymentType.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.opnPaymentType.Name = "opnPaymentType";
            this.opnPaymentType.RowCount = 4;
            this.opnPaymentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnPaymentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnPaymentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnPaymentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnPaymentType.Size = new System.Drawing.Size(522, 374);
            this.opnPaymentType.TabIndex = 0;
            // 
            // opnMenuB
            // 
            this.opnMenuB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenuB.ColumnCount = 1;
            this.opnMenuB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 329F));
            this.opnMenuB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnMenuB.Location = new System.Drawing.Point(3, 414);
            this.opnMenuB.Name = "opnMenuB";
            this.opnMenuB.RowCount = 9;
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuB.Size = new System.Drawing.Size(329, 351);
            this.opnMenuB.TabIndex = 13;
            // 
            // opnMenuT
            // 
            this.opnMenuT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenuT.ColumnCount = 1;
            this.opnMenuT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnMenuT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnMenuT.Location = new System.Drawing.Point(3, 58);
            this.opnMenuT.Name = "opnMenuT";
            this.opnMenuT.RowCount = 12;
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.opnMenuT.Size = new System.Drawing.Size(329, 350);
            this.opnMenuT.TabIndex = 0;
            // 
            // ocmMenu
            // 
            this.ocmMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmMenu.BackgroundImage = global::TeldeVan.Properties.Resources.Menu_64;
            this.ocmMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.ocmMenu.FlatAppearance.BorderSize = 0;
            this.ocmMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmMenu.Location = new System.Drawing.Point(3, 3);
            this.ocmMenu.Name = "ocmMenu";
            this.ocmMenu.Size = new System.Drawing.Size(50, 49);
            this.ocmMenu.TabIndex = 12;
            this.ocmMenu.UseVisualStyleBackColor = false;
            this.ocmMenu.Click += new System.EventHandler(this.ocmMenu_Click);
            // 
            // opnMenu
            // 
            this.opnMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenu.ColumnCount = 1;
            this.opnMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnMenu.Controls.Add(this.ocmMenu, 0, 0);
            this.opnMenu.Controls.Add(this.opnMenuT, 0, 1);
            this.opnMenu.Controls.Add(this.opnMenuB, 0, 2);
            this.opnMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnMenu.Location = new System.Drawing.Point(0, 0);
            this.opnMenu.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.opnMenu.Name = "opnMenu";
            this.opnMenu.RowCount = 3;
            this.opnMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.opnMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnMenu.Size = new System.Drawing.Size(50, 768);
            this.opnMenu.TabIndex = 28;
            // 
            // wPaymentDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.opnMenu);
            this.Controls.Add(this.opnPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "wPaymentDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wPaymentDoc";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.wPaymentDoc_Shown);
            this.opnHDMenu.ResumeLayout(false);
            this.opnHDMenuBar.ResumeLayout(false);
            this.opnHDMenuBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbDocNo)).EndInit();
            this.opnHDUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).EndInit();
            this.opnPage.ResumeLayout(false);
            this.opnBody.ResumeLayout(false);
            this.opnLayoutContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdPayment)).EndInit();
            this.opnLayoutLeft.ResumeLayout(false);
            this.opnSummary.ResumeLayout(false);
            this.opnLayoutSummary.ResumeLayout(false);
            this.opnLayoutSummary.PerformLayout();
            this.opnLayoutAmount.ResumeLayout(false);
            this.opnLayoutAmount.PerformLayout();
            this.opnLayoutRight.ResumeLayout(false);
            this.opnLayoutPayPage.ResumeLayout(false);
            this.opnMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel opnHDMenu;
        private System.Windows.Forms.FlowLayoutPanel opnHDMenuBar;
        private System.Windows.Forms.PictureBox opbLogo;
        private System.Windows.Forms.Label olaBranch;
        private System.Windows.Forms.PictureBox opbHome;
        private System.Windows.Forms.Label olaTitleHD;
        private System.Windows.Forms.PictureBox opbPOS;
        private System.Windows.Forms.Label olaPosCode;
        private System.Windows.Forms.Panel opnHDUser;
        private System.Windows.Forms.Label olaUsrName;
        private System.Windows.Forms.PictureBox opbUsr;
        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnBody;
        private System.Windows.Forms.TableLayoutPanel opnLayoutContent;
        private System.Windows.Forms.TableLayoutPanel opnLayoutLeft;
        public System.Windows.Forms.TextBox otbAmount;
        private System.Windows.Forms.Button ocmShowNumpad;
        private System.Windows.Forms.TableLayoutPanel opnQuickPay;
        private System.Windows.Forms.TableLayoutPanel opnLayoutSummary;
        private System.Windows.Forms.Label olaTitleSumLeft;
        private System.Windows.Forms.Label olaTitleSumAmt;
        private System.Windows.Forms.Label olaTitleSumName;
        private System.Windows.Forms.Label olaTitleTotal;
        private System.Windows.Forms.Label olaTitleWhTaxAmt;
        private System.Windows.Forms.Label olaTitleInterest;
        private System.Windows.Forms.Label olaTitleWaitPay;
        private System.Windows.Forms.TextBox otbAmtWhTax;
        private System.Windows.Forms.TextBox otbAmtInterest;
        private System.Windows.Forms.TextBox otbAmtTotal;
        private System.Windows.Forms.TextBox otbAmtWhTaxTotal;
        private System.Windows.Forms.TextBox otbAmtInsTotal;
        private System.Windows.Forms.TextBox otbAmtWaitPay;
        private System.Windows.Forms.TableLayoutPanel opnLayoutRight;
        private System.Windows.Forms.TableLayoutPanel opnLayoutPayPage;
        private System.Windows.Forms.Label olaPagePdt;
        private System.Windows.Forms.Button ocmPayPrevPage;
        private System.Windows.Forms.Button ocmPayNextPage;
        private System.Windows.Forms.TableLayoutPanel opnPaymentType;
        private System.Windows.Forms.TableLayoutPanel opnMenuB;
        private System.Windows.Forms.TableLayoutPanel opnMenuT;
        private System.Windows.Forms.Button ocmMenu;
        private System.Windows.Forms.TableLayoutPanel opnMenu;
        private System.Windows.Forms.Label olaCashPayment;
        private System.Windows.Forms.Label olaTitleCashPay;
        private System.Windows.Forms.TableLayoutPanel opnLayoutAmount;
        private System.Windows.Forms.PictureBox opbDocNo;
        private System.Windows.Forms.Label olaDocNo;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdPayment;
        private System.Windows.Forms.Panel opnSummary;
    }
}
