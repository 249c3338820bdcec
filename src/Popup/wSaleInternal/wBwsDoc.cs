/*
 * Shows a popup for browsing sale, tax, AR and service documents, with a local tab and an online
 * tab, and configures itself from a table-name key and a mode number. The constructor parses the
 * mode, picks the service URL used for the online check, and then calls W_SETxDesign, W_SETxText
 * and W_DATxLoadData in that order. W_SETxText reads tW_TableName and nW_Mode to choose the title,
 * the status list entries, the customer label and whether the local tab stays. The search button
 * checks that the chosen URL is reachable, then runs the accept handler. Public fields carry row
 * selections, paging counters and result tables between the form and its opener.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Popup.wSaleInternal
{
    public partial class wBwsDoc : Form
    {
        #region "Constructor"

        /// <summary>
        /// Purpose: Constructor For Clear All Data
        /// Parameter : ptTableName => TableName, ptPara => SP(@FNAtParameter)
        /// </summary>
        /// <returns>Nothing</returns>
        /// <remarks>
        /// Creation Date : 14/11/2017
        /// </remarks>
        public wBwsDoc(string ptTableName, string ptPara, string ptDocType = "")
        {
            // This must run first, because every later step sets properties on designer-created
            // controls that are null until it runs.
            InitializeComponent();

            // Any exception here is logged through cLog and swallowed, so the caller still gets a
            // form, possibly only partly set up. W_SETxDesign and W_SETxText have their own
            // try/catch, so a failure inside either of them does not stop the steps after it.
            try
            {
                // oW_SP has to exist before W_SETxDesign, which formats both grids through it, and
                // before ocmSchDoc_Click, which shows its offline message through it.
                oW_SP = new TeldeVan.Class.cSP();

                // This is kept in a public field only. The layout logic below keys on the table
                // name and mode, never on this value.
                tW_DocType = ptDocType;

                // Assign Table Name
                tW_TableName = ptTableName;

                //Check Parameters
                switch (tW_TableName)
                {
                    // Every case parses ptPara the same way; only the base of the check URL
                    // differs. For example, "TARTSoHD" yields cVB.tVB_API2ARDoc +
                    // "/CheckOnline/IsOnline", while "TSVTBookHD" yields cVB.tVB_ApiSVDoc with the
                    // same suffix.
                    case "TSVTSalTwoHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_ApiSVDoc + "/CheckOnline/IsOnline";
                        break;

                    case "TSVTJob2OrdHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_ApiSVDoc + "/CheckOnline/IsOnline";
                        break;

                    case "TPSTTaxHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_API2ARDoc + "/CheckOnline/IsOnline";
                        break;   
                        
                        
                    // TPSTWhTaxHD has no case of its own in W_SETxText. Its title therefore comes
                    // from the mode-only default branch (mode 6 gives the tTitleWhTax title), and
                    // its status list is the default All/Approved/Cancel.
                    case "TPSTWhTaxHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_API2ARDoc + "/CheckOnline/IsOnline";
                        break;

                    case "TARTSqHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_API2ARDoc + "/CheckOnline/IsOnline";
                        break;

                    case "TPSTSalHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_API2ARDoc + "/CheckOnline/IsOnline";
                        break;

                    case "TARTRcvDepositHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_API2ARDoc + "/CheckOnline/IsOnline";
                        break;

                    case "TARTSpHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_API2ARDoc + "/CheckOnline/IsOnline";
                        break;

                    case "TARTSoHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_API2ARDoc + "/CheckOnline/IsOnline";
                        break;

                    case "TSVTBookHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_ApiSVDoc + "/CheckOnline/IsOnline";
                        break;
                    case "TSVTJob1ReqHD":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_ApiSVDoc + "/CheckOnline/IsOnline";
                        break;
                    // "TSVTJob2OrdHD(Page)" is a separate key from "TSVTJob2OrdHD". W_SETxDesign
                    // does not collapse the search column for it, and W_SETxText gives it its own
                    // job-order title and a four-entry status list.
                    case "TSVTJob2OrdHD(Page)":
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_ApiSVDoc + "/CheckOnline/IsOnline";
                        break;
                    // Any unlisted key, for example "TSVTSalTwoHD"-like names not spelled exactly,
                    // falls back to the service document base URL.
                    default:
                        nW_Mode = ptPara.SP_PRCnParseInt(0);
                        tW_APICheckrl = cVB.tVB_ApiSVDoc + "/CheckOnline/IsOnline";
                        break;
                }

                // This overwrites the field initializer value of 10 with the configured per-page
                // count. It happens before W_DATxLoadData, so loading uses the configured value.
                nW_MenuPerPage = cVB.nVB_PdtPerPage;

                // The order matters: W_SETxText builds the page label before W_DATxLoadData runs,
                // so the label first shows the starting counters.
                W_SETxDesign();

                //Set Text
                W_SETxText();

                //Load System Parameters
                W_DATxLoadData();

            }
            catch (Exception oEx)
            {
                // Errors are logged under the "wBwsDoc" source with the constructor's name as
                // prefix.
                new TeldeVan.Class.cLog().C_WRTxLog("wBwsDoc", "wBwsDoc : " + oEx.Message, true);
            }
        }

        #endregion    

        #region "Variables"

        /// <summary>Resource Language.</summary>
        System.Resources.ResourceManager oW_Resource;

        // Setup Class
        TeldeVan.Class.cSP oW_SP;

        public DataTable oW_TblData, oW_TblDataOnline;
        public string tW_DocType;

        /// <summary> Mode for Search => 1 Searh For SI. 2 Search For Redeem , 3 => Search TaxFull(Internal) 4 => Search DebitNote 5=> CreditNote </summary>
        int nW_Mode;
        public int nW_RowSelect;
        /// <summary>
        /// ocmSchDoc_Click resets this to 0 before each online search.
        /// </summary>
        public int nW_RowSelOnline;
        string tW_TableName;
        string tW_Flag; // For Decide Table Online Or Off
        /// <summary>
        /// This is the full URL built in the constructor, and ocmSchDoc_Click probes it before
        /// every online search. It stays null if the constructor failed before the table-name
        /// switch.
        /// </summary>
        string tW_APICheckrl;

        //Declare Source Table For SQL Lite 
        public static string tC_Src_TblSalHD = "TPSTSalHD";
        /// <summary>
        /// These names are public static and not readonly. They are shared by every instance, and
        /// assigning one anywhere changes it for all forms of this type.
        /// </summary>
        public static string tC_Src_TblSalHDDis = "TPSTSalHDDis";
        public static string tC_Src_TblSalHDCst = "TPSTSalHDCst";
        public static string tC_Src_TblSalDT = "TPSTSalDT";
        public static string tC_Src_TblSalDTDis = "TPSTSalDTDis";
        public static string tC_Src_TblSalDTSet = "TPSTSalDTSet";
        public static string tC_Src_TblSalDTSN = "TPSTSalDTSN";
        public static string tC_Src_TblSalPD = "TPSTSalPD";
        public static string tC_Src_TblSalRC = "TPSTSalRC";
        public static string tC_Src_TblSalRD = "TPSTSalRD";

        public static string tC_Src_TblSalHDDocRef = "TPSTSalHDDocRef";

        /// <summary>DataBase Connection for this class.</summary>
        public Class.cDatabase oDB;

        /// <summary>
        /// Sync API Reserve.
        /// 25/01/2019.
        /// </summary>
        public Class.cSyncDoc oW_SyncDoc;

        // Required
        public Models.Webservice.Required.Tax.cmlReqTax oReqTax;

        public Models.Webservice.Required.Quotation.cmlReqQuotation oReqQuo;

        public List<Models.Webservice.Respond.SaleOrder.cmlDataOrdersByList> aoW_OrdersByList;
        public Models.Webservice.Respond.SaleOrder.cmlDataOrdersByList oW_OrdersByList;


        /// <summary>
        /// Start Row For Bind Data In Custommer Product Grid .
        /// </summary>
        public int nW_StartRowCst;

        /// <summary>
        /// End Row For Bind Data In Custommer Product Grid .
        /// </summary>
        public int nW_EndRowMenuCst;

        /// <summary>
        /// Reset Current Row In Custommer Product Grid .
        /// </summary>
        public int nW_ResetRow;

        /// <summary>
        /// Count Data In Quick Menu .
        /// </summary>
        public int nW_CountDataItem;

        public int nW_CheckLoadData;

        /// <summary>
        /// Count Current Page In Quick Menu.
        /// </summary>
        public int nW_MenuCurPage = 1, nW_MenuPerPage = 10, nW_MenuMaxPage = 1;

        /// <summary>RC API Document No.</summary>
        public string rtDocNo { get; set; }

        public string rtStaGetDoc { get; set; }

        // Controls
        private System.ComponentModel.IContainer components;
        private Panel opnMain;
        private TableLayoutPanel opnLayoutSearch;
        private Button ocmSchDoc;
        private TextBox otbDocument;
        private Label olaTitleDocNo;
        private TabControl opnTapMain;
        private TabPage opnTapLocal;
        private TabPage opnTapOnline;
        /// <summary>
        /// ogdTable sits in the local tab and ogdDocOnline in the online tab. Both get the same
        /// base format from oW_SP and their columns from W_SETxColGrid.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid ogdTable;
        private TableLayoutPanel opnLayoutOffline;
        private TableLayoutPanel opnLayoutOnline;
        private C1.Win.C1FlexGrid.C1FlexGrid ogdDocOnline;
        private TableLayoutPanel opnLaypoutPage;
        private Button ocmDocPrevious;
        private Button ocmDocNext;
        private Label olaPageQuickDoc;
        private TableLayoutPanel opnLayoutSchOffline;
        /// <summary>
        /// The entries of ocbDocStatus are rebuilt per table name in W_SETxText, so the meaning of
        /// a given index differs between tables. For example, index 0 is tAll by default but
        /// tStaComplete for TARTSqHD.
        /// </summary>
        private ComboBox ocbDocStatus;
        private Label olaDate;
        /// <summary>
        /// Unlike the other controls, otbFillter and ocmSearch are public, so code outside the form
        /// can reach them.
        /// </summary>
        public TextBox otbFillter;
        private Label olaTitleFillter;
        public Button ocmSearch;
        private Label olaStatus;
        private DateTimePicker odtSaleDate;
        private TableLayoutPanel opnLayoutSchOnline;
        private TableLayoutPanel opnLayoutLabel;
        private Label olaTitleCustomer;
        private Label olaTitleCarRegNo;
        private Label olaValueCustomer;
        private Label olaValueCarRegNo;
        private Panel opnHD;
        private Button ocmKB;
        private Button ocmAccept;
        private Label olaTitleBows;
        private Button ocmBack;
        private DateTimePicker odtDateOnline;
        private Label olaTitleDate;
        #endregion

        #region "Methods"

        /// <summary>
        /// Purpose: Set Design In This Form
        /// </summary>
        private void W_SETxDesign()
        {
            // Exceptions are logged and swallowed, so the constructor goes on to W_SETxText even
            // if styling fails.
            try
            {
                // Set Color In Button
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;
                // Search buttons take the normal colour; the header, accept, back and keyboard
                // buttons take the dark one. The colours are read from cVB once, at construction.
                ocmSchDoc.BackColor = cVB.oVB_ColNormal;
                opnHD.BackColor = cVB.oVB_ColDark;

                ocmKB.BackColor = cVB.oVB_ColDark;
                ocmSearch.BackColor = cVB.oVB_ColNormal;


                //Set Designn C1GridFarmat 
                oW_SP.SP_SETxSetGridFormat(ogdTable);

                // Both grids get the same base format, so the local and online tabs look alike.
                oW_SP.SP_SETxSetGridFormat(ogdDocOnline);


                // For these four keys, column 1 of the offline search layout is set to width 0.
                // This hides that column without removing its controls. Keys not listed, including
                // "TSVTJob2OrdHD(Page)", keep the column.
                switch (tW_TableName)
                {
                    case "TSVTJob2OrdHD":
                        opnLayoutSchOffline.ColumnStyles[1].Width = 0;
                        break;
                    case "TPSTSalHD":
                        opnLayoutSchOffline.ColumnStyles[1].Width = 0;
                        break;
                    case "TARTSqHD":
                        opnLayoutSchOffline.ColumnStyles[1].Width = 0;
                        break;
                    case "TARTSoHD":
                        opnLayoutSchOffline.ColumnStyles[1].Width = 0;
                        break;
                }
            }
            catch (Exception oEx)
            {
                new TeldeVan.Class.cLog().C_WRTxLog("wBwsDoc", "W_SETxDesign : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Localises the labels and fills the status list. It relies on nW_Mode and tW_TableName
        /// already being set, and it assigns oW_Resource, which ocmSchDoc_Click also uses for its
        /// offline message.
        /// </summary>
        private void W_SETxText()
        {
            try
            {

                //Declare Resource Language
                switch (cVB.nVB_Language)
                {
                    // Codes 1, 4, 5 and 6 each pick their own popup resource set. Any other value,
                    // including 0, 2 and 3, falls back to resPopup_EN. Global strings always come
                    // from cVB.oVB_GBResource.
                    case 1:
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_TH));
                        break;
                    case 4:
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_LAO));
                        break;
                    case 5:
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_VN));
                        break;
                    case 6:
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_KHM));
                        break;
                    default:
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_EN));
                        break;
                }

                //Set Desing
                switch (tW_TableName)
                {
                    // For TPSTTaxHD, modes 5 and 6 share the tTitleCreditNote title. Any mode
                    // other than 3 to 6 leaves the title text from the designer unchanged.
                    case "TPSTTaxHD":
                        switch (nW_Mode)
                        {
                            case 3:
                                // string.Format with no arguments returns the resource text
                                // unchanged, unless that text holds a brace placeholder. In that
                                // case it throws, and the catch below skips the remaining labels.
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleFullTax"));
                                break;

                            case 4:
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleDebitNote"));
                                break;

                            case 5:
                            case 6:

                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleCreditNote"));
                                break;
                            default:
                                break;
                        }
                        break;

                    // tTitleSchDoc is a format string whose placeholder takes a document name.
                    // Mode 5 inserts tCNABB; mode 4 and every other mode insert tTaxInvoice.
                    case "TPSTSalHD":
                        switch (nW_Mode)
                        {
                            case 4:
                                olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                    cVB.oVB_GBResource.GetString("tTaxInvoice"));
                                break;

                            case 5:
                                olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                      cVB.oVB_GBResource.GetString("tCNABB"));
                                break;

                            default:
                                olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                    cVB.oVB_GBResource.GetString("tTaxInvoice"));
                                break;
                        }
                        break;

                    // From here to TSVTJob1ReqHD, each inner switch has only a default, so the
                    // title depends on the table key alone.
                    case "TARTRcvDepositHD":
                        switch (nW_Mode)
                        {
                            default:
                                olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                    cVB.oVB_GBResource.GetString("tRcvDeposit"));
                                break;
                        }
                        break;

                    case "TARTSpHD":
                        switch (nW_Mode)
                        {
                            default:
                                olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                    cVB.oVB_GBResource.GetString("tRcvPayment"));
                                break;
                        }
                        break;

                    case "TSVTBookHD":
                        switch (nW_Mode)
                        {
                            default:
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleAppointment"));
                                break;
                        }
                        break;

                    case "TARTSoHD":
                        switch (nW_Mode)
                        {
                            default:
                                olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                    cVB.oVB_GBResource.GetString("tReferSO"));
                                break;
                        }
                        break;

                    case "TSVTJob1ReqHD":
                        switch (nW_Mode)
                        {
                            default:
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleJobRequest"));
                                break;
                        }
                        break;
                    // This branch handles every key not matched above, such as TSVTSalTwoHD,
                    // TSVTJob2OrdHD, TPSTWhTaxHD, TARTSqHD and "TSVTJob2OrdHD(Page)". The title is
                    // chosen by mode alone, and modes 3 or above 8 keep the designer text. For
                    // example, TARTSqHD with mode 8 gets the quotation title plus the customer
                    // label.
                    default:
                        switch (nW_Mode)
                        {
                            case 1:
                                olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                    cVB.oVB_GBResource.GetString("tSaleInt"));
                                break;
                            case 2:
                                olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                    cVB.oVB_GBResource.GetString("tRdmPremium"));
                                break;

                            case 4:
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleDebitNote"));
                                break;

                            case 5:
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleCreditNote"));
                                break;

                            case 6:
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleWhTax"));
                                break;
                            case 7:
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleFullTax"));
                                break;
                            case 8:
                                olaTitleBows.Text = string.Format(oW_Resource.GetString("tTitleQuotation"));
                                olaTitleCustomer.Visible = true;
                                olaValueCustomer.Visible = true;
                                olaTitleCustomer.Text = cVB.oVB_GBResource.GetString("tCst") + " : ";
                                // This branch tests tVB_CstCode but shows tVB_CstName, so a set
                                // code with an empty name shows an empty label. The other customer
                                // branches below test the name itself. The width of 200 is applied
                                // only when "-" is shown.
                                if (string.IsNullOrEmpty(cVB.tVB_CstCode))
                                {
                                    olaValueCustomer.Text = "-";
                                    olaValueCustomer.Width = 200;
                                }
                                else
                                {
                                    olaValueCustomer.Text = cVB.tVB_CstName;
                                }
                                break;

                        }
                        break;


                }

                // Both date labels use the same tTitleDate string.
                olaTitleDocNo.Text = cVB.oVB_GBResource.GetString("tDocNo");
                olaDate.Text = oW_Resource.GetString("tTitleDate");
                olaTitleDate.Text = oW_Resource.GetString("tTitleDate");
                olaTitleFillter.Text = oW_Resource.GetString("tTitleFillter");

                // Tabs are found by their Name key. This must run before the removals below: once
                // the local tab is gone, the lookup returns null and setting Text would throw.
                opnTapMain.TabPages[opnTapLocal.Name].Text = oW_Resource.GetString("tTitleSchDocLocal");
                opnTapMain.TabPages[opnTapOnline.Name].Text = oW_Resource.GetString("tTitleSchDocOnline");

                olaStatus.Text = cVB.oVB_GBResource.GetString("tDocStatus");

                //Set Banner Desing
                W_SETxColGrid(ogdTable);
                // The page label that follows is built from nW_CountDataItem, nW_MenuCurPage and
                // nW_MenuMaxPage. At this point they still hold 0, 1 and 1, because W_DATxLoadData
                // runs only after this method.
                W_SETxColGrid(ogdDocOnline);

                //Set Text
                olaPageQuickDoc.Text = string.Format(cVB.oVB_GBResource.GetString("tPage"),
                nW_CountDataItem, nW_MenuCurPage, nW_MenuMaxPage);

                // Each branch that fills ocbDocStatus clears it first and selects index 0, which
                // is the first entry. Keys not listed get All, Approved and Cancel.
                switch (tW_TableName)
                {
                    // For TARTSqHD the status list is Complete, Failure and Cancel, and the local
                    // tab is removed, so only online search remains.
                    case "TARTSqHD":
                        ocbDocStatus.Items.Clear();
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tStaComplete"));
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tStaFailure"));
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                        ocbDocStatus.SelectedIndex = 0;
                        opnTapMain.TabPages.Remove(opnTapMain.TabPages[opnTapLocal.Name]);
                        break;
                    // This replaces the mode-based title set by the default branch of the first
                    // switch with a job-order title, and offers four status entries.
                    case "TSVTJob2OrdHD(Page)":
                        olaTitleBows.Text = string.Format(cVB.oVB_GBResource.GetString("tTitleSchDoc"),
                                    cVB.oVB_GBResource.GetString("tJobOrd"));
                        ocbDocStatus.Items.Clear();
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tAll"));
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tNotApprove"));
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                        ocbDocStatus.SelectedIndex = 0;
                        break;
                    case "TSVTJob1ReqHD":
                        // The list is rebuilt and made visible only when the keyboard screen is
                        // "JOBREQUEST" and the mode is 1. Otherwise the combo keeps its designer
                        // entries and visibility.
                        if (cVB.tVB_KbdScreen == "JOBREQUEST" && nW_Mode == 1)
                        {
                            ocbDocStatus.Items.Clear();
                            ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tAll"));
                            ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                            ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tNotApprove"));
                            ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                            ocbDocStatus.Visible = true;
                            ocbDocStatus.SelectedIndex = 0;
                        }
                        break;
                    case "TPSTTaxHD":
                        switch (nW_Mode)
                        {
                            default:
                                ocbDocStatus.Items.Clear();
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tAll"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                                ocbDocStatus.SelectedIndex = 0;
                                break;
                        }
                        break;

                    // Deposits offer only Approved and Cancel, with no All entry. The local tab is
                    // removed, and the current customer name, or "-", is shown.
                    case "TARTRcvDepositHD":
                        switch (nW_Mode)
                        {
                            default:
                                ocbDocStatus.Items.Clear();
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                                ocbDocStatus.SelectedIndex = 0;

                                opnTapMain.TabPages.Remove(opnTapMain.TabPages[opnTapLocal.Name]);

                                olaTitleCustomer.Visible = true;
                                olaValueCustomer.Visible = true;
                                olaTitleCustomer.Text = cVB.oVB_GBResource.GetString("tCst") + " : ";
                                if (string.IsNullOrEmpty(cVB.tVB_CstName))
                                {
                                    olaValueCustomer.Text = "-";
                                    olaValueCustomer.Width = 200;
                                }
                                else
                                {
                                    olaValueCustomer.Text = cVB.tVB_CstName;
                                }
                                break;
                        }
                        break;

                    // TARTSpHD shows the customer like deposits do but keeps the local tab, and
                    // its status list starts with All.
                    case "TARTSpHD":
                        switch (nW_Mode)
                        {
                            default:
                                ocbDocStatus.Items.Clear();
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tAll"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                                ocbDocStatus.SelectedIndex = 0;

                                olaTitleCustomer.Visible = true;
                                olaValueCustomer.Visible = true;
                                olaTitleCustomer.Text = cVB.oVB_GBResource.GetString("tCst") + " : ";
                                if (string.IsNullOrEmpty(cVB.tVB_CstName))
                                {
                                    olaValueCustomer.Text = "-";
                                    olaValueCustomer.Width = 200;
                                }
                                else
                                {
                                    olaValueCustomer.Text = cVB.tVB_CstName;
                                }
                                break;
                        }
                        break;

                    // Modes 1 and 2 get the identical three-entry list; any other mode gets only
                    // Approved and Cancel.
                    case "TSVTSalTwoHD":
                        switch (nW_Mode)
                        {
                            case 1:
                                ocbDocStatus.Items.Clear();
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tAll"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                                ocbDocStatus.SelectedIndex = 0;
                                break;
                            case 2:
                                ocbDocStatus.Items.Clear();
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tAll"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                                ocbDocStatus.SelectedIndex = 0;
                                break;
                            default:
                                ocbDocStatus.Items.Clear();
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                                ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                                ocbDocStatus.SelectedIndex = 0;
                                break;
                        }
                        break;
                    // TARTSoHD does not touch ocbDocStatus, so it keeps whatever entries the
                    // designer gave it. Only the local tab removal and the customer label apply.
                    case "TARTSoHD":
                        opnTapMain.TabPages.Remove(opnTapMain.TabPages[opnTapLocal.Name]);

                        olaTitleCustomer.Visible = true;
                        olaValueCustomer.Visible = true;
                        olaTitleCustomer.Text = cVB.oVB_GBResource.GetString("tCst") + " : ";
                        if (string.IsNullOrEmpty(cVB.tVB_CstName))
                        {
                            olaValueCustomer.Text = "-";
                            olaValueCustomer.Width = 200;
                        }
                        else
                        {
                            olaValueCustomer.Text = cVB.tVB_CstName;
                        }
                        break;

                    // This also covers TSVTJob2OrdHD, TPSTSalHD, TSVTBookHD and TPSTWhTaxHD, which
                    // have no case of their own in this switch.
                    default:
                        ocbDocStatus.Items.Clear();
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tAll"));
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tApproved"));
                        ocbDocStatus.Items.Add(cVB.oVB_GBResource.GetString("tCancel"));
                        ocbDocStatus.SelectedIndex = 0;
                        break;
                }

                // Both pickers are given today's date, at midnight, directly as their value.
                DateTime dtNow = new DateTime();
                dtNow = DateTime.Now;
                odtSaleDate.Value = dtNow.Date;
                odtDateOnline.Value = dtNow.Date;

            }
            catch (Exception oEx)
            {
                new TeldeVan.Class.cLog().C_WRTxLog("wBwsDoc", "W_SETxText : " + oEx.Message, true);
            }
        }


        /// <summary>
        /// Runs an online search: it probes tW_APICheckrl and, only if that succeeds, delegates the
        /// actual work to ocmAccept_Click.
        /// </summary>
        private void ocmSchDoc_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh cSP performs the probe. When it fails, the localised offline message is
                // shown with code 3, and the method returns before any row index or cursor change.
                var oCheckOnline = new TeldeVan.Class.cSP();
                if (!oCheckOnline.SP_CHKbConnection(tW_APICheckrl))
                {
                    oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgChkStaIsOffline"), 3, "");
                    return;
                }

                // The online row index is set back to 0 before the accept handler runs, so a
                // selection from an earlier search does not carry over.
                nW_RowSelOnline = 0;
                this.Cursor = Cursors.WaitCursor;
                // The handler is called directly, with ocmAccept as sender and null EventArgs, so
                // ocmAccept_Click must not rely on its e argument.
                ocmAccept_Click(ocmAccept, null);
                this.Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                // Exceptions from the probe or from ocmAccept_Click are logged here and swallowed.
                new TeldeVan.Class.cLog().C_WRTxLog("wBwsDoc", "W_SETxDesign : " + oEx.Message, true);
            }
        }
        #endregion
    }
}
