/*
 * Builds and runs a receive-payment screen: the constructor sets a screen key, prepares helpers,
 * styles the controls, fills in the labels, starts a new document and builds a collapsible side
 * menu from a function list. Menu buttons carry their command name in Tag, and ocmMenuBar_Click
 * either goes back to the home screen or forwards that name to cFunctionKeyboard. W_SETxDesign and
 * W_SETxText both read the document header status: "1" and "3" make the form read-only and colour
 * the status label, while any other value leaves editing enabled. Labels come from a screen
 * resource chosen by language plus the shared cVB.oVB_GBResource, and several values are kept in
 * static cVB fields used across screens.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Models.Database;
using TeldeVan.Properties;
using System.Reflection;
using Stimulsoft.Report;
using Stimulsoft.Report.Viewer;
using System.Threading;
using System.Linq;
using C1.Win.C1FlexGrid;

namespace TeldeVan.Forms
{
    public partial class wRcvPayment : Form
    {
        /// <summary>
        /// Created first in the constructor; W_SETxDesign and W_SETxText both call it for grid and
        /// decimal formatting, so it must exist before either runs.
        /// </summary>
        private cSP oW_SP;
        /// <summary>
        /// Assigned in W_SETxText according to cVB.nVB_Language and holds this screen's own
        /// strings; shared captions come from cVB.oVB_GBResource instead.
        /// </summary>
        private System.Resources.ResourceManager oW_Resource;
        private string tW_DocRefFile;

        private Label olaTitle;
        private Panel opnHDPage;
        private PictureBox opbIcon;
        private Panel opnPage;
        private Panel opnBody;
        private Panel opnHDMenu;
        private FlowLayoutPanel opnHDMenuBar;
        private PictureBox opbLogo;
        private Label olaBranch;
        private PictureBox opbHome;
        private Label olaTitleHD;
        private PictureBox opbPOS;
        private Label olaPosCode;
        private Panel opnHDUser;
        private Label olaUsrName;
        private PictureBox opbUsr;
        private Button ocmMenu;
        private TableLayoutPanel opnMenuT;
        private TableLayoutPanel opnMenuB;
        private TableLayoutPanel opnMenu;
        private FlowLayoutPanel opnTopButton;
        private Button ocmPrint;
        private Button ocmCancel;
        private Button ocmSchDoc;
        private TableLayoutPanel opnLayoutContent;
        private TableLayoutPanel opnLayoutRight;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdDataPayDoc;
        private Label olaTitlePayDoc;
        private Button ocmAddPayDoc;
        private FlowLayoutPanel opnLayoutLeft;
        private uPanelToggle oucDocument;
        private Label olaStaDoc;
        private Label olaTitleStaDoc;
        private Label olaTitleDocDate;
        private Label olaTitleDocNo;
        private TextBox otbDocNo;
        private uPanelToggle oucCustomer;
        private TableLayoutPanel opnLayoutTaxCnt;
        private TextBox otbCstTel;
        private TextBox otbCstFax;
        private Label olaTitleCstFax;
        private Label olaTitleCstTel;
        private TextBox otbCstAddr;
        private Label olaTitleCstAddr;
        private Button ocmSchCst;
        private TextBox otbCstName;
        private Label olaTitleCstName;
        private uPanelToggle oucRefDocument;
        private DateTimePicker odtRefExtDate;
        private Label olaTitleRefExtDate;
        private TextBox otbRefExt;
        private Label olaTitleRefExt;
        private Label olaTitleInvoiceDate;
        private DateTimePicker odtInvoiceDate;
        private Button ocmSchInvoice;
        private TextBox otbInvoice;
        private Label olaTitleInvoice;
        private uPanelToggle oucFileAttach;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdDataAttach;
        private Label olaTitleFileAttach;
        private Button ocmAddAttach;
        private TextBox otbDocTime;
        private TextBox otbDocDate;
        private Button ocmNewDoc;
        private TableLayoutPanel opnLayoutDoc;
        private TableLayoutPanel opnLayoutSummary;
        private TextBox otbRemark;
        private Label olaTitleRemark;
        private Button ocmPayment;
        private Label olaNetTotalAmt;
        private Label olaTitleNetTotalAmt;
        private Label olaTitlePayAmt;
        private TextBox otbPayAmt;
        private uPanelPin oucPanelPin;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdDataPaidDoc;
        private Label olaTitlePaidDoc;
        private Button ocmAddPaidDoc;

        /// <summary>
        /// The order of steps matters: tVB_KbdScreen must be set before W_SHWxButtonBar, which uses
        /// it to pick the menu entries, and oW_SP and oW_RcvPayment must exist before W_SETxDesign
        /// and W_SETxText read them. Any exception is logged and skips every later step, so the
        /// form still opens but is only partly set up.
        /// </summary>
        public wRcvPayment()
        {
            InitializeComponent();
            try
            {
                // This key selects this screen's entries in W_SHWxButtonBar.
                cVB.tVB_KbdScreen = "RCVPAYMENT";
                oW_SP = new cSP();
                oW_SP.SP_PRCxFlickering(Handle);  //ใช้สำหรับการรองรับการแสดงภาพ
                oW_RcvPayment = new cRcvPayment();
                W_SETxDesign();
                W_SETxText();
                W_SETxGenNewDoc();
                W_SHWxButtonBar();

                // Loads function list "031" and the banknote list into shared static fields,
                // replacing whatever an earlier screen left in them.
                cVB.oVB_PayType = new cFunctionKeyboard().C_GETaFuncList("031");
                cVB.oVB_QuickAmt = new cBankNote().C_GETaBanknote();

                // The handler is attached to the panel, to its direct children and to their
                // children, so leaving any of these can collapse the menu; controls nested deeper
                // get no handler.
                opnMenu.MouseLeave += new EventHandler(opnMenu_MouseLeave);

                foreach (System.Windows.Forms.Control oLoop in opnMenu.Controls)
                {
                    oLoop.MouseLeave += new EventHandler(opnMenu_MouseLeave);
                    foreach (System.Windows.Forms.Control oLoop1 in oLoop.Controls)
                    {
                        oLoop1.MouseLeave += new EventHandler(opnMenu_MouseLeave);
                    }
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Cursor.Position is in screen coordinates, so the 240 threshold is measured from the
        /// screen's left edge, not from the form's. Moving between controls inside the 270-wide
        /// expanded menu fires MouseLeave too, but the menu stays open while the pointer is left of
        /// 240. It collapses once the pointer passes 240, for example at 300.
        /// </summary>
        private void opnMenu_MouseLeave(object sender, EventArgs e)
        {
            if (Cursor.Position.X > 240)
            {
                opnMenu.Width = 50;
            }
        }

        /// <summary>
        /// Any width of 100 or less counts as collapsed: from 50 the menu expands to 270, and from
        /// 270 it goes back to 50.
        /// </summary>
        private void ocmMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (opnMenu.Width <= 100)
                {
                    opnMenu.Width = 270;
                }
                else
                {
                    opnMenu.Width = 50;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Tag holds FTGdtCallByName as set in W_SHWxButtonBar. A button with no Tag throws here
        /// and the exception is only logged.
        /// </summary>
        private void ocmMenuBar_Click(object sender, EventArgs e)
        {
            try
            {
                string tCallByName = ((Button)sender).Tag.ToString();
                if (tCallByName == "C_KBDxBack")
                {
                    // W_PRCxBack runs before the home form opens. Closing waits one second on a
                    // worker thread, and Invoke moves Close back onto the UI thread that owns the
                    // form.
                    W_PRCxBack();
                    new wHome().Show();

                    new Thread(() =>
                    {
                        Thread.Sleep(1000); //รอ 1 วินาที
                        this.Invoke((MethodInvoker)delegate
                        {
                            Close();
                        });
                    }).Start();
                }
                else
                {
                    // Every name other than the back command is handed to cFunctionKeyboard to
                    // run.
                    new cFunctionKeyboard().C_PRCxCallByName(tCallByName);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Entries are filtered to the current language and split by FNGdtPage: page 1 fills
        /// opnMenuT from the top, and page 2 fills opnMenuB below a spacer so it sits at the
        /// bottom. Each group is sorted by FNGdtUsrSeq. A group with no entries leaves its panel's
        /// existing controls alone, because Clear only runs inside the if.
        /// </summary>
        private void W_SHWxButtonBar()
        {
            try
            {
                var aoList = new cFunctionKeyboard().C_GETaMenuBar(cVB.tVB_KbdScreen).Where(oBar => oBar.FNLngID == cVB.nVB_Language).ToList();

                var aoListGrp1 = aoList.Where(oBar => oBar.FNGdtPage == 1).OrderBy(oBar => oBar.FNGdtUsrSeq).ToList();
                var aoListGrp2 = aoList.Where(oBar => oBar.FNGdtPage == 2).OrderBy(oBar => oBar.FNGdtUsrSeq).ToList();

                if (aoListGrp1.Count > 0)
                {
                    opnMenuT.Controls.Clear();
                    // The row count is one more than the number of buttons, so there is a spare
                    // last row; with 4 buttons there are 5 rows, and rows 0–3 are fixed at 55
                    // pixels.
                    opnMenuT.RowCount = aoListGrp1.Count + 1;
                    int nLoop = 0;
                    foreach (cmlTPSMFunc oBar in aoListGrp1)
                    {
                        // The ocmMenu field is reassigned on every pass, so after this method it
                        // refers to the last generated button. W_SETxDesign has already set the
                        // colour of the earlier button it referred to.
                        ocmMenu = new Button();
                        ocmMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                        ocmMenu.FlatStyle = FlatStyle.Flat;
                        ocmMenu.FlatAppearance.BorderSize = 0;
                        ocmMenu.Font = new Font("Segoe UI Semibold", 10);
                        ocmMenu.ForeColor = Color.White;
                        ocmMenu.Text = "".PadLeft(5) + oBar.FTGdtName;
                        ocmMenu.TextAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.Name = oBar.FTGdtCallByName;
                        ocmMenu.BackColor = cVB.oVB_ColDark;
                        ocmMenu.Enabled = true;
                        try
                        {
                            // Only the drawer command uses the "_32" image variant. A resource
                            // name that is not found gives no image, and the catch covers a failed
                            // cast.
                            if (oBar.FTGdtCallByName == "C_KBDxDrawer")
                            {
                                ocmMenu.Image = (Image)Resources.ResourceManager.GetObject(oBar.FTGdtCallByName + "_32");
                            }
                            else
                            {
                                ocmMenu.Image = (Image)Resources.ResourceManager.GetObject(oBar.FTGdtCallByName);
                            }
                        }
                        catch { }

                        ocmMenu.TextImageRelation = TextImageRelation.ImageBeforeText;
                        ocmMenu.ImageAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.BackgroundImageLayout = ImageLayout.Zoom;
                        ocmMenu.Click += new EventHandler(ocmMenuBar_Click);
                        ocmMenu.Tag = oBar.FTGdtCallByName;

                        ocmMenu.Height = 50;
                        ocmMenu.Width = 260;

                        opnMenuT.Controls.Add(ocmMenu, 1, nLoop);
                        // RowStyles is indexed directly by row, so the designer must have defined
                        // at least that many styles. An out-of-range index is caught by the outer
                        // catch, and the remaining buttons are then not added.
                        opnMenuT.RowStyles[nLoop].SizeType = SizeType.Absolute;
                        opnMenuT.RowStyles[nLoop].Height = 55;

                        nLoop += 1;
                    }
                }

                if (aoListGrp2.Count > 0)
                {
                    opnMenuB.Controls.Clear();
                    opnMenuB.RowCount = aoListGrp2.Count + 1;
                    // Starts at 1 because row 0 holds the spacer.
                    int nLoop = 1;
                    Panel opnSpacer = new Panel();
                    opnSpacer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    // The spacer fills whatever height the fixed rows leave free. For example, a
                    // 400-pixel panel with 3 buttons has RowCount 4, giving 400 − 3×55 = 235,
                    // which pushes the buttons to the bottom. Row 0 is AutoSize so that it follows
                    // this height.
                    opnSpacer.Height = opnMenuB.Height - ((opnMenuB.RowCount - 1) * 55);
                    opnMenuB.Controls.Add(opnSpacer);
                    opnMenuB.RowStyles[0].SizeType = SizeType.AutoSize;


                    foreach (cmlTPSMFunc oBar in aoListGrp2)
                    {
                        ocmMenu = new Button();
                        ocmMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                        ocmMenu.FlatStyle = FlatStyle.Flat;
                        ocmMenu.FlatAppearance.BorderSize = 0;
                        ocmMenu.Font = new Font("Segoe UI Semibold", 10);
                        ocmMenu.ForeColor = Color.White;
                        ocmMenu.Text = "".PadLeft(5) + oBar.FTGdtName;
                        ocmMenu.TextAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.Name = oBar.FTGdtCallByName;
                        ocmMenu.TextImageRelation = TextImageRelation.ImageBeforeText;
                        ocmMenu.BackColor = cVB.oVB_ColDark;
                        ocmMenu.Enabled = true;
                        try
                        {
                            ocmMenu.Image = (Image)Resources.ResourceManager.GetObject(oBar.FTGdtCallByName);
                        }
                        catch { }

                        ocmMenu.ImageAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.BackgroundImageLayout = ImageLayout.Zoom;
                        ocmMenu.Click += new EventHandler(ocmMenuBar_Click);
                        ocmMenu.Tag = oBar.FTGdtCallByName;

                        ocmMenu.Height = 50;
                        ocmMenu.Width = 260;

                        opnMenuB.Controls.Add(ocmMenu, 1, nLoop);
                        opnMenuB.RowStyles[nLoop].SizeType = SizeType.Absolute;
                        opnMenuB.RowStyles[nLoop].Height = 55;

                        nLoop += 1;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            finally { }
        }

        /// <summary>
        /// Function : Set object text
        /// </summary>
        private void W_SETxText()
        {
            // Language codes 2, 4, 5 and 6 choose their own resource, and any other value falls
            // back to Thai. One exception, for example from the date parse below, skips every
            // later label and the grid column setup.
            try
            {
                // Register resource ภาษา
                switch (cVB.nVB_Language)
                {
                    case 2: //ENGLISH
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRcvPayment_EN));
                        break;

                    case 4: //Lao
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRcvPayment_LAO));
                        break;
                    case 5: //Vietnamese
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRcvPayment_VN));
                        break;
                    case 6: //Khmer
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRcvPayment_KHM));
                        break;
                    default: //THAI 
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRcvPayment_TH));
                        break;
                }

                // object text
                if (string.IsNullOrEmpty(cVB.tVB_ShpCode))
                {
                    olaBranch.Text = cVB.tVB_BchName;
                }
                else
                {
                    olaBranch.Text = cVB.tVB_ShpName;
                }

                olaUsrName.Text = new cUser().C_GETtUsername();
                olaPosCode.Text = cVB.tVB_PosCode;

                olaTitle.Text = oW_Resource.GetString("tRcvPayment");
                olaTitleHD.Text = oW_Resource.GetString("tRcvPayment");

                oucDocument.tW_Text = cVB.oVB_GBResource.GetString("tDoc");
                oucCustomer.tW_Text = cVB.oVB_GBResource.GetString("tCstInfo");
                oucRefDocument.tW_Text = cVB.oVB_GBResource.GetString("tRefDocInfo");
                oucFileAttach.tW_Text = cVB.oVB_GBResource.GetString("tFileAttachInfo");

                olaTitleDocNo.Text = cVB.oVB_GBResource.GetString("tTitleDocNo");
                olaTitleDocDate.Text = cVB.oVB_GBResource.GetString("tTitleDocDate");
                olaTitleStaDoc.Text = cVB.oVB_GBResource.GetString("tTitleStaDoc");
                // Uses the same status rule as W_SETxDesign: "1" shows approved, "3" shows
                // cancelled, and anything else, including a missing header, shows not approved.
                if (oW_RcvPayment != null && oW_RcvPayment.oC_SpHD != null && oW_RcvPayment.oC_SpHD.FTXshStaDoc == "1") { olaStaDoc.Text = cVB.oVB_GBResource.GetString("tApproved"); }
                else if (oW_RcvPayment != null && oW_RcvPayment.oC_SpHD != null && oW_RcvPayment.oC_SpHD.FTXshStaDoc == "3") { olaStaDoc.Text = cVB.oVB_GBResource.GetString("tCancel"); }
                else { olaStaDoc.Text = cVB.oVB_GBResource.GetString("tNotApprove"); }

                olaTitleCstName.Text = cVB.oVB_GBResource.GetString("tCst");
                olaTitleCstAddr.Text = cVB.oVB_GBResource.GetString("tAddr");
                olaTitleCstTel.Text = cVB.oVB_GBResource.GetString("tTelNo");
                olaTitleCstFax.Text = cVB.oVB_GBResource.GetString("tFaxNo");


                olaTitleInvoice.Text = cVB.oVB_GBResource.GetString("tInvoice");
                olaTitleInvoiceDate.Text = cVB.oVB_GBResource.GetString("tTitleDocDate");

                olaTitleRefExt.Text = cVB.oVB_GBResource.GetString("tRefExt");
                olaTitleRefExtDate.Text = cVB.oVB_GBResource.GetString("tTitleDocDate");

                olaTitleFileAttach.Text = cVB.oVB_GBResource.GetString("tFileAttach");

                olaTitleRemark.Text = cVB.oVB_GBResource.GetString("tRemark");

                olaTitleNetTotalAmt.Text = cVB.oVB_GBResource.GetString("tTotalAmt");
                olaTitlePayAmt.Text = cVB.oVB_GBResource.GetString("tPayAmt");

                olaTitlePayDoc.Text = oW_Resource.GetString("tDataLeftPay");
                olaTitlePaidDoc.Text = oW_Resource.GetString("tDataPaid");

                ocmPayment.Text = cVB.oVB_GBResource.GetString("tPay");

                ocmAddPayDoc.Text = cVB.oVB_GBResource.GetString("tChooseItem");
                ocmAddPaidDoc.Text = cVB.oVB_GBResource.GetString("tChooseItem");

                // Both amounts start at zero, formatted through SP_SETtDecShwSve with the
                // nVB_DecShow decimal setting.
                olaNetTotalAmt.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                otbPayAmt.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);

                oucPanelPin.tW_Text = cVB.oVB_GBResource.GetString("tDocInfo");
                // The number and time are read from static fields on cRcvPayment, not from the
                // oW_RcvPayment instance.
                otbDocNo.Text = cRcvPayment.tC_DocNo;
                // tVB_SaleDate must be exactly in yyyy-MM-dd form, or ParseExact throws. The fixed
                // en-US culture keeps the Gregorian calendar and the dd/MM/yyyy layout whatever
                // the machine culture is. The time below comes from a different source,
                // dC_DocDate.
                otbDocDate.Text = DateTime.ParseExact(cVB.tVB_SaleDate, "yyyy-MM-dd", new System.Globalization.CultureInfo("en-US")).ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
                otbDocTime.Text = cRcvPayment.dC_DocDate.ToString("HH:mm:ss");

                // Column setup runs after the captions are set, once for each of the three grids.
                W_SETxColGrid(ogdDataAttach);
                W_SETxColGrid(ogdDataPayDoc);
                W_SETxColGrid(ogdDataPaidDoc);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Function : Set object design
        /// </summary>
        private void W_SETxDesign()
        {
            // Three cases decide the state. Status "1" or "3" locks editing and enables print and
            // cancel, and the status label turns green for "1" and red for "3". Any other status,
            // or no header at all, enables editing, disables print and cancel and clears the
            // attachment grid. The side menu colours are set before W_SHWxButtonBar replaces the
            // menu buttons.
            try
            {
                // init color
                opnMenu.Width = 50;
                opnMenu.BackColor = cVB.oVB_ColDark;
                ocmMenu.BackColor = cVB.oVB_ColDark;
                opnMenuT.BackColor = cVB.oVB_ColDark;
                opnMenuB.BackColor = cVB.oVB_ColDark;
                opnHDPage.BackColor = cVB.oVB_ColDark;
                ocmCancel.BackColor = cVB.oVB_ColDark;
                ocmPrint.BackColor = cVB.oVB_ColDark;
                ocmSchDoc.BackColor = cVB.oVB_ColDark;
                ocmSchCst.BackColor = cVB.oVB_ColNormal;
                ocmSchInvoice.BackColor = cVB.oVB_ColNormal;
                ocmAddAttach.BackColor = cVB.oVB_ColNormal;
                ocmAddPayDoc.BackColor = cVB.oVB_ColNormal;
                ocmAddPaidDoc.BackColor = cVB.oVB_ColNormal;

                if (oW_RcvPayment != null && oW_RcvPayment.oC_SpHD != null)
                {
                    if (oW_RcvPayment.oC_SpHD.FTXshStaDoc == "1" || oW_RcvPayment.oC_SpHD.FTXshStaDoc == "3")
                    {
                        // The light grey background marks the pay button as unavailable on a
                        // finished document.
                        ocmPayment.BackColor = Color.LightGray;
                        ocmPrint.BackgroundImage = Resources.PrintW_32;
                        ocmCancel.BackgroundImage = Resources.CancelCirW_24;

                        ocmNewDoc.Enabled = true;
                        ocmPrint.Enabled = true;
                        ocmCancel.Enabled = true;
                        ocmSchDoc.Enabled = true;

                        ocmAddAttach.Enabled = false;
                        ocmAddPayDoc.Enabled = false;
                        ocmAddPaidDoc.Enabled = false;
                        ocmPayment.Enabled = false;
                        ocmSchCst.Enabled = false;
                        otbPayAmt.Enabled = false;
                        // Only "1" gets green, so every "3" document shows red.
                        if (oW_RcvPayment.oC_SpHD.FTXshStaDoc == "1") { olaStaDoc.ForeColor = Color.Green; }
                        else { olaStaDoc.ForeColor = Color.Red; }
                    }
                    else
                    {
                        ocmPayment.BackColor = cVB.oVB_ColNormal;
                        // The disabled print icon matches ocmPrint being disabled further down in
                        // this branch.
                        ocmPrint.BackgroundImage = Resources.PrintDis_32;
                        ocmCancel.BackgroundImage = Resources.CancelCirB_24;

                        ocmAddAttach.Enabled = true;
                        ocmAddPayDoc.Enabled = true;
                        ocmAddPaidDoc.Enabled = true;
                        ocmPayment.Enabled = true;
                        ocmSchCst.Enabled = true;
                        ocmSchDoc.Enabled = true;

                        ocmNewDoc.Enabled = true;
                        otbPayAmt.Enabled = true;

                        ocmPrint.Enabled = false;
                        ocmCancel.Enabled = false;
                        olaStaDoc.ForeColor = Color.Black;
                        ogdDataAttach.Enabled = true;
                        // Setting DataSource to null drops any bound attachment rows, so a
                        // document that can be edited starts with no attachments shown.
                        ogdDataAttach.DataSource = null;
                    }
                }
                else
                {
                    // This branch repeats the editable case for when there is no document header
                    // yet.
                    ocmPayment.BackColor = cVB.oVB_ColNormal;
                    ocmPrint.BackgroundImage = Resources.PrintDis_32;
                    ocmCancel.BackgroundImage = Resources.CancelCirB_24;

                    ocmAddAttach.Enabled = true;
                    ocmAddPayDoc.Enabled = true;
                    ocmAddPaidDoc.Enabled = true;
                    ocmPayment.Enabled = true;
                    ocmSchCst.Enabled = true;
                    ocmSchDoc.Enabled = true;
                    ocmNewDoc.Enabled = true;

                    otbPayAmt.Enabled = true;

                    ocmPrint.Enabled = false;
                    ocmCancel.Enabled = false;
                    olaStaDoc.ForeColor = Color.Black;
                    ogdDataAttach.Enabled = true;
                    ogdDataAttach.DataSource = null;
                }
                
                // Grid formatting runs after the state branches, so it applies whichever state was
                // chosen.
                oW_SP.SP_SETxSetGridFormat(ogdDataAttach);
                oW_SP.SP_SETxSetGridFormat(ogdDataPayDoc);
                oW_SP.SP_SETxSetGridFormat(ogdDataPaidDoc);

                // The user picture is looked up by user code in the TCNMUser table.
                opbUsr.Image = new cUser().C_GEToImageUsr(cVB.tVB_UsrCode, "TCNMUser");
                opbLogo.Image = new cCompany().C_GEToImageLogo();
                // The logo is only ever made visible here; when no image comes back, its
                // visibility is left as the designer set it.
                if (opbLogo.Image != null)
                {
                    opbLogo.Visible = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }
    }
}
