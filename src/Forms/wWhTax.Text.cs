/*
 * Prints the document held in oW_WhTax and prepares this form's localized text, styling and side
 * menu. The print handler reads the document's stored print count, sends the report to a
 * configured or default printer, then raises the count in the database and starts an upload on a
 * background thread. W_SETxText loads oW_Resource, which the print handler's messages depend on,
 * and fills labels, zeroed totals and combo defaults. W_SETxDesign applies colours, fonts and the
 * starting enabled state of buttons. W_SHWxButtonBar builds the left menu buttons from
 * keyboard-function records, split between a top and a bottom panel.
 */
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Models.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TeldeVan.Forms
{
    public partial class wWhTax : Form
    {
        #region Event
        /// <summary>
        /// Stops with a message when no document is loaded or its number is empty. The stored count
        /// is read before printing and raised only afterwards, so the report gets the number of
        /// earlier prints: on a first print 0 is passed and the column ends at 1.
        /// </summary>
        private void ocmPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (oW_WhTax == null)
                {
                    // The message text comes from oW_Resource, so W_SETxText must have run before
                    // this handler can be used.
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgNotPrint"), 3);
                    return;
                }

                if (string.IsNullOrEmpty(oW_WhTax.tC_DocNo))
                {
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgNotPrint"), 3);
                    return;
                }

                StringBuilder oSql = new StringBuilder();
                cDatabase oDb = new cDatabase();
                // Doubling single quotes keeps the number from closing the SQL string literal it
                // is concatenated into; for example A'1 becomes A''1.
                string tDocNo = oW_WhTax.tC_DocNo.Replace("'", "''");

                oSql.Clear();
                // ISNULL turns a NULL print count into 0, so a document that has never been
                // printed reads as 0.
                oSql.AppendLine("SELECT TOP 1 ISNULL(FNXshDocPrint,0) ");
                oSql.AppendLine("FROM TPSTWhTaxHD ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");

                int nC_DocPrint = oDb.C_GEToDataQuery<int>(oSql.ToString());

                DataTable oDbTbl;
                // Looks up a printer configured for this document table and key column; the result
                // decides which printer name is passed to the report.
                oDbTbl = cPrint.C_GETtPrinterByDoc("TPSTWhTaxHD", "FTXshDocNo", "0");
                if (oDbTbl == null || oDbTbl.Rows.Count == 0)
                {
                    // With no configured printer row, the terminal's default printer from
                    // cVB.tVB_PrinterName is used.
                    cPrint.C_PRNbTaxByReport(0, oW_WhTax.tC_DocNo, cVB.tVB_PrinterName, otbGrandTxt.Text, cVB.tVB_BchCode, "", nC_DocPrint, true);
                }
                else
                {
                    // With a configured row, the FTPrnDriver value of the first row is passed as
                    // the printer.
                    if (oDbTbl.Rows[0].Field<string>("FTPhwCustom") == "4")
                        cPrint.C_PRNbTaxByReport(0, oW_WhTax.tC_DocNo, oDbTbl.Rows[0].Field<string>("FTPrnDriver"), otbGrandTxt.Text, cVB.tVB_BchCode, "", nC_DocPrint, true);
                    else
                        cPrint.C_PRNbTaxByReport(0, oW_WhTax.tC_DocNo, oDbTbl.Rows[0].Field<string>("FTPrnDriver"), otbGrandTxt.Text, cVB.tVB_BchCode, "", nC_DocPrint, true);
                }

                oSql.Clear();
                oSql.AppendLine("UPDATE TPSTWhTaxHD ");
                // The increment is done in SQL on the stored value rather than by writing back
                // nC_DocPrint + 1, so it builds on whatever count is in the table at update time.
                oSql.AppendLine("SET FNXshDocPrint = ISNULL(FNXshDocPrint,0)+1 ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");

                oDb.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // เก็บข้อมูลลง Syc_Change เพื่อ Upload
                cSale.C_PRCxAdd2TmpLogChg((int)eTable.TMPvPSaleWhtTax, oW_WhTax.tC_DocNo, false);

                // The upload runs on a separate thread so the click returns without waiting for
                // it. IsBackground means the thread does not keep the process alive when the
                // application closes.
                Thread oThSyncData = new Thread(delegate ()
                {
                    new cSyncData().C_PRCxSyncUld(false);
                });
                oThSyncData.IsBackground = true;
                oThSyncData.Priority = ThreadPriority.Normal;
                oThSyncData.Start();

            }
            catch (Exception oEx)
            {
                // Failures are only logged, and the user sees no message. Steps after the failing
                // one are skipped; for example, if printing throws, the print count is not raised
                // and nothing is queued for upload.
                new cLog().C_WRTxLog("wWhTax", "ocmPrint_Click : " + oEx.Message, true);
            }
        }
        #endregion

        #region Method
        private void W_SHWxButtonBar()
        {
            try
            {
                // Menu records for the current keyboard screen, filtered next to the active
                // language.
                List<cmlTPSMFunc> aoGetbarold = new cFunctionKeyboard().C_GETaMenuBar(cVB.tVB_KbdScreen);

                List<cmlTPSMFunc> aoGetbar = (from oBar in aoGetbarold
                                              where oBar.FNLngID == cVB.nVB_Language
                                              select oBar).ToList();

                // Page 1 items go to the top panel and page 2 items go to the bottom panel, each
                // ordered by FNGdtUsrSeq. Records with any other page number are not shown.
                List<cmlTPSMFunc> aoSelbarL = (from oBar in aoGetbar where oBar.FNGdtPage == 1 orderby oBar.FNGdtUsrSeq select oBar).ToList();
                List<cmlTPSMFunc> aoSelbarR = (from oBar in aoGetbar where oBar.FNGdtPage == 2 orderby oBar.FNGdtUsrSeq select oBar).ToList();

                int nCountBar;

                // A panel is cleared only when it has items to show. An empty list leaves that
                // panel's existing controls in place.
                if (aoSelbarL.Count > 0)
                {
                    opnMenuT.Controls.Clear();
                    // One row more than there are buttons.
                    opnMenuT.RowCount = aoSelbarL.Count + 1;
                    nCountBar = 0;

                    foreach (cmlTPSMFunc oBar in aoSelbarL)
                    {
                        // ocmMenu is a form field that is reassigned for each item. After the
                        // loops it refers to the last button created, which W_SETxDesign later
                        // recolours.
                        ocmMenu = new Button();
                        ocmMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                        ocmMenu.FlatStyle = FlatStyle.Flat;
                        ocmMenu.FlatAppearance.BorderSize = 0;
                        ocmMenu.Font = new Font("Segoe UI Semibold", 10);
                        ocmMenu.ForeColor = Color.White;
                        // PadLeft(5) on an empty string yields five spaces, which indent the
                        // caption from the image.
                        ocmMenu.Text = "".PadLeft(5) + oBar.FTGdtName;
                        ocmMenu.TextAlign = ContentAlignment.MiddleLeft;
                        // Name and Tag both hold FTGdtCallByName, the per-item identifier
                        // available on the button to the shared ocmMenuBar_Click handler.
                        ocmMenu.Name = oBar.FTGdtCallByName;
                        ocmMenu.BackColor = cVB.oVB_ColDark;
                        ocmMenu.Enabled = true;
                        try
                        {
                            // The drawer item uses the resource named with a "_32" suffix; every
                            // other item uses its call name as the resource name.
                            if (oBar.FTGdtCallByName == "C_KBDxDrawer")
                            {
                                // GetObject returns null for an unknown name, which leaves the
                                // button with no image. A failed cast is swallowed by the empty
                                // catch, and the button is still added.
                                ocmMenu.Image = (Image)Properties.Resources.ResourceManager.GetObject(oBar.FTGdtCallByName + "_32");
                            }
                            else
                            {
                                ocmMenu.Image = (Image)Properties.Resources.ResourceManager.GetObject(oBar.FTGdtCallByName);
                            }
                        }
                        catch
                        {
                        }

                        ocmMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                        ocmMenu.ImageAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.BackgroundImageLayout = ImageLayout.Zoom;
                        ocmMenu.Click += ocmMenuBar_Click;
                        ocmMenu.Tag = oBar.FTGdtCallByName;

                        ocmMenu.Height = 50;
                        ocmMenu.Width = 260;

                        // Buttons go in column 1. Top-panel rows start at 0 and follow the sorted
                        // order.
                        opnMenuT.Controls.Add(ocmMenu, 1, nCountBar);
                        // Each button row is fixed at 55 pixels, holding the 50-pixel button with
                        // a small gap.
                        opnMenuT.RowStyles[nCountBar].SizeType = SizeType.Absolute;
                        opnMenuT.RowStyles[nCountBar].Height = 55;
                        nCountBar++;
                    }
                }

                if (aoSelbarR.Count > 0)
                {
                    opnMenuB.Controls.Clear();
                    opnMenuB.RowCount = aoSelbarR.Count + 1;
                    // Bottom-panel buttons start at row 1 because row 0 holds the spacer panel.
                    nCountBar = 1;

                    Panel opnMenuEmpty = new Panel();
                    opnMenuEmpty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    // The spacer takes the panel height left over after 55 pixels per button. For
                    // example, a 400-pixel panel with 3 buttons has RowCount 4, giving 400 - 3*55
                    // = 235.
                    opnMenuEmpty.Height = opnMenuB.Height - ((opnMenuB.RowCount - 1) * 55);
                    opnMenuB.Controls.Add(opnMenuEmpty);
                    // Row 0 auto-sizes to the spacer, which pushes the buttons toward the bottom
                    // edge.
                    opnMenuB.RowStyles[0].SizeType = SizeType.AutoSize;

                    foreach (cmlTPSMFunc oBar in aoSelbarR)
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
                        ocmMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                        ocmMenu.BackColor = cVB.oVB_ColDark;
                        ocmMenu.Enabled = true;
                        try
                        {
                            ocmMenu.Image = (Image)Properties.Resources.ResourceManager.GetObject(oBar.FTGdtCallByName);
                        }
                        catch
                        {
                        }

                        ocmMenu.ImageAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.BackgroundImageLayout = ImageLayout.Zoom;
                        ocmMenu.Click += ocmMenuBar_Click;
                        ocmMenu.Tag = oBar.FTGdtCallByName;

                        ocmMenu.Height = 50;
                        ocmMenu.Width = 260;

                        opnMenuB.Controls.Add(ocmMenu, 1, nCountBar);
                        opnMenuB.RowStyles[nCountBar].SizeType = SizeType.Absolute;
                        opnMenuB.RowStyles[nCountBar].Height = 55;
                        nCountBar++;
                    }
                }
            }
            catch (Exception oEx)
            {
                // Errors are logged only. Buttons already added stay in the panel.
                new cLog().C_WRTxLog("wWhTax", "W_SHWxButtonBar : " + oEx.Message, true);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Set Text
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // Chooses the string table for this form from cVB.nVB_Language. Any value not
                // listed falls to the TH table. Everything below and ocmPrint_Click read from
                // oW_Resource, so this assignment must come first.
                switch (cVB.nVB_Language)
                {
                    case (int)eLanguage.LEN:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resTaxInvoice_EN));
                        break;

                    case (int)eLanguage.LLA:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resTaxInvoice_LAO));
                        break;

                    case (int)eLanguage.LKH:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resTaxInvoice_VN));
                        break;

                    case (int)eLanguage.LCB:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resTaxInvoice_KHM));
                        break;

                    default:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resTaxInvoice_TH));
                        break;
                }

                // A set shop code makes the header show the shop name; otherwise it shows the
                // branch name.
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

                // Form-specific captions come from oW_Resource, while shared captions such as
                // document and date titles come from cVB.oVB_GBResource.
                olaTitle.Text = oW_Resource.GetString("tWHTax"); ;
                olaTitleHD.Text = oW_Resource.GetString("tWHTax");
                oucDocument.tW_Text = cVB.oVB_GBResource.GetString("tDoc");
                oucRefDocument.tW_Text = cVB.oVB_GBResource.GetString("tRefDocInfo");
                oucFileAttach.tW_Text = cVB.oVB_GBResource.GetString("tFileAttachInfo");

                //oucDocument
                olaTitleDocNo.Text = cVB.oVB_GBResource.GetString("tTitleDocNo");
                olaTitleDocDate.Text = cVB.oVB_GBResource.GetString("tTitleDocDate");
                olaTitleDocTime.Text = cVB.oVB_GBResource.GetString("tTime");
                olaTitleStaDoc.Text = cVB.oVB_GBResource.GetString("tTitleStaDoc");
                olaStaDoc.Text = cVB.oVB_GBResource.GetString("tNotApprove");

                //oucRefDocument
                olaTitleSqDoc.Text = cVB.oVB_GBResource.GetString("tQuotation");
                olaTitleSqDocDate.Text = cVB.oVB_GBResource.GetString("tTitleDocDate");
                olaTitleRefExt.Text = "*" + cVB.oVB_GBResource.GetString("tRefExt");
                olaTitleRefExtDate.Text = "*" + cVB.oVB_GBResource.GetString("tTitleDocDate");

                //oucFileAttach
                olaTitleFileAttach.Text = cVB.oVB_GBResource.GetString("tFileAttach");


                //Transaction
                olaTitleCstName.Text = oW_Resource.GetString("tTitleCst");
                olaTitleCstTaxName.Text = "*" + oW_Resource.GetString("tTitleCstNameTax");
                olaTitleCstTaxID.Text = "*" + oW_Resource.GetString("tTaxID");
                oucPanelPin.tW_Text = cVB.oVB_GBResource.GetString("tDocInfo");
                olaTitleBsnType.Text = oW_Resource.GetString("tBsnType");
                olaTitleStaHQ.Text = oW_Resource.GetString("tEstab");
                olaTitleBchCode.Text = oW_Resource.GetString("tBchCode");
                olaTitleCstTel.Text = oW_Resource.GetString("tTel");
                olaTitleCstFax.Text = oW_Resource.GetString("tFax");

                // Tab Address
                otaTabAddrV1.Text = "*" + oW_Resource.GetString("tAddressV1");
                otaTabAddrV2.Text = oW_Resource.GetString("tAddressPrn");

                olaTitleAddr1V2.Text = oW_Resource.GetString("tTitleAddr1");
                olaTitleAddr2V2.Text = oW_Resource.GetString("tTitleAddr2");
                olaAddV1No.Text = oW_Resource.GetString("tAddV1No");
                olaAddV1Village.Text = oW_Resource.GetString("tAddV1Village");
                olaAddV1Soi.Text = oW_Resource.GetString("tAddV1Soi");
                olaAddV1Road.Text = oW_Resource.GetString("tAddV1Road");
                olaAddV1SubDist.Text = "*" + oW_Resource.GetString("tAddV1SubDist");
                olaAddV1DstCode.Text = "*" + oW_Resource.GetString("tAddV1DstCode");
                olaAddV1PvnCode.Text = "*" + oW_Resource.GetString("tAddV1PvnCode");
                olaAddV1PostCode.Text = "*" + oW_Resource.GetString("tAddV1PostCode");
                olaTitleRemark.Text = oW_Resource.GetString("tRemark");

                olaTitleTotalVatable.Text = oW_Resource.GetString("tTitleTotalVatable");
                olaTitleTotalVat.Text = oW_Resource.GetString("tTitleTotalVat");
                olaTitleTotalAmt.Text = oW_Resource.GetString("tTitleTotalAfVat");
                olaTitleTotalWhtAmt.Text = oW_Resource.GetString("tTitleTotalWht");
                olaTitleGrand.Text = oW_Resource.GetString("tTitleTotalPay");

                // Zero is formatted with cVB.nVB_DecShow decimal places and written to both Tag
                // and Text, so each total starts at the same zero value in both places.
                otbTotalVatable.Tag = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                otbTotalVat.Tag = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                otbTotalWhtAmt.Tag = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                olaTotal.Tag = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                olaGrand.Tag = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                otbTotalVatable.Text = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                otbTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                otbTotalWhtAmt.Text = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);
                olaGrand.Text = oW_SP.SP_SETtDecShwSve(1, decimal.Zero, cVB.nVB_DecShow);


                // Items are cleared before adding so a repeated call does not duplicate entries.
                // The defaults are index 1 (tIndividual) here, index 0 (tHQ) for ocbStaHQ, and
                // index 1 (tPdtGeneral) for ocbSchPdtBy.
                ocbBsnType.Items.Clear();
                ocbBsnType.Items.Add(oW_Resource.GetString("tJuristic"));
                ocbBsnType.Items.Add(oW_Resource.GetString("tIndividual"));
                ocbBsnType.SelectedIndex = 1;

                ocbStaHQ.Items.Clear();
                ocbStaHQ.Items.Add(oW_Resource.GetString("tHQ"));
                ocbStaHQ.Items.Add(oW_Resource.GetString("tBranch"));
                ocbStaHQ.SelectedIndex = 0;

                ocbSchPdtBy.Items.Clear();
                ocbSchPdtBy.Items.Add(cVB.oVB_GBResource.GetString("tPdtMaintenance"));
                ocbSchPdtBy.Items.Add(cVB.oVB_GBResource.GetString("tPdtGeneral"));
                ocbSchPdtBy.SelectedIndex = 1;

                // Grid columns are set up after the resource table is chosen.
                W_SETxColGrid(ogdDataAttach);
                W_SETxColGrid(ogdDataPdt);
            }
            catch (Exception oEx)
            {
                // Errors are logged only. Labels set before the failure keep their new text, and
                // later ones keep their designer text.
                new cLog().C_WRTxLog("wWhTax", "W_SETxText " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Set Design
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                // User picture and company logo are loaded on every call.
                opbUsr.Image = new cUser().C_GEToImageUsr(cVB.tVB_UsrCode, "TCNMUser");
                opbLogo.Image = new cCompany().C_GEToImageLogo();

                //Panel Menu
                if (opbLogo.Image != null)
                {
                    // The logo is made visible only when one was found. Otherwise its visibility
                    // stays as it was.
                    opbLogo.Visible = true;
                }

                // The menu panel starts narrow at 50 pixels, less than the 260-pixel buttons built
                // in W_SHWxButtonBar.
                opnMenu.Width = 50;

                opnMenu.BackColor = cVB.oVB_ColDark;
                // Recolours only the button that ocmMenu currently refers to.
                ocmMenu.BackColor = cVB.oVB_ColDark;
                opnMenuT.BackColor = cVB.oVB_ColDark;
                opnMenuB.BackColor = cVB.oVB_ColDark;

                //HD menu
                opnHDPage.BackColor = cVB.oVB_ColDark;
                ocmCancel.BackColor = cVB.oVB_ColDark;
                ocmPrint.BackColor = cVB.oVB_ColDark;
                ocmApprove.BackColor = cVB.oVB_ColDark;

                //Other Menu
                ocmAddPdt.BackColor = cVB.oVB_ColNormal;
                ocmAddAttach.BackColor = cVB.oVB_ColNormal;
                ocmSchCst.BackColor = cVB.oVB_ColNormal;
                ocmSchSQ.BackColor = cVB.oVB_ColNormal;
                ocmSchTaxAddr.BackColor = cVB.oVB_ColNormal;
                ocmDefVatable.BackColor = cVB.oVB_ColNormal;
                ocmDefTotalVat.BackColor = cVB.oVB_ColNormal;
                ocmDefTotalWhtAmt.BackColor = cVB.oVB_ColNormal;
                ocmSchPvt.BackColor = cVB.oVB_ColNormal;
                ocmSchDis.BackColor = cVB.oVB_ColNormal;
                ocmSchSDis.BackColor = cVB.oVB_ColNormal;

                //disable
                ocmApprove.Enabled = false;
                // Approve and Print start disabled, so ocmPrint_Click cannot fire until other code
                // enables the button.
                ocmPrint.Enabled = false;
                this.W_CHKxOptionPost(1);

                //Grid
                oW_SP.SP_SETxSetGridFormat(ogdDataAttach);
                oW_SP.SP_SETxSetGridFormat(ogdDataPdt);

                // Labels use size 12, or size 10 when the primary screen's working area is at most
                // 1366 pixels wide. For example, a 1366-wide screen gets 10 and a 1920-wide screen
                // gets 12.
                float nC_Float = 12f;
                if (Screen.PrimaryScreen.WorkingArea.Width <= 1366)
                {
                    nC_Float = 10;
                }

                // Font(FontFamily, float) creates a Regular-style font in points, so only the
                // family is kept. Any bold or italic style set in the designer is dropped.
                olaTitleCstName.Font = new Font(olaTitleCstName.Font.FontFamily, nC_Float);
                olaTitleCstTaxID.Font = new Font(olaTitleCstTaxID.Font.FontFamily, nC_Float);
                olaTitleCstTaxName.Font = new Font(olaTitleCstTaxName.Font.FontFamily, nC_Float);
                olaTitleCstTel.Font = new Font(olaTitleCstTel.Font.FontFamily, nC_Float);
                olaTitleCstFax.Font = new Font(olaTitleCstFax.Font.FontFamily, nC_Float);

                olaTitleAddr1V2.Font = new Font(olaTitleAddr1V2.Font.FontFamily, nC_Float);
                olaTitleAddr2V2.Font = new Font(olaTitleAddr2V2.Font.FontFamily, nC_Float);

                olaTitleBchCode.Font = new Font(olaTitleBchCode.Font.FontFamily, nC_Float);
                olaTitleBsnType.Font = new Font(olaTitleBsnType.Font.FontFamily, nC_Float);
                olaTitleStaHQ.Font = new Font(olaTitleStaHQ.Font.FontFamily, nC_Float);
                olaTitleTotalAmt.Font = new Font(olaTitleTotalAmt.Font.FontFamily, nC_Float);
                olaTitleTotalVat.Font = new Font(olaTitleTotalVat.Font.FontFamily, nC_Float);
                olaTitleTotalVatable.Font = new Font(olaTitleTotalVatable.Font.FontFamily, nC_Float);
                olaTitleTotalWhtAmt.Font = new Font(olaTitleTotalWhtAmt.Font.FontFamily, nC_Float);
                olaTotal.Font = new Font(olaTotal.Font.FontFamily, nC_Float);
                olaGrand.Font = new Font(olaGrand.Font.FontFamily, nC_Float);
            }
            catch (Exception oEx)
            {
                // Errors are logged only. Settings applied before the failure remain.
                new cLog().C_WRTxLog("wWhTax", "W_SETxDesign " + oEx.Message, true);
            }
        }

        #endregion
    }

}
