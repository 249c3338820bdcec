/*
 * A full-screen, borderless dialog that previews a rendered Stimulsoft report and lets the user
 * print it, accept it, go back, or reset a document's stored print count. The constructor takes a
 * mode and a report, styles the header and its buttons for that mode, sets the localized title,
 * then renders the report. In mode 1, under certain report variables and a cash-or-credit setting
 * of "2", printing sends a master set and then a separately loaded copy report, and each printed
 * sheet increments the tax print counter. The outcome goes back to the caller through DialogResult
 * and the shared cVB.bVB_StaResetPrint and cVB.bVB_StaPreviewSlip flags. Print-count checks and
 * resets use SQL text built from escaped document numbers.
 */
using TeldeVan.Class;
using TeldeVan.Resources_String.Local;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Viewer;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Popup.All
{
    /// <summary>
    /// Closes only by setting DialogResult or by Close. A caller that shows it modally reads OK or
    /// Cancel together with the shared reset flag.
    /// </summary>
    public class wReportPreview : Form
    {
        #region Variable

        /// <summary>
        /// Picked in W_SETxText from the current language. The reset-print confirmation later reads
        /// its title and warning strings from it.
        /// </summary>
        private ResourceManager oW_Resource;
        /// <summary>
        /// Printer settings from the caller, passed to every Print call so master and copy prints
        /// go to the same printer.
        /// </summary>
        private PrinterSettings oW_PrinterSetting;
        private cSP oW_SP;
        private cTax oW_Tax;
        /// <summary>
        /// Display mode from the caller. In the code, 0, 1 and 2 pick specific titles, 1 to 3 allow
        /// reset print, 5 shows only Accept, and only 1 uses the master/copy printing path.
        /// </summary>
        private int nW_Mode;

        /// <summary>
        /// Designer container, disposed in Dispose when non-null.
        /// </summary>
        private IContainer components;
        private StiViewerControl osvPreview;
        private Panel opnHD;
        private Label olaTitlePreview;
        private Button ocmPrint;
        private Button ocmBack;
        private Panel opnPage;
        private Button ocmAccept;
        private Button ocmReSetPrint;

        #endregion

        public wReportPreview(int pnMode, StiReport poReport, PrinterSettings poPrnSetting)
        {
            // Must run first, because every later step writes to controls it creates.
            InitializeComponent();

            try
            {
                // Created before the setup calls, because ocmReSetPrint_Click uses oW_SP and
                // ocmPrint_Click uses oW_Tax.
                oW_SP = new cSP();
                oW_Tax = new cTax();
                //  Mode 1 =>  Preview full tax invoice

                osvPreview.Report = poReport;
                oW_PrinterSetting = poPrnSetting;
                // Assigned before W_SETxDesign and W_SETxText, since both branch on the mode.
                nW_Mode = pnMode;

                // Design runs before text, but it does not depend on the resource manager. Any
                // failure here is only logged, so the form still opens with whatever state was
                // reached.
                W_SETxDesign();
                W_SETxText();
                W_PRCxLoadReport();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Description : Set text wW_ReportPreview language
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // Thai, Lao, Vietnamese and the CM language each get their own resource type; any
                // other value falls back to English.
                switch (cVB.nVB_Language)
                {
                    case (int)cVB.tLanguage.Thai:
                        oW_Resource = new ResourceManager(typeof(resTaxInvoice_TH));
                        break;
                    case (int)cVB.tLanguage.Lao:
                        oW_Resource = new ResourceManager(typeof(resTaxInvoice_LAO));
                        break;
                    case (int)cVB.tLanguage.Vietnam:
                        oW_Resource = new ResourceManager(typeof(resTaxInvoice_VN));
                        break;
                    case (int)cVB.tLanguage.CM:
                        oW_Resource = new ResourceManager(typeof(resTaxInvoice_KHM));
                        break;
                    default:
                        oW_Resource = new ResourceManager(typeof(resTaxInvoice_EN));
                        break;
                }

                // The title is also inserted into the reset-print warning message, so changing
                // these keys changes that prompt too.
                switch (nW_Mode)
                {
                    case 0:
                        olaTitlePreview.Text = oW_Resource.GetString("tWHTax");
                        break;
                    case 1:
                        olaTitlePreview.Text = oW_Resource.GetString("tFullTax");
                        break;
                    case 2:
                        olaTitlePreview.Text = oW_Resource.GetString("tCnFullTax");
                        break;
                    default:
                        olaTitlePreview.Text = oW_Resource.GetString("tPreviewPrint");
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Description : Set design wW_ReportPreview
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                opnHD.BackColor = cVB.oVB_ColDark;
                ocmPrint.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;
                ocmReSetPrint.BackColor = cVB.oVB_ColDark;
                // Starts visible; every mode branch below then sets it explicitly.
                ocmReSetPrint.Visible = true;

                switch (nW_Mode)
                {
                    case 1:
                    case 2:
                        // W_CHKbStaResetPrint returns true when the stored print count is zero,
                        // meaning there is nothing to reset, so the button is hidden. Any nonzero
                        // count, or a failed query, shows it.
                        if (W_CHKbStaResetPrint(cVB.tVB_DocNoResetPrint))
                        {
                            ocmReSetPrint.Visible = false;
                        }
                        else
                        {
                            ocmReSetPrint.Visible = true;
                        }

                        ocmAccept.Visible = false;
                        ocmPrint.Visible = true;

                        break;
                    // Same button layout as modes 1 and 2. The difference is inside
                    // W_CHKbStaResetPrint, which for mode 3 checks the sale tables instead of the
                    // tax table.
                    case 3:
                        if (W_CHKbStaResetPrint(cVB.tVB_DocNoResetPrint))
                        {
                            ocmReSetPrint.Visible = false;
                        }
                        else
                        {
                            ocmReSetPrint.Visible = true;
                        }

                        ocmAccept.Visible = false;
                        ocmPrint.Visible = true;

                        break;

                    // Accept-only mode: the user can confirm without printing, and the reset
                    // button is always hidden.
                    case 5:
                        ocmAccept.Visible = true;
                        ocmPrint.Visible = false;
                        ocmReSetPrint.Visible = false;

                        break;

                    default:
                        ocmAccept.Visible = false;
                        ocmPrint.Visible = true;
                        ocmReSetPrint.Visible = false;

                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Description : Render report
        /// </summary>
        private void W_PRCxLoadReport()
        {
            try
            {
                // Rendering fills the viewer. Print calls later on reuse this rendered report.
                osvPreview.Report.Render();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        private void ocmPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The master-plus-copy path runs only when all of these hold: mode 1, the report
                // defines SP_tStaPrn and SP_tDocNo, the cash-or-credit setting is "2", and
                // SP_tStaPrn parses to 1. Every other case prints the preview once.
                if (nW_Mode == 1)
                {
                    var oVariable = osvPreview.Report.Dictionary.Variables.ToList().FirstOrDefault(oItem => oItem.Name == "SP_tStaPrn");

                    if (oVariable != null)
                    {
                        var oVariableDoc = osvPreview.Report.Dictionary.Variables.ToList().FirstOrDefault(oItem => oItem.Name == "SP_tDocNo");

                        if (oVariableDoc != null && cVB.tVB_CshOrCrd == "2")
                        {
                            if (osvPreview.Report.Dictionary.Variables["SP_tStaPrn"].ValueObject.SP_PRCnParseInt(0) == 1)
                            {
                                // Prints the previewed report nVB_PrnTaxMaster times and bumps the
                                // print counter after each one. For example, with a master count
                                // of 1 and a copy count of 2, there are three prints and three
                                // increments in total.
                                for (int i = 0; i < cVB.nVB_PrnTaxMaster; i++)
                                {
                                    osvPreview.Report.Print(false, oW_PrinterSetting);

                                    oW_Tax.C_PRCxIncreasePrnCount();
                                }

                                using (StiReport oRepInv = new StiReport())
                                {
                                    var oInvSql = new StiSqlDatabase();
                                    // The copy is a fresh report loaded from the same file. It
                                    // therefore needs its own database connection and every
                                    // variable set again before it renders.
                                    oRepInv.Load(osvPreview.Report.ReportFile);
                                    (oRepInv.Dictionary.Databases["SaleInv"] as StiSqlDatabase).ConnectionString = cVB.tVB_ConStr;
                                    oRepInv.Dictionary.Variables["SP_nLang"].ValueObject = cVB.nVB_Language;
                                    oRepInv.Dictionary.Variables["nLanguage"].ValueObject = cVB.nVB_Language;
                                    oRepInv.Dictionary.Variables["SP_tCompCode"].ValueObject = cVB.tVB_CmpCode;
                                    oRepInv.Dictionary.Variables["SP_tCmpBch"].ValueObject = cVB.tVB_HQBchCode;
                                    oRepInv.Dictionary.Variables["SP_nAddSeq"].ValueObject = "1";
                                    // These values are copied from the previewed report so the
                                    // copy shows the same document, group string and branch.
                                    oRepInv.Dictionary.Variables["SP_tDocNo"].ValueObject = osvPreview.Report.Dictionary.Variables["SP_tDocNo"].ValueObject.SP_PRCtParseString("");
                                    // Marks the copy with a status one past the master count. For
                                    // example, a master count of 1 gives "2", which the report can
                                    // use to tell copies apart from the master.
                                    oRepInv.Dictionary.Variables["SP_tStaPrn"].ValueObject = (cVB.nVB_PrnTaxMaster + 1).ToString();
                                    oRepInv.Dictionary.Variables["SP_tGrdStr"].ValueObject = osvPreview.Report.Dictionary.Variables["SP_tGrdStr"].ValueObject.SP_PRCtParseString("");
                                    oRepInv.Dictionary.Variables["SP_tDocBch"].ValueObject = osvPreview.Report.Dictionary.Variables["SP_tDocBch"].ValueObject.SP_PRCtParseString("");
                                    // Only some report files define SP_tRsnName, so it is copied
                                    // only when the variable exists.
                                    if (oRepInv.Dictionary.Variables["SP_tRsnName"] != null)
                                    {
                                        oRepInv.Dictionary.Variables["SP_tRsnName"].ValueObject = osvPreview.Report.Dictionary.Variables["SP_tRsnName"].ValueObject.SP_PRCtParseString("");
                                    }

                                    oRepInv.Render();

                                    for (int i = 0; i < cVB.nVB_PrnTaxCopy; i++)
                                    {
                                        oRepInv.Print(false, oW_PrinterSetting);

                                        oW_Tax.C_PRCxIncreasePrnCount();
                                    }
                                }
                            }
                            else
                            {
                                osvPreview.Report.Print(false, oW_PrinterSetting);
                            }
                        }
                        else
                        {
                            osvPreview.Report.Print(false, oW_PrinterSetting);
                        }
                    }
                    else
                    {
                        osvPreview.Report.Print(false, oW_PrinterSetting);
                    }
                }
                else
                {
                    osvPreview.Report.Print(false, oW_PrinterSetting);
                }

                // Both shared flags are cleared only after printing succeeds. If any print step
                // throws, the catch only logs, and the dialog stays open with the flags unchanged.
                cVB.bVB_StaPreviewSlip = false;
                cVB.bVB_StaResetPrint = false;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling always clears the reset flag, so a caller never sees a reset that
                // this dialog did not complete.
                cVB.bVB_StaResetPrint = false;
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike Print, Accept leaves both shared flags untouched.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Description : Event ocmReSetPrint_Click
        /// </summary>
        private void ocmReSetPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation first, using the localized title as the format argument.
                // Answering No leaves the flag and the database unchanged.
                if (oW_SP.SP_SHWoMsg(string.Format(oW_Resource.GetString("tWarnResetPrint"), olaTitlePreview.Text), 1, oW_Resource.GetString("tTitleResetPrint")) == DialogResult.No)
                {
                    return;
                }

                // Cleared before the role check, so a denied permission or a failed update leaves
                // the caller seeing no reset.
                cVB.bVB_StaResetPrint = false;

                if (!new cFunctionKeyboard().C_CHKbAllowFunction("ROLE", "C_KBDxAlwResetDocPrint", ""))
                {
                    return;
                }

                // The flag becomes true and the dialog closes with OK only when the update changed
                // at least one row. Otherwise the dialog stays open.
                if (W_PRCbUpdateStaPrint(cVB.tVB_DocNoResetPrint))
                {
                    cVB.bVB_StaResetPrint = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Description : Escape value for SQL string literal
        /// </summary>
        /// <returns>Escaped value</returns>
        private string W_PRCtEscapeSql(string ptValue)
        {
            // Doubles each single quote so the value stays inside a T-SQL string literal, for
            // example AB'C becomes AB''C. A null value becomes an empty string.
            return ptValue == null ? "" : ptValue.Replace("'", "''");
        }

        /// <summary>
        /// Description : Update FNStaPrint
        /// </summary>
        /// <returns>True/False</returns>
        private bool W_PRCbUpdateStaPrint(string ptDocNo)
        {
            StringBuilder oSql = new StringBuilder();
            cDatabase oDatabase = new cDatabase();

            try
            {
                // Chooses the table from the keyboard screen setting, not from nW_Mode. Any screen
                // other than TAX or REPRINT updates nothing and returns false.
                switch (cVB.tVB_KbdScreen)
                {
                    case "TAX":
                        oSql.Clear();
                        oSql.AppendLine("UPDATE TPSTTaxHD SET FNXshDocPrint = '0' WHERE FTXshDocNo = '" + W_PRCtEscapeSql(ptDocNo) + "'");
                        if (oDatabase.C_SETnDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout) > 0)
                        {
                            return true;
                        }

                        break;
                    // Tries the sale header first. If no row matched, it falls back to the table
                    // named TSHD followed by the POS code, so a document found in either table
                    // gets reset.
                    case "REPRINT":
                        oSql.Clear();
                        oSql.AppendLine("UPDATE TPSTSalHD SET FNXshDocPrint = 0 WHERE FTXshDocNo = '" + W_PRCtEscapeSql(ptDocNo) + "'");
                        if (oDatabase.C_SETnDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout) > 0)
                        {
                            return true;
                        }

                        else
                        {
                            oSql.Clear();
                            oSql.AppendLine("UPDATE TSHD" + cVB.tVB_PosCode + " SET FNXshDocPrint = 0 WHERE FTXshDocNo = '" + W_PRCtEscapeSql(ptDocNo) + "'");
                            if (oDatabase.C_SETnDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout) > 0)
                            {
                                return true;
                            }
                        }

                        break;
                }

                // Returns true only when an UPDATE reports at least one affected row. A zero-row
                // update or an exception gives false.
                return false;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }

            return false;
        }

        /// <summary>
        /// Description : Check StaPrint
        /// </summary>
        /// <returns></returns>
        private bool W_CHKbStaResetPrint(string ptDocNo)
        {
            StringBuilder oSql = new StringBuilder();
            cDatabase oDatabase = new cDatabase();

            try
            {
                // Only modes 1, 2 and 3 query the database. Any other mode returns false.
                switch (nW_Mode)
                {
                    case 1:
                    case 2:
                        oSql.Clear();
                        oSql.AppendLine("SELECT ISNULL(FNXshDocPrint, 0) FROM TPSTTaxHD " +
                                        " WHERE FTXshDocNo = '" + W_PRCtEscapeSql(ptDocNo) + "'");

                        // Uses ISNULL so a NULL print count is treated as zero.
                        if (oDatabase.C_GEToDataQuery<int>(oSql.ToString()) == 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case 3:
                        oSql.Clear();
                        oSql.AppendLine("SELECT ISNULL(FNXshDocPrint, 0) FROM TPSTSalHD " +
                                        " WHERE FTXshDocNo = '" + W_PRCtEscapeSql(ptDocNo) + "'");

                        // In mode 3 the result is true only when both the sale header and the
                        // POS-specific table report a zero count. The second query is wrapped in
                        // OBJECT_ID so it runs only when that table exists.
                        if (oDatabase.C_GEToDataQuery<int>(oSql.ToString()) == 0)
                        {
                            oSql.Clear();
                            oSql.AppendLine("IF OBJECT_ID('TSHD" + cVB.tVB_PosCode + "') IS NOT NULL BEGIN ");
                            oSql.AppendLine("\t  SELECT ISNULL(FNXshDocPrint, 0) FROM TSHD" + cVB.tVB_PosCode +
                                            "  WHERE FTXshDocNo = '" + W_PRCtEscapeSql(ptDocNo) + "' ");
                            oSql.AppendLine("END ");

                            if (oDatabase.C_GEToDataQuery<int>(oSql.ToString()) == 0)
                            {
                                return true;
                            }
                        }
                        return false;
                }

                return false;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wReportPreview", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }

            return false;
        }

        /// <summary>
        /// Standard designer disposal: the component container is disposed only on an explicit
        /// dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The viewer shows only its zoom control. The 50-pixel header holds Back
        /// on the left and Reset, Print and Accept on the right, with Accept hidden by default. The
        /// header is added to the page panel after the viewer, so WinForms docks it to the top
        /// first, and the viewer then fills the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.osvPreview = new Stimulsoft.Report.Viewer.StiViewerControl();
            this.opnHD = new System.Windows.Forms.Panel();
            this.ocmReSetPrint = new System.Windows.Forms.Button();
            this.olaTitlePreview = new System.Windows.Forms.Label();
            this.ocmBack = new System.Windows.Forms.Button();
            this.ocmPrint = new System.Windows.Forms.Button();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnHD.SuspendLayout();
            this.opnPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // osvPreview
            // 
            this.osvPreview.AllowDrop = true;
            this.osvPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.osvPreview.Location = new System.Drawing.Point(0, 50);
            this.osvPreview.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.osvPreview.Name = "osvPreview";
            this.osvPreview.Report = null;
            this.osvPreview.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.osvPreview.ShowBookmarksPanel = false;
            this.osvPreview.ShowContextMenu = false;
            this.osvPreview.ShowDotMatrixModeButton = false;
            this.osvPreview.ShowEditor = false;
            this.osvPreview.ShowFind = false;
            this.osvPreview.ShowFullScreen = false;
            this.osvPreview.ShowOpen = false;
            this.osvPreview.ShowPageDelete = false;
            this.osvPreview.ShowPageDesign = false;
            this.osvPreview.ShowPageNew = false;
            this.osvPreview.ShowPageSize = false;
            this.osvPreview.ShowPageViewMode = false;
            this.osvPreview.ShowParametersButton = false;
            this.osvPreview.ShowResourcesButton = false;
            this.osvPreview.ShowSave = false;
            this.osvPreview.ShowSaveDocumentFile = false;
            this.osvPreview.ShowSendEMail = false;
            this.osvPreview.ShowSendEMailDocumentFile = false;
            this.osvPreview.ShowThumbsPanel = false;
            this.osvPreview.ShowToolbar = false;
            this.osvPreview.ShowViewModeContinuous = false;
            this.osvPreview.ShowViewModeMultiplePages = false;
            this.osvPreview.ShowViewModeSinglePage = false;
            this.osvPreview.ShowZoom = true;
            this.osvPreview.ShowZoomMultiplePages = false;
            this.osvPreview.ShowZoomOnePage = false;
            this.osvPreview.ShowZoomPageWidth = false;
            this.osvPreview.ShowZoomTwoPages = false;
            this.osvPreview.Size = new System.Drawing.Size(996, 646);
            this.osvPreview.TabIndex = 0;
            this.osvPreview.ThumbsPanelEnabled = false;
            // 
            // opnHD
            // 
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(9, 105, 84);
            this.opnHD.Controls.Add(this.ocmReSetPrint);
            this.opnHD.Controls.Add(this.olaTitlePreview);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Controls.Add(this.ocmPrint);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHD.Location = new System.Drawing.Point(0, 0);
            this.opnHD.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new System.Drawing.Size(996, 50);
            this.opnHD.TabIndex = 3;
            // 
            // ocmReSetPrint
            // 
            this.ocmReSetPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmReSetPrint.FlatAppearance.BorderSize = 0;
            this.ocmReSetPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmReSetPrint.Image = global::TeldeVan.Properties.Resources.Refresh_32;
            this.ocmReSetPrint.Location = new System.Drawing.Point(846, 0);
            this.ocmReSetPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ocmReSetPrint.Name = "ocmReSetPrint";
            this.ocmReSetPrint.Size = new System.Drawing.Size(50, 50);
            this.ocmReSetPrint.TabIndex = 4;
            this.ocmReSetPrint.UseVisualStyleBackColor = true;
            this.ocmReSetPrint.Click += new System.EventHandler(this.ocmReSetPrint_Click);
            // 
            // olaTitlePreview
            // 
            this.olaTitlePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePreview.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.olaTitlePreview.ForeColor = System.Drawing.Color.White;
            this.olaTitlePreview.Location = new System.Drawing.Point(50, 0);
            this.olaTitlePreview.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.olaTitlePreview.Name = "olaTitlePreview";
            this.olaTitlePreview.Size = new System.Drawing.Size(846, 50);
            this.olaTitlePreview.TabIndex = 1;
            this.olaTitlePreview.Text = "Preview Print";
            this.olaTitlePreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmBack
            // 
            this.ocmBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Image = global::TeldeVan.Properties.Resources.BackW_32;
            this.ocmBack.Location = new System.Drawing.Point(0, 0);
            this.ocmBack.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Size = new System.Drawing.Size(50, 50);
            this.ocmBack.TabIndex = 0;
            this.ocmBack.UseVisualStyleBackColor = true;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // ocmPrint
            // 
            this.ocmPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmPrint.FlatAppearance.BorderSize = 0;
            this.ocmPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPrint.Image = global::TeldeVan.Properties.Resources.Print32_Enable;
            this.ocmPrint.Location = new System.Drawing.Point(896, 0);
            this.ocmPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ocmPrint.Name = "ocmPrint";
            this.ocmPrint.Size = new System.Drawing.Size(50, 50);
            this.ocmPrint.TabIndex = 2;
            this.ocmPrint.UseVisualStyleBackColor = true;
            this.ocmPrint.Click += new System.EventHandler(this.ocmPrint_Click);
            // 
            // ocmAccept
            // 
            this.ocmAccept.Dock = System.Windows.Forms.DockStyle.Right;
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmAccept.Location = new System.Drawing.Point(946, 0);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Size = new System.Drawing.Size(50, 50);
            this.ocmAccept.TabIndex = 3;
            this.ocmAccept.UseVisualStyleBackColor = true;
            this.ocmAccept.Visible = false;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // opnPage
            // 
            this.opnPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPage.Controls.Add(this.osvPreview);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnPage.Location = new System.Drawing.Point(1, 1);
            this.opnPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.opnPage.Name = "opnPage";
            this.opnPage.Size = new System.Drawing.Size(998, 698);
            this.opnPage.TabIndex = 4;
            // 
            // wReportPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 28F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.opnPage);
            this.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "wReportPreview";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wReportPreview";
            this.opnHD.ResumeLayout(false);
            this.opnPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
