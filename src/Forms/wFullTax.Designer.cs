namespace TeldeVan.Forms
{
    partial class wFullTax
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        // ------------------------------------------------------------------- definition

        private System.Windows.Forms.Panel opnBody;
           private System.Windows.Forms.TableLayoutPanel opnLayout;
              private System.Windows.Forms.TableLayoutPanel opnLayoutRight;
                 private System.Windows.Forms.TableLayoutPanel opnLayoutSummary;
                    private System.Windows.Forms.Label olaTitleTotalAmt;
                    private System.Windows.Forms.Label olaDisChg;
                    private System.Windows.Forms.Label olaTitleDisChg;
                    private System.Windows.Forms.Label olaTitleAfDisChg;
                    private System.Windows.Forms.Label olaTotalAmt;
                    private System.Windows.Forms.Label olaAfDisChg;
                    private System.Windows.Forms.Label olaTitleRemark;
                    private System.Windows.Forms.Label olaTitleTotalVat;
                    private System.Windows.Forms.Label olaTotalVat;
                    private System.Windows.Forms.TextBox otbGrandTxt;
                    private System.Windows.Forms.TextBox otbRemark;
                    private System.Windows.Forms.Label olaTitleNetAmtTotal;
                    private System.Windows.Forms.Label olaTitleRnd;
                    private System.Windows.Forms.Label olaNetAmtTotal;
                    private System.Windows.Forms.Label olaRnd;
                 private System.Windows.Forms.TableLayoutPanel opnLayoutPdt;
                    private System.Windows.Forms.Label olaTitleSchPdt;
                    private System.Windows.Forms.TextBox otbSchPdt;
                    private System.Windows.Forms.Button ocmSchPdt;
                    private C1.Win.C1FlexGrid.C1FlexGrid ogdDataPdt;
                 private System.Windows.Forms.TableLayoutPanel opnLayoutAddress;
                    private System.Windows.Forms.TextBox otbCstFax;
                    private System.Windows.Forms.TextBox otbCstTel;
                    private System.Windows.Forms.Label olaTitleCstFax;
                    private System.Windows.Forms.Label olaTitleCstTel;
                    private System.Windows.Forms.TextBox otbBchCode;
                    private System.Windows.Forms.ComboBox ocbStaHQ;
                    private System.Windows.Forms.ComboBox ocbBsnType;
                    private System.Windows.Forms.Label olaTitleBsnType;
                    private System.Windows.Forms.Label olaTitleBchCode;
                    private System.Windows.Forms.Label olaTitleStaHQ;

                    private System.Windows.Forms.Label olaTitleCstName;

                    private System.Windows.Forms.Label olaTitleCstTaxName;
                    private System.Windows.Forms.TextBox otbCstTaxName;
                    private System.Windows.Forms.TextBox otbCstTaxID;
                    private System.Windows.Forms.Label olaTitleCstTaxID;
                    private System.Windows.Forms.Button ocmSchTaxAddr;
                    private System.Windows.Forms.Panel opnAddress1;
                       private System.Windows.Forms.TableLayoutPanel opnLayoutAddr1V2;
                          private System.Windows.Forms.Label olaTitleAddr2V2;
                          private System.Windows.Forms.Label olaTitleAddr1V2;
                          private System.Windows.Forms.TabControl otaAdress;
                             private System.Windows.Forms.TabPage otaAddress1;
                                    private System.Windows.Forms.TextBox otbCstAddr;
                                 private System.Windows.Forms.TabPage otaAddress2;
                                    private System.Windows.Forms.TextBox otbCstAddr2;
                       private System.Windows.Forms.TableLayoutPanel opnLayoutAddr1V1;
                          private System.Windows.Forms.Label olaAddV1No;
                          private System.Windows.Forms.TextBox otbAddV1No;
                          private System.Windows.Forms.Label olaAddV1Soi;
                          private System.Windows.Forms.TextBox otbAddV1Soi;
                          private System.Windows.Forms.Label olaAddV1PvnCode;
                          private System.Windows.Forms.TextBox otbAddV1PvnCode;
                          private System.Windows.Forms.Button ocmSchPvn;
                          private System.Windows.Forms.Label olaAddV1SubDist;
                          private System.Windows.Forms.TextBox otbAddV1SubDist;
                          private System.Windows.Forms.Button ocmSchSubDis;
                    private System.Windows.Forms.Panel opnAddress2;
                       private System.Windows.Forms.TableLayoutPanel opnLayoutAddr2V2;
                          private System.Windows.Forms.Label olaTitlePostalCode;
                          private System.Windows.Forms.TextBox otbPostalCode;
                          private System.Windows.Forms.TextBox otbCountryCode;
                          private System.Windows.Forms.Label olaTitleCountryCode;
                          private System.Windows.Forms.Button ocmSchCountry;
                          private System.Windows.Forms.Label olaTitleEmail;
                          private System.Windows.Forms.TextBox otbEmail;
                       private System.Windows.Forms.TableLayoutPanel opnLayoutAddr2V1;
                          private System.Windows.Forms.Label olaAddV1Village;
                          private System.Windows.Forms.TextBox otbAddV1Village;
                          private System.Windows.Forms.Label olaAddV1Road;
                          private System.Windows.Forms.TextBox otbAddV1Road;
                          private System.Windows.Forms.Label olaAddV1DstCode;
                          private System.Windows.Forms.TextBox otbAddV1DstCode;
                          private System.Windows.Forms.Button ocmSchDst;
                          private System.Windows.Forms.Label olaAddV1PostCode;
                          private System.Windows.Forms.TextBox otbAddV1PostCode;
                    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
                       private System.Windows.Forms.TextBox otbCstName;
                       private System.Windows.Forms.Button ocmSchCst;
                 private TeldeVan.Control.uPanelPin oucPanelPin;
                    private System.Windows.Forms.FlowLayoutPanel opnLayoutLeft;
                       private TeldeVan.Control.uPanelToggle oucDocument;
                          private System.Windows.Forms.TextBox otbDocDate;
                          private System.Windows.Forms.TextBox otbDocTime;
                          private System.Windows.Forms.Label olaTitleDocTime;
                          private System.Windows.Forms.Label olaTitleDocDate;
                          private System.Windows.Forms.Label olaStaDoc;

                          private System.Windows.Forms.Label olaTitleDocNo;
                          private System.Windows.Forms.Label olaTitleStaDoc;
                          private System.Windows.Forms.TextBox otbDocNo;
                          private System.Windows.Forms.ComboBox ocbDocType;
                          private System.Windows.Forms.Label olaTitleDocType;
                       private TeldeVan.Control.uPanelToggle oucSlipABB;
                          private System.Windows.Forms.Button ocmAddABB;
                          private System.Windows.Forms.Label olaTitleABB;
                          private C1.Win.C1FlexGrid.C1FlexGrid ogdDataABB;
                       private TeldeVan.Control.uPanelToggle oucFullTax;
                          private System.Windows.Forms.Label olaTitleFullTax;
                          private C1.Win.C1FlexGrid.C1FlexGrid ogdDataFullTax;
                       private TeldeVan.Control.uPanelToggle oucFileAttach;
                          private C1.Win.C1FlexGrid.C1FlexGrid ogdDataAttach;
                          private System.Windows.Forms.Button ocmAddAttach;
                          private System.Windows.Forms.Label olaTitleFileAttach;
           private System.Windows.Forms.Panel opnHDPage;
              private System.Windows.Forms.PictureBox opbIcon;
              private System.Windows.Forms.Label olaTitle;
              private System.Windows.Forms.FlowLayoutPanel opnTopButton;
                 private System.Windows.Forms.Button ocmApprove;
                 private System.Windows.Forms.Button ocmSave;
                 private System.Windows.Forms.Button ocmPrint;
                 private System.Windows.Forms.Button ocmCancel;
                 private System.Windows.Forms.Button ocmSchDoc;
                 private System.Windows.Forms.Button ocmNewDoc;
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
        private System.Windows.Forms.TableLayoutPanel opnMenuT;
        private System.Windows.Forms.TableLayoutPanel opnMenuB;
        private System.Windows.Forms.TableLayoutPanel opnMenu;
        private System.Windows.Forms.Button ocmMenu;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wFullTax));
            this.opnBody = new System.Windows.Forms.Panel();
            this.opnLayout = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.opnLayoutSummary = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleTotalAmt = new System.Windows.Forms.Label();
            this.olaDisChg = new System.Windows.Forms.Label();
            this.olaTitleDisChg = new System.Windows.Forms.Label();
            this.olaTitleAfDisChg = new System.Windows.Forms.Label();
            this.olaTotalAmt = new System.Windows.Forms.Label();
            this.olaAfDisChg = new System.Windows.Forms.Label();
            this.olaTitleRemark = new System.Windows.Forms.Label();
            this.olaTitleTotalVat = new System.Windows.Forms.Label();
            this.olaTotalVat = new System.Windows.Forms.Label();
            this.otbGrandTxt = new System.Windows.Forms.TextBox();
            this.otbRemark = new System.Windows.Forms.TextBox();
            this.olaTitleNetAmtTotal = new System.Windows.Forms.Label();
            this.olaTitleRnd = new System.Windows.Forms.Label();
            this.olaNetAmtTotal = new System.Windows.Forms.Label();
            this.olaRnd = new System.Windows.Forms.Label();
            this.opnLayoutPdt = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleSchPdt = new System.Windows.Forms.Label();
            this.otbSchPdt = new System.Windows.Forms.TextBox();
            this.ocmSchPdt = new System.Windows.Forms.Button();
            this.ogdDataPdt = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.opnLayoutAddress = new System.Windows.Forms.TableLayoutPanel();
            this.otbCstFax = new System.Windows.Forms.TextBox();
            this.otbCstTel = new System.Windows.Forms.TextBox();
            this.olaTitleCstFax = new System.Windows.Forms.Label();
            this.olaTitleCstTel = new System.Windows.Forms.Label();
            this.otbBchCode = new System.Windows.Forms.TextBox();
            this.ocbStaHQ = new System.Windows.Forms.ComboBox();
            this.ocbBsnType = new System.Windows.Forms.ComboBox();
            this.olaTitleBsnType = new System.Windows.Forms.Label();
            this.olaTitleBchCode = new System.Windows.Forms.Label();
            this.olaTitleStaHQ = new System.Windows.Forms.Label();
            this.olaTitleCstName = new System.Windows.Forms.Label();
            this.olaTitleCstTaxName = new System.Windows.Forms.Label();
            this.otbCstTaxName = new System.Windows.Forms.TextBox();
            this.otbCstTaxID = new System.Windows.Forms.TextBox();
            this.olaTitleCstTaxID = new System.Windows.Forms.Label();
            this.ocmSchTaxAddr = new System.Windows.Forms.Button();
            this.opnAddress1 = new System.Windows.Forms.Panel();
            this.opnLayoutAddr1V2 = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitleAddr2V2 = new System.Windows.Forms.Label();
            this.olaTitleAddr1V2 = new System.Windows.Forms.Label();
            this.otaAdress = new System.Windows.Forms.TabControl();
            this.otaAddress1 = new System.Windows.Forms.TabPage();
            this.otbCstAddr = new System.Windows.Forms.TextBox();
            this.otaAddress2 = new System.Windows.Forms.TabPage();
            this.otbCstAddr2 = new System.Windows.Forms.TextBox();
            this.opnLayoutAddr1V1 = new System.Windows.Forms.TableLayoutPanel();
            this.olaAddV1No = new System.Windows.Forms.Label();
            this.otbAddV1No = new System.Windows.Forms.TextBox();
            this.olaAddV1Soi = new System.Windows.Forms.Label();
            this.otbAddV1Soi = new System.Windows.Forms.TextBox();
            this.olaAddV1PvnCode = new System.Windows.Forms.Label();
            this.otbAddV1PvnCode = new System.Windows.Forms.TextBox();
            this.ocmSchPvn = new System.Windows.Forms.Button();
            this.olaAddV1SubDist = new System.Windows.Forms.Label();
            this.otbAddV1SubDist = new System.Windows.Forms.TextBox();
            this.ocmSchSubDis = new System.Windows.Forms.Button();
            this.opnAddress2 = new System.Windows.Forms.Panel();
            this.opnLayoutAddr2V2 = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitlePostalCode = new System.Windows.Forms.Label();
            this.otbPostalCode = new System.Windows.Forms.TextBox();
            this.otbCountryCode = new System.Windows.Forms.TextBox();
            this.olaTitleCountryCode = new System.Windows.Forms.Label();
            this.ocmSchCountry = new System.Windows.Forms.Button();
            this.olaTitleEmail = new System.Windows.Forms.Label();
            this.otbEmail = new System.Windows.Forms.TextBox();
            this.opnLayoutAddr2V1 = new System.Windows.Forms.TableLayoutPanel();
            this.olaAddV1Village = new System.Windows.Forms.Label();
            this.otbAddV1Village = new System.Windows.Forms.TextBox();
            this.olaAddV1Road = new System.Windows.Forms.Label();
            this.otbAddV1Road = new System.Windows.Forms.TextBox();
            this.olaAddV1DstCode = new System.Windows.Forms.Label();
            this.otbAddV1DstCode = new System.Windows.Forms.TextBox();
            this.ocmSchDst = new System.Windows.Forms.Button();
            this.olaAddV1PostCode = new System.Windows.Forms.Label();
            this.otbAddV1PostCode = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.otbCstName = new System.Windows.Forms.TextBox();
            this.ocmSchCst = new System.Windows.Forms.Button();
            this.oucPanelPin = new TeldeVan.Control.uPanelPin();
            this.opnLayoutLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.oucDocument = new TeldeVan.Control.uPanelToggle();
            this.otbDocDate = new System.Windows.Forms.TextBox();
            this.otbDocTime = new System.Windows.Forms.TextBox();
            this.olaTitleDocTime = new System.Windows.Forms.Label();
            this.olaTitleDocDate = new System.Windows.Forms.Label();
            this.olaStaDoc = new System.Windows.Forms.Label();
            this.olaTitleDocNo = new System.Windows.Forms.Label();
            this.olaTitleStaDoc = new System.Windows.Forms.Label();
            this.otbDocNo = new System.Windows.Forms.TextBox();
            this.ocbDocType = new System.Windows.Forms.ComboBox();
            this.olaTitleDocType = new System.Windows.Forms.Label();
            this.oucSlipABB = new TeldeVan.Control.uPanelToggle();
            this.ocmAddABB = new System.Windows.Forms.Button();
            this.olaTitleABB = new System.Windows.Forms.Label();
            this.ogdDataABB = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.oucFullTax = new TeldeVan.Control.uPanelToggle();
            this.olaTitleFullTax = new System.Windows.Forms.Label();
            this.ogdDataFullTax = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.oucFileAttach = new TeldeVan.Control.uPanelToggle();
            this.ogdDataAttach = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.ocmAddAttach = new System.Windows.Forms.Button();
            this.olaTitleFileAttach = new System.Windows.Forms.Label();
            this.opnHDPage = new System.Windows.Forms.Panel();
            this.opbIcon = new System.Windows.Forms.PictureBox();
            this.olaTitle = new System.Windows.Forms.Label();
            this.opnTopButton = new System.Windows.Forms.FlowLayoutPanel();
            this.ocmApprove = new System.Windows.Forms.Button();
            this.ocmSave = new System.Windows.Forms.Button();
            this.ocmPrint = new System.Windows.Forms.Button();
            this.ocmCancel = new System.Windows.Forms.Button();
            this.ocmSchDoc = new System.Windows.Forms.Button();
            this.ocmNewDoc = new System.Windows.Forms.Button();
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
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnMenuT = new System.Windows.Forms.TableLayoutPanel();
            this.opnMenuB = new System.Windows.Forms.TableLayoutPanel();
            this.opnMenu = new System.Windows.Forms.TableLayoutPanel();
            this.ocmMenu = new System.Windows.Forms.Button();
            this.opnBody.SuspendLayout();
            this.opnLayout.SuspendLayout();
            this.opnLayoutRight.SuspendLayout();
            this.opnLayoutSummary.SuspendLayout();
            this.opnLayoutPdt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataPdt)).BeginInit();
            this.opnLayoutAddress.SuspendLayout();
            this.opnAddress1.SuspendLayout();
            this.opnLayoutAddr1V2.SuspendLayout();
            this.otaAdress.SuspendLayout();
            this.otaAddress1.SuspendLayout();
            this.otaAddress2.SuspendLayout();
            this.opnLayoutAddr1V1.SuspendLayout();
            this.opnAddress2.SuspendLayout();
            this.opnLayoutAddr2V2.SuspendLayout();
            this.opnLayoutAddr2V1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.oucPanelPin.SuspendLayout();
            this.opnLayoutLeft.SuspendLayout();
            this.oucDocument.SuspendLayout();
            this.oucSlipABB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataABB)).BeginInit();
            this.oucFullTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataFullTax)).BeginInit();
            this.oucFileAttach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataAttach)).BeginInit();
            this.opnHDPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbIcon)).BeginInit();
            this.opnTopButton.SuspendLayout();
            this.opnHDMenu.SuspendLayout();
            this.opnHDMenuBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).BeginInit();
            this.opnHDUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).BeginInit();
            this.opnPage.SuspendLayout();
            this.opnMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnBody
            // 
            this.opnBody.Controls.Add(this.opnLayout);
            this.opnBody.Controls.Add(this.opnHDPage);
            this.opnBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnBody.Location = new System.Drawing.Point(50, 50);
            this.opnBody.Name = "opnBody";
            this.opnBody.Size = new System.Drawing.Size(974, 699);
            this.opnBody.TabIndex = 22;
            // 
            // opnLayout
            // 
            this.opnLayout.ColumnCount = 2;
            this.opnLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayout.Controls.Add(this.opnLayoutRight, 1, 0);
            this.opnLayout.Controls.Add(this.oucPanelPin, 0, 0);
            this.opnLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayout.Location = new System.Drawing.Point(0, 50);
            this.opnLayout.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayout.Name = "opnLayout";
            this.opnLayout.RowCount = 1;
            this.opnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayout.Size = new System.Drawing.Size(974, 649);
            this.opnLayout.TabIndex = 6;
            // 
            // opnLayoutRight
            // 
            this.opnLayoutRight.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.opnLayoutRight.ColumnCount = 1;
            this.opnLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutRight.Controls.Add(this.opnLayoutSummary, 0, 2);
            this.opnLayoutRight.Controls.Add(this.opnLayoutPdt, 0, 1);
            this.opnLayoutRight.Controls.Add(this.opnLayoutAddress, 0, 0);
            this.opnLayoutRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutRight.Location = new System.Drawing.Point(300, 0);
            this.opnLayoutRight.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutRight.Name = "opnLayoutRight";
            this.opnLayoutRight.Padding = new System.Windows.Forms.Padding(5);
            this.opnLayoutRight.RowCount = 3;
            this.opnLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 370F));
            this.opnLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.opnLayoutRight.Size = new System.Drawing.Size(674, 649);
            this.opnLayoutRight.TabIndex = 6;
            // 
            // opnLayoutSummary
            // 
            this.opnLayoutSummary.ColumnCount = 3;
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutSummary.Controls.Add(this.olaTitleTotalAmt, 1, 0);
            this.opnLayoutSummary.Controls.Add(this.olaDisChg, 2, 1);
            this.opnLayoutSummary.Controls.Add(this.olaTitleDisChg, 1, 1);
            this.opnLayoutSummary.Controls.Add(this.olaTitleAfDisChg, 1, 2);
            this.opnLayoutSummary.Controls.Add(this.olaTotalAmt, 2, 0);
            this.opnLayoutSummary.Controls.Add(this.olaAfDisChg, 2, 2);
            this.opnLayoutSummary.Controls.Add(this.olaTitleRemark, 0, 0);
            this.opnLayoutSummary.Controls.Add(this.olaTitleTotalVat, 1, 3);
            this.opnLayoutSummary.Controls.Add(this.olaTotalVat, 2, 3);
            this.opnLayoutSummary.Controls.Add(this.otbGrandTxt, 0, 5);
            this.opnLayoutSummary.Controls.Add(this.otbRemark, 0, 1);
            this.opnLayoutSummary.Controls.Add(this.olaTitleNetAmtTotal, 1, 5);
            this.opnLayoutSummary.Controls.Add(this.olaTitleRnd, 1, 4);
            this.opnLayoutSummary.Controls.Add(this.olaNetAmtTotal, 2, 5);
            this.opnLayoutSummary.Controls.Add(this.olaRnd, 2, 4);
            this.opnLayoutSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutSummary.Location = new System.Drawing.Point(11, 488);
            this.opnLayoutSummary.Margin = new System.Windows.Forms.Padding(5);
            this.opnLayoutSummary.Name = "opnLayoutSummary";
            this.opnLayoutSummary.RowCount = 6;
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.opnLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.opnLayoutSummary.Size = new System.Drawing.Size(652, 150);
            this.opnLayoutSummary.TabIndex = 45;
            // 
            // olaTitleTotalAmt
            // 
            this.olaTitleTotalAmt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaTitleTotalAmt.AutoSize = true;
            this.olaTitleTotalAmt.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Bold);
            this.olaTitleTotalAmt.Location = new System.Drawing.Point(358, 1);
            this.olaTitleTotalAmt.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleTotalAmt.Name = "olaTitleTotalAmt";
            this.olaTitleTotalAmt.Size = new System.Drawing.Size(160, 28);
            this.olaTitleTotalAmt.TabIndex = 19;
            this.olaTitleTotalAmt.Text = "olaTitleTotalAmt";
            this.olaTitleTotalAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaDisChg
            // 
            this.olaDisChg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaDisChg.Location = new System.Drawing.Point(521, 30);
            this.olaDisChg.Margin = new System.Windows.Forms.Padding(0);
            this.olaDisChg.Name = "olaDisChg";
            this.olaDisChg.Size = new System.Drawing.Size(131, 23);
            this.olaDisChg.TabIndex = 41;
            this.olaDisChg.Text = "olaDisChg";
            this.olaDisChg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaTitleDisChg
            // 
            this.olaTitleDisChg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaTitleDisChg.AutoSize = true;
            this.olaTitleDisChg.Location = new System.Drawing.Point(358, 30);
            this.olaTitleDisChg.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleDisChg.Name = "olaTitleDisChg";
            this.olaTitleDisChg.Size = new System.Drawing.Size(130, 23);
            this.olaTitleDisChg.TabIndex = 36;
            this.olaTitleDisChg.Text = "olaTitleDisChg";
            this.olaTitleDisChg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleAfDisChg
            // 
            this.olaTitleAfDisChg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaTitleAfDisChg.AutoSize = true;
            this.olaTitleAfDisChg.Location = new System.Drawing.Point(358, 53);
            this.olaTitleAfDisChg.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleAfDisChg.Name = "olaTitleAfDisChg";
            this.olaTitleAfDisChg.Size = new System.Drawing.Size(149, 23);
            this.olaTitleAfDisChg.TabIndex = 38;
            this.olaTitleAfDisChg.Text = "olaTitleAfDisChg";
            this.olaTitleAfDisChg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTotalAmt
            // 
            this.olaTotalAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTotalAmt.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Bold);
            this.olaTotalAmt.Location = new System.Drawing.Point(521, 0);
            this.olaTotalAmt.Margin = new System.Windows.Forms.Padding(0);
            this.olaTotalAmt.Name = "olaTotalAmt";
            this.olaTotalAmt.Size = new System.Drawing.Size(131, 30);
            this.olaTotalAmt.TabIndex = 40;
            this.olaTotalAmt.Text = "olaTotalAmt";
            this.olaTotalAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaAfDisChg
            // 
            this.olaAfDisChg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaAfDisChg.Location = new System.Drawing.Point(521, 53);
            this.olaAfDisChg.Margin = new System.Windows.Forms.Padding(0);
            this.olaAfDisChg.Name = "olaAfDisChg";
            this.olaAfDisChg.Size = new System.Drawing.Size(131, 23);
            this.olaAfDisChg.TabIndex = 43;
            this.olaAfDisChg.Text = "olaAfDisChg";
            this.olaAfDisChg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaTitleRemark
            // 
            this.olaTitleRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleRemark.Location = new System.Drawing.Point(0, 3);
            this.olaTitleRemark.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleRemark.Name = "olaTitleRemark";
            this.olaTitleRemark.Size = new System.Drawing.Size(358, 24);
            this.olaTitleRemark.TabIndex = 16;
            this.olaTitleRemark.Text = "olaTitleRemark";
            this.olaTitleRemark.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // olaTitleTotalVat
            // 
            this.olaTitleTotalVat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaTitleTotalVat.AutoSize = true;
            this.olaTitleTotalVat.Location = new System.Drawing.Point(358, 76);
            this.olaTitleTotalVat.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleTotalVat.Name = "olaTitleTotalVat";
            this.olaTitleTotalVat.Size = new System.Drawing.Size(135, 23);
            this.olaTitleTotalVat.TabIndex = 39;
            this.olaTitleTotalVat.Text = "olaTitleTotalVat";
            this.olaTitleTotalVat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTotalVat
            // 
            this.olaTotalVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTotalVat.Location = new System.Drawing.Point(521, 76);
            this.olaTotalVat.Margin = new System.Windows.Forms.Padding(0);
            this.olaTotalVat.Name = "olaTotalVat";
            this.olaTotalVat.Size = new System.Drawing.Size(131, 23);
            this.olaTotalVat.TabIndex = 44;
            this.olaTotalVat.Text = "olaTotalVat";
            this.olaTotalVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // otbGrandTxt
            // 
            this.otbGrandTxt.BackColor = System.Drawing.Color.LightGray;
            this.otbGrandTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbGrandTxt.Location = new System.Drawing.Point(0, 122);
            this.otbGrandTxt.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbGrandTxt.Name = "otbGrandTxt";
            this.otbGrandTxt.ReadOnly = true;
            this.otbGrandTxt.Size = new System.Drawing.Size(353, 34);
            this.otbGrandTxt.TabIndex = 35;
            this.otbGrandTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // otbRemark
            // 
            this.otbRemark.BackColor = System.Drawing.SystemColors.Window;
            this.otbRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbRemark.Location = new System.Drawing.Point(0, 30);
            this.otbRemark.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbRemark.MaxLength = 200;
            this.otbRemark.Multiline = true;
            this.otbRemark.Name = "otbRemark";
            this.opnLayoutSummary.SetRowSpan(this.otbRemark, 4);
            this.otbRemark.Size = new System.Drawing.Size(353, 92);
            this.otbRemark.TabIndex = 34;
            // 
            // olaTitleNetAmtTotal
            // 
            this.olaTitleNetAmtTotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaTitleNetAmtTotal.AutoSize = true;
            this.olaTitleNetAmtTotal.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Bold);
            this.olaTitleNetAmtTotal.Location = new System.Drawing.Point(358, 122);
            this.olaTitleNetAmtTotal.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleNetAmtTotal.Name = "olaTitleNetAmtTotal";
            this.olaTitleNetAmtTotal.Size = new System.Drawing.Size(161, 28);
            this.olaTitleNetAmtTotal.TabIndex = 37;
            this.olaTitleNetAmtTotal.Text = "olaTitleNetAmtTotal";
            this.olaTitleNetAmtTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleRnd
            // 
            this.olaTitleRnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleRnd.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Bold);
            this.olaTitleRnd.Location = new System.Drawing.Point(358, 99);
            this.olaTitleRnd.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleRnd.Name = "olaTitleRnd";
            this.olaTitleRnd.Size = new System.Drawing.Size(163, 23);
            this.olaTitleRnd.TabIndex = 45;
            this.olaTitleRnd.Text = "olaTitleRnd";
            this.olaTitleRnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaNetAmtTotal
            // 
            this.olaNetAmtTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaNetAmtTotal.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Bold);
            this.olaNetAmtTotal.Location = new System.Drawing.Point(521, 122);
            this.olaNetAmtTotal.Margin = new System.Windows.Forms.Padding(0);
            this.olaNetAmtTotal.Name = "olaNetAmtTotal";
            this.olaNetAmtTotal.Size = new System.Drawing.Size(131, 28);
            this.olaNetAmtTotal.TabIndex = 42;
            this.olaNetAmtTotal.Text = "olaNetAmtTotal";
            this.olaNetAmtTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaRnd
            // 
            this.olaRnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaRnd.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Bold);
            this.olaRnd.Location = new System.Drawing.Point(521, 99);
            this.olaRnd.Margin = new System.Windows.Forms.Padding(0);
            this.olaRnd.Name = "olaRnd";
            this.olaRnd.Size = new System.Drawing.Size(131, 23);
            this.olaRnd.TabIndex = 45;
            this.olaRnd.Text = "olaRnd";
            this.olaRnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opnLayoutPdt
            // 
            this.opnLayoutPdt.ColumnCount = 3;
            this.opnLayoutPdt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.opnLayoutPdt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutPdt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.opnLayoutPdt.Controls.Add(this.olaTitleSchPdt, 0, 0);
            this.opnLayoutPdt.Controls.Add(this.otbSchPdt, 1, 0);
            this.opnLayoutPdt.Controls.Add(this.ocmSchPdt, 2, 0);
            this.opnLayoutPdt.Controls.Add(this.ogdDataPdt, 0, 1);
            this.opnLayoutPdt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutPdt.Location = new System.Drawing.Point(11, 382);
            this.opnLayoutPdt.Margin = new System.Windows.Forms.Padding(5);
            this.opnLayoutPdt.Name = "opnLayoutPdt";
            this.opnLayoutPdt.RowCount = 2;
            this.opnLayoutPdt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.opnLayoutPdt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutPdt.Size = new System.Drawing.Size(652, 95);
            this.opnLayoutPdt.TabIndex = 46;
            // 
            // olaTitleSchPdt
            // 
            this.olaTitleSchPdt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleSchPdt.Location = new System.Drawing.Point(0, 3);
            this.olaTitleSchPdt.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleSchPdt.Name = "olaTitleSchPdt";
            this.olaTitleSchPdt.Size = new System.Drawing.Size(135, 24);
            this.olaTitleSchPdt.TabIndex = 15;
            this.olaTitleSchPdt.Text = "olaTitleSchPdt";
            this.olaTitleSchPdt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.olaTitleSchPdt.Visible = false;
            // 
            // otbSchPdt
            // 
            this.otbSchPdt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.otbSchPdt.Location = new System.Drawing.Point(135, 0);
            this.otbSchPdt.Margin = new System.Windows.Forms.Padding(0);
            this.otbSchPdt.Name = "otbSchPdt";
            this.otbSchPdt.Size = new System.Drawing.Size(477, 34);
            this.otbSchPdt.TabIndex = 14;
            this.otbSchPdt.Visible = false;
            // 
            // ocmSchPdt
            // 
            this.ocmSchPdt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmSchPdt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchPdt.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchPdt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchPdt.FlatAppearance.BorderSize = 0;
            this.ocmSchPdt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchPdt.Location = new System.Drawing.Point(612, 0);
            this.ocmSchPdt.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchPdt.Name = "ocmSchPdt";
            this.ocmSchPdt.Size = new System.Drawing.Size(40, 29);
            this.ocmSchPdt.TabIndex = 16;
            this.ocmSchPdt.UseVisualStyleBackColor = false;
            this.ocmSchPdt.Visible = false;
            this.ocmSchPdt.Click += new System.EventHandler(this.ocmSchPdt_Click);
            // 
            // ogdDataPdt
            // 
            this.ogdDataPdt.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDataPdt.AllowEditing = false;
            this.ogdDataPdt.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDataPdt.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDataPdt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDataPdt.BackColor = System.Drawing.Color.White;
            this.ogdDataPdt.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataPdt.ColumnInfo = resources.GetString("ogdDataPdt.ColumnInfo");
            this.opnLayoutPdt.SetColumnSpan(this.ogdDataPdt, 3);
            this.ogdDataPdt.ExtendLastCol = true;
            this.ogdDataPdt.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDataPdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataPdt.Location = new System.Drawing.Point(0, 35);
            this.ogdDataPdt.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.ogdDataPdt.Name = "ogdDataPdt";
            this.ogdDataPdt.Rows.Count = 1;
            this.ogdDataPdt.Rows.MaxSize = 35;
            this.ogdDataPdt.Rows.MinSize = 35;
            this.ogdDataPdt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDataPdt.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.ogdDataPdt.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdDataPdt.Size = new System.Drawing.Size(652, 60);
            this.ogdDataPdt.StyleInfo = resources.GetString("ogdDataPdt.StyleInfo");
            this.ogdDataPdt.TabIndex = 17;
            this.ogdDataPdt.Resize += new System.EventHandler(this.ogdDataPdt_Resize);
            // 
            // opnLayoutAddress
            // 
            this.opnLayoutAddress.ColumnCount = 6;
            this.opnLayoutAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.opnLayoutAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.opnLayoutAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.opnLayoutAddress.Controls.Add(this.otbCstFax, 4, 5);
            this.opnLayoutAddress.Controls.Add(this.otbCstTel, 3, 5);
            this.opnLayoutAddress.Controls.Add(this.olaTitleCstFax, 4, 4);
            this.opnLayoutAddress.Controls.Add(this.olaTitleCstTel, 3, 4);
            this.opnLayoutAddress.Controls.Add(this.otbBchCode, 2, 5);
            this.opnLayoutAddress.Controls.Add(this.ocbStaHQ, 1, 5);
            this.opnLayoutAddress.Controls.Add(this.ocbBsnType, 0, 5);
            this.opnLayoutAddress.Controls.Add(this.olaTitleBsnType, 0, 4);
            this.opnLayoutAddress.Controls.Add(this.olaTitleBchCode, 2, 4);
            this.opnLayoutAddress.Controls.Add(this.olaTitleStaHQ, 1, 4);
            this.opnLayoutAddress.Controls.Add(this.olaTitleCstName, 0, 0);
            this.opnLayoutAddress.Controls.Add(this.olaTitleCstTaxName, 0, 2);
            this.opnLayoutAddress.Controls.Add(this.otbCstTaxName, 0, 3);
            this.opnLayoutAddress.Controls.Add(this.otbCstTaxID, 3, 3);
            this.opnLayoutAddress.Controls.Add(this.olaTitleCstTaxID, 3, 2);
            this.opnLayoutAddress.Controls.Add(this.ocmSchTaxAddr, 5, 3);
            this.opnLayoutAddress.Controls.Add(this.opnAddress1, 0, 6);
            this.opnLayoutAddress.Controls.Add(this.opnAddress2, 3, 6);
            this.opnLayoutAddress.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.opnLayoutAddress.Controls.Add(this.ocmSchCst, 5, 1);
            this.opnLayoutAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutAddress.Location = new System.Drawing.Point(11, 11);
            this.opnLayoutAddress.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.opnLayoutAddress.Name = "opnLayoutAddress";
            this.opnLayoutAddress.RowCount = 7;
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.opnLayoutAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.opnLayoutAddress.Size = new System.Drawing.Size(652, 365);
            this.opnLayoutAddress.TabIndex = 47;
            // 
            // otbCstFax
            // 
            this.opnLayoutAddress.SetColumnSpan(this.otbCstFax, 2);
            this.otbCstFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbCstFax.Location = new System.Drawing.Point(510, 139);
            this.otbCstFax.Margin = new System.Windows.Forms.Padding(0);
            this.otbCstFax.MaxLength = 20;
            this.otbCstFax.Name = "otbCstFax";
            this.otbCstFax.Size = new System.Drawing.Size(142, 34);
            this.otbCstFax.TabIndex = 26;
            // 
            // otbCstTel
            // 
            this.otbCstTel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbCstTel.Location = new System.Drawing.Point(360, 139);
            this.otbCstTel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbCstTel.MaxLength = 20;
            this.otbCstTel.Name = "otbCstTel";
            this.otbCstTel.Size = new System.Drawing.Size(145, 34);
            this.otbCstTel.TabIndex = 24;
            // 
            // olaTitleCstFax
            // 
            this.olaTitleCstFax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddress.SetColumnSpan(this.olaTitleCstFax, 2);
            this.olaTitleCstFax.Location = new System.Drawing.Point(510, 115);
            this.olaTitleCstFax.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleCstFax.Name = "olaTitleCstFax";
            this.olaTitleCstFax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.olaTitleCstFax.Size = new System.Drawing.Size(142, 21);
            this.olaTitleCstFax.TabIndex = 30;
            this.olaTitleCstFax.Text = "olaTitleCstFax";
            this.olaTitleCstFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleCstTel
            // 
            this.olaTitleCstTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleCstTel.Location = new System.Drawing.Point(360, 115);
            this.olaTitleCstTel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleCstTel.Name = "olaTitleCstTel";
            this.olaTitleCstTel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.olaTitleCstTel.Size = new System.Drawing.Size(150, 21);
            this.olaTitleCstTel.TabIndex = 29;
            this.olaTitleCstTel.Text = "olaTitleCstTel";
            this.olaTitleCstTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbBchCode
            // 
            this.otbBchCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbBchCode.Location = new System.Drawing.Point(240, 139);
            this.otbBchCode.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.otbBchCode.MaxLength = 5;
            this.otbBchCode.Name = "otbBchCode";
            this.otbBchCode.Size = new System.Drawing.Size(110, 34);
            this.otbBchCode.TabIndex = 35;
            // 
            // ocbStaHQ
            // 
            this.ocbStaHQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ocbStaHQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbStaHQ.FormattingEnabled = true;
            this.ocbStaHQ.Location = new System.Drawing.Point(120, 139);
            this.ocbStaHQ.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ocbStaHQ.Name = "ocbStaHQ";
            this.ocbStaHQ.Size = new System.Drawing.Size(115, 36);
            this.ocbStaHQ.TabIndex = 25;
            this.ocbStaHQ.SelectedIndexChanged += new System.EventHandler(this.ocbStaHQ_SelectedIndexChanged);
            // 
            // ocbBsnType
            // 
            this.ocbBsnType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ocbBsnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbBsnType.FormattingEnabled = true;
            this.ocbBsnType.Location = new System.Drawing.Point(0, 139);
            this.ocbBsnType.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ocbBsnType.Name = "ocbBsnType";
            this.ocbBsnType.Size = new System.Drawing.Size(115, 36);
            this.ocbBsnType.TabIndex = 21;
            this.ocbBsnType.SelectedIndexChanged += new System.EventHandler(this.ocbBsnType_SelectedIndexChanged);
            // 
            // olaTitleBsnType
            // 
            this.olaTitleBsnType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.olaTitleBsnType.Location = new System.Drawing.Point(0, 115);
            this.olaTitleBsnType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleBsnType.Name = "olaTitleBsnType";
            this.olaTitleBsnType.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.olaTitleBsnType.Size = new System.Drawing.Size(92, 21);
            this.olaTitleBsnType.TabIndex = 20;
            this.olaTitleBsnType.Text = "olaTitleBsnType";
            this.olaTitleBsnType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleBchCode
            // 
            this.olaTitleBchCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleBchCode.Location = new System.Drawing.Point(240, 115);
            this.olaTitleBchCode.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleBchCode.Name = "olaTitleBchCode";
            this.olaTitleBchCode.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.olaTitleBchCode.Size = new System.Drawing.Size(120, 21);
            this.olaTitleBchCode.TabIndex = 28;
            this.olaTitleBchCode.Text = "olaTitleBchCode";
            this.olaTitleBchCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleStaHQ
            // 
            this.olaTitleStaHQ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleStaHQ.Location = new System.Drawing.Point(120, 115);
            this.olaTitleStaHQ.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleStaHQ.Name = "olaTitleStaHQ";
            this.olaTitleStaHQ.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.olaTitleStaHQ.Size = new System.Drawing.Size(120, 21);
            this.olaTitleStaHQ.TabIndex = 37;
            this.olaTitleStaHQ.Text = "olaTitleStaHQ";
            this.olaTitleStaHQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleCstName
            // 
            this.opnLayoutAddress.SetColumnSpan(this.olaTitleCstName, 2);
            this.olaTitleCstName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleCstName.Location = new System.Drawing.Point(0, 3);
            this.olaTitleCstName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleCstName.Name = "olaTitleCstName";
            this.olaTitleCstName.Size = new System.Drawing.Size(240, 21);
            this.olaTitleCstName.TabIndex = 1;
            this.olaTitleCstName.Text = "olaTitleCstName";
            this.olaTitleCstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleCstTaxName
            // 
            this.olaTitleCstTaxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddress.SetColumnSpan(this.olaTitleCstTaxName, 2);
            this.olaTitleCstTaxName.Location = new System.Drawing.Point(0, 59);
            this.olaTitleCstTaxName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleCstTaxName.Name = "olaTitleCstTaxName";
            this.olaTitleCstTaxName.Size = new System.Drawing.Size(240, 21);
            this.olaTitleCstTaxName.TabIndex = 15;
            this.olaTitleCstTaxName.Text = "olaTitleCstTaxName";
            this.olaTitleCstTaxName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbCstTaxName
            // 
            this.opnLayoutAddress.SetColumnSpan(this.otbCstTaxName, 3);
            this.otbCstTaxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbCstTaxName.Location = new System.Drawing.Point(0, 83);
            this.otbCstTaxName.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.otbCstTaxName.MaxLength = 200;
            this.otbCstTaxName.Name = "otbCstTaxName";
            this.otbCstTaxName.Size = new System.Drawing.Size(350, 34);
            this.otbCstTaxName.TabIndex = 16;
            // 
            // otbCstTaxID
            // 
            this.opnLayoutAddress.SetColumnSpan(this.otbCstTaxID, 2);
            this.otbCstTaxID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbCstTaxID.Location = new System.Drawing.Point(360, 83);
            this.otbCstTaxID.Margin = new System.Windows.Forms.Padding(0);
            this.otbCstTaxID.MaxLength = 20;
            this.otbCstTaxID.Name = "otbCstTaxID";
            this.otbCstTaxID.Size = new System.Drawing.Size(240, 34);
            this.otbCstTaxID.TabIndex = 18;
            this.otbCstTaxID.TextChanged += new System.EventHandler(this.otbCstTaxID_TextChanged);
            // 
            // olaTitleCstTaxID
            // 
            this.olaTitleCstTaxID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddress.SetColumnSpan(this.olaTitleCstTaxID, 2);
            this.olaTitleCstTaxID.Location = new System.Drawing.Point(360, 59);
            this.olaTitleCstTaxID.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleCstTaxID.Name = "olaTitleCstTaxID";
            this.olaTitleCstTaxID.Size = new System.Drawing.Size(240, 21);
            this.olaTitleCstTaxID.TabIndex = 19;
            this.olaTitleCstTaxID.Text = "olaTitleCstTaxNo";
            this.olaTitleCstTaxID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmSchTaxAddr
            // 
            this.ocmSchTaxAddr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmSchTaxAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchTaxAddr.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchTaxAddr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchTaxAddr.FlatAppearance.BorderSize = 0;
            this.ocmSchTaxAddr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchTaxAddr.Location = new System.Drawing.Point(600, 83);
            this.ocmSchTaxAddr.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchTaxAddr.Name = "ocmSchTaxAddr";
            this.ocmSchTaxAddr.Size = new System.Drawing.Size(51, 29);
            this.ocmSchTaxAddr.TabIndex = 19;
            this.ocmSchTaxAddr.UseVisualStyleBackColor = false;
            this.ocmSchTaxAddr.Click += new System.EventHandler(this.ocmSchTaxAddr_Click);
            // 
            // opnAddress1
            // 
            this.opnLayoutAddress.SetColumnSpan(this.opnAddress1, 3);
            this.opnAddress1.Controls.Add(this.opnLayoutAddr1V2);
            this.opnAddress1.Controls.Add(this.opnLayoutAddr1V1);
            this.opnAddress1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnAddress1.Location = new System.Drawing.Point(0, 168);
            this.opnAddress1.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.opnAddress1.Name = "opnAddress1";
            this.opnAddress1.Size = new System.Drawing.Size(350, 197);
            this.opnAddress1.TabIndex = 38;
            // 
            // opnLayoutAddr1V2
            // 
            this.opnLayoutAddr1V2.ColumnCount = 2;
            this.opnLayoutAddr1V2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddr1V2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.opnLayoutAddr1V2.Controls.Add(this.olaTitleAddr2V2, 1, 0);
            this.opnLayoutAddr1V2.Controls.Add(this.olaTitleAddr1V2, 0, 0);
            this.opnLayoutAddr1V2.Controls.Add(this.otaAdress, 0, 1);
            this.opnLayoutAddr1V2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutAddr1V2.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutAddr1V2.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddr1V2.Name = "opnLayoutAddr1V2";
            this.opnLayoutAddr1V2.RowCount = 2;
            this.opnLayoutAddr1V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.opnLayoutAddr1V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddr1V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.opnLayoutAddr1V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.opnLayoutAddr1V2.Size = new System.Drawing.Size(350, 197);
            this.opnLayoutAddr1V2.TabIndex = 0;
            // 
            // olaTitleAddr2V2
            // 
            this.olaTitleAddr2V2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleAddr2V2.Location = new System.Drawing.Point(203, 0);
            this.olaTitleAddr2V2.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleAddr2V2.Name = "olaTitleAddr2V2";
            this.olaTitleAddr2V2.Size = new System.Drawing.Size(147, 8);
            this.olaTitleAddr2V2.TabIndex = 32;
            this.olaTitleAddr2V2.Text = "olaTitleAddr2V2";
            this.olaTitleAddr2V2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaTitleAddr2V2.Visible = false;
            // 
            // olaTitleAddr1V2
            // 
            this.olaTitleAddr1V2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleAddr1V2.Location = new System.Drawing.Point(0, 0);
            this.olaTitleAddr1V2.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleAddr1V2.Name = "olaTitleAddr1V2";
            this.olaTitleAddr1V2.Size = new System.Drawing.Size(203, 8);
            this.olaTitleAddr1V2.TabIndex = 31;
            this.olaTitleAddr1V2.Text = "olaTitleAddr1V2";
            this.olaTitleAddr1V2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.olaTitleAddr1V2.Visible = false;
            // 
            // otaAdress
            // 
            this.opnLayoutAddr1V2.SetColumnSpan(this.otaAdress, 2);
            this.otaAdress.Controls.Add(this.otaAddress1);
            this.otaAdress.Controls.Add(this.otaAddress2);
            this.otaAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otaAdress.Location = new System.Drawing.Point(3, 11);
            this.otaAdress.Name = "otaAdress";
            this.otaAdress.SelectedIndex = 0;
            this.otaAdress.Size = new System.Drawing.Size(344, 183);
            this.otaAdress.TabIndex = 32;
            // 
            // otaAddress1
            // 
            this.otaAddress1.Controls.Add(this.otbCstAddr);
            this.otaAddress1.Location = new System.Drawing.Point(4, 37);
            this.otaAddress1.Name = "otaAddress1";
            this.otaAddress1.Padding = new System.Windows.Forms.Padding(3);
            this.otaAddress1.Size = new System.Drawing.Size(336, 142);
            this.otaAddress1.TabIndex = 0;
            this.otaAddress1.Text = "otaAddress1";
            this.otaAddress1.UseVisualStyleBackColor = true;
            // 
            // otbCstAddr
            // 
            this.otbCstAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbCstAddr.Location = new System.Drawing.Point(3, 3);
            this.otbCstAddr.Multiline = true;
            this.otbCstAddr.Name = "otbCstAddr";
            this.otbCstAddr.Size = new System.Drawing.Size(330, 136);
            this.otbCstAddr.TabIndex = 32;
            // 
            // otaAddress2
            // 
            this.otaAddress2.Controls.Add(this.otbCstAddr2);
            this.otaAddress2.Location = new System.Drawing.Point(4, 37);
            this.otaAddress2.Name = "otaAddress2";
            this.otaAddress2.Padding = new System.Windows.Forms.Padding(3);
            this.otaAddress2.Size = new System.Drawing.Size(336, 142);
            this.otaAddress2.TabIndex = 1;
            this.otaAddress2.Text = "otaAddress2";
            this.otaAddress2.UseVisualStyleBackColor = true;
            // 
            // otbCstAddr2
            // 
            this.otbCstAddr2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbCstAddr2.Location = new System.Drawing.Point(3, 3);
            this.otbCstAddr2.Multiline = true;
            this.otbCstAddr2.Name = "otbCstAddr2";
            this.otbCstAddr2.Size = new System.Drawing.Size(330, 136);
            this.otbCstAddr2.TabIndex = 44;
            // 
            // opnLayoutAddr1V1
            // 
            this.opnLayoutAddr1V1.ColumnCount = 3;
            this.opnLayoutAddr1V1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutAddr1V1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddr1V1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutAddr1V1.Controls.Add(this.olaAddV1No, 0, 0);
            this.opnLayoutAddr1V1.Controls.Add(this.otbAddV1No, 1, 0);
            this.opnLayoutAddr1V1.Controls.Add(this.olaAddV1Soi, 0, 1);
            this.opnLayoutAddr1V1.Controls.Add(this.otbAddV1Soi, 1, 1);
            this.opnLayoutAddr1V1.Controls.Add(this.olaAddV1PvnCode, 0, 2);
            this.opnLayoutAddr1V1.Controls.Add(this.otbAddV1PvnCode, 1, 2);
            this.opnLayoutAddr1V1.Controls.Add(this.ocmSchPvn, 2, 2);
            this.opnLayoutAddr1V1.Controls.Add(this.olaAddV1SubDist, 0, 3);
            this.opnLayoutAddr1V1.Controls.Add(this.otbAddV1SubDist, 1, 3);
            this.opnLayoutAddr1V1.Controls.Add(this.ocmSchSubDis, 2, 3);
            this.opnLayoutAddr1V1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutAddr1V1.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutAddr1V1.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddr1V1.Name = "opnLayoutAddr1V1";
            this.opnLayoutAddr1V1.RowCount = 4;
            this.opnLayoutAddr1V1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddr1V1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddr1V1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddr1V1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddr1V1.Size = new System.Drawing.Size(350, 197);
            this.opnLayoutAddr1V1.TabIndex = 1;
            // 
            // olaAddV1No
            // 
            this.olaAddV1No.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaAddV1No.Location = new System.Drawing.Point(0, 16);
            this.olaAddV1No.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1No.Name = "olaAddV1No";
            this.olaAddV1No.Size = new System.Drawing.Size(130, 17);
            this.olaAddV1No.TabIndex = 40;
            this.olaAddV1No.Text = "olaAddV1No";
            this.olaAddV1No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1No
            // 
            this.otbAddV1No.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddr1V1.SetColumnSpan(this.otbAddV1No, 2);
            this.otbAddV1No.Location = new System.Drawing.Point(130, 7);
            this.otbAddV1No.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1No.MaxLength = 30;
            this.otbAddV1No.Name = "otbAddV1No";
            this.otbAddV1No.Size = new System.Drawing.Size(220, 34);
            this.otbAddV1No.TabIndex = 33;
            // 
            // olaAddV1Soi
            // 
            this.olaAddV1Soi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaAddV1Soi.Location = new System.Drawing.Point(0, 65);
            this.olaAddV1Soi.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1Soi.Name = "olaAddV1Soi";
            this.olaAddV1Soi.Size = new System.Drawing.Size(130, 17);
            this.olaAddV1Soi.TabIndex = 42;
            this.olaAddV1Soi.Text = "olaAddV1Soi";
            this.olaAddV1Soi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1Soi
            // 
            this.otbAddV1Soi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddr1V1.SetColumnSpan(this.otbAddV1Soi, 2);
            this.otbAddV1Soi.Location = new System.Drawing.Point(130, 56);
            this.otbAddV1Soi.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Soi.MaxLength = 30;
            this.otbAddV1Soi.Name = "otbAddV1Soi";
            this.otbAddV1Soi.Size = new System.Drawing.Size(220, 34);
            this.otbAddV1Soi.TabIndex = 37;
            // 
            // olaAddV1PvnCode
            // 
            this.olaAddV1PvnCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaAddV1PvnCode.Location = new System.Drawing.Point(0, 114);
            this.olaAddV1PvnCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1PvnCode.Name = "olaAddV1PvnCode";
            this.olaAddV1PvnCode.Size = new System.Drawing.Size(130, 17);
            this.olaAddV1PvnCode.TabIndex = 46;
            this.olaAddV1PvnCode.Text = "olaAddV1PvnCode";
            this.olaAddV1PvnCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1PvnCode
            // 
            this.otbAddV1PvnCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1PvnCode.Location = new System.Drawing.Point(130, 105);
            this.otbAddV1PvnCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1PvnCode.Name = "otbAddV1PvnCode";
            this.otbAddV1PvnCode.ReadOnly = true;
            this.otbAddV1PvnCode.Size = new System.Drawing.Size(180, 34);
            this.otbAddV1PvnCode.TabIndex = 34;
            // 
            // ocmSchPvn
            // 
            this.ocmSchPvn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmSchPvn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchPvn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchPvn.FlatAppearance.BorderSize = 0;
            this.ocmSchPvn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchPvn.Location = new System.Drawing.Point(310, 114);
            this.ocmSchPvn.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchPvn.Name = "ocmSchPvn";
            this.ocmSchPvn.Size = new System.Drawing.Size(40, 17);
            this.ocmSchPvn.TabIndex = 49;
            this.ocmSchPvn.UseVisualStyleBackColor = false;
            this.ocmSchPvn.Click += new System.EventHandler(this.ocmSchPvt_Click);
            // 
            // olaAddV1SubDist
            // 
            this.olaAddV1SubDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaAddV1SubDist.Location = new System.Drawing.Point(0, 162);
            this.olaAddV1SubDist.Margin = new System.Windows.Forms.Padding(0);
            this.olaAddV1SubDist.Name = "olaAddV1SubDist";
            this.olaAddV1SubDist.Size = new System.Drawing.Size(130, 19);
            this.olaAddV1SubDist.TabIndex = 44;
            this.olaAddV1SubDist.Text = "olaAddV1SubDist";
            this.olaAddV1SubDist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1SubDist
            // 
            this.otbAddV1SubDist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1SubDist.Location = new System.Drawing.Point(130, 155);
            this.otbAddV1SubDist.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1SubDist.Name = "otbAddV1SubDist";
            this.otbAddV1SubDist.ReadOnly = true;
            this.otbAddV1SubDist.Size = new System.Drawing.Size(180, 34);
            this.otbAddV1SubDist.TabIndex = 35;
            // 
            // ocmSchSubDis
            // 
            this.ocmSchSubDis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmSchSubDis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchSubDis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchSubDis.FlatAppearance.BorderSize = 0;
            this.ocmSchSubDis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchSubDis.Location = new System.Drawing.Point(310, 162);
            this.ocmSchSubDis.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchSubDis.Name = "ocmSchSubDis";
            this.ocmSchSubDis.Size = new System.Drawing.Size(40, 19);
            this.ocmSchSubDis.TabIndex = 48;
            this.ocmSchSubDis.UseVisualStyleBackColor = false;
            this.ocmSchSubDis.Click += new System.EventHandler(this.ocmSchSDis_Click);
            // 
            // opnAddress2
            // 
            this.opnLayoutAddress.SetColumnSpan(this.opnAddress2, 3);
            this.opnAddress2.Controls.Add(this.opnLayoutAddr2V2);
            this.opnAddress2.Controls.Add(this.opnLayoutAddr2V1);
            this.opnAddress2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnAddress2.Location = new System.Drawing.Point(360, 168);
            this.opnAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.opnAddress2.Name = "opnAddress2";
            this.opnAddress2.Size = new System.Drawing.Size(292, 197);
            this.opnAddress2.TabIndex = 39;
            // 
            // opnLayoutAddr2V2
            // 
            this.opnLayoutAddr2V2.ColumnCount = 2;
            this.opnLayoutAddr2V2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddr2V2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.opnLayoutAddr2V2.Controls.Add(this.olaTitlePostalCode, 0, 0);
            this.opnLayoutAddr2V2.Controls.Add(this.otbPostalCode, 0, 1);
            this.opnLayoutAddr2V2.Controls.Add(this.otbCountryCode, 0, 3);
            this.opnLayoutAddr2V2.Controls.Add(this.olaTitleCountryCode, 0, 2);
            this.opnLayoutAddr2V2.Controls.Add(this.ocmSchCountry, 1, 3);
            this.opnLayoutAddr2V2.Controls.Add(this.olaTitleEmail, 0, 4);
            this.opnLayoutAddr2V2.Controls.Add(this.otbEmail, 0, 5);
            this.opnLayoutAddr2V2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutAddr2V2.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutAddr2V2.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddr2V2.Name = "opnLayoutAddr2V2";
            this.opnLayoutAddr2V2.RowCount = 6;
            this.opnLayoutAddr2V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.opnLayoutAddr2V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.opnLayoutAddr2V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.opnLayoutAddr2V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.opnLayoutAddr2V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.opnLayoutAddr2V2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.opnLayoutAddr2V2.Size = new System.Drawing.Size(292, 197);
            this.opnLayoutAddr2V2.TabIndex = 1;
            // 
            // olaTitlePostalCode
            // 
            this.olaTitlePostalCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.olaTitlePostalCode.AutoSize = true;
            this.olaTitlePostalCode.Location = new System.Drawing.Point(3, 6);
            this.olaTitlePostalCode.Name = "olaTitlePostalCode";
            this.olaTitlePostalCode.Size = new System.Drawing.Size(164, 28);
            this.olaTitlePostalCode.TabIndex = 42;
            this.olaTitlePostalCode.Text = "olaTitlePostalCode";
            // 
            // otbPostalCode
            // 
            this.opnLayoutAddr2V2.SetColumnSpan(this.otbPostalCode, 2);
            this.otbPostalCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbPostalCode.Location = new System.Drawing.Point(3, 37);
            this.otbPostalCode.MaxLength = 5;
            this.otbPostalCode.Name = "otbPostalCode";
            this.otbPostalCode.Size = new System.Drawing.Size(286, 34);
            this.otbPostalCode.TabIndex = 43;
            // 
            // otbCountryCode
            // 
            this.otbCountryCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbCountryCode.Location = new System.Drawing.Point(3, 96);
            this.otbCountryCode.MaxLength = 10;
            this.otbCountryCode.Name = "otbCountryCode";
            this.otbCountryCode.ReadOnly = true;
            this.otbCountryCode.Size = new System.Drawing.Size(234, 34);
            this.otbCountryCode.TabIndex = 45;
            // 
            // olaTitleCountryCode
            // 
            this.olaTitleCountryCode.AutoSize = true;
            this.olaTitleCountryCode.Location = new System.Drawing.Point(3, 69);
            this.olaTitleCountryCode.Name = "olaTitleCountryCode";
            this.olaTitleCountryCode.Size = new System.Drawing.Size(183, 24);
            this.olaTitleCountryCode.TabIndex = 44;
            this.olaTitleCountryCode.Text = "olaTitleCountryCode";
            // 
            // ocmSchCountry
            // 
            this.ocmSchCountry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ocmSchCountry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchCountry.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchCountry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchCountry.FlatAppearance.BorderSize = 0;
            this.ocmSchCountry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchCountry.Location = new System.Drawing.Point(240, 97);
            this.ocmSchCountry.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchCountry.Name = "ocmSchCountry";
            this.ocmSchCountry.Size = new System.Drawing.Size(51, 29);
            this.ocmSchCountry.TabIndex = 14;
            this.ocmSchCountry.UseVisualStyleBackColor = false;
            this.ocmSchCountry.Click += new System.EventHandler(this.ocmSchCountry_Click);
            // 
            // olaTitleEmail
            // 
            this.olaTitleEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.olaTitleEmail.AutoSize = true;
            this.olaTitleEmail.Location = new System.Drawing.Point(3, 130);
            this.olaTitleEmail.Name = "olaTitleEmail";
            this.olaTitleEmail.Size = new System.Drawing.Size(115, 26);
            this.olaTitleEmail.TabIndex = 42;
            this.olaTitleEmail.Text = "olaTitleEmail";
            // 
            // otbEmail
            // 
            this.opnLayoutAddr2V2.SetColumnSpan(this.otbEmail, 2);
            this.otbEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otbEmail.Location = new System.Drawing.Point(3, 159);
            this.otbEmail.MaxLength = 100;
            this.otbEmail.Name = "otbEmail";
            this.otbEmail.Size = new System.Drawing.Size(286, 34);
            this.otbEmail.TabIndex = 46;
            // 
            // opnLayoutAddr2V1
            // 
            this.opnLayoutAddr2V1.ColumnCount = 3;
            this.opnLayoutAddr2V1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutAddr2V1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opnLayoutAddr2V1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnLayoutAddr2V1.Controls.Add(this.olaAddV1Village, 0, 0);
            this.opnLayoutAddr2V1.Controls.Add(this.otbAddV1Village, 1, 0);
            this.opnLayoutAddr2V1.Controls.Add(this.olaAddV1Road, 0, 1);
            this.opnLayoutAddr2V1.Controls.Add(this.otbAddV1Road, 1, 1);
            this.opnLayoutAddr2V1.Controls.Add(this.olaAddV1DstCode, 0, 2);
            this.opnLayoutAddr2V1.Controls.Add(this.otbAddV1DstCode, 1, 2);
            this.opnLayoutAddr2V1.Controls.Add(this.ocmSchDst, 2, 2);
            this.opnLayoutAddr2V1.Controls.Add(this.olaAddV1PostCode, 0, 3);
            this.opnLayoutAddr2V1.Controls.Add(this.otbAddV1PostCode, 1, 3);
            this.opnLayoutAddr2V1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnLayoutAddr2V1.Location = new System.Drawing.Point(0, 0);
            this.opnLayoutAddr2V1.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutAddr2V1.Name = "opnLayoutAddr2V1";
            this.opnLayoutAddr2V1.RowCount = 4;
            this.opnLayoutAddr2V1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddr2V1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddr2V1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddr2V1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.opnLayoutAddr2V1.Size = new System.Drawing.Size(292, 197);
            this.opnLayoutAddr2V1.TabIndex = 0;
            // 
            // olaAddV1Village
            // 
            this.olaAddV1Village.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaAddV1Village.Location = new System.Drawing.Point(5, 16);
            this.olaAddV1Village.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.olaAddV1Village.Name = "olaAddV1Village";
            this.olaAddV1Village.Size = new System.Drawing.Size(125, 17);
            this.olaAddV1Village.TabIndex = 41;
            this.olaAddV1Village.Text = "olaAddV1Village";
            this.olaAddV1Village.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1Village
            // 
            this.otbAddV1Village.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddr2V1.SetColumnSpan(this.otbAddV1Village, 2);
            this.otbAddV1Village.Location = new System.Drawing.Point(130, 7);
            this.otbAddV1Village.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Village.MaxLength = 70;
            this.otbAddV1Village.Name = "otbAddV1Village";
            this.otbAddV1Village.Size = new System.Drawing.Size(162, 34);
            this.otbAddV1Village.TabIndex = 36;
            // 
            // olaAddV1Road
            // 
            this.olaAddV1Road.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaAddV1Road.Location = new System.Drawing.Point(5, 65);
            this.olaAddV1Road.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.olaAddV1Road.Name = "olaAddV1Road";
            this.olaAddV1Road.Size = new System.Drawing.Size(125, 17);
            this.olaAddV1Road.TabIndex = 43;
            this.olaAddV1Road.Text = "olaAddV1Road";
            this.olaAddV1Road.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1Road
            // 
            this.otbAddV1Road.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddr2V1.SetColumnSpan(this.otbAddV1Road, 2);
            this.otbAddV1Road.Location = new System.Drawing.Point(130, 56);
            this.otbAddV1Road.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1Road.MaxLength = 30;
            this.otbAddV1Road.Name = "otbAddV1Road";
            this.otbAddV1Road.Size = new System.Drawing.Size(162, 34);
            this.otbAddV1Road.TabIndex = 38;
            // 
            // olaAddV1DstCode
            // 
            this.olaAddV1DstCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaAddV1DstCode.Location = new System.Drawing.Point(5, 114);
            this.olaAddV1DstCode.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.olaAddV1DstCode.Name = "olaAddV1DstCode";
            this.olaAddV1DstCode.Size = new System.Drawing.Size(125, 17);
            this.olaAddV1DstCode.TabIndex = 45;
            this.olaAddV1DstCode.Text = "olaAddV1DstCode";
            this.olaAddV1DstCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1DstCode
            // 
            this.otbAddV1DstCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.otbAddV1DstCode.Location = new System.Drawing.Point(130, 105);
            this.otbAddV1DstCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1DstCode.Name = "otbAddV1DstCode";
            this.otbAddV1DstCode.ReadOnly = true;
            this.otbAddV1DstCode.Size = new System.Drawing.Size(122, 34);
            this.otbAddV1DstCode.TabIndex = 32;
            // 
            // ocmSchDst
            // 
            this.ocmSchDst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmSchDst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchDst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchDst.FlatAppearance.BorderSize = 0;
            this.ocmSchDst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchDst.Location = new System.Drawing.Point(252, 114);
            this.ocmSchDst.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchDst.Name = "ocmSchDst";
            this.ocmSchDst.Size = new System.Drawing.Size(40, 17);
            this.ocmSchDst.TabIndex = 49;
            this.ocmSchDst.UseVisualStyleBackColor = false;
            this.ocmSchDst.Click += new System.EventHandler(this.ocmSchDis_Click);
            // 
            // olaAddV1PostCode
            // 
            this.olaAddV1PostCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.olaAddV1PostCode.Location = new System.Drawing.Point(5, 162);
            this.olaAddV1PostCode.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.olaAddV1PostCode.Name = "olaAddV1PostCode";
            this.olaAddV1PostCode.Size = new System.Drawing.Size(125, 19);
            this.olaAddV1PostCode.TabIndex = 47;
            this.olaAddV1PostCode.Text = "olaAddV1PostCode";
            this.olaAddV1PostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otbAddV1PostCode
            // 
            this.otbAddV1PostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutAddr2V1.SetColumnSpan(this.otbAddV1PostCode, 2);
            this.otbAddV1PostCode.Location = new System.Drawing.Point(130, 155);
            this.otbAddV1PostCode.Margin = new System.Windows.Forms.Padding(0);
            this.otbAddV1PostCode.MaxLength = 5;
            this.otbAddV1PostCode.Name = "otbAddV1PostCode";
            this.otbAddV1PostCode.Size = new System.Drawing.Size(162, 34);
            this.otbAddV1PostCode.TabIndex = 39;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.opnLayoutAddress.SetColumnSpan(this.tableLayoutPanel1, 5);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.otbCstName, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 27);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 29);
            this.tableLayoutPanel1.TabIndex = 41;
            // 
            // otbCstName
            // 
            this.otbCstName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbCstName.BackColor = System.Drawing.Color.Gainsboro;
            this.otbCstName.Location = new System.Drawing.Point(0, 0);
            this.otbCstName.Margin = new System.Windows.Forms.Padding(0);
            this.otbCstName.Name = "otbCstName";
            this.otbCstName.Size = new System.Drawing.Size(600, 34);
            this.otbCstName.TabIndex = 13;
            // 
            // ocmSchCst
            // 
            this.ocmSchCst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ocmSchCst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmSchCst.BackgroundImage = global::TeldeVan.Properties.Resources.SearchW_32;
            this.ocmSchCst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ocmSchCst.FlatAppearance.BorderSize = 0;
            this.ocmSchCst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchCst.Location = new System.Drawing.Point(600, 27);
            this.ocmSchCst.Margin = new System.Windows.Forms.Padding(0);
            this.ocmSchCst.Name = "ocmSchCst";
            this.ocmSchCst.Size = new System.Drawing.Size(51, 29);
            this.ocmSchCst.TabIndex = 14;
            this.ocmSchCst.UseVisualStyleBackColor = false;
            this.ocmSchCst.Click += new System.EventHandler(this.ocmSchCst_Click);
            // 
            // oucPanelPin
            // 
            this.oucPanelPin.BackColor = System.Drawing.SystemColors.Control;
            this.oucPanelPin.Controls.Add(this.opnLayoutLeft);
            this.oucPanelPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oucPanelPin.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.oucPanelPin.Location = new System.Drawing.Point(0, 0);
            this.oucPanelPin.Margin = new System.Windows.Forms.Padding(0);
            this.oucPanelPin.Name = "oucPanelPin";
            this.oucPanelPin.Size = new System.Drawing.Size(300, 649);
            this.oucPanelPin.TabIndex = 7;
            this.oucPanelPin.tW_Text = "olaTabPinTitle";
            // 
            // opnLayoutLeft
            // 
            this.opnLayoutLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opnLayoutLeft.AutoScroll = true;
            this.opnLayoutLeft.BackColor = System.Drawing.Color.White;
            this.opnLayoutLeft.Controls.Add(this.oucDocument);
            this.opnLayoutLeft.Controls.Add(this.oucSlipABB);
            this.opnLayoutLeft.Controls.Add(this.oucFullTax);
            this.opnLayoutLeft.Controls.Add(this.oucFileAttach);
            this.opnLayoutLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.opnLayoutLeft.Location = new System.Drawing.Point(0, 30);
            this.opnLayoutLeft.Margin = new System.Windows.Forms.Padding(0);
            this.opnLayoutLeft.Name = "opnLayoutLeft";
            this.opnLayoutLeft.Size = new System.Drawing.Size(300, 624);
            this.opnLayoutLeft.TabIndex = 8;
            this.opnLayoutLeft.WrapContents = false;
            // 
            // oucDocument
            // 
            this.oucDocument.AutoSize = true;
            this.oucDocument.BackColor = System.Drawing.Color.White;
            this.oucDocument.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oucDocument.bW_Open = true;
            this.oucDocument.Controls.Add(this.otbDocDate);
            this.oucDocument.Controls.Add(this.otbDocTime);
            this.oucDocument.Controls.Add(this.olaTitleDocTime);
            this.oucDocument.Controls.Add(this.olaTitleDocDate);
            this.oucDocument.Controls.Add(this.olaStaDoc);
            this.oucDocument.Controls.Add(this.olaTitleDocNo);
            this.oucDocument.Controls.Add(this.olaTitleStaDoc);
            this.oucDocument.Controls.Add(this.otbDocNo);
            this.oucDocument.Controls.Add(this.ocbDocType);
            this.oucDocument.Controls.Add(this.olaTitleDocType);
            this.oucDocument.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.oucDocument.Location = new System.Drawing.Point(5, 5);
            this.oucDocument.Margin = new System.Windows.Forms.Padding(5);
            this.oucDocument.Name = "oucDocument";
            this.oucDocument.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.oucDocument.Size = new System.Drawing.Size(272, 242);
            this.oucDocument.TabIndex = 0;
            this.oucDocument.tW_Text = "Document";
            // 
            // otbDocDate
            // 
            this.otbDocDate.BackColor = System.Drawing.Color.Gainsboro;
            this.otbDocDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.otbDocDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbDocDate.Location = new System.Drawing.Point(5, 175);
            this.otbDocDate.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbDocDate.Name = "otbDocDate";
            this.otbDocDate.ReadOnly = true;
            this.otbDocDate.Size = new System.Drawing.Size(142, 34);
            this.otbDocDate.TabIndex = 27;
            this.otbDocDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // otbDocTime
            // 
            this.otbDocTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbDocTime.BackColor = System.Drawing.Color.Gainsboro;
            this.otbDocTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.otbDocTime.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otbDocTime.Location = new System.Drawing.Point(152, 175);
            this.otbDocTime.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.otbDocTime.Name = "otbDocTime";
            this.otbDocTime.ReadOnly = true;
            this.otbDocTime.Size = new System.Drawing.Size(113, 34);
            this.otbDocTime.TabIndex = 26;
            this.otbDocTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olaTitleDocTime
            // 
            this.olaTitleDocTime.AutoSize = true;
            this.olaTitleDocTime.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleDocTime.Location = new System.Drawing.Point(147, 152);
            this.olaTitleDocTime.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleDocTime.Name = "olaTitleDocTime";
            this.olaTitleDocTime.Size = new System.Drawing.Size(50, 25);
            this.olaTitleDocTime.TabIndex = 25;
            this.olaTitleDocTime.Text = "Time";
            // 
            // olaTitleDocDate
            // 
            this.olaTitleDocDate.AutoSize = true;
            this.olaTitleDocDate.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleDocDate.Location = new System.Drawing.Point(1, 153);
            this.olaTitleDocDate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleDocDate.Name = "olaTitleDocDate";
            this.olaTitleDocDate.Size = new System.Drawing.Size(86, 25);
            this.olaTitleDocDate.TabIndex = 24;
            this.olaTitleDocDate.Text = "Sale Date";
            // 
            // olaStaDoc
            // 
            this.olaStaDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaStaDoc.Location = new System.Drawing.Point(163, 207);
            this.olaStaDoc.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaStaDoc.Name = "olaStaDoc";
            this.olaStaDoc.Size = new System.Drawing.Size(102, 21);
            this.olaStaDoc.TabIndex = 10;
            this.olaStaDoc.Text = "olaStaDoc";
            this.olaStaDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaTitleDocNo
            // 
            this.olaTitleDocNo.AutoSize = true;
            this.olaTitleDocNo.Location = new System.Drawing.Point(1, 98);
            this.olaTitleDocNo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleDocNo.Name = "olaTitleDocNo";
            this.olaTitleDocNo.Size = new System.Drawing.Size(129, 28);
            this.olaTitleDocNo.TabIndex = 3;
            this.olaTitleDocNo.Text = "olaTitleDocNo";
            // 
            // olaTitleStaDoc
            // 
            this.olaTitleStaDoc.AutoSize = true;
            this.olaTitleStaDoc.Location = new System.Drawing.Point(1, 207);
            this.olaTitleStaDoc.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleStaDoc.Name = "olaTitleStaDoc";
            this.olaTitleStaDoc.Size = new System.Drawing.Size(130, 28);
            this.olaTitleStaDoc.TabIndex = 8;
            this.olaTitleStaDoc.Text = "olaTitleStaDoc";
            // 
            // otbDocNo
            // 
            this.otbDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otbDocNo.BackColor = System.Drawing.Color.Gainsboro;
            this.otbDocNo.Location = new System.Drawing.Point(5, 119);
            this.otbDocNo.Margin = new System.Windows.Forms.Padding(0);
            this.otbDocNo.Name = "otbDocNo";
            this.otbDocNo.ReadOnly = true;
            this.otbDocNo.Size = new System.Drawing.Size(260, 34);
            this.otbDocNo.TabIndex = 1;
            this.otbDocNo.TextChanged += new System.EventHandler(this.otbDocNo_TextChanged);
            // 
            // ocbDocType
            // 
            this.ocbDocType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocbDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ocbDocType.FormattingEnabled = true;
            this.ocbDocType.Location = new System.Drawing.Point(5, 66);
            this.ocbDocType.Margin = new System.Windows.Forms.Padding(0);
            this.ocbDocType.Name = "ocbDocType";
            this.ocbDocType.Size = new System.Drawing.Size(260, 36);
            this.ocbDocType.TabIndex = 2;
            this.ocbDocType.SelectedIndexChanged += new System.EventHandler(this.ocbDocType_SelectedIndexChanged);
            // 
            // olaTitleDocType
            // 
            this.olaTitleDocType.AutoSize = true;
            this.olaTitleDocType.Location = new System.Drawing.Point(1, 45);
            this.olaTitleDocType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.olaTitleDocType.Name = "olaTitleDocType";
            this.olaTitleDocType.Size = new System.Drawing.Size(140, 28);
            this.olaTitleDocType.TabIndex = 0;
            this.olaTitleDocType.Text = "olaTitleDocType";
            // 
            // oucSlipABB
            // 
            this.oucSlipABB.AutoSize = true;
            this.oucSlipABB.BackColor = System.Drawing.Color.White;
            this.oucSlipABB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oucSlipABB.bW_Open = true;
            this.oucSlipABB.Controls.Add(this.ocmAddABB);
            this.oucSlipABB.Controls.Add(this.olaTitleABB);
            this.oucSlipABB.Controls.Add(this.ogdDataABB);
            this.oucSlipABB.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.oucSlipABB.Location = new System.Drawing.Point(5, 257);
            this.oucSlipABB.Margin = new System.Windows.Forms.Padding(5);
            this.oucSlipABB.Name = "oucSlipABB";
            this.oucSlipABB.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.oucSlipABB.Size = new System.Drawing.Size(272, 236);
            this.oucSlipABB.TabIndex = 1;
            this.oucSlipABB.tW_Text = "SaleABB";
            // 
            // ocmAddABB
            // 
            this.ocmAddABB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmAddABB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAddABB.BackgroundImage = global::TeldeVan.Properties.Resources.AddCirW_32;
            this.ocmAddABB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmAddABB.FlatAppearance.BorderSize = 0;
            this.ocmAddABB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAddABB.Location = new System.Drawing.Point(225, 45);
            this.ocmAddABB.Margin = new System.Windows.Forms.Padding(0);
            this.ocmAddABB.Name = "ocmAddABB";
            this.ocmAddABB.Size = new System.Drawing.Size(40, 32);
            this.ocmAddABB.TabIndex = 9;
            this.ocmAddABB.UseVisualStyleBackColor = false;
            this.ocmAddABB.Click += new System.EventHandler(this.ocmAddABB_Click);
            // 
            // olaTitleABB
            // 
            this.olaTitleABB.AutoSize = true;
            this.olaTitleABB.Location = new System.Drawing.Point(1, 51);
            this.olaTitleABB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleABB.Name = "olaTitleABB";
            this.olaTitleABB.Size = new System.Drawing.Size(106, 28);
            this.olaTitleABB.TabIndex = 1;
            this.olaTitleABB.Text = "olaTitleABB";
            // 
            // ogdDataABB
            // 
            this.ogdDataABB.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDataABB.AllowEditing = false;
            this.ogdDataABB.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDataABB.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDataABB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDataABB.BackColor = System.Drawing.Color.White;
            this.ogdDataABB.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataABB.ColumnInfo = resources.GetString("ogdDataABB.ColumnInfo");
            this.ogdDataABB.ExtendLastCol = true;
            this.ogdDataABB.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDataABB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataABB.Location = new System.Drawing.Point(5, 80);
            this.ogdDataABB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ogdDataABB.Name = "ogdDataABB";
            this.ogdDataABB.Rows.Count = 1;
            this.ogdDataABB.Rows.MaxSize = 35;
            this.ogdDataABB.Rows.MinSize = 35;
            this.ogdDataABB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDataABB.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.ogdDataABB.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdDataABB.Size = new System.Drawing.Size(260, 149);
            this.ogdDataABB.StyleInfo = resources.GetString("ogdDataABB.StyleInfo");
            this.ogdDataABB.TabIndex = 10;
            this.ogdDataABB.Click += new System.EventHandler(this.ogdDataABB_Click);
            // 
            // oucFullTax
            // 
            this.oucFullTax.AutoSize = true;
            this.oucFullTax.BackColor = System.Drawing.Color.White;
            this.oucFullTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oucFullTax.bW_Open = true;
            this.oucFullTax.Controls.Add(this.olaTitleFullTax);
            this.oucFullTax.Controls.Add(this.ogdDataFullTax);
            this.oucFullTax.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.oucFullTax.Location = new System.Drawing.Point(5, 503);
            this.oucFullTax.Margin = new System.Windows.Forms.Padding(5);
            this.oucFullTax.Name = "oucFullTax";
            this.oucFullTax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.oucFullTax.Size = new System.Drawing.Size(272, 236);
            this.oucFullTax.TabIndex = 4;
            this.oucFullTax.tW_Text = "FullTax";
            // 
            // olaTitleFullTax
            // 
            this.olaTitleFullTax.AutoSize = true;
            this.olaTitleFullTax.Location = new System.Drawing.Point(1, 51);
            this.olaTitleFullTax.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleFullTax.Name = "olaTitleFullTax";
            this.olaTitleFullTax.Size = new System.Drawing.Size(124, 28);
            this.olaTitleFullTax.TabIndex = 1;
            this.olaTitleFullTax.Text = "olaTitleFullTax";
            // 
            // ogdDataFullTax
            // 
            this.ogdDataFullTax.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDataFullTax.AllowEditing = false;
            this.ogdDataFullTax.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDataFullTax.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDataFullTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDataFullTax.BackColor = System.Drawing.Color.White;
            this.ogdDataFullTax.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataFullTax.ColumnInfo = resources.GetString("ogdDataFullTax.ColumnInfo");
            this.ogdDataFullTax.ExtendLastCol = true;
            this.ogdDataFullTax.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDataFullTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataFullTax.Location = new System.Drawing.Point(5, 80);
            this.ogdDataFullTax.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ogdDataFullTax.Name = "ogdDataFullTax";
            this.ogdDataFullTax.Rows.Count = 1;
            this.ogdDataFullTax.Rows.MaxSize = 35;
            this.ogdDataFullTax.Rows.MinSize = 35;
            this.ogdDataFullTax.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDataFullTax.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.ogdDataFullTax.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdDataFullTax.Size = new System.Drawing.Size(260, 149);
            this.ogdDataFullTax.StyleInfo = resources.GetString("ogdDataFullTax.StyleInfo");
            this.ogdDataFullTax.TabIndex = 10;
            // 
            // oucFileAttach
            // 
            this.oucFileAttach.AutoSize = true;
            this.oucFileAttach.BackColor = System.Drawing.Color.White;
            this.oucFileAttach.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oucFileAttach.bW_Open = true;
            this.oucFileAttach.Controls.Add(this.ogdDataAttach);
            this.oucFileAttach.Controls.Add(this.ocmAddAttach);
            this.oucFileAttach.Controls.Add(this.olaTitleFileAttach);
            this.oucFileAttach.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.oucFileAttach.Location = new System.Drawing.Point(5, 749);
            this.oucFileAttach.Margin = new System.Windows.Forms.Padding(5);
            this.oucFileAttach.Name = "oucFileAttach";
            this.oucFileAttach.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.oucFileAttach.Size = new System.Drawing.Size(272, 287);
            this.oucFileAttach.TabIndex = 3;
            this.oucFileAttach.tW_Text = "File Attach";
            // 
            // ogdDataAttach
            // 
            this.ogdDataAttach.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ogdDataAttach.AllowEditing = false;
            this.ogdDataAttach.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ogdDataAttach.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ogdDataAttach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDataAttach.BackColor = System.Drawing.Color.White;
            this.ogdDataAttach.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.ogdDataAttach.ColumnInfo = resources.GetString("ogdDataAttach.ColumnInfo");
            this.ogdDataAttach.ExtendLastCol = true;
            this.ogdDataAttach.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.ogdDataAttach.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ogdDataAttach.Location = new System.Drawing.Point(5, 80);
            this.ogdDataAttach.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ogdDataAttach.Name = "ogdDataAttach";
            this.ogdDataAttach.Rows.Count = 1;
            this.ogdDataAttach.Rows.MaxSize = 35;
            this.ogdDataAttach.Rows.MinSize = 35;
            this.ogdDataAttach.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ogdDataAttach.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.ogdDataAttach.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.ogdDataAttach.Size = new System.Drawing.Size(260, 200);
            this.ogdDataAttach.StyleInfo = resources.GetString("ogdDataAttach.StyleInfo");
            this.ogdDataAttach.TabIndex = 13;
            this.ogdDataAttach.EnterCell += new System.EventHandler(this.ogdDataAttach_EnterCell);
            this.ogdDataAttach.Click += new System.EventHandler(this.ogdDataAttach_EnterCell);
            this.ogdDataAttach.DoubleClick += new System.EventHandler(this.ogdDataAttach_DoubleClick);
            // 
            // ocmAddAttach
            // 
            this.ocmAddAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmAddAttach.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAddAttach.BackgroundImage = global::TeldeVan.Properties.Resources.AddCirW_32;
            this.ocmAddAttach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmAddAttach.FlatAppearance.BorderSize = 0;
            this.ocmAddAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAddAttach.Location = new System.Drawing.Point(225, 45);
            this.ocmAddAttach.Margin = new System.Windows.Forms.Padding(0);
            this.ocmAddAttach.Name = "ocmAddAttach";
            this.ocmAddAttach.Size = new System.Drawing.Size(40, 32);
            this.ocmAddAttach.TabIndex = 12;
            this.ocmAddAttach.UseVisualStyleBackColor = false;
            this.ocmAddAttach.Click += new System.EventHandler(this.ocmAddAttach_Click);
            // 
            // olaTitleFileAttach
            // 
            this.olaTitleFileAttach.AutoSize = true;
            this.olaTitleFileAttach.Location = new System.Drawing.Point(1, 51);
            this.olaTitleFileAttach.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.olaTitleFileAttach.Name = "olaTitleFileAttach";
            this.olaTitleFileAttach.Size = new System.Drawing.Size(153, 28);
            this.olaTitleFileAttach.TabIndex = 11;
            this.olaTitleFileAttach.Text = "olaTitleFileAttach";
            // 
            // opnHDPage
            // 
            this.opnHDPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHDPage.Controls.Add(this.opbIcon);
            this.opnHDPage.Controls.Add(this.olaTitle);
            this.opnHDPage.Controls.Add(this.opnTopButton);
            this.opnHDPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHDPage.Location = new System.Drawing.Point(0, 0);
            this.opnHDPage.Name = "opnHDPage";
            this.opnHDPage.Size = new System.Drawing.Size(974, 50);
            this.opnHDPage.TabIndex = 4;
            // 
            // opbIcon
            // 
            this.opbIcon.Image = global::TeldeVan.Properties.Resources.C_KBDxTaxInvoice;
            this.opbIcon.Location = new System.Drawing.Point(5, 5);
            this.opbIcon.Name = "opbIcon";
            this.opbIcon.Size = new System.Drawing.Size(40, 40);
            this.opbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.opbIcon.TabIndex = 3;
            this.opbIcon.TabStop = false;
            // 
            // olaTitle
            // 
            this.olaTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.olaTitle.AutoSize = true;
            this.olaTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.olaTitle.ForeColor = System.Drawing.Color.White;
            this.olaTitle.Location = new System.Drawing.Point(55, 8);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Size = new System.Drawing.Size(105, 37);
            this.olaTitle.TabIndex = 1;
            this.olaTitle.Text = "olaTitle";
            // 
            // opnTopButton
            // 
            this.opnTopButton.Controls.Add(this.ocmApprove);
            this.opnTopButton.Controls.Add(this.ocmSave);
            this.opnTopButton.Controls.Add(this.ocmPrint);
            this.opnTopButton.Controls.Add(this.ocmCancel);
            this.opnTopButton.Controls.Add(this.ocmSchDoc);
            this.opnTopButton.Controls.Add(this.ocmNewDoc);
            this.opnTopButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnTopButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.opnTopButton.Location = new System.Drawing.Point(0, 0);
            this.opnTopButton.Margin = new System.Windows.Forms.Padding(0);
            this.opnTopButton.Name = "opnTopButton";
            this.opnTopButton.Size = new System.Drawing.Size(974, 50);
            this.opnTopButton.TabIndex = 17;
            // 
            // ocmApprove
            // 
            this.ocmApprove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmApprove.BackgroundImage = global::TeldeVan.Properties.Resources.AcceptCirW_24;
            this.ocmApprove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmApprove.FlatAppearance.BorderSize = 0;
            this.ocmApprove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmApprove.Location = new System.Drawing.Point(924, 0);
            this.ocmApprove.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmApprove.Name = "ocmApprove";
            this.ocmApprove.Size = new System.Drawing.Size(50, 50);
            this.ocmApprove.TabIndex = 7;
            this.ocmApprove.UseVisualStyleBackColor = true;
            this.ocmApprove.EnabledChanged += new System.EventHandler(this.ocmApprove_EnabledChanged);
            this.ocmApprove.Click += new System.EventHandler(this.ocmApprove_Click);
            // 
            // ocmSave
            // 
            this.ocmSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSave.BackgroundImage = global::TeldeVan.Properties.Resources.saveW_24;
            this.ocmSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmSave.FlatAppearance.BorderSize = 0;
            this.ocmSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSave.Location = new System.Drawing.Point(864, 0);
            this.ocmSave.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmSave.Name = "ocmSave";
            this.ocmSave.Size = new System.Drawing.Size(50, 50);
            this.ocmSave.TabIndex = 15;
            this.ocmSave.UseVisualStyleBackColor = true;
            this.ocmSave.EnabledChanged += new System.EventHandler(this.ocmSave_EnabledChanged);
            this.ocmSave.Click += new System.EventHandler(this.ocmSave_Click);
            // 
            // ocmPrint
            // 
            this.ocmPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmPrint.BackgroundImage = global::TeldeVan.Properties.Resources.PrintW_32;
            this.ocmPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmPrint.FlatAppearance.BorderSize = 0;
            this.ocmPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPrint.Location = new System.Drawing.Point(804, 0);
            this.ocmPrint.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmPrint.Name = "ocmPrint";
            this.ocmPrint.Size = new System.Drawing.Size(50, 50);
            this.ocmPrint.TabIndex = 8;
            this.ocmPrint.UseVisualStyleBackColor = true;
            this.ocmPrint.EnabledChanged += new System.EventHandler(this.ocmPrint_EnabledChanged);
            this.ocmPrint.Click += new System.EventHandler(this.ocmPrint_Click);
            // 
            // ocmCancel
            // 
            this.ocmCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmCancel.BackgroundImage = global::TeldeVan.Properties.Resources.CancelCirW_24;
            this.ocmCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmCancel.FlatAppearance.BorderSize = 0;
            this.ocmCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmCancel.Location = new System.Drawing.Point(744, 0);
            this.ocmCancel.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmCancel.Name = "ocmCancel";
            this.ocmCancel.Size = new System.Drawing.Size(50, 50);
            this.ocmCancel.TabIndex = 9;
            this.ocmCancel.UseVisualStyleBackColor = true;
            this.ocmCancel.EnabledChanged += new System.EventHandler(this.ocmCancel_EnabledChanged);
            this.ocmCancel.Click += new System.EventHandler(this.ocmCancel_Click);
            // 
            // ocmSchDoc
            // 
            this.ocmSchDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmSchDoc.BackgroundImage = global::TeldeVan.Properties.Resources.CstSearch;
            this.ocmSchDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmSchDoc.FlatAppearance.BorderSize = 0;
            this.ocmSchDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmSchDoc.Location = new System.Drawing.Point(684, 0);
            this.ocmSchDoc.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmSchDoc.Name = "ocmSchDoc";
            this.ocmSchDoc.Size = new System.Drawing.Size(50, 50);
            this.ocmSchDoc.TabIndex = 12;
            this.ocmSchDoc.UseVisualStyleBackColor = true;
            this.ocmSchDoc.Click += new System.EventHandler(this.ocmSchDoc_Click);
            // 
            // ocmNewDoc
            // 
            this.ocmNewDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmNewDoc.BackgroundImage = global::TeldeVan.Properties.Resources.AddCirW_32;
            this.ocmNewDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmNewDoc.FlatAppearance.BorderSize = 0;
            this.ocmNewDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmNewDoc.Location = new System.Drawing.Point(624, 0);
            this.ocmNewDoc.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ocmNewDoc.Name = "ocmNewDoc";
            this.ocmNewDoc.Size = new System.Drawing.Size(50, 50);
            this.ocmNewDoc.TabIndex = 14;
            this.ocmNewDoc.UseVisualStyleBackColor = true;
            this.ocmNewDoc.Click += new System.EventHandler(this.ocmNewDoc_Click);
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
            this.opnHDMenuBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnHDMenuBar.Location = new System.Drawing.Point(0, 0);
            this.opnHDMenuBar.Name = "opnHDMenuBar";
            this.opnHDMenuBar.Size = new System.Drawing.Size(694, 50);
            this.opnHDMenuBar.TabIndex = 25;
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
            this.olaBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.olaBranch.AutoSize = true;
            this.olaBranch.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaBranch.Location = new System.Drawing.Point(103, 0);
            this.olaBranch.Name = "olaBranch";
            this.olaBranch.Size = new System.Drawing.Size(80, 50);
            this.olaBranch.TabIndex = 30;
            this.olaBranch.Text = "olaBranch";
            this.olaBranch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbHome
            // 
            this.opbHome.Image = global::TeldeVan.Properties.Resources.TaxB_32;
            this.opbHome.Location = new System.Drawing.Point(186, 0);
            this.opbHome.Margin = new System.Windows.Forms.Padding(0);
            this.opbHome.Name = "opbHome";
            this.opbHome.Size = new System.Drawing.Size(35, 50);
            this.opbHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.opbHome.TabIndex = 33;
            this.opbHome.TabStop = false;
            // 
            // olaTitleHD
            // 
            this.olaTitleHD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.olaTitleHD.AutoSize = true;
            this.olaTitleHD.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleHD.Location = new System.Drawing.Point(221, 0);
            this.olaTitleHD.Margin = new System.Windows.Forms.Padding(0);
            this.olaTitleHD.Name = "olaTitleHD";
            this.olaTitleHD.Size = new System.Drawing.Size(83, 50);
            this.olaTitleHD.TabIndex = 34;
            this.olaTitleHD.Text = "olaTitleHD";
            this.olaTitleHD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opbPOS
            // 
            this.opbPOS.Image = global::TeldeVan.Properties.Resources.Online_32;
            this.opbPOS.Location = new System.Drawing.Point(304, 0);
            this.opbPOS.Margin = new System.Windows.Forms.Padding(0);
            this.opbPOS.Name = "opbPOS";
            this.opbPOS.Size = new System.Drawing.Size(35, 50);
            this.opbPOS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.opbPOS.TabIndex = 31;
            this.opbPOS.TabStop = false;
            // 
            // olaPosCode
            // 
            this.olaPosCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.olaPosCode.AutoSize = true;
            this.olaPosCode.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPosCode.Location = new System.Drawing.Point(339, 0);
            this.olaPosCode.Margin = new System.Windows.Forms.Padding(0);
            this.olaPosCode.Name = "olaPosCode";
            this.olaPosCode.Size = new System.Drawing.Size(96, 50);
            this.olaPosCode.TabIndex = 32;
            this.olaPosCode.Text = "olaPosCode";
            this.olaPosCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.opnHDUser.TabIndex = 24;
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
            this.opnPage.Size = new System.Drawing.Size(1024, 749);
            this.opnPage.TabIndex = 27;
            // 
            // opnMenuT
            // 
            this.opnMenuT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenuT.ColumnCount = 1;
            this.opnMenuT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opnMenuT.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.opnMenuT.Size = new System.Drawing.Size(329, 341);
            this.opnMenuT.TabIndex = 0;
            // 
            // opnMenuB
            // 
            this.opnMenuB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnMenuB.ColumnCount = 1;
            this.opnMenuB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 329F));
            this.opnMenuB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.opnMenuB.Location = new System.Drawing.Point(3, 405);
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
            this.opnMenuB.Size = new System.Drawing.Size(329, 341);
            this.opnMenuB.TabIndex = 13;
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
            this.opnMenu.Size = new System.Drawing.Size(50, 749);
            this.opnMenu.TabIndex = 26;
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
            // wFullTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 28F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 749);
            this.Controls.Add(this.opnMenu);
            this.Controls.Add(this.opnPage);
            this.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(1022, 726);
            this.Name = "wFullTax";
            this.Text = "wFullTax";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.wFullTax_FormClosing);
            this.opnBody.ResumeLayout(false);
            this.opnLayout.ResumeLayout(false);
            this.opnLayoutRight.ResumeLayout(false);
            this.opnLayoutSummary.ResumeLayout(false);
            this.opnLayoutSummary.PerformLayout();
            this.opnLayoutPdt.ResumeLayout(false);
            this.opnLayoutPdt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataPdt)).EndInit();
            this.opnLayoutAddress.ResumeLayout(false);
            this.opnLayoutAddress.PerformLayout();
            this.opnAddress1.ResumeLayout(false);
            this.opnLayoutAddr1V2.ResumeLayout(false);
            this.otaAdress.ResumeLayout(false);
            this.otaAddress1.ResumeLayout(false);
            this.otaAddress1.PerformLayout();
            this.otaAddress2.ResumeLayout(false);
            this.otaAddress2.PerformLayout();
            this.opnLayoutAddr1V1.ResumeLayout(false);
            this.opnLayoutAddr1V1.PerformLayout();
            this.opnAddress2.ResumeLayout(false);
            this.opnLayoutAddr2V2.ResumeLayout(false);
            this.opnLayoutAddr2V2.PerformLayout();
            this.opnLayoutAddr2V1.ResumeLayout(false);
            this.opnLayoutAddr2V1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.oucPanelPin.ResumeLayout(false);
            this.opnLayoutLeft.ResumeLayout(false);
            this.opnLayoutLeft.PerformLayout();
            this.oucDocument.ResumeLayout(false);
            this.oucDocument.PerformLayout();
            this.oucSlipABB.ResumeLayout(false);
            this.oucSlipABB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataABB)).EndInit();
            this.oucFullTax.ResumeLayout(false);
            this.oucFullTax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataFullTax)).EndInit();
            this.oucFileAttach.ResumeLayout(false);
            this.oucFileAttach.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDataAttach)).EndInit();
            this.opnHDPage.ResumeLayout(false);
            this.opnHDPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbIcon)).EndInit();
            this.opnTopButton.ResumeLayout(false);
            this.opnHDMenu.ResumeLayout(false);
            this.opnHDMenuBar.ResumeLayout(false);
            this.opnHDMenuBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opbPOS)).EndInit();
            this.opnHDUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opbUsr)).EndInit();
            this.opnPage.ResumeLayout(false);
            this.opnMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
