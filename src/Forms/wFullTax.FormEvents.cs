/*
 * Event handlers for the full tax invoice form. The constructor prepares helpers, a new document,
 * menu collapse handlers and an e-tax client. The main path is ocmAddABB_Click: it picks a sale
 * document, validates it, copies it into tax temp data through cTax, and refills the header,
 * customer, detail and summary sections. The customer and tax-address searches pass their results
 * back through shared cVB fields. The attachment grid keeps a running sequence column, and buttons
 * swap icons when their Enabled state changes. Every handler catches its exceptions and writes
 * them to cLog instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Properties;
using C1.Win.C1FlexGrid;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        #region "Attributes"

        /// <summary>
        /// Created in the constructor. oW_Tax holds the document type (nC_DocType) and runs the
        /// temp-data steps used by ocmAddABB_Click.
        /// </summary>
        cSP oW_SP;
        System.Resources.ResourceManager oW_Resource;
        cTax oW_Tax;

        // ใบ shopeeGrab บิลอ้างของอ่ะ จะเก็บไว้ที่นี่
        string tW_DocRefFile;
        // เลขผู้เสียภาษีของผู้ซื้อ
        string tW_TaxID;

        /// <summary>
        /// Public header and header-customer models of the tax document. The lists below hold the
        /// related row models, and all of them start unset.
        /// </summary>
        public TeldeVan.Models.Database.cmlTPSTTaxHD oW_TaxHD = null;
        public TeldeVan.Models.Database.cmlTPSTTaxHDCst oW_TaxHDCst = null;
        List<TeldeVan.Models.Database.cmlTPSTTaxHDDis> aoW_TaxHDDis = null;
        List<TeldeVan.Models.Database.cmlTPSTTaxDT> aoW_TaxDT = null;
        List<TeldeVan.Models.Database.cmlTPSTTaxDTDis> aoW_TaxDTDis = null;
        List<TeldeVan.Models.Database.cmlTPSTTaxDTPmt> aoW_TaxDTPmt = null;
        List<TeldeVan.Models.Database.cmlTPSTTaxRC> aoW_TaxRC = null;

        TeldeVan.Models.Database.cmlTCNMAddress oW_Addr;
        TeldeVan.Models.Database.cmlTCNMTaxAddress oW_CstAddr;

        string tW_Addr, tW_TaxDocNo, tW_AddTaxNo, tW_DisChgTxt ,tW_CountryCode;
        bool bW_StaLog = false;

        /// <summary>
        /// Client for the e-tax service. It is configured and checked once, in the constructor.
        /// </summary>
        PrinoniaETax.cETax oW_ETax;
        #endregion

        #region "Controls"

        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Texts and design are set before the button bar is shown and a new document is generated.
        /// Only after that is the form stored in cVB.oVB_FullTax.
        /// </summary>
        public wFullTax()
        {
            InitializeComponent();

            try
            {
                // Records in shared state that the tax screen is now the active keyboard screen.
                cVB.tVB_KbdScreen = "TAX";
                oW_SP = new cSP();
                oW_Tax = new cTax();

                W_SETxText();

                W_SETxDesign();
                W_SHWxButtonBar();
                oW_SP.SP_PRCxFlickering(Handle);

                W_SETxGenNewDoc();

                cVB.oVB_FullTax = this;

                #region "Mouse Hover Map"

                // Collapses the side menu when the pointer leaves the menu or any of its direct
                // child controls; opnMenu_MouseLeave holds the width rule.
                opnMenu.MouseLeave += new EventHandler(opnMenu_MouseLeave);
                foreach (System.Windows.Forms.Control ctrl in opnMenu.Controls)
                {
                    ctrl.MouseLeave += new EventHandler(opnMenu_MouseLeave);
                    foreach (System.Windows.Forms.Control ctrlSub in opnMenu.Controls)
                    {
                        ctrlSub.MouseLeave += new EventHandler(opnMenu_MouseLeave);
                    }
                }

                #endregion
                // Connect to ETax
                oW_ETax = new PrinoniaETax.cETax();
                if (oW_ETax != null)
                {
                    string tPathSeverLog;
                    // Logs are written to the application's startup folder, which is created first
                    // if it does not exist.
                    tPathSeverLog = System.Windows.Forms.Application.StartupPath;
                    if (!System.IO.Directory.Exists(tPathSeverLog))
                        System.IO.Directory.CreateDirectory(tPathSeverLog);

                    // These connection values come from shared cVB settings. They and the log path
                    // and app name must all be set before C_PRCbCheckAndResent is called.
                    oW_ETax.tC_UrlETax = cVB.tVB_ETaxUrl;
                    oW_ETax.tC_MerchantID = cVB.tVB_ETaxCmpCode;  // code company
                    oW_ETax.tC_BchCode = cVB.tVB_BchCode;         // code branch
                    oW_ETax.tC_PathLog = tPathSeverLog;

                    // Reports the executing assembly's name as the application name.
                    oW_ETax.tC_AppName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

                    oW_ETax.C_PRCbCheckAndResent();
                }
                else
                {
                    cLog oLog = new cLog();
                    oLog.C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " oW_ETax = null.", cVB.bVB_AlwPrnLog);
                }
            }
            catch (Exception oEx)
            {
                // Any setup failure is only logged, so the form still opens with whatever was set
                // before the error.
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "wFullTax : " + oEx.Message, true);
            }
        }
        #region "Form Event"

        private void opnMenu_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Cursor.Position is in screen coordinates. The menu collapses to 50 pixels only
                // when the pointer leaves past x = 240; leaving at x 240 or less keeps it at its
                // current width.
                if (Cursor.Position.X > 240)
                {
                    opnMenu.Width = 50;
                }
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "opnMenu_MouseLeave : " + oEx.Message, true);
            }
        }

        private void ocmMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Any width up to 100 counts as collapsed and opens to 270; any wider width
                // collapses back to 50.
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
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmMenu_Click " + oEx.Message, true);
            }
        }

        private void ocmMenuBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Each menu button carries a function name in its Tag. A button with no Tag throws
                // here, and the click is only logged.
                string tKBD = ((Button)sender).Tag.ToString();
                if (tKBD == "C_KBDxBack")
                {
                    // Back: the home form is shown first, and this form closes about one second
                    // later. The close starts on a worker thread and is marshalled to the UI
                    // thread with Invoke, because Close must run there.
                    wHome oMenu = new wHome();
                    oMenu.Show();
                    System.Threading.Thread oThr = new System.Threading.Thread(
                    new System.Threading.ThreadStart(
                        delegate ()
                        {
                            System.Threading.Thread.Sleep(1000);
                            this.Invoke((MethodInvoker)delegate ()
                            {
                                this.Close();
                            });
                        }
                        ));
                    oThr.Start();
                }
                else
                {
                    // Any other tag is passed by name to cFunctionKeyboard.
                    cFunctionKeyboard oKBD = new cFunctionKeyboard();
                    oKBD.C_PRCxCallByName(tKBD);
                }
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmMenuBar_Click : " + oEx.Message, true);
            }
        }

        private void ocmAddABB_Click(object sender, EventArgs e)
        {
            try
            {
                // Seeds the shared customer code from the customer box's Tag before sale documents
                // are browsed.
                cVB.tVB_CstCode = otbCstName.Tag.SP_PRCtParseString("");

                this.Cursor = Cursors.WaitCursor;

                DataTable oDT;
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Browses sale headers filtered by the current tax document type. Nothing below
                // runs unless the user confirms with OK.
                using (TeldeVan.Popup.wSaleInternal.wBwsDoc oBws = new Popup.wSaleInternal.wBwsDoc("TPSTSalHD", oW_Tax.nC_DocType.ToString(), ""))
                {

                    if (oBws.ShowDialog() == DialogResult.OK)
                    {

                        oDT = new DataTable();
                        // อ้างใบกำกับแบบเต็ม ต้องใช้ใบเสร็จเงินสด เพราะมาจาก Main แล้ว
                        if (oBws.rtStaGetDoc == "3")
                        {
                            // Browse status 3 reads the header straight from the source sale
                            // table, limited to documents with FTXshStaDoc 1. Before the document
                            // number is concatenated into the query, its single quotes are doubled
                            // and a null becomes empty text.
                            oSql.Clear();
                            oSql.AppendLine("SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull ,FTxshRefInt");
                            oSql.AppendLine("FROM " + cTax.tC_Src_TblSalHD + " WITH(NOLOCK) ");
                            oSql.AppendLine("WHERE FTXshDocNo = '" + (oBws.rtDocNo ?? "").Replace("'", "''") + "' ");
                            oSql.AppendLine("  AND FTXshStaDoc = '1' ");
                            oDT = oDatabase.C_GEToDataQuery(oSql.ToString());
                        }
                        else
                        {
                            // Any other browse status loads the sale document through cTax.
                            oDT = cTax.C_GEToSalDoc(oBws.rtDocNo);
                        }

                        // Checks run in this order: already referenced, not found, then already
                        // carrying a full tax number in FTXshDocVatFull. Each failure shows a
                        // message, resets the cursor and stops.
                        if (W_PRCbCheckRefABB(oBws.rtDocNo))
                        {
                            oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgDocReferenced"), 3);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        if (oDT == null || oDT.Rows.Count == 0)
                        {
                            oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgSalDocNotFound"), 3);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        else if (!string.IsNullOrEmpty(oDT.Rows[0].Field<string>("FTXshDocVatFull")))
                        {
                            oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproved"), 3);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // เป็นใบลดหนี้ บิลใบอ้างเป็นใบเสร็จเงินสด เพื่อ เช็คบิล ต้น
                        if (oW_Tax.nC_DocType == 5)
                        {
                            // Document type 5 must chain back. The selected sale's FTXshRefInt
                            // must point to an earlier sale, and that sale must already have a
                            // full tax number, which is then stored in cVB.tVB_RefDocNo.
                            if (string.IsNullOrEmpty(oDT.Rows[0].Field<string>("FTXshRefInt")))
                            {
                                oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgSalDocNotFound"), 3);
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            DataTable oDTTmp;

                            oDTTmp = cTax.C_GEToSalDocFrmCNABB(oDT.Rows[0].Field<string>("FTXshRefInt"));
                            if (oDTTmp == null || oDTTmp.Rows.Count == 0)
                            {
                                oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgSalDocNotFound"), 3);
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            if (string.IsNullOrEmpty(oDTTmp.Rows[0].Field<string>("FTXshDocVatFull")))
                            {
                                oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgSalNoTax"), 3);
                                this.Cursor = Cursors.Default;
                                return;
                            }


                            // The type 5 path always continues with the cTax result, even when
                            // browse status 3 used the direct query above.
                            oDT = cTax.C_GEToSalDoc(oBws.rtDocNo);
                            cVB.tVB_RefDocNo = oDTTmp.Rows[0].Field<string>("FTXshDocVatFull");
                        }

                        // Order matters here: copy the sale into temp data, set the country to TH,
                        // summarise it into tax values, then load the temp data. Only after that
                        // are the screen sections refilled.
                        oW_Tax.C_PRCbSaleDoc2ABBTemp(oDT.Rows[0].Field<string>("FTXshDocNo"));
                        W_GETxCountry("TH");
                        oW_Tax.C_PRCbSummaryABBtoTax();
                        oW_Tax.C_PRCbLoadTaxTemp();

                        W_DATxLoadSaleHD();

                        // For type 5, the customer is taken from the original full tax document
                        // and the customer fields are locked. Otherwise the customer comes from
                        // the sale header.
                        if (oW_Tax.nC_DocType == 5)
                        {
                            cTaxCn oCn = new cTaxCn();
                            DataTable oDTFullTax = oCn.C_GEToFullTax(cVB.tVB_RefDocNo);
                            W_DATxLoadTaxHD(oDTFullTax);
                            W_SETxCstAddEnabled(false);
                        }
                        else
                        {
                            W_DATxLoadSaleHDCst();
                        }

                        W_DATxLoadSaleDT();
                        W_DATxLoadSaleSummary();

                        // W_CHKxOptionPost(1) runs after every change of document, customer or tax
                        // address in these handlers.
                        W_CHKxOptionPost(1);

                    }
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmAddABB_Click " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Enables or disables all customer and tax-address inputs together, including the address
        /// layout panel.
        /// </summary>
        private void W_SETxCstAddEnabled(bool pbIsEnabled)
        {
            try
            {
                otbCstName.Enabled = pbIsEnabled;
                ocmSchCst.Enabled = pbIsEnabled;
                otbCstTaxName.Enabled = pbIsEnabled;
                otbCstTaxID.Enabled = pbIsEnabled;
                ocmSchTaxAddr.Enabled = pbIsEnabled;
                ocbBsnType.Enabled = pbIsEnabled;
                ocbStaHQ.Enabled = pbIsEnabled;
                otbBchCode.Enabled = pbIsEnabled;
                otbCstTel.Enabled = pbIsEnabled;
                otbCstFax.Enabled = pbIsEnabled;
                otbCstAddr.Enabled = pbIsEnabled;
                otbCstAddr2.Enabled = pbIsEnabled;
                otbCstTaxID.Enabled = pbIsEnabled;
                opnLayoutAddress.Enabled = pbIsEnabled;

            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog(System.Reflection.MethodBase.GetCurrentMethod().Name, oEx.Message, true);
            }
        }

        private void ocmSchRefInt_Click(object sender, EventArgs e)
        {

        }

        #region "File Attachment"

        private void ocmAddAttach_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog oOpenFile;
                using (oOpenFile = new OpenFileDialog())
                {
                    oOpenFile.RestoreDirectory = true;

                    if (oOpenFile.ShowDialog() == DialogResult.OK)
                    {
                        // Empty names and files rejected by SP_CHKbFileAttachSize are ignored.
                        if (!string.IsNullOrEmpty(oOpenFile.FileName) && oW_SP.SP_CHKbFileAttachSize(oOpenFile.FileName))
                        {
                            ogdDataAttach.Rows.Add();
                            // The sequence is the number of data rows after the new row is added.
                            // With one fixed header row, the first file gets 1 and the second gets
                            // 2.
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFileSeq", (ogdDataAttach.Rows.Count - ogdDataAttach.Rows.Fixed).ToString());

                            // Only the part after the last backslash is shown; the full path is
                            // kept in otbColFilePath.
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFileName", oOpenFile.FileName.Split('\\').Last());
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "ocmColFileDel", Resources.DeleteB_32);
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFilePath", oOpenFile.FileName);

                            W_SETxColGrid(ogdDataAttach);
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmAddAttach_Click " + oEx.Message, true);
            }
        }

        private void ogdDataAttach_EnterCell(object sender, EventArgs e)
        {
            // HitTest() with no arguments reports the cell under the current mouse position, not
            // the grid's current cell.
            HitTestInfo aoHTI = ogdDataAttach.HitTest();

            try
            {
                // Header rows, header columns and positions outside the grid are ignored.
                if (aoHTI.Row < ogdDataAttach.Rows.Fixed || aoHTI.Row >= ogdDataAttach.Rows.Count)
                {
                    return;
                }

                if (aoHTI.Column < ogdDataAttach.Cols.Fixed || aoHTI.Column >= ogdDataAttach.Cols.Count)
                {
                    return;
                }

                //Del
                if (aoHTI.Column == ogdDataAttach.Cols["ocmColFileDel"].Index)
                {
                    // A click in the delete column asks for confirmation. On Yes the row is
                    // removed, and each remaining row's sequence is reset to its own grid row
                    // index.
                    if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgDelItem"), 1, "") == DialogResult.Yes)
                    {
                        ogdDataAttach.Rows.Remove(aoHTI.Row);
                        for (int nRow = ogdDataAttach.Rows.Fixed; nRow < ogdDataAttach.Rows.Count; nRow++)
                        {
                            ogdDataAttach.SetData(nRow, "otbColFileSeq", nRow.ToString());
                        }
                    }
                }

            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ogdDataAttach_EnterCell " + oEx.Message, true);
            }
        }
        #endregion

        private void ocmSchCst_Click(object sender, EventArgs e)
        {
            try
            {
                // The search dialog reports its choice through cVB.tVB_CstCode and cVB.tVB_CstName
                // rather than through a return value.
                using (TeldeVan.Popup.All.wCstSearch oCst = new Popup.All.wCstSearch("FULLTAX"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    oCst.ShowDialog();
                    this.Cursor = Cursors.Default;

                    if (!string.IsNullOrEmpty(cVB.tVB_CstCode))
                    {
                        otbCstName.Text = cVB.tVB_CstName;
                        otbCstName.Tag = cVB.tVB_CstCode;

                        // If no tax address is loaded yet (empty Tag), one is looked up for the
                        // chosen customer using the typed tax ID. If the loaded address is tagged
                        // with a different customer code, it is reloaded with no tax number. If
                        // the codes match, the current address is kept.
                        if (string.IsNullOrEmpty(otbCstTaxID.Tag.SP_PRCtParseString("")))
                        {
                            W_DATxLoadTaxAddress(cVB.tVB_CstCode, otbCstTaxID.Text);
                        }
                        else if (otbCstTaxID.Tag.ToString() != cVB.tVB_CstCode)
                        {
                            W_DATxLoadTaxAddress(cVB.tVB_CstCode, "");
                        }
                    }

                    W_CHKxOptionPost(1);
                }
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmSchCst_Click " + oEx.Message, true);
            }
        }

        private void ocmSchPdt_Click(object sender, EventArgs e)
        {
            try
            {
                W_DATxLoadSaleDT(otbSchPdt.Text);
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmSchPdt_Click " + oEx.Message, true);
            }
        }

        private void ocmSchTaxAddr_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                using (TeldeVan.Popup.wTaxInvoice.wTaxAddrSearch oAddr = new Popup.wTaxInvoice.wTaxAddrSearch())
                {
                    // Cleared first so that only an address picked in this dialog is used.
                    cVB.oVB_TaxAddr = null;
                    if (oAddr.ShowDialog() == DialogResult.OK)
                    {
                        if (cVB.oVB_TaxAddr != null)
                        {
                            W_DATxLoadTaxAddress(cVB.oVB_TaxAddr.FTCstCode, cVB.oVB_TaxAddr.FTAddTaxNo);
                        }

                        // When no customer is set yet, the customer of the chosen address is
                        // looked up and copied into both the name box and cVB.
                        if(string.IsNullOrEmpty(cVB.tVB_CstCode))
                        {
                            var oCst = cCustomer.C_SCHaCstSearch("", cVB.oVB_TaxAddr.FTCstCode, "", "", "", "", "1").FirstOrDefault();
                            if(oCst!=null)
                            {
                                otbCstName.Text = oCst.rtCstName;
                                otbCstName.Tag = oCst.rtCstCode;
                                cVB.tVB_CstName = oCst.rtCstName;
                                cVB.tVB_CstCode = oCst.rtCstCode;
                            }
                        }
                    }
                    W_CHKxOptionPost(1);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmSchCst_Click " + oEx.Message, true);
            }
        }

        private void otbCstTaxID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Approve and save stay disabled until a buyer tax ID is typed. Changing
                // ocmApprove's Enabled state also triggers ocmApprove_EnabledChanged, which swaps
                // its icon.
                if (!string.IsNullOrEmpty(otbCstTaxID.Text))
                {
                    ocmApprove.Enabled = true;
                    ocmSave.Enabled = true;
                }                  
                else
                {
                    ocmApprove.Enabled = false;
                    ocmSave.Enabled = false;
                }
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "otbCstTaxID_TextChanged " + oEx.Message, true);
            }
        }

        #endregion


        private void ocmApprove_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // Uses the W image when the button is enabled and the B image when it is disabled.
                if (ocmApprove.Enabled)
                {
                    ocmApprove.BackgroundImage = Resources.AcceptCirW_24;
                }
                else
                {
                    ocmApprove.BackgroundImage = Resources.AcceptCirB_24;
                }
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmApprove_EnabledChanged " + oEx.Message, true);
            }
        }

        private void ocmPrint_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // Same swap for the print button, with the image zoomed to fit the button in both
                // states.
                if (ocmPrint.Enabled)
                {
                    ocmPrint.BackgroundImage = Resources.PrintW_64;
                    ocmPrint.BackgroundImageLayout = ImageLayout.Zoom;
                }
                else
                {
                    ocmPrint.BackgroundImage = Resources.PrintB_64;
                    ocmPrint.BackgroundImageLayout = ImageLayout.Zoom;
                }
            }
            catch (Exception oEx)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wFullTax", "ocmPrint_EnabledChanged " + oEx.Message, true);
            }
        }
    }
}
