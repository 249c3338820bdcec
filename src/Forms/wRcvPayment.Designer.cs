using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using C1.Win.C1FlexGrid;
using Newtonsoft.Json.Linq;
using System.Data;
using TeldeVan.Properties;

namespace TeldeVan.Forms
{
    partial class wRcvPayment
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wRcvPayment));
            this.olaTitle = new System.Windows.Forms.Label();
            this.opnHDPage = new System.Windows.Forms.Panel();
            this.opnTopButton = new System.Windows.Forms.FlowLayoutPanel();
            this.ocmPrint = new System.Windows.Forms.Button();
            this.ocmCancel = new System.Windows.Forms.Button();
            this.ocmSchDoc = new System.Windows.Forms.Button();
            this.ocmNewDoc = new System.Windows.Forms.Button();
            this.opbIcon = new System.Windows.Forms.PictureBox();
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnBody = new System.Windows.Forms.Panel();
            this.opnLayoutContent = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutDoc = new System.Windows.Forms.TableLayoutPanel();
            this.ogdDataPaidDoc = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.olaTitlePayDoc = new System.Windows.Forms.Label();
            this.ogdDataPayDoc = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.ocmAddPayDoc = new System.Windows.Forms.Button();
            this.olaTitlePaidDoc = new System.Windows.Forms.Label();
            this.ocmAddPaidDoc = new System.Windows.Forms.Button();
            this.opnLayoutSummary = new System.Windows.Forms.TableLayoutPanel();
            this.otbRemark = new System.Windows.Forms.TextBox();
            this.olaTitleRemark = new System.Windows.Forms.Label();
            this.ocmPayment = new System.Windows.Forms.Button();
            this.olaNetTotalAmt = new System.Windows.Forms.Label();
            this.olaTitleNetTotalAmt = new System.Windows.Forms.Label();
            this.olaTitlePayAmt = new System.Windows.Forms.Label();
            this.otbPayAmt = new System.Windows.Forms.TextBox();
            this.oucPanelPin = new TeldeVan.Control.uPanelPin();
            this.opnLayoutLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.oucDocument = new TeldeVan.Control.uPanelToggle();
            this.otbDocTime = new System.Windows.Forms.TextBox();
            this.otbDocDate = new System.Windows.Forms.TextBox();
            this.olaStaDoc = new System.Windows.Forms.Label();
            this.olaTitleStaDoc = new System.Windows.Forms.Label();
            this.olaTitleDocDate = new System.Windows.Forms.Label();
            this.olaTitleDocNo = new System.Windows.Forms.Label();
            this.otbDocNo = new System.Windows.Forms.TextBox();
            this.oucCustomer = new TeldeVan.Control.uPanelToggle();
            this.opnLayoutTaxCnt = new System.Windows.Forms.TableLayoutPanel();
            this.otbCstTel = new System.Windows.Forms.TextBox();
            this.otbCstFax = new System.Windows.Forms.TextBox();
            this.olaTitleCstFax = new System.Windows.Forms.Label();
            this.olaTitleCstTel = new System.Windows.Forms.Label();
            this.otbCstAddr = new System.Windows.Forms.TextBox();
            this.olaTitleCstAddr = new System.Windows.Forms.Label();
            this.ocmSchCst = new System.Windows.Forms.Button();
            this.otbCstName = new System.Windows.Forms.TextBox();
            this.olaTitleCstName = new System.Windows.Forms.Label();
            this.oucRefDocument = new TeldeVan.Control.uPanelToggle();
            this.odtRefExtDate = new System.Windows.Forms.DateTimePicker();
            this.olaTitleRefExtDate = new System.Windows.Forms.Label();
            this.otbRefExt = new System.Windows.Forms.TextBox();
            this.olaTitleRefExt = new System.Windows.Forms.Label();
            this.olaTitleInvoiceDate = new System.Windows.Forms.Label();
            this.odtInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.ocmSchInvoice = new System.Windows.Forms.Button();
            this.otbInvoice = new System.Windows.Forms.TextBox();
            this.olaTitleInvoice = new System.Windows.Forms.Label();
            this.oucFileAttach = new TeldeVan.Control.uPanelToggle();
            this.ogdDataAttach = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.olaTitleFileAttach = new System.Windows.Forms.Label();
            this.ocmAddAttach = new System.Windows.Forms.Button();
            this.opnHDMenu = new System.Windows.Forms.Panel();
            this.opnHDMenuBar = new System.Windows.Forms.FlowLayoutPanel();
            this.opbLogo = new System.Windows.Forms.PictureBox();
            this.olaBranch = new System.Windows.Forms.Label();
            this.opbHome = new System.Windows.Forms.PictureBox();
            this.olaTitleHD = new System.Windows.Forms.Label();
            this.opbPOS = new System.Windows.Forms.PictureBox();
            this.olaPosCode = new System.Windows.Forms.Label();
            this.opnHDUser = new System.Windows.Forms.Panel();
            this.olaUsrName = new System.Windows.Forms.Label();
            this.opbUsr = new System.Windows.Forms.PictureBox();
            this.opnMenuT = new System.Windows.Forms.TableLayoutPanel();
            this.opnMenuB = new System.Windows.Forms.TableLayoutPanel();
            this.opnMenu = new System.Windows.Forms.TableLayoutPanel();
            this.ocmMenu = new System.Windows.Forms.Button();

            this.opnHDPage.SuspendLayout();
            this.opnTopButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbIcon)).BeginInit();
            this.opnPage.SuspendLayout();
            this.opnBody.SuspendLayout();
            this.opnLayoutContent.SuspendLayout();
            this.opnLayoutRight.SuspendLayout();
            this.opnLayoutDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataPaidDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataPayDoc)).BeginInit();
            this.opnLayoutSummary.SuspendLayout();
            this.oucPanelPin.SuspendLayout();
            this.opnLayoutLeft.SuspendLayout();
            this.oucDocument.SuspendLayout();
            this.oucCustomer.SuspendLayout();
            this.opnLayoutTaxCnt.SuspendLayout();
            this.oucRefDocument.SuspendLayout();
            this.oucFileAttach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataAttach)).BeginInit();
            this.opnHDMenu.SuspendLayout();
            this.opnHDMenuBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).BeginInit();
            this.opnHDUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).BeginInit();
            this.opnMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // olaTitle
            // 
            this.olaTitle.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left));
            this.olaTitle.AutoSize = true;
            this.olaTitle.Font = new Font("Segoe UI", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(254)));
            this.olaTitle.ForeColor = Color.White;
            this.olaTitle.Location = new Point(55, 8);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Size = new Size(105, 37);
            this.olaTitle.TabIndex = 1;
            this.olaTitle.Text = "olaTitle";
            // 
            // opnHDPage
            // 
            this.opnHDPage.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHDPage.Controls.Add(this.opnTopButton);
            this.opnHDPage.Controls.Add(this.opbIcon);
            this.opnHDPage.Controls.Add(this.olaTitle);
            this.opnHDPage.Dock = DockStyle.Top;
            this.opnHDPage.Location = new Point(0, 0);
            this.opnHDPage.Name = "opnHDPage";
            this.opnHDPage.Size = new Size(974, 50);
            this.opnHDPage.TabIndex = 5;
            // 
            // opnTopButton
            // 
            this.opnTopButton.Controls.Add(this.ocmPrint);
            this.opnTopButton.Controls.Add(this.ocmCancel);
            this.opnTopButton.Controls.Add(this.ocmSchDoc);
            this.opnTopButton.Controls.Add(this.ocmNewDoc);

            this.opnTopButton.Dock = DockStyle.Right;
            this.opnTopButton.FlowDirection = FlowDirection.RightToLeft;
            this.opnTopButton.Location = new Point(561, 0);
            this.opnTopButton.Margin = new Padding(0);

            this.opnTopButton.Name = "opnTopButton";
            this.opnTopButton.Size = new Size(413, 50);
            this.opnTopButton.TabIndex = 9;
            // 
            // ocmPrint
            // 
            this.ocmPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ocmPrint.BackgroundImage = Properties.Resources.PrintW_32;
            this.ocmPrint.BackgroundImageLayout = ImageLayout.Center;
            this.ocmPrint.FlatAppearance.BorderSize = 0;
            this.ocmPrint.FlatStyle = FlatStyle.Flat;
            this.ocmPrint.Location = new Point(363, 0);
            this.ocmPrint.Margin = new Padding(10, 0, 0, 0);
            this.ocmPrint.Name = "ocmPrint";
            this.ocmPrint.Size = new Size(50, 50);
            this.ocmPrint.TabIndex = 3;
            this.ocmPrint.TabStop = false;
            this.ocmPrint.UseVisualStyleBackColor = true;
            this.ocmPrint.Click += new EventHandler(this.ocmPrint_Click);
            // 
            // ocmCancel
            // 
            this.ocmCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ocmCancel.BackgroundImage = Properties.Resources.CancelCirW_24;
            this.ocmCancel.BackgroundImageLayout = ImageLayout.Center;
            this.ocmCancel.FlatAppearance.BorderSize = 0;
            this.ocmCancel.FlatStyle = FlatStyle.Flat;
            this.ocmCancel.Location = new Point(303, 0);
            this.ocmCancel.Margin = new Padding(10, 0, 0, 0);
            this.ocmCancel.Name = "ocmCancel";
            this.ocmCancel.Size = new Size(50, 50);
            this.ocmCancel.TabIndex = 2;
            this.ocmCancel.TabStop = false;

            this.ocmCancel.UseVisualStyleBackColor = true;
            this.ocmCancel.Click += new EventHandler(this.ocmCancel_Click);
            // 
            // ocmSchDoc
            // 
            this.ocmSchDoc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ocmSchDoc.BackgroundImage = Properties.Resources.CstSearch;
            this.ocmSchDoc.BackgroundImageLayout = ImageLayout.Center;
            this.ocmSchDoc.FlatAppearance.BorderSize = 0;
            this.ocmSchDoc.FlatStyle = FlatStyle.Flat;
            this.ocmSchDoc.Location = new Point(243, 0);
            this.ocmSchDoc.Margin = new Padding(10, 0, 0, 0);
            this.ocmSchDoc.Name = "ocmSchDoc";
            this.ocmSchDoc.Size = new Size(50, 50);
            this.ocmSchDoc.TabIndex = 1;
            this.ocmSchDoc.TabStop = false;
            this.ocmSchDoc.UseVisualStyleBackColor = true;
            this.ocmSchDoc.Click += new EventHandler(this.ocmSchDoc_Click);
            // 
            // ocmNewDoc
            // 
            this.ocmNewDoc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ocmNewDoc.BackgroundImage = Properties.Resources.AddCirW_32;
            this.ocmNewDoc.BackgroundImageLayout = ImageLayout.Center;


            this.ocmNewDoc.FlatAppearance.BorderSize = 0;
            this.ocmNewDoc.FlatStyle = FlatStyle.Flat;
            this.ocmNewDoc.Location = new Point(183, 0);
            this.ocmNewDoc.Margin = new Padding(10, 0, 0, 0);
            this.ocmNewDoc.Name = "ocmNewDoc";
            this.ocmNewDoc.Size = new Size(50, 50);
            this.ocmNewDoc.TabIndex = 0;
            this.ocmNewDoc.TabStop = false;

            this.ocmNewDoc.UseVisualStyleBackColor = true;
            this.ocmNewDoc.Click += new EventHandler(this.ocmNewDoc_Click);
            // 
            // opbIcon
            // 
            this.opbIcon.Image = Properties.Resources.C_KBDxRcvPayment;
            this.opbIcon.Location = new Point(5, 5);
            this.opbIcon.Name = "opbIcon";
            this.opbIcon.Size = new Size(40, 40);
            this.opbIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.opbIcon.TabIndex = 3;
            this.opbIcon.TabStop = false;
            // 
            // opnPage
            // 
            this.opnPage.Controls.Add(this.opnBody);
            this.opnPage.Controls.Add(this.opnHDMenu);
            this.opnPage.Dock = DockStyle.Fill;
            this.opnPage.Location = new Point(0, 0);
            this.opnPage.Margin = new Padding(4, 5, 4, 5);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new Padding(50, 0, 0, 0);
            this.opnPage.Size = new Size(1024, 768);
            this.opnPage.TabIndex = 27;
            // 
            // opnBody
            // 
            this.opnBody.Controls.Add(this.opnLayoutContent);
            this.opnBody.Controls.Add(this.opnHDPage);
            this.opnBody.Dock = DockStyle.Fill;
            this.opnBody.Location = new Point(50, 50);
            this.opnBody.Name = "opnBody";
            this.opnBody.Size = new Size(974, 718);
            this.opnBody.TabIndex = 22;
            // 
            // opnLayoutContent
            // 
            this.opnLayoutContent.ColumnCount = 2;
            this.opnLayoutContent.ColumnStyles.Add(new ColumnStyle());
            this.opnLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.opnLayoutContent.Controls.Add(this.opnLayoutRight, 1, 0);
            this.opnLayoutContent.Controls.Add(this.oucPanelPin, 0, 0);
            this.opnLayoutContent.Dock = DockStyle.Fill;
            this.opnLayoutContent.Location = new Point(0, 50);
            this.opnLayoutContent.Margin = new Padding(0);
            this.opnLayoutContent.Name = "opnLayoutContent";
            this.opnLayoutContent.RowCount = 1;
            this.opnLayoutContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.opnLayoutContent.Size = new Size(974, 668);
            this.opnLayoutContent.TabIndex = 7;
            // 
            // opnLayoutRight
            // 
            this.opnLayoutRight.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.opnLayoutRight.ColumnCount = 1;
            this.opnLayoutRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.opnLayoutRight.Controls.Add(this.opnLayoutDoc, 0, 0);
            this.opnLayoutRight.Controls.Add(this.opnLayoutSummary, 0, 1);
            this.opnLayoutRight.Dock = DockStyle.Fill;
            this.opnLayoutRight.Location = new Point(305, 5);
            this.opnLayoutRight.Margin = new Padding(5);
            this.opnLayoutRight.Name = "opnLayoutRight";
            this.opnLayoutRight.RowCount = 2;
            this.opnLayoutRight.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.opnLayoutRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 160F));
            this.opnLayoutRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.opnLayoutRight.Size = new Size(664, 658);
            this.opnLayoutRight.TabIndex = 6;
            // 
            // opnLayoutDoc
            // 
            this.opnLayoutDoc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.opnLayoutDoc.ColumnCount = 2;
            this.opnLayoutDoc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.opnLayoutDoc.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.opnLayoutDoc.Controls.Add(this.ogdDataPaidDoc, 0, 3);
            this.opnLayoutDoc.Controls.Add(this.olaTitlePayDoc, 0, 0);
            this.opnLayoutDoc.Controls.Add(this.ogdDataPayDoc, 0, 1);
            this.opnLayoutDoc.Controls.Add(this.ocmAddPayDoc, 1, 0);
            this.opnLayoutDoc.Controls.Add(this.olaTitlePaidDoc, 0, 2);
            this.opnLayoutDoc.Controls.Add(this.ocmAddPaidDoc, 1, 2);
            this.opnLayoutDoc.Location = new Point(1, 1);
            this.opnLayoutDoc.Margin = new Padding(0);
            this.opnLayoutDoc.Name = "opnLayoutDoc";
            this.opnLayoutDoc.RowCount = 4;
            this.opnLayoutDoc.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnLayoutDoc.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.opnLayoutDoc.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnLayoutDoc.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.opnLayoutDoc.Size = new Size(662, 495);
            this.opnLayoutDoc.TabIndex = 49;

            // 
            // ogdDataPaidDoc
            // 
            this.ogdDataPaidDoc.AllowDragging = AllowDraggingEnum.None;
            this.ogdDataPaidDoc.AllowEditing = false;
            this.ogdDataPaidDoc.AllowResizing = AllowResizingEnum.None;
            this.ogdDataPaidDoc.AllowSorting = AllowSortingEnum.None;
            this.ogdDataPaidDoc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.ogdDataPaidDoc.BackColor = Color.White;
            this.ogdDataPaidDoc.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataPaidDoc.ColumnInfo = resources.GetString("ogdDataPaidDoc.ColumnInfo");
            this.opnLayoutDoc.SetColumnSpan(this.ogdDataPaidDoc, 2);
            this.ogdDataPaidDoc.ExtendLastCol = true;
            this.ogdDataPaidDoc.FocusRect = FocusRectEnum.None;
            this.ogdDataPaidDoc.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataPaidDoc.Location = new Point(5, 302);
            this.ogdDataPaidDoc.Margin = new Padding(5);
            this.ogdDataPaidDoc.Name = "ogdDataPaidDoc";
            this.ogdDataPaidDoc.Rows.Count = 1;
            this.ogdDataPaidDoc.Rows.MaxSize = 35;
            this.ogdDataPaidDoc.Rows.MinSize = 35;
            this.ogdDataPaidDoc.ScrollBars = ScrollBars.Vertical;
            this.ogdDataPaidDoc.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.ogdDataPaidDoc.SelectionMode = SelectionModeEnum.Row;
            this.ogdDataPaidDoc.Size = new Size(652, 188);
            this.ogdDataPaidDoc.StyleInfo = resources.GetString("ogdDataPaidDoc.StyleInfo");
            this.ogdDataPaidDoc.TabIndex = 29;
            // 
            // olaTitlePayDoc
            // 
            this.olaTitlePayDoc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.olaTitlePayDoc.Font = new Font("Segoe UI Semibold", 16F, FontStyle.Bold);
            this.olaTitlePayDoc.Location = new Point(5, 0);
            this.olaTitlePayDoc.Margin = new Padding(5, 0, 0, 0);
            this.olaTitlePayDoc.Name = "olaTitlePayDoc";
            this.olaTitlePayDoc.Size = new Size(507, 50);
            this.olaTitlePayDoc.TabIndex = 26;
            this.olaTitlePayDoc.Text = "olaTitlePayDoc";
            this.olaTitlePayDoc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ogdDataPayDoc
            // 
            this.ogdDataPayDoc.AllowDragging = AllowDraggingEnum.None;
            this.ogdDataPayDoc.AllowEditing = false;
            this.ogdDataPayDoc.AllowResizing = AllowResizingEnum.None;
            this.ogdDataPayDoc.AllowSorting = AllowSortingEnum.None;
            this.ogdDataPayDoc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.ogdDataPayDoc.BackColor = Color.White;
            this.ogdDataPayDoc.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataPayDoc.ColumnInfo = resources.GetString("ogdDataPayDoc.ColumnInfo");
            this.opnLayoutDoc.SetColumnSpan(this.ogdDataPayDoc, 2);
            this.ogdDataPayDoc.ExtendLastCol = true;
            this.ogdDataPayDoc.FocusRect = FocusRectEnum.None;
            this.ogdDataPayDoc.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataPayDoc.Location = new Point(5, 55);
            this.ogdDataPayDoc.Margin = new Padding(5);
            this.ogdDataPayDoc.Name = "ogdDataPayDoc";
            this.ogdDataPayDoc.Rows.Count = 1;
            this.ogdDataPayDoc.Rows.MaxSize = 35;
            this.ogdDataPayDoc.Rows.MinSize = 35;
            this.ogdDataPayDoc.ScrollBars = ScrollBars.Vertical;
            this.ogdDataPayDoc.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.ogdDataPayDoc.SelectionMode = SelectionModeEnum.Row;
            this.ogdDataPayDoc.Size = new Size(652, 187);
            this.ogdDataPayDoc.StyleInfo = resources.GetString("ogdDataPayDoc.StyleInfo");
            this.ogdDataPayDoc.TabIndex = 1;
            this.ogdDataPayDoc.Click += new System.EventHandler(this.ogdDataPayDoc_Click);
            this.ogdDataPayDoc.Resize += new EventHandler(this.ogdDataPayDoc_Resize);
            // 
            // ocmAddPayDoc
            // 
            this.ocmAddPayDoc.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.ocmAddPayDoc.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAddPayDoc.BackgroundImageLayout = ImageLayout.Center;
            this.ocmAddPayDoc.FlatAppearance.BorderSize = 0;
            this.ocmAddPayDoc.FlatStyle = FlatStyle.Flat;
            this.ocmAddPayDoc.Font = new Font("Segoe UI Light", 12F, FontStyle.Bold);
            this.ocmAddPayDoc.ForeColor = Color.White;
            this.ocmAddPayDoc.Image = Properties.Resources.AddCirW_32;
            this.ocmAddPayDoc.ImageAlign = ContentAlignment.MiddleLeft;
            this.ocmAddPayDoc.Location = new Point(512, 7);
            this.ocmAddPayDoc.Margin = new Padding(0, 0, 5, 0);
            this.ocmAddPayDoc.Name = "ocmAddPayDoc";
            this.ocmAddPayDoc.Size = new Size(145, 35);
            this.ocmAddPayDoc.TabIndex = 0;
            this.ocmAddPayDoc.Text = "ocmAddPayDoc";
            this.ocmAddPayDoc.TextAlign = ContentAlignment.MiddleRight;
            this.ocmAddPayDoc.UseVisualStyleBackColor = false;
            this.ocmAddPayDoc.Click += new EventHandler(this.ocmAddPayDoc_Click);
            // 
            // olaTitlePaidDoc
            // 
            this.olaTitlePaidDoc.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.olaTitlePaidDoc.Font = new Font("Segoe UI Semibold", 16F, FontStyle.Bold);
            this.olaTitlePaidDoc.Location = new Point(5, 247);
            this.olaTitlePaidDoc.Margin = new Padding(5, 0, 0, 0);
            this.olaTitlePaidDoc.Name = "olaTitlePaidDoc";
            this.olaTitlePaidDoc.Size = new Size(507, 50);
            this.olaTitlePaidDoc.TabIndex = 27;
            this.olaTitlePaidDoc.Text = "olaTitlePaidDoc";
            this.olaTitlePaidDoc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ocmAddPaidDoc
            // 
            this.ocmAddPaidDoc.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.ocmAddPaidDoc.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAddPaidDoc.BackgroundImageLayout = ImageLayout.Center;
            this.ocmAddPaidDoc.FlatAppearance.BorderSize = 0;
            this.ocmAddPaidDoc.FlatStyle = FlatStyle.Flat;
            this.ocmAddPaidDoc.Font = new Font("Segoe UI Light", 12F, FontStyle.Bold);
            this.ocmAddPaidDoc.ForeColor = Color.White;
            this.ocmAddPaidDoc.Image = Properties.Resources.AddCirW_32;
            this.ocmAddPaidDoc.ImageAlign = ContentAlignment.MiddleLeft;
            this.ocmAddPaidDoc.Location = new Point(512, 254);
            this.ocmAddPaidDoc.Margin = new Padding(0, 0, 5, 0);
            this.ocmAddPaidDoc.Name = "ocmAddPaidDoc";
            this.ocmAddPaidDoc.Size = new Size(145, 35);
            this.ocmAddPaidDoc.TabIndex = 28;
            this.ocmAddPaidDoc.Text = "ocmAddPaidDoc";
            this.ocmAddPaidDoc.TextAlign = ContentAlignment.MiddleRight;
            this.ocmAddPaidDoc.UseVisualStyleBackColor = false;
            this.ocmAddPaidDoc.Click += new EventHandler(this.ocmAddPaidDoc_Click);
            // 
            // opnLayoutSummary
            // 
            this.opnLayoutSummary.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.opnLayoutSummary.ColumnCount = 3;
            this.opnLayoutSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            this.opnLayoutSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.opnLayoutSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 172F));
            this.opnLayoutSummary.Controls.Add(this.otbRemark, 0, 1);
            this.opnLayoutSummary.Controls.Add(this.olaTitleRemark, 0, 0);
            this.opnLayoutSummary.Controls.Add(this.ocmPayment, 1, 4);
            this.opnLayoutSummary.Controls.Add(this.olaNetTotalAmt, 2, 0);
            this.opnLayoutSummary.Controls.Add(this.olaTitleNetTotalAmt, 1, 0);
            this.opnLayoutSummary.Controls.Add(this.olaTitlePayAmt, 1, 2);
            this.opnLayoutSummary.Controls.Add(this.otbPayAmt, 2, 2);
            this.opnLayoutSummary.Location = new Point(6, 497);
            this.opnLayoutSummary.Margin = new Padding(5, 0, 5, 5);
            this.opnLayoutSummary.Name = "opnLayoutSummary";
            this.opnLayoutSummary.RowCount = 5;
            this.opnLayoutSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.opnLayoutSummary.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.opnLayoutSummary.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.opnLayoutSummary.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.opnLayoutSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnLayoutSummary.Size = new Size(652, 155);
            this.opnLayoutSummary.TabIndex = 1;
            // 
            // otbRemark
            // 
            this.otbRemark.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.otbRemark.BackColor = SystemColors.Window;
            this.otbRemark.Location = new Point(0, 25);
            this.otbRemark.Margin = new Padding(0, 0, 10, 0);
            this.otbRemark.MaxLength = 200;
            this.otbRemark.Multiline = true;
            this.otbRemark.Name = "otbRemark";
            this.opnLayoutSummary.SetRowSpan(this.otbRemark, 4);
            this.otbRemark.Size = new Size(302, 130);
            this.otbRemark.TabIndex = 26;
            // 
            // olaTitleRemark
            // 
            this.olaTitleRemark.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.olaTitleRemark.Location = new Point(0, 3);
            this.olaTitleRemark.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleRemark.Name = "olaTitleRemark";
            this.olaTitleRemark.Size = new Size(312, 22);
            this.olaTitleRemark.TabIndex = 20;
            this.olaTitleRemark.Text = "olaTitleRemark";
            // 
            // ocmPayment
            // 
            this.ocmPayment.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.ocmPayment.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmPayment.BackgroundImageLayout = ImageLayout.Center;
            this.opnLayoutSummary.SetColumnSpan(this.ocmPayment, 2);
            this.ocmPayment.FlatAppearance.BorderSize = 0;
            this.ocmPayment.FlatStyle = FlatStyle.Flat;
            this.ocmPayment.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Bold);
            this.ocmPayment.ForeColor = Color.White;
            this.ocmPayment.ImageAlign = ContentAlignment.MiddleLeft;
            this.ocmPayment.Location = new Point(312, 103);
            this.ocmPayment.Margin = new Padding(0);
            this.ocmPayment.Name = "ocmPayment";
            this.ocmPayment.Size = new Size(340, 52);
            this.ocmPayment.TabIndex = 1;
            this.ocmPayment.Text = "ocmPayment";
            this.ocmPayment.UseVisualStyleBackColor = false;
            this.ocmPayment.Click += new EventHandler(this.ocmPayment_Click);
            // 
            // olaNetTotalAmt
            // 
            this.olaNetTotalAmt.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.olaNetTotalAmt.Font = new Font("Segoe UI Light", 16F);
            this.olaNetTotalAmt.Location = new Point(480, 3);
            this.olaNetTotalAmt.Margin = new Padding(0, 3, 0, 0);
            this.olaNetTotalAmt.Name = "olaNetTotalAmt";
            this.opnLayoutSummary.SetRowSpan(this.olaNetTotalAmt, 2);
            this.olaNetTotalAmt.Size = new Size(172, 48);
            this.olaNetTotalAmt.TabIndex = 22;
            this.olaNetTotalAmt.Text = "olaNetTotalAmt";
            this.olaNetTotalAmt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // olaTitleNetTotalAmt
            // 
            this.olaTitleNetTotalAmt.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.olaTitleNetTotalAmt.Font = new Font("Segoe UI Light", 16F);
            this.olaTitleNetTotalAmt.Location = new Point(312, 3);
            this.olaTitleNetTotalAmt.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleNetTotalAmt.Name = "olaTitleNetTotalAmt";
            this.opnLayoutSummary.SetRowSpan(this.olaTitleNetTotalAmt, 2);
            this.olaTitleNetTotalAmt.Size = new Size(168, 48);
            this.olaTitleNetTotalAmt.TabIndex = 21;
            this.olaTitleNetTotalAmt.Text = "olaTitleNetTotalAmt";
            this.olaTitleNetTotalAmt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // olaTitlePayAmt
            // 
            this.olaTitlePayAmt.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.olaTitlePayAmt.AutoSize = true;
            this.olaTitlePayAmt.Font = new Font("Segoe UI Semibold", 16F, FontStyle.Bold);
            this.olaTitlePayAmt.Location = new Point(312, 54);
            this.olaTitlePayAmt.Margin = new Padding(0, 3, 0, 0);
            this.olaTitlePayAmt.Name = "olaTitlePayAmt";
            this.opnLayoutSummary.SetRowSpan(this.olaTitlePayAmt, 2);
            this.olaTitlePayAmt.Size = new Size(168, 49);
            this.olaTitlePayAmt.TabIndex = 27;
            this.olaTitlePayAmt.Text = "olaTitlePayAmt";
            this.olaTitlePayAmt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // otbPayAmt
            // 
            this.otbPayAmt.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.otbPayAmt.BackColor = SystemColors.Window;
            this.otbPayAmt.Font = new Font("Segoe UI Light", 16F);
            this.otbPayAmt.Location = new Point(480, 58);
            this.otbPayAmt.Margin = new Padding(0, 5, 0, 0);
            this.otbPayAmt.Name = "otbPayAmt";
            this.opnLayoutSummary.SetRowSpan(this.otbPayAmt, 2);
            this.otbPayAmt.Size = new Size(172, 43);
            this.otbPayAmt.TabIndex = 0;
            this.otbPayAmt.TextAlign = HorizontalAlignment.Right;
            this.otbPayAmt.KeyDown += new KeyEventHandler(this.otbPayAmt_KeyDown);
            this.otbPayAmt.KeyPress += new KeyPressEventHandler(this.otbPayAmt_KeyPress);
            // 
            // oucPanelPin
            // 
            this.oucPanelPin.BackColor = SystemColors.Control;
            this.oucPanelPin.Controls.Add(this.opnLayoutLeft);
            this.oucPanelPin.Dock = DockStyle.Fill;
            this.oucPanelPin.Font = new Font("Segoe UI Light", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(254)));
            this.oucPanelPin.Location = new Point(0, 0);
            this.oucPanelPin.Margin = new Padding(0);
            this.oucPanelPin.Name = "oucPanelPin";
            this.oucPanelPin.Size = new Size(300, 668);
            this.oucPanelPin.TabIndex = 7;
            this.oucPanelPin.tW_Text = "olaTabPinTitle";
            // 
            // opnLayoutLeft
            // 
            this.opnLayoutLeft.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.opnLayoutLeft.AutoScroll = true;
            this.opnLayoutLeft.BackColor = Color.White;
            this.opnLayoutLeft.Controls.Add(this.oucDocument);
            this.opnLayoutLeft.Controls.Add(this.oucCustomer);
            this.opnLayoutLeft.Controls.Add(this.oucRefDocument);
            this.opnLayoutLeft.Controls.Add(this.oucFileAttach);
            this.opnLayoutLeft.FlowDirection = FlowDirection.TopDown;
            this.opnLayoutLeft.Location = new Point(0, 30);
            this.opnLayoutLeft.Margin = new Padding(0);
            this.opnLayoutLeft.Name = "opnLayoutLeft";
            this.opnLayoutLeft.Size = new Size(300, 638);
            this.opnLayoutLeft.TabIndex = 7;
            this.opnLayoutLeft.WrapContents = false;
            // 
            // oucDocument
            // 
            this.oucDocument.AutoSize = true;
            this.oucDocument.BackColor = Color.White;
            this.oucDocument.BorderStyle = BorderStyle.FixedSingle;
            this.oucDocument.bW_Open = true;
            this.oucDocument.Controls.Add(this.otbDocTime);
            this.oucDocument.Controls.Add(this.otbDocDate);
            this.oucDocument.Controls.Add(this.olaStaDoc);
            this.oucDocument.Controls.Add(this.olaTitleStaDoc);
            this.oucDocument.Controls.Add(this.olaTitleDocDate);
            this.oucDocument.Controls.Add(this.olaTitleDocNo);
            this.oucDocument.Controls.Add(this.otbDocNo);
            this.oucDocument.Font = new Font("Segoe UI Light", 12F);
            this.oucDocument.Location = new Point(5, 5);
            this.oucDocument.Margin = new Padding(5);
            this.oucDocument.Name = "oucDocument";
            this.oucDocument.Padding = new Padding(0, 0, 0, 5);
            this.oucDocument.Size = new Size(272, 188);
            this.oucDocument.TabIndex = 0;
            this.oucDocument.tW_Text = "Document";
            // 
            // otbDocTime
            // 
            this.otbDocTime.BackColor = Color.Gainsboro;
            this.otbDocTime.Location = new Point(152, 121);
            this.otbDocTime.Margin = new Padding(5, 0, 5, 0);
            this.otbDocTime.Name = "otbDocTime";
            this.otbDocTime.ReadOnly = true;
            this.otbDocTime.Size = new Size(113, 34);
            this.otbDocTime.TabIndex = 2;
            // 
            // otbDocDate
            // 
            this.otbDocDate.BackColor = Color.Gainsboro;
            this.otbDocDate.Location = new Point(5, 121);
            this.otbDocDate.Margin = new Padding(5, 0, 5, 0);
            this.otbDocDate.Name = "otbDocDate";
            this.otbDocDate.ReadOnly = true;
            this.otbDocDate.Size = new Size(142, 34);
            this.otbDocDate.TabIndex = 1;
            // 
            // olaStaDoc
            // 
            this.olaStaDoc.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.olaStaDoc.Location = new Point(171, 153);
            this.olaStaDoc.Margin = new Padding(0, 3, 0, 0);
            this.olaStaDoc.Name = "olaStaDoc";
            this.olaStaDoc.Size = new Size(94, 21);
            this.olaStaDoc.TabIndex = 25;
            this.olaStaDoc.Text = "olaStaDoc";
            this.olaStaDoc.TextAlign = ContentAlignment.MiddleRight;
            // 
            // olaTitleStaDoc
            // 
            this.olaTitleStaDoc.AutoSize = true;
            this.olaTitleStaDoc.Location = new Point(1, 153);
            this.olaTitleStaDoc.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleStaDoc.Name = "olaTitleStaDoc";
            this.olaTitleStaDoc.Size = new Size(130, 28);
            this.olaTitleStaDoc.TabIndex = 24;
            this.olaTitleStaDoc.Text = "olaTitleStaDoc";
            // 
            // olaTitleDocDate
            // 
            this.olaTitleDocDate.AutoSize = true;
            this.olaTitleDocDate.Location = new Point(1, 100);
            this.olaTitleDocDate.Margin = new Padding(0, 5, 0, 0);
            this.olaTitleDocDate.Name = "olaTitleDocDate";
            this.olaTitleDocDate.Size = new Size(143, 28);
            this.olaTitleDocDate.TabIndex = 22;
            this.olaTitleDocDate.Text = "olaTitleDocDate";
            // 
            // olaTitleDocNo
            // 
            this.olaTitleDocNo.AutoSize = true;
            this.olaTitleDocNo.Location = new Point(1, 45);
            this.olaTitleDocNo.Margin = new Padding(0, 5, 0, 0);
            this.olaTitleDocNo.Name = "olaTitleDocNo";
            this.olaTitleDocNo.Size = new Size(129, 28);
            this.olaTitleDocNo.TabIndex = 21;
            this.olaTitleDocNo.Text = "olaTitleDocNo";
            // 
            // otbDocNo
            // 
            this.otbDocNo.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.otbDocNo.BackColor = Color.Gainsboro;
            this.otbDocNo.Location = new Point(5, 66);
            this.otbDocNo.Margin = new Padding(5, 0, 5, 0);
            this.otbDocNo.Name = "otbDocNo";
            this.otbDocNo.ReadOnly = true;
            this.otbDocNo.Size = new Size(260, 34);
            this.otbDocNo.TabIndex = 0;
            // 
            // oucCustomer
            // 
            this.oucCustomer.AutoSize = true;
            this.oucCustomer.BackColor = Color.White;
            this.oucCustomer.BorderStyle = BorderStyle.FixedSingle;
            this.oucCustomer.bW_Open = true;
            this.oucCustomer.Controls.Add(this.opnLayoutTaxCnt);
            this.oucCustomer.Controls.Add(this.otbCstAddr);
            this.oucCustomer.Controls.Add(this.olaTitleCstAddr);
            this.oucCustomer.Controls.Add(this.ocmSchCst);
            this.oucCustomer.Controls.Add(this.otbCstName);
            this.oucCustomer.Controls.Add(this.olaTitleCstName);
            this.oucCustomer.Font = new Font("Segoe UI Light", 12F);
            this.oucCustomer.Location = new Point(5, 203);
            this.oucCustomer.Margin = new Padding(5);
            this.oucCustomer.Name = "oucCustomer";
            this.oucCustomer.Size = new Size(272, 262);
            this.oucCustomer.TabIndex = 1;
            this.oucCustomer.tW_Text = "Customer";
            // 
            // opnLayoutTaxCnt
            // 
            this.opnLayoutTaxCnt.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.opnLayoutTaxCnt.ColumnCount = 2;
            this.opnLayoutTaxCnt.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.opnLayoutTaxCnt.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.opnLayoutTaxCnt.Controls.Add(this.otbCstTel, 0, 1);
            this.opnLayoutTaxCnt.Controls.Add(this.otbCstFax, 0, 1);
            this.opnLayoutTaxCnt.Controls.Add(this.olaTitleCstFax, 1, 0);
            this.opnLayoutTaxCnt.Controls.Add(this.olaTitleCstTel, 0, 0);
            this.opnLayoutTaxCnt.Location = new Point(5, 201);
            this.opnLayoutTaxCnt.Margin = new Padding(0, 3, 0, 0);
            this.opnLayoutTaxCnt.Name = "opnLayoutTaxCnt";
            this.opnLayoutTaxCnt.RowCount = 2;
            this.opnLayoutTaxCnt.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.opnLayoutTaxCnt.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            this.opnLayoutTaxCnt.Size = new Size(260, 59);
            this.opnLayoutTaxCnt.TabIndex = 33;
            // 
            // otbCstTel
            // 
            this.otbCstTel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.otbCstTel.BackColor = Color.Gainsboro;
            this.otbCstTel.Location = new Point(0, 25);
            this.otbCstTel.Margin = new Padding(0, 0, 5, 0);
            this.otbCstTel.Name = "otbCstTel";
            this.otbCstTel.ReadOnly = true;
            this.otbCstTel.Size = new Size(125, 34);
            this.otbCstTel.TabIndex = 0;
            // 
            // otbCstFax
            // 
            this.otbCstFax.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.otbCstFax.BackColor = Color.Gainsboro;
            this.otbCstFax.Location = new Point(130, 25);
            this.otbCstFax.Margin = new Padding(0);
            this.otbCstFax.Name = "otbCstFax";
            this.otbCstFax.ReadOnly = true;
            this.otbCstFax.Size = new Size(130, 34);
            this.otbCstFax.TabIndex = 1;
            // 
            // olaTitleCstFax
            // 
            this.olaTitleCstFax.AutoSize = true;
            this.olaTitleCstFax.Location = new Point(130, 3);
            this.olaTitleCstFax.Margin = new Padding(0, 3, 0, 3);
            this.olaTitleCstFax.Name = "olaTitleCstFax";
            this.olaTitleCstFax.Size = new Size(123, 19);
            this.olaTitleCstFax.TabIndex = 21;
            this.olaTitleCstFax.Text = "olaTitleCstFax";
            // 
            // olaTitleCstTel
            // 
            this.olaTitleCstTel.AutoSize = true;
            this.olaTitleCstTel.Location = new Point(0, 3);
            this.olaTitleCstTel.Margin = new Padding(0, 3, 0, 3);
            this.olaTitleCstTel.Name = "olaTitleCstTel";
            this.olaTitleCstTel.Size = new Size(118, 19);
            this.olaTitleCstTel.TabIndex = 20;
            this.olaTitleCstTel.Text = "olaTitleCstTel";
            // 
            // otbCstAddr
            // 
            this.otbCstAddr.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.otbCstAddr.BackColor = Color.Gainsboro;
            this.otbCstAddr.Location = new Point(5, 119);
            this.otbCstAddr.Margin = new Padding(5, 0, 0, 0);
            this.otbCstAddr.Multiline = true;
            this.otbCstAddr.Name = "otbCstAddr";
            this.otbCstAddr.ReadOnly = true;
            this.otbCstAddr.Size = new Size(260, 79);
            this.otbCstAddr.TabIndex = 2;
            // 
            // olaTitleCstAddr
            // 
            this.olaTitleCstAddr.AutoSize = true;
            this.olaTitleCstAddr.Location = new Point(1, 98);
            this.olaTitleCstAddr.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleCstAddr.Name = "olaTitleCstAddr";
            this.olaTitleCstAddr.Size = new Size(139, 28);
            this.olaTitleCstAddr.TabIndex = 31;
            this.olaTitleCstAddr.Text = "olaTitleCstAddr";
            // 
            // ocmSchCst
            // 
            this.ocmSchCst.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.ocmSchCst.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchCst.BackgroundImage = Properties.Resources.SearchW_32;
            this.ocmSchCst.BackgroundImageLayout = ImageLayout.Zoom;
            this.ocmSchCst.FlatAppearance.BorderSize = 0;
            this.ocmSchCst.FlatStyle = FlatStyle.Flat;
            this.ocmSchCst.Location = new Point(225, 66);
            this.ocmSchCst.Margin = new Padding(0);
            this.ocmSchCst.Name = "ocmSchCst";
            this.ocmSchCst.Size = new Size(40, 29);
            this.ocmSchCst.TabIndex = 1;
            this.ocmSchCst.UseVisualStyleBackColor = false;
            this.ocmSchCst.Click += new EventHandler(this.ocmSchCst_Click);
            // 
            // otbCstName
            // 
            this.otbCstName.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.otbCstName.BackColor = Color.Gainsboro;
            this.otbCstName.Location = new Point(5, 66);
            this.otbCstName.Margin = new Padding(5, 0, 0, 0);
            this.otbCstName.Name = "otbCstName";
            this.otbCstName.ReadOnly = true;
            this.otbCstName.Size = new Size(220, 34);
            this.otbCstName.TabIndex = 0;
            // 
            // olaTitleCstName
            // 
            this.olaTitleCstName.AutoSize = true;
            this.olaTitleCstName.Location = new Point(1, 45);
            this.olaTitleCstName.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleCstName.Name = "olaTitleCstName";
            this.olaTitleCstName.Size = new Size(147, 28);
            this.olaTitleCstName.TabIndex = 28;
            this.olaTitleCstName.Text = "olaTitleCstName";
            // 
            // oucRefDocument
            // 
            this.oucRefDocument.AutoSize = true;
            this.oucRefDocument.BackColor = Color.White;
            this.oucRefDocument.BorderStyle = BorderStyle.FixedSingle;
            this.oucRefDocument.bW_Open = true;
            this.oucRefDocument.Controls.Add(this.odtRefExtDate);
            this.oucRefDocument.Controls.Add(this.olaTitleRefExtDate);
            this.oucRefDocument.Controls.Add(this.otbRefExt);
            this.oucRefDocument.Controls.Add(this.olaTitleRefExt);
            this.oucRefDocument.Controls.Add(this.olaTitleInvoiceDate);
            this.oucRefDocument.Controls.Add(this.odtInvoiceDate);
            this.oucRefDocument.Controls.Add(this.ocmSchInvoice);
            this.oucRefDocument.Controls.Add(this.otbInvoice);
            this.oucRefDocument.Controls.Add(this.olaTitleInvoice);
            this.oucRefDocument.Font = new Font("Segoe UI Light", 12F);
            this.oucRefDocument.Location = new Point(5, 475);
            this.oucRefDocument.Margin = new Padding(5);
            this.oucRefDocument.Name = "oucRefDocument";
            this.oucRefDocument.Padding = new Padding(0, 0, 0, 5);
            this.oucRefDocument.Size = new Size(272, 266);
            this.oucRefDocument.TabIndex = 2;
            this.oucRefDocument.tW_Text = "Reference";
            this.oucRefDocument.Visible = false;
            // 
            // odtRefExtDate
            // 
            this.odtRefExtDate.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.odtRefExtDate.CustomFormat = "dd/MM/yyyy";
            this.odtRefExtDate.Format = DateTimePickerFormat.Custom;
            this.odtRefExtDate.Location = new Point(5, 225);
            this.odtRefExtDate.Margin = new Padding(0);
            this.odtRefExtDate.Name = "odtRefExtDate";
            this.odtRefExtDate.Size = new Size(260, 34);
            this.odtRefExtDate.TabIndex = 34;

            // 
            // olaTitleRefExtDate
            // 
            this.olaTitleRefExtDate.AutoSize = true;
            this.olaTitleRefExtDate.Location = new Point(1, 204);
            this.olaTitleRefExtDate.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleRefExtDate.Name = "olaTitleRefExtDate";
            this.olaTitleRefExtDate.Size = new Size(161, 28);
            this.olaTitleRefExtDate.TabIndex = 33;
            this.olaTitleRefExtDate.Text = "olaTitleRefExtDate";
            // 
            // otbRefExt
            // 
            this.otbRefExt.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.otbRefExt.BackColor = SystemColors.Window;
            this.otbRefExt.Location = new Point(5, 172);
            this.otbRefExt.Margin = new Padding(5, 0, 0, 0);
            this.otbRefExt.MaxLength = 20;
            this.otbRefExt.Name = "otbRefExt";
            this.otbRefExt.Size = new Size(260, 34);
            this.otbRefExt.TabIndex = 32;
            // 
            // olaTitleRefExt
            // 
            this.olaTitleRefExt.AutoSize = true;
            this.olaTitleRefExt.Location = new Point(1, 151);
            this.olaTitleRefExt.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleRefExt.Name = "olaTitleRefExt";
            this.olaTitleRefExt.Size = new Size(122, 28);
            this.olaTitleRefExt.TabIndex = 31;
            this.olaTitleRefExt.Text = "olaTitleRefExt";
            // 
            // olaTitleInvoiceDate
            // 
            this.olaTitleInvoiceDate.AutoSize = true;
            this.olaTitleInvoiceDate.Location = new Point(1, 98);
            this.olaTitleInvoiceDate.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleInvoiceDate.Name = "olaTitleInvoiceDate";
            this.olaTitleInvoiceDate.Size = new Size(169, 28);
            this.olaTitleInvoiceDate.TabIndex = 30;
            this.olaTitleInvoiceDate.Text = "olaTitleInvoiceDate";
            // 
            // odtInvoiceDate
            // 
            this.odtInvoiceDate.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.odtInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.odtInvoiceDate.Format = DateTimePickerFormat.Custom;
            this.odtInvoiceDate.Location = new Point(5, 119);
            this.odtInvoiceDate.Margin = new Padding(0);
            this.odtInvoiceDate.Name = "odtInvoiceDate";
            this.odtInvoiceDate.Size = new Size(260, 34);
            this.odtInvoiceDate.TabIndex = 29;
            // 
            // ocmSchInvoice
            // 
            this.ocmSchInvoice.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.ocmSchInvoice.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchInvoice.BackgroundImage = Properties.Resources.SearchW_32;
            this.ocmSchInvoice.BackgroundImageLayout = ImageLayout.Zoom;
            this.ocmSchInvoice.FlatAppearance.BorderSize = 0;
            this.ocmSchInvoice.FlatStyle = FlatStyle.Flat;
            this.ocmSchInvoice.Location = new Point(225, 66);
            this.ocmSchInvoice.Margin = new Padding(0);
            this.ocmSchInvoice.Name = "ocmSchInvoice";
            this.ocmSchInvoice.Size = new Size(40, 29);
            this.ocmSchInvoice.TabIndex = 28;
            this.ocmSchInvoice.UseVisualStyleBackColor = false;
            this.ocmSchInvoice.Click += new EventHandler(this.ocmSchInvoice_Click);
            // 
            // otbInvoice
            // 
            this.otbInvoice.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.otbInvoice.BackColor = SystemColors.Window;
            this.otbInvoice.Location = new Point(5, 66);
            this.otbInvoice.Margin = new Padding(5, 0, 0, 0);
            this.otbInvoice.Name = "otbInvoice";
            this.otbInvoice.Size = new Size(220, 34);
            this.otbInvoice.TabIndex = 27;
            // 
            // olaTitleInvoice
            // 
            this.olaTitleInvoice.AutoSize = true;
            this.olaTitleInvoice.Location = new Point(1, 45);
            this.olaTitleInvoice.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleInvoice.Name = "olaTitleInvoice";
            this.olaTitleInvoice.Size = new Size(130, 28);
            this.olaTitleInvoice.TabIndex = 26;
            this.olaTitleInvoice.Text = "olaTitleInvoice";
            // 
            // oucFileAttach
            // 
            this.oucFileAttach.AutoSize = true;
            this.oucFileAttach.BackColor = Color.White;
            this.oucFileAttach.BorderStyle = BorderStyle.FixedSingle;
            this.oucFileAttach.bW_Open = true;
            this.oucFileAttach.Controls.Add(this.ogdDataAttach);
            this.oucFileAttach.Controls.Add(this.olaTitleFileAttach);
            this.oucFileAttach.Controls.Add(this.ocmAddAttach);
            this.oucFileAttach.Font = new Font("Segoe UI Light", 12F);
            this.oucFileAttach.Location = new Point(5, 751);
            this.oucFileAttach.Margin = new Padding(5);
            this.oucFileAttach.Name = "oucFileAttach";
            this.oucFileAttach.Padding = new Padding(0, 0, 0, 5);
            this.oucFileAttach.Size = new Size(272, 221);
            this.oucFileAttach.TabIndex = 3;
            this.oucFileAttach.tW_Text = "File Attach";
            // 
            // ogdDataAttach
            // 
            this.ogdDataAttach.AllowDragging = AllowDraggingEnum.None;
            this.ogdDataAttach.AllowEditing = false;
            this.ogdDataAttach.AllowResizing = AllowResizingEnum.None;
            this.ogdDataAttach.AllowSorting = AllowSortingEnum.None;
            this.ogdDataAttach.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.ogdDataAttach.BackColor = Color.White;
            this.ogdDataAttach.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataAttach.ColumnInfo = resources.GetString("ogdDataAttach.ColumnInfo");
            this.ogdDataAttach.ExtendLastCol = true;
            this.ogdDataAttach.FocusRect = FocusRectEnum.None;
            this.ogdDataAttach.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataAttach.Location = new Point(5, 80);
            this.ogdDataAttach.Margin = new Padding(0, 3, 0, 0);
            this.ogdDataAttach.Name = "ogdDataAttach";
            this.ogdDataAttach.Rows.Count = 1;
            this.ogdDataAttach.Rows.MaxSize = 35;
            this.ogdDataAttach.Rows.MinSize = 35;
            this.ogdDataAttach.ScrollBars = ScrollBars.Vertical;
            this.ogdDataAttach.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.ogdDataAttach.SelectionMode = SelectionModeEnum.Row;
            this.ogdDataAttach.Size = new Size(260, 134);
            this.ogdDataAttach.StyleInfo = resources.GetString("ogdDataAttach.StyleInfo");
            this.ogdDataAttach.TabIndex = 35;
            this.ogdDataAttach.EnterCell += new System.EventHandler(this.ogdDataAttach_EnterCell);
            this.ogdDataAttach.DoubleClick += new EventHandler(this.ogdDataAttach_DoubleClick);
            // 
            // olaTitleFileAttach
            // 
            this.olaTitleFileAttach.AutoSize = true;
            this.olaTitleFileAttach.Location = new Point(1, 51);
            this.olaTitleFileAttach.Margin = new Padding(0, 3, 0, 0);
            this.olaTitleFileAttach.Name = "olaTitleFileAttach";
            this.olaTitleFileAttach.Size = new Size(153, 28);
            this.olaTitleFileAttach.TabIndex = 34;
            this.olaTitleFileAttach.Text = "olaTitleFileAttach";
            // 
            // ocmAddAttach
            // 
            this.ocmAddAttach.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.ocmAddAttach.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAddAttach.BackgroundImage = Properties.Resources.AddCirW_32;
            this.ocmAddAttach.BackgroundImageLayout = ImageLayout.Center;
            this.ocmAddAttach.FlatAppearance.BorderSize = 0;
            this.ocmAddAttach.FlatStyle = FlatStyle.Flat;
            this.ocmAddAttach.Location = new Point(225, 45);
            this.ocmAddAttach.Margin = new Padding(0);
            this.ocmAddAttach.Name = "ocmAddAttach";
            this.ocmAddAttach.Size = new Size(40, 32);
            this.ocmAddAttach.TabIndex = 20;
            this.ocmAddAttach.UseVisualStyleBackColor = false;
            this.ocmAddAttach.Click += new EventHandler(this.ocmAddAttach_Click);
            // 
            // opnHDMenu
            // 
            this.opnHDMenu.BackColor = Color.Transparent;
            this.opnHDMenu.Controls.Add(this.opnHDMenuBar);
            this.opnHDMenu.Controls.Add(this.opnHDUser);
            this.opnHDMenu.Dock = DockStyle.Top;
            this.opnHDMenu.Location = new Point(50, 0);
            this.opnHDMenu.Margin = new Padding(0);
            this.opnHDMenu.Name = "opnHDMenu";
            this.opnHDMenu.Size = new Size(974, 50);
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
            this.opnHDMenuBar.Dock = DockStyle.Fill;
            this.opnHDMenuBar.Location = new Point(0, 0);
            this.opnHDMenuBar.Name = "opnHDMenuBar";
            this.opnHDMenuBar.Size = new Size(694, 50);
            this.opnHDMenuBar.TabIndex = 27;
            // 
            // opbLogo
            // 
            this.opbLogo.Location = new Point(0, 0);
            this.opbLogo.Margin = new Padding(0);
            this.opbLogo.Name = "opbLogo";
            this.opbLogo.Size = new Size(100, 50);
            this.opbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.opbLogo.TabIndex = 27;
            this.opbLogo.TabStop = false;
            this.opbLogo.Visible = false;
            // 
            // olaBranch
            // 
            this.olaBranch.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left));
            this.olaBranch.AutoSize = true;
            this.olaBranch.Font = new Font("Segoe UI Light", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.olaBranch.Location = new Point(103, 0);
            this.olaBranch.Name = "olaBranch";
            this.olaBranch.Size = new Size(80, 50);
            this.olaBranch.TabIndex = 30;
            this.olaBranch.Text = "olaBranch";
            this.olaBranch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // opbHome
            // 
            this.opbHome.Image = Properties.Resources.C_KBDxRcvPaymentB;
            this.opbHome.Location = new Point(186, 0);
            this.opbHome.Margin = new Padding(0);
            this.opbHome.Name = "opbHome";
            this.opbHome.Size = new Size(35, 50);
            this.opbHome.SizeMode = PictureBoxSizeMode.Zoom;
            this.opbHome.TabIndex = 33;
            this.opbHome.TabStop = false;
            // 
            // olaTitleHD
            // 
            this.olaTitleHD.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left));
            this.olaTitleHD.AutoSize = true;
            this.olaTitleHD.Font = new Font("Segoe UI Light", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleHD.Location = new Point(221, 0);
            this.olaTitleHD.Margin = new Padding(0);
            this.olaTitleHD.Name = "olaTitleHD";
            this.olaTitleHD.Size = new Size(83, 50);
            this.olaTitleHD.TabIndex = 34;
            this.olaTitleHD.Text = "olaTitleHD";
            this.olaTitleHD.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // opbPOS
            // 
            this.opbPOS.Image = Properties.Resources.Online_32;
            this.opbPOS.Location = new Point(304, 0);
            this.opbPOS.Margin = new Padding(0);
            this.opbPOS.Name = "opbPOS";
            this.opbPOS.Size = new Size(35, 50);
            this.opbPOS.SizeMode = PictureBoxSizeMode.CenterImage;
            this.opbPOS.TabIndex = 31;
            this.opbPOS.TabStop = false;
            // 
            // olaPosCode
            // 
            this.olaPosCode.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left));
            this.olaPosCode.AutoSize = true;
            this.olaPosCode.Font = new Font("Segoe UI Light", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.olaPosCode.Location = new Point(339, 0);
            this.olaPosCode.Margin = new Padding(0);
            this.olaPosCode.Name = "olaPosCode";
            this.olaPosCode.Size = new Size(96, 50);
            this.olaPosCode.TabIndex = 32;
            this.olaPosCode.Text = "olaPosCode";
            this.olaPosCode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // opnHDUser
            // 
            this.opnHDUser.BackColor = Color.White;
            this.opnHDUser.Controls.Add(this.olaUsrName);
            this.opnHDUser.Controls.Add(this.opbUsr);
            this.opnHDUser.Dock = DockStyle.Right;
            this.opnHDUser.Location = new Point(694, 0);
            this.opnHDUser.Margin = new Padding(0);
            this.opnHDUser.Name = "opnHDUser";
            this.opnHDUser.Size = new Size(280, 50);
            this.opnHDUser.TabIndex = 26;
            // 
            // olaUsrName
            // 
            this.olaUsrName.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.olaUsrName.Font = new Font("Segoe UI Light", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.olaUsrName.Location = new Point(63, 0);
            this.olaUsrName.Name = "olaUsrName";
            this.olaUsrName.Size = new Size(161, 50);
            this.olaUsrName.TabIndex = 23;
            this.olaUsrName.Text = "olaUsrName";
            this.olaUsrName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // opbUsr
            // 
            this.opbUsr.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.opbUsr.BackgroundImage = Properties.Resources.DefaultUser_256;
            this.opbUsr.BackgroundImageLayout = ImageLayout.Zoom;
            this.opbUsr.Location = new Point(230, 0);
            this.opbUsr.Name = "opbUsr";
            this.opbUsr.Size = new Size(50, 50);
            this.opbUsr.SizeMode = PictureBoxSizeMode.Zoom;
            this.opbUsr.TabIndex = 0;
            this.opbUsr.TabStop = false;
            // 
            // opnMenuT
            // 
            this.opnMenuT.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenuT.ColumnCount = 1;
            this.opnMenuT.ColumnStyles.Add(new ColumnStyle());
            this.opnMenuT.Dock = DockStyle.Fill;
            this.opnMenuT.Location = new Point(3, 58);
            this.opnMenuT.Name = "opnMenuT";
            this.opnMenuT.RowCount = 12;
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuT.RowStyles.Add(new RowStyle());
            this.opnMenuT.Size = new Size(329, 350);
            this.opnMenuT.TabIndex = 1;
            // 
            // opnMenuB
            // 
            this.opnMenuB.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenuB.ColumnCount = 1;
            this.opnMenuB.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 329F));
            this.opnMenuB.Dock = DockStyle.Fill;
            this.opnMenuB.Location = new Point(3, 414);
            this.opnMenuB.Name = "opnMenuB";
            this.opnMenuB.RowCount = 9;
            this.opnMenuB.RowStyles.Add(new RowStyle());
            this.opnMenuB.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuB.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.opnMenuB.Size = new Size(329, 351);
            this.opnMenuB.TabIndex = 2;
            // 
            // opnMenu
            // 
            this.opnMenu.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenu.ColumnCount = 1;
            this.opnMenu.ColumnStyles.Add(new ColumnStyle());
            this.opnMenu.Controls.Add(this.ocmMenu, 0, 0);
            this.opnMenu.Controls.Add(this.opnMenuT, 0, 1);
            this.opnMenu.Controls.Add(this.opnMenuB, 0, 2);
            this.opnMenu.Dock = DockStyle.Left;
            this.opnMenu.Location = new Point(0, 0);
            this.opnMenu.Margin = new Padding(4, 5, 4, 5);
            this.opnMenu.Name = "opnMenu";
            this.opnMenu.RowCount = 3;
            this.opnMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.opnMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.opnMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.opnMenu.Size = new Size(50, 768);
            this.opnMenu.TabIndex = 26;
            // 
            // ocmMenu
            // 
            this.ocmMenu.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmMenu.BackgroundImage = Properties.Resources.Menu_64;
            this.ocmMenu.BackgroundImageLayout = ImageLayout.Zoom;
            this.ocmMenu.Dock = DockStyle.Left;
            this.ocmMenu.FlatAppearance.BorderSize = 0;
            this.ocmMenu.FlatStyle = FlatStyle.Flat;
            this.ocmMenu.Location = new Point(3, 3);
            this.ocmMenu.Name = "ocmMenu";
            this.ocmMenu.Size = new Size(50, 49);
            this.ocmMenu.TabIndex = 0;
            this.ocmMenu.UseVisualStyleBackColor = false;
            this.ocmMenu.Click += new EventHandler(this.ocmMenu_Click);
            // 
            // wRcvPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 28F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.opnMenu);
            this.Controls.Add(this.opnPage);
            this.Font = new Font("Segoe UI Light", 12F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 5, 4, 5);
            this.MinimumSize = new Size(1024, 768);
            this.Name = "wRcvPayment";
            this.Text = "wRcvPayment";
            this.WindowState = FormWindowState.Maximized;
            this.opnHDPage.ResumeLayout(false);
            this.opnHDPage.PerformLayout();
            this.opnTopButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opbIcon)).EndInit();
            this.opnPage.ResumeLayout(false);
            this.opnBody.ResumeLayout(false);
            this.opnLayoutContent.ResumeLayout(false);
            this.opnLayoutRight.ResumeLayout(false);
            this.opnLayoutDoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataPaidDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataPayDoc)).EndInit();
            this.opnLayoutSummary.ResumeLayout(false);
            this.opnLayoutSummary.PerformLayout();
            this.oucPanelPin.ResumeLayout(false);
            this.opnLayoutLeft.ResumeLayout(false);
            this.opnLayoutLeft.PerformLayout();
            this.oucDocument.ResumeLayout(false);
            this.oucDocument.PerformLayout();
            this.oucCustomer.ResumeLayout(false);
            this.oucCustomer.PerformLayout();
            this.opnLayoutTaxCnt.ResumeLayout(false);
            this.opnLayoutTaxCnt.PerformLayout();
            this.oucRefDocument.ResumeLayout(false);
            this.oucRefDocument.PerformLayout();
            this.oucFileAttach.ResumeLayout(false);
            this.oucFileAttach.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataAttach)).EndInit();
            this.opnHDMenu.ResumeLayout(false);
            this.opnHDMenuBar.ResumeLayout(false);
            this.opnHDMenuBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).EndInit();
            this.opnHDUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).EndInit();
            this.opnMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
