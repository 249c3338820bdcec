/*
 * Runs the payment screen for a received-payment document. The constructor builds four parts in
 * order: the slide-out menu from the function keyboard setup, the quick amount buttons, a paged
 * 4×4 grid of payment type buttons and the amount summary. Amounts move through the static cVB
 * fields: W_PRCxSummaryBill copies cVB.cVB_Amount into cVB.cVB_AmtTotalCal, adds the rounding
 * difference to get cVB.cVB_AmtTotalShw, reloads the saved pay lines into ogdPayment and shows the
 * amount still owed. A payment type click reads the fields packed into the button name, checks
 * them against the customer level and calls the matching handler by name through
 * cFunctionKeyboard. A successful payment is subtracted from the total; once
 * cRcvPayment.bC_SetComplete is set, the tax and interest fields go into the document header, the
 * change is shown and the form closes with OK. nW_CurPage, nW_MaxPage and nW_StartRow are shared
 * between W_GETxPaymentType and the two page buttons.
 */
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Resources_String.Local;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeVan.Forms
{
    public partial class wPaymentDoc : Form
    {
        /// <summary>
        /// Formats every amount on the screen through SP_SETtDecShwSve(1, value, decimals) and
        /// shows messages. It is created first in the constructor, so every W_ method called after
        /// it may use it.
        /// </summary>
        cSP oW_SP;
        /// <summary>
        /// Set by W_SETxText from the current language. It is read only when saving the document
        /// fails, to put back the "tCashPayment" title.
        /// </summary>
        private ResourceManager oW_Resource;

        /// <summary>
        /// Number of payment type pages, counted by the packing pass in W_GETxPaymentType; a page
        /// holds as many buttons as fit into the 4×4 table.
        /// </summary>
        private int nW_MaxPage;
        /// <summary>
        /// One-based page shown in opnPaymentType. The page buttons keep it between 1 and
        /// nW_MaxPage.
        /// </summary>
        private int nW_CurPage;
        /// <summary>
        /// Index into the filtered payment type list of the first button on the current page. The
        /// packing pass records it and the drawing pass moves it forward one entry per placed
        /// button.
        /// </summary>
        private int nW_StartRow;

        /// <summary>
        /// Builds the whole screen. The steps depend on each other: oW_SP must exist before any
        /// formatting, and W_SETxDesign applies the grid format before W_SETxText sets the column
        /// widths. W_PRCxSummaryBill runs last and overwrites the amounts that W_SETxText put in.
        /// </summary>
        public wPaymentDoc()
        {
            InitializeComponent();

            try
            {
                 oW_SP = new cSP();
                // Passes the form's window handle to SP_PRCxFlickering before any controls are
                // filled.
                oW_SP.SP_PRCxFlickering(this.Handle);

                // Must be set before W_GETxPaymentType runs, because the packing pass compares
                // each page number with it to decide where nW_StartRow begins.
                nW_CurPage = 1;

                W_SETxDesign();
                W_SETxText();
                // Replaces the designer contents of the menu tables with buttons loaded for
                // cVB.tVB_KbdScreen. After this call the ocmMenu field points at the last
                // generated button.
                W_SHWxButtonBar();

                // Quick amounts come from cVB.oVB_QuickAmt, and payment types come from
                // cVB.oVB_PayType, filtered and paged.
                W_GETxQuickAmount();
                W_GETxPaymentType();

                // Recomputes the displayed totals from cVB.cVB_Amount and loads any pay lines
                // already saved for the document into the grid.
                W_PRCxSummaryBill();

                // Collapses the menu when the pointer leaves it. The handler is attached to
                // opnMenu and its direct children (the toggle button and the two button tables),
                // not to the buttons inside those tables.
                opnMenu.MouseLeave += opnMenu_MouseLeave;
                foreach (System.Windows.Forms.Control oControl in opnMenu.Controls)
                {
                    oControl.MouseLeave += opnMenu_MouseLeave;
                    foreach (System.Windows.Forms.Control oControl2 in opnMenu.Controls)
                    {
                        oControl2.MouseLeave += opnMenu_MouseLeave;
                    }
                }
            }
            catch (Exception oEx)
            {
                // A failure in any step is only logged, so the form can still open with the parts
                // that were built before the exception.
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Cursor.Position is in screen coordinates, so 240 is measured from the left edge of the
        /// screen, not of the form. The expanded width is 270, so leaving toward a point left of
        /// 240 (for example into a child control) keeps the menu open.
        /// </summary>
        private void opnMenu_MouseLeave(object sender, EventArgs e)
        {
            if (Cursor.Position.X > 240)
            {
                opnMenu.Width = 50;
            }
        }

        /// <summary>
        /// Any width of 100 or less counts as collapsed and expands the menu to 270; anything wider
        /// collapses it back to 50.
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
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Handles every button generated by W_SHWxButtonBar. The Tag holds the FTGdtCallByName
        /// value copied there. A button without a Tag throws, and the exception is only logged.
        /// </summary>
        private void ocmMenuBar_Click(object sender, EventArgs e)
        {
            try
            {
                var tBtnTag = ((Button)sender).Tag.ToString();

                if (tBtnTag == "C_KBDxBack")
                {
                    // Setting DialogResult closes the form when it was opened with ShowDialog and
                    // returns Cancel to the caller.
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                {
                    // Any other tag is handed to cFunctionKeyboard, which runs the function
                    // registered under that name.
                    new cFunctionKeyboard().C_PRCxCallByName(tBtnTag);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Splits the functions for the current screen and language by FNGdtPage. Page 1 goes into
        /// the top table opnMenuT and page 2 into the bottom table opnMenuB, each sorted by
        /// FNGdtUsrSeq. A table whose list is empty keeps its designer contents.
        /// </summary>
        private void W_SHWxButtonBar()
        {
            try
            {
                List<cmlTPSMFunc> aoFuncList = new cFunctionKeyboard().C_GETaMenuBar(cVB.tVB_KbdScreen).Where(oBar => oBar.FNLngID == cVB.nVB_Language).ToList();

                List<cmlTPSMFunc> aoFuncMenu = aoFuncList.Where(oBar => oBar.FNGdtPage == 1).OrderBy(oBar => oBar.FNGdtUsrSeq).ToList();
                List<cmlTPSMFunc> aoFuncMenuBar = aoFuncList.Where(oBar => oBar.FNGdtPage == 2).OrderBy(oBar => oBar.FNGdtUsrSeq).ToList();

                if (aoFuncMenu.Count > 0)
                {
                    opnMenuT.Controls.Clear();
                    // One extra row is left at the end. Each button's row is addressed through
                    // RowStyles[nCurRow], so a row style must already exist at every index used;
                    // the designer creates twelve for this table.
                    opnMenuT.RowCount = aoFuncMenu.Count + 1;

                    int nCurRow = 0;
                    foreach (var oItem in aoFuncMenu)
                    {
                        // The ocmMenu field is reused for each new button. W_SETxDesign runs
                        // before this method, so its colour change applies to the designer's
                        // toggle button, not to these.
                        ocmMenu = new Button();
                        ocmMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                        ocmMenu.FlatStyle = FlatStyle.Flat;
                        ocmMenu.FlatAppearance.BorderSize = 0;
                        ocmMenu.Font = new Font("Segoe UI Semibold", 10);
                        ocmMenu.ForeColor = Color.White;
                        // Five leading spaces keep the caption away from the image, which is drawn
                        // before the text.
                        ocmMenu.Text = "".PadLeft(5) + oItem.FTGdtName;
                        ocmMenu.TextAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.Name = oItem.FTGdtCallByName;
                        ocmMenu.BackColor = cVB.oVB_ColDark;
                        ocmMenu.Enabled = true;
                        try
                        {
                            // The drawer function uses the resource named with a "_32" suffix; the
                            // others use the resource named exactly as FTGdtCallByName.
                            if (oItem.FTGdtCallByName == "C_KBDxDrawer")
                            {
                                ocmMenu.Image = (Image)Properties.Resources.ResourceManager.GetObject(oItem.FTGdtCallByName + "_32");
                            }
                            else
                            {
                                ocmMenu.Image = (Image)Properties.Resources.ResourceManager.GetObject(oItem.FTGdtCallByName);
                            }
                        }
                        catch { }
                        ocmMenu.TextImageRelation = TextImageRelation.ImageBeforeText;
                        ocmMenu.ImageAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.BackgroundImageLayout = ImageLayout.Zoom;
                        ocmMenu.Click += ocmMenuBar_Click;
                        // ocmMenuBar_Click reads this Tag to decide what to run.
                        ocmMenu.Tag = oItem.FTGdtCallByName;
                        ocmMenu.Height = 50;
                        ocmMenu.Width = 260;
                        opnMenuT.Controls.Add(ocmMenu, 1, nCurRow);
                        opnMenuT.RowStyles[nCurRow].SizeType = SizeType.Absolute;
                        // Each button row is fixed at 55 pixels for a 50-pixel button, leaving 5
                        // pixels of gap.
                        opnMenuT.RowStyles[nCurRow].Height = 55;
                        nCurRow++;
                    }
                }

                if (aoFuncMenuBar.Count > 0)
                {
                    opnMenuB.Controls.Clear();
                    opnMenuB.RowCount = aoFuncMenuBar.Count + 1;

                    // Starts at 1 because row 0 holds the spacer panel that pushes the buttons to
                    // the bottom of the table.
                    int nCurRow = 1;
                    Panel odummy = new Panel();
                    odummy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    // The spacer fills whatever height the button rows do not use. With the
                    // designer height of 351 and three buttons, RowCount is 4 and the spacer gets
                    // 351 − 3×55 = 186 pixels.
                    odummy.Height = opnMenuB.Height - ((opnMenuB.RowCount - 1) * 55);
                    opnMenuB.Controls.Add(odummy);
                    // An AutoSize first row takes the spacer's height, so the fixed 55-pixel rows
                    // follow below it.
                    opnMenuB.RowStyles[0].SizeType = SizeType.AutoSize;

                    foreach (var oItem in aoFuncMenuBar)
                    {
                        ocmMenu = new Button();
                        ocmMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                        ocmMenu.FlatStyle = FlatStyle.Flat;
                        ocmMenu.FlatAppearance.BorderSize = 0;
                        ocmMenu.Font = new Font("Segoe UI Semibold", 10);
                        ocmMenu.ForeColor = Color.White;
                        ocmMenu.Text = "".PadLeft(5) + oItem.FTGdtName;
                        ocmMenu.TextAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.Name = oItem.FTGdtCallByName;
                        ocmMenu.TextImageRelation = TextImageRelation.ImageBeforeText;
                        ocmMenu.BackColor = cVB.oVB_ColDark;
                        ocmMenu.Enabled = true;
                        try
                        {
                            ocmMenu.Image = (Image)Properties.Resources.ResourceManager.GetObject(oItem.FTGdtCallByName);
                        }
                        catch { }
                        ocmMenu.ImageAlign = ContentAlignment.MiddleLeft;
                        ocmMenu.BackgroundImageLayout = ImageLayout.Zoom;
                        ocmMenu.Click += ocmMenuBar_Click;
                        ocmMenu.Tag = oItem.FTGdtCallByName;
                        ocmMenu.Height = 50;
                        ocmMenu.Width = 260;
                        // Uses the same row-style rule as the top table; the designer gives
                        // opnMenuB nine row styles, and indexes 1 upward are used.
                        opnMenuB.Controls.Add(ocmMenu, 1, nCurRow);
                        opnMenuB.RowStyles[nCurRow].SizeType = SizeType.Absolute;
                        opnMenuB.RowStyles[nCurRow].Height = 55;
                        nCurRow++;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            finally
            {
            }
        }

        /// <summary>
        /// ใส่ข้อมูลตามที่กำหนดไว้ใน resource ของแต่ละภาษา
        /// </summary>
        private void W_SETxText()
        {
            // Picks the language resource into oW_Resource, but most captions here come from the
            // shared cVB.oVB_GBResource. The method also seeds the summary boxes from
            // cVB.cVB_AmtTotalCal and sets up the grid columns.
            try
            {
                switch (cVB.nVB_Language)
                {
                    case 2: //TH
                        {
                            oW_Resource = new ResourceManager(typeof(resRcvPayment_TH));
                            break;
                        }
                    case 4: //LAO
                        {
                            oW_Resource = new ResourceManager(typeof(resRcvPayment_LAO));
                            break;
                        }

                    case 5: //VN
                        {
                            oW_Resource = new ResourceManager(typeof(resRcvPayment_VN));
                            break;
                        }
                    case 6: //KM
                        {
                            oW_Resource = new ResourceManager(typeof(resRcvPayment_KHM));
                            break;
                        }
                    default: //Other EN
                        {
                            oW_Resource = new ResourceManager(typeof(resRcvPayment_EN));
                            break;
                        }
                }

                // The header shows the branch name when no shop code is set, and the shop name
                // otherwise.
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

                olaTitleHD.Text = cVB.oVB_GBResource.GetString("tPayment");
                olaTitleCashPay.Text = cVB.oVB_GBResource.GetString("tPayAmt");

                olaTitleSumName.Text = cVB.oVB_GBResource.GetString("tSumItems");
                olaTitleSumAmt.Text = cVB.oVB_GBResource.GetString("tItemAmt");
                olaTitleSumLeft.Text = cVB.oVB_GBResource.GetString("tAmtLeft");

                olaTitleTotal.Text = cVB.oVB_GBResource.GetString("tAmt");
                olaTitleWhTaxAmt.Text = cVB.oVB_GBResource.GetString("tWhTaxAmt");
                olaTitleInterest.Text = cVB.oVB_GBResource.GetString("tInterestAmt");
                olaTitleWaitPay.Text = cVB.oVB_GBResource.GetString("tWaitPayAmt");

                olaDocNo.Text = cRcvPayment.tC_DocNo;

                // Every amount field first gets a formatted zero, so the Convert.ToDecimal calls
                // below always read text produced by SP_SETtDecShwSve.
                olaCashPayment.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);

                otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                otbAmtInsTotal.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                otbAmtInterest.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                otbAmtTotal.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                otbAmtWaitPay.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                otbAmtWhTax.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                otbAmtWhTaxTotal.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);

                // The summary chain is: total = cVB_AmtTotalCal, after tax = total − withholding
                // tax, with interest = after tax + interest, still to pay = with interest. With a
                // total of 1,000 and both tax and interest just set to zero, all four fields
                // become 1,000.
                otbAmtTotal.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_AmtTotalCal, cVB.nVB_DecShow);
                otbAmtWhTaxTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbAmtTotal.Text) - Convert.ToDecimal(otbAmtWhTax.Text), cVB.nVB_DecShow);
                otbAmtInsTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbAmtWhTaxTotal.Text) + Convert.ToDecimal(otbAmtInterest.Text), cVB.nVB_DecShow);
                otbAmtWaitPay.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbAmtInsTotal.Text), cVB.nVB_DecShow);

                // The total box is rewritten from the still-to-pay value, and the entry box gets
                // the unrounded total. W_PRCxSummaryBill later replaces the entry box with the
                // rounded total.
                otbAmtTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbAmtWaitPay.Text), cVB.nVB_DecShow);
                otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_AmtTotalCal, cVB.nVB_DecShow);

                // Captions and widths are applied here and again after every grid reload in
                // W_PRCxLoadPayment.
                W_SETxColGrid(ogdPayment);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// กำหนด Style รูปแบบ Control
        /// </summary>
        private void W_SETxDesign()
        {
            // Overrides the designer colours with the cVB palette and starts the menu collapsed at
            // 50 pixels.
            try
            {
                opnMenu.Width = 50;
                opnMenu.BackColor = cVB.oVB_ColDark;
                ocmMenu.BackColor = cVB.oVB_ColDark;
                opnMenuT.BackColor = cVB.oVB_ColDark;
                opnMenuB.BackColor = cVB.oVB_ColDark;

                olaTitleCashPay.BackColor = cVB.oVB_ColDark;
                olaCashPayment.BackColor = cVB.oVB_ColDark;
                olaTitleSumName.BackColor = cVB.oVB_ColDark;
                olaTitleSumAmt.BackColor = cVB.oVB_ColDark;
                olaTitleSumLeft.BackColor = cVB.oVB_ColDark;
                ocmShowNumpad.BackColor = cVB.oVB_ColNormal;

                //Custom เกี่ยวกับ Grid
                oW_SP.SP_SETxSetGridFormat(ogdPayment);

                // Set Image
                opbUsr.Image = new cUser().C_GEToImageUsr(cVB.tVB_UsrCode, "TCNMUser");
                opbLogo.Image = new cCompany().C_GEToImageLogo();
                // The designer hides the logo; it appears only when the company logo lookup
                // returns an image.
                if (opbLogo.Image != null)
                {
                    opbLogo.Visible = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        ///  ความกว้าของคอลัมน์ใน grid
        /// </summary>
        /// <param name="poGD">ตัวแปร Grid</param>
        private void W_SETxColGrid(C1FlexGrid poGD)
        {
            // Only acts on ogdPayment, matched by Name. Columns are found by the names in the
            // designer's ColumnInfo resource, and any exception is logged and leaves the remaining
            // settings unapplied.
            int nGridWidth = 0;
            try
            {
                nGridWidth = poGD.Width; // ความกว้างของ Grid

                poGD.ExtendLastCol = true;

                if (poGD.Name == ogdPayment.Name)
                {
                    // The sequence column takes a fixed 50 pixels. The other nine columns share
                    // 99% of the rest (0.11 + 3×0.12 + 2×0.11 + 3×0.10), and ExtendLastCol absorbs
                    // the leftover. For a 964-pixel grid, 914 remains: Pay By gets (int)(914×0.11)
                    // = 100, each reference column 109 and each amount column 91.
                    nGridWidth -= 50;

                    var col = poGD.Cols["otbColSeq"];
                    col.Width = 50;

                    col = poGD.Cols["otbColPayBy"];
                    col.Width = (int)(nGridWidth * 0.11M);

                    col = poGD.Cols["otbColRef1"];
                    col.Width = (int)(nGridWidth * 0.12M);

                    col = poGD.Cols["otbColRef2"];
                    col.Width = (int)(nGridWidth * 0.12M);

                    col = poGD.Cols["otbColPayDate"];
                    col.Width = (int)(nGridWidth * 0.12M);

                    col = poGD.Cols["otbColBnkName"];
                    col.Width = (int)(nGridWidth * 0.11M);

                    col = poGD.Cols["otbColBnkBch"];
                    col.Width = (int)(nGridWidth * 0.11M);

                    col = poGD.Cols["otbColPayAmt"];
                    col.Width = (int)(nGridWidth * 0.1M);

                    col = poGD.Cols["otbColCardFee"];
                    col.Width = (int)(nGridWidth * 0.1M);

                    col = poGD.Cols["otbColAmount"];
                    col.Width = (int)(nGridWidth * 0.1M);


                    // Captions come from the shared resource, so they follow the language already
                    // loaded into cVB.oVB_GBResource.
                    col = poGD.Cols["otbColSeq"];
                    col.Caption = cVB.oVB_GBResource.GetString("tSeq");

                    col = poGD.Cols["otbColPayBy"];
                    col.Caption = cVB.oVB_GBResource.GetString("tPayBy");

                    col = poGD.Cols["otbColRef1"];
                    col.Caption = cVB.oVB_GBResource.GetString("tRefNo1");

                    col = poGD.Cols["otbColRef2"];
                    col.Caption = cVB.oVB_GBResource.GetString("tRefNo2");

                    col = poGD.Cols["otbColPayDate"];
                    col.Caption = cVB.oVB_GBResource.GetString("tPayDate");

                    col = poGD.Cols["otbColBnkName"];
                    col.Caption = cVB.oVB_GBResource.GetString("tBnkName");

                    col = poGD.Cols["otbColBnkBch"];
                    col.Caption = cVB.oVB_GBResource.GetString("tBnkBchName");

                    col = poGD.Cols["otbColPayAmt"];
                    col.Caption = cVB.oVB_GBResource.GetString("tPayAmt");

                    col = poGD.Cols["otbColCardFee"];
                    col.Caption = cVB.oVB_GBResource.GetString("tCrdCharge");

                    col = poGD.Cols["otbColAmount"];
                    col.Caption = cVB.oVB_GBResource.GetString("tAmount");


                    // Header cells are all centred.
                    poGD.Cols["otbColSeq"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPayBy"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColRef1"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColRef2"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPayDate"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColBnkName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColBnkBch"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPayAmt"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColCardFee"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColAmount"].TextAlignFixed = TextAlignEnum.CenterCenter;


                    // Data cells: text columns are left-aligned, amount columns right-aligned, and
                    // the sequence and date columns centred.
                    poGD.Cols["otbColSeq"].TextAlign = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPayBy"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColRef1"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColRef2"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColPayDate"].TextAlign = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColBnkName"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColBnkBch"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColPayAmt"].TextAlign = TextAlignEnum.RightCenter;
                    poGD.Cols["otbColCardFee"].TextAlign = TextAlignEnum.RightCenter;
                    poGD.Cols["otbColAmount"].TextAlign = TextAlignEnum.RightCenter;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// ส่วนของการชำระเงิน
        /// </summary>
        private void W_GETxPaymentType()
        {
            // Works in two passes over the filtered list. The first simulates filling the 4×4
            // table page after page to count pages and find where the current page starts. The
            // second adds real buttons for that page only, each spanning FNGdtBtnSizeX columns and
            // FNGdtBtnSizeY rows.
            string tObjCode;
            StringBuilder oSql = new StringBuilder();
            cDatabase oDatabase = new cDatabase();

            List<cmlTPSMFunc> aoPayType;
            int[,] naArray;
            string tLastSysCode;

            try
            {
                opnPaymentType.Controls.Clear();

                // Keeps only entries whose width and height are both greater than zero; a null
                // size counts as zero and is dropped.
                aoPayType = cVB.oVB_PayType.Where(oFunc => oFunc.FNGdtBtnSizeX.GetValueOrDefault(0) > 0 && oFunc.FNGdtBtnSizeY.GetValueOrDefault(0) > 0).ToList();

                //Filter By ObjCode
                tObjCode = "00008";
                // Keeps entries with an empty FTObjCode or one equal to tObjCode.
                aoPayType = aoPayType.Where(oFunc => oFunc.FTObjCode == "" || oFunc.FTObjCode == tObjCode).ToList();

                tLastSysCode = "";
                // Walks the list remembering the last FTSysCode recorded. An entry equal to that
                // code is removed, and the comparison then continues with the entry after the one
                // that moved into its place.
                for (int nRow = 0; nRow < aoPayType.Count; nRow++)
                {
                    if (tLastSysCode != "" || !string.IsNullOrEmpty(tLastSysCode))
                    {
                        if (tLastSysCode == aoPayType[nRow].FTSysCode.ToString())
                        {
                            aoPayType.RemoveAt(nRow);
                        }
                        else
                        {
                            tLastSysCode = aoPayType[nRow].FTSysCode.ToString();
                        }
                    }
                    else
                    {
                        tLastSysCode = aoPayType[nRow].FTSysCode.ToString();
                    }
                }

                // Keeps only codes containing a '-', because the code becomes part of the button
                // name that ocmPaymentType_Click splits on '-'.
                aoPayType = aoPayType.Where(oFunc => oFunc.FTSysCode.Split('-').Count() > 1).ToList();

                nW_MaxPage = 0;
                int nCol = 0;

                // Each pass of the while loop fills one page, using a fresh occupancy array sized
                // from the table's row and column styles (4×4 in the designer). An entry moves on
                // only once it is placed, so every entry must fit within those dimensions.
                while (nCol < aoPayType.Count)
                {
                    naArray = new int[opnPaymentType.RowStyles.Count, opnPaymentType.ColumnStyles.Count];

                    // When the page about to be counted is the current page, the current list
                    // index is where that page starts.
                    if ((nW_MaxPage + 1) == nW_CurPage)
                    {
                        nW_StartRow = nCol;
                    }
                    nW_MaxPage++;

                    for (int nRow = 0; nRow < naArray.GetLength(0); nRow++)
                    {
                        for (int oCol = 0; oCol < naArray.GetLength(1); oCol++)
                        {
                            bool bFull = false;

                            if (aoPayType[nCol].FNGdtBtnSizeY == null)
                            {
                                if (aoPayType[nCol].FNGdtBtnSizeX == null)
                                {
                                    nCol++;
                                    break;
                                }
                            }

                            // Checks every cell the button would cover. A cell past the table edge
                            // or already taken marks the spot as full; setting i and j to their
                            // limits exits both loops.
                            for (int i = 0; i < aoPayType[nCol].FNGdtBtnSizeY; i++)
                            {
                                for (int j = 0; j < aoPayType[nCol].FNGdtBtnSizeX; j++)
                                {
                                    if (oCol + j > naArray.GetLength(1) - 1 || nRow + i > naArray.GetLength(0) - 1)
                                    {
                                        bFull = true;
                                        j = aoPayType[nCol].FNGdtBtnSizeX.Value;
                                        i = aoPayType[nCol].FNGdtBtnSizeY.Value;
                                        break;
                                    }
                                    else if (naArray[nRow + i, oCol + j] == 1)
                                    {
                                        bFull = true;
                                        j = aoPayType[nCol].FNGdtBtnSizeX.Value;
                                        i = aoPayType[nCol].FNGdtBtnSizeY.Value;
                                        break;
                                    }
                                }
                            }

                            // For a free spot, all covered cells are marked and oCol jumps by
                            // width − 1, so the loop's own increment lands just past the button.
                            // In a 4-column page with widths 2, 2 and 3, the first two fill row 0
                            // and the third starts at row 1, column 0.
                            if (!bFull)
                            {
                                for (int i = 0; i < aoPayType[nCol].FNGdtBtnSizeY; i++)
                                {
                                    for (int j = 0; j < aoPayType[nCol].FNGdtBtnSizeX; j++)
                                    {
                                        naArray[nRow + i, oCol + j] = 1;
                                    }
                                }
                                oCol += (aoPayType[nCol].FNGdtBtnSizeX.Value - 1);

                                nCol++;
                                // After the last entry, both counters are pushed to their limits,
                                // which ends the page loops and the while loop.
                                if (nCol == aoPayType.Count)
                                {
                                    nRow = naArray.GetLength(0);
                                    oCol = naArray.GetLength(1);
                                    break;
                                }
                            }
                        }
                    }
                }

                // The drawing pass starts at nW_StartRow and uses the controls already in the
                // table as its occupancy test, repeating the packing of the first pass.
                opnPaymentType.Controls.Clear();

                for (int nRow = 0; nRow < opnPaymentType.RowStyles.Count; nRow++)
                {
                    for (int oCol = 0; oCol < opnPaymentType.ColumnStyles.Count; oCol++)
                    {
                        bool bSkipCell = false;

                        if (aoPayType[nW_StartRow].FNGdtBtnSizeY == null)
                        {
                            if (aoPayType[nW_StartRow].FNGdtBtnSizeX == null)
                            {
                                nW_StartRow++;
                                break;
                            }
                        }

                        for (int i = 0; i < aoPayType[nW_StartRow].FNGdtBtnSizeY; i++)
                        {
                            for (int j = 0; j < aoPayType[nW_StartRow].FNGdtBtnSizeX; j++)
                            {
                                if (oCol + j > opnPaymentType.ColumnCount - 1 || nRow + i > opnPaymentType.RowCount - 1)
                                {
                                    bSkipCell = true;
                                    j = aoPayType[nW_StartRow].FNGdtBtnSizeX.Value;
                                    i = aoPayType[nW_StartRow].FNGdtBtnSizeY.Value;
                                    break;
                                }
                                else if (opnPaymentType.GetControlFromPosition(oCol + j, nRow + i) != null)
                                {
                                    bSkipCell = true;
                                    j = aoPayType[nW_StartRow].FNGdtBtnSizeX.Value;
                                    i = aoPayType[nW_StartRow].FNGdtBtnSizeY.Value;
                                    break;
                                }
                            }
                        }

                        if (!bSkipCell)
                        {
                            Button odyn = new Button();
                            // The name carries FTSysCode so that the click handler can split it
                            // into its fields. The Tag carries the call name used to run the
                            // payment function.
                            odyn.Name = "ocm-" + aoPayType[nW_StartRow].FTSysCode;
                            odyn.Tag = aoPayType[nW_StartRow].FTGdtCallByName;
                            odyn.FlatStyle = FlatStyle.Flat;
                            odyn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                            odyn.ForeColor = Color.White;
                            odyn.Font = new Font(new FontFamily("Segoe UI Semibold"), 14, FontStyle.Bold);
                            odyn.Margin = new Padding(2);
                            if (!string.IsNullOrEmpty(aoPayType[nW_StartRow].FTImgObj))
                            {
                                if (System.IO.File.Exists(aoPayType[nW_StartRow].FTImgObj))
                                {
                                    // The file image is copied into a new Bitmap inside the using
                                    // block, so the file can be released once the loaded image is
                                    // disposed while the button keeps its own copy.
                                    using (var imageFile = Image.FromFile(aoPayType[nW_StartRow].FTImgObj))
                                    {
                                        odyn.BackgroundImage = new Bitmap(imageFile);
                                        odyn.BackgroundImageLayout = ImageLayout.Zoom;
                                        odyn.Cursor = Cursors.Hand;
                                    }
                                }
                                else
                                {
                                    // Without a usable image the button shows its name, coloured
                                    // with the normal colour when FTGdtSysUse is "1" and the light
                                    // colour otherwise.
                                    odyn.BackColor = aoPayType[nW_StartRow].FTGdtSysUse == "1" ? cVB.oVB_ColNormal : cVB.oVB_ColLight;
                                    odyn.Text = aoPayType[nW_StartRow].FTGdtName;
                                }
                            }
                            else
                            {
                                odyn.BackColor = aoPayType[nW_StartRow].FTGdtSysUse == "1" ? cVB.oVB_ColNormal : cVB.oVB_ColLight;
                                odyn.Text = aoPayType[nW_StartRow].FTGdtName;
                            }
                            odyn.Click += ocmPaymentType_Click;
                            // Only entries with FTGdtSysUse "1" can be clicked.
                            odyn.Enabled = aoPayType[nW_StartRow].FTGdtSysUse == "1";

                            //Check in Date license
                            var tLicStart = aoPayType[nW_StartRow].FTLicStartFinish.Split(';')[2];
                            // FTLicStartFinish is split on ';'; its third and fourth fields are
                            // the start and finish dates. The button is greyed out and disabled
                            // unless today falls within that range, both ends included.
                            var tLicFinish = aoPayType[nW_StartRow].FTLicStartFinish.Split(';')[3];
                            if (Convert.ToDateTime(tLicStart) <= Convert.ToDateTime(DateTime.Now.Date) && Convert.ToDateTime(tLicFinish) >= Convert.ToDateTime(DateTime.Now.Date))
                            {

                            }
                            else
                            {
                                odyn.BackColor = System.Drawing.Color.LightGray;
                                odyn.Enabled = false;
                            }

                            opnPaymentType.Controls.Add(odyn, oCol, nRow);
                            // Spans are set after adding, so the button covers the same cells the
                            // occupancy checks tested.
                            opnPaymentType.SetColumnSpan(odyn, aoPayType[nW_StartRow].FNGdtBtnSizeX.Value);
                            opnPaymentType.SetRowSpan(odyn, aoPayType[nW_StartRow].FNGdtBtnSizeY.Value);
                            odyn = null;

                            nW_StartRow++;
                            // Stops the drawing loops once the list runs out, leaving the
                            // remaining cells empty.
                            if (nW_StartRow == aoPayType.Count)
                            {
                                nRow = opnPaymentType.RowStyles.Count;
                                oCol = opnPaymentType.ColumnStyles.Count;
                                break;
                            }
                        }
                    }
                }

                if (opnPaymentType.RowCount > 0)
                {
                    for (int i = 0; i < opnPaymentType.RowStyles.Count; i++)
                    {
                        opnPaymentType.RowStyles[i].SizeType = SizeType.Percent;
                        // Resets the rows to equal percentages using integer division: 100 / 4 =
                        // 25 each for the designer's four rows.
                        opnPaymentType.RowStyles[i].Height = 100 / opnPaymentType.RowStyles.Count;
                    }
                }

                // With a single page, the arrow columns shrink to zero width so the page label
                // fills the bar.
                if (nW_MaxPage == 1)
                {
                    opnLayoutPayPage.ColumnStyles[0].Width = 0;
                    opnLayoutPayPage.ColumnStyles[2].Width = 0;
                }
                else
                {
                    opnLayoutPayPage.ColumnStyles[0].Width = 25;
                    opnLayoutPayPage.ColumnStyles[2].Width = 25;
                }

                // Previous is disabled on page 1 and Next on the last page; with one page both are
                // disabled.
                if (nW_CurPage == 1)
                {
                    ocmPayPrevPage.Enabled = false;
                }
                else
                {
                    ocmPayPrevPage.Enabled = true;
                }

                if (nW_CurPage == nW_MaxPage)
                {
                    ocmPayNextPage.Enabled = false;
                }
                else
                {
                    ocmPayNextPage.Enabled = true;
                }

                // The "tPagePay" resource is a format string that takes the current page and the
                // page count.
                olaPagePdt.Text = string.Format(cVB.oVB_GBResource.GetString("tPagePay"), nW_CurPage, nW_MaxPage);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            finally
            {
                aoPayType = null;
                naArray = null;
            }
        }

        private void ocmPaymentType_Click(object sender, EventArgs e)
        {
            // Runs one payment. It settles the amount to charge, reads the payment type fields
            // from the button name, rejects types not allowed for the customer level and calls the
            // payment function. It then updates totals and, when the document is complete, saves
            // it and closes the form.
            Button ocmPaymentType = (Button)sender;
            try
            {
                #region Decimal No. Amount

                cVB.bVB_StaPreviewSlip = false;

                // Uses the typed amount, or the big amount label when the entry box is empty.
                if (string.IsNullOrEmpty(otbAmount.Text))
                    cVB.cVB_Amount = Convert.ToDecimal(olaCashPayment.Text);
                else
                    cVB.cVB_Amount = Convert.ToDecimal(otbAmount.Text);

                #endregion Decimal No. Amount

                // The name is "ocm-" followed by FTSysCode, so element 0 is "ocm". For example
                // "ocm-A-B-1-0-1-0-2-1-1" gives receive code A, format code B, returns allowed,
                // cancel not allowed, pay-last set, no reason, at most 2 slips, 1 copy and
                // cash/credit status "1". When there are more than two parts, all ten are read.
                string[] atBtn = ocmPaymentType.Name.Split('-');
                //temp data
                cPayment.tC_RcvCode = "";
                cPayment.tC_FmtCode = "";
                if (atBtn.Count() > 2)
                {
                    cPayment.tC_RcvCode = atBtn[1].ToString();
                    cPayment.tC_FmtCode = atBtn[2].ToString();
                    cPayment.bC_StaAlwRet = atBtn[3].ToString() == "1" ? true : false;
                    cPayment.bC_StaAlwCancel = atBtn[4].ToString() == "1" ? true : false;
                    cPayment.bC_StaPayLast = atBtn[5].ToString() == "1" ? true : false;
                    cPayment.bC_StaReason = atBtn[6].ToString() == "1" ? true : false;
                    cPayment.nC_MaxRcvQtySlip = int.Parse(atBtn[7].ToString());
                    cPayment.nC_MaxRcvQtySlipCopy = int.Parse(atBtn[8].ToString());
                    cPayment.tC_RcvStaCshOrCrd = atBtn[9].ToString();

                    // A per-type maximum of 0 sets the global slip maximum to 1. The next two
                    // checks only ever raise the global slip maximum and copy count, never lower
                    // them.
                    if (cPayment.nC_MaxRcvQtySlip == 0)
                    {
                        cVB.nVB_MaxRcvQtySlip = 1;
                    }
                    if (cPayment.nC_MaxRcvQtySlip > cVB.nVB_MaxRcvQtySlip)
                    {
                        cVB.nVB_MaxRcvQtySlip = cPayment.nC_MaxRcvQtySlip;
                    }
                    if (cPayment.nC_MaxRcvQtySlipCopy > cVB.nVB_PrnSlipCopy)
                    {
                        cVB.nVB_PrnSlipCopy = cPayment.nC_MaxRcvQtySlipCopy;
                    }
                    // A customer at the credit level cannot use a type with status "1", and a
                    // general or blank level cannot use status "2". Either case shows a message
                    // and returns before anything is charged.
                    if (cVB.tVB_CstLevCode == cVB.tVB_CstCredit && cPayment.tC_RcvStaCshOrCrd == "1")
                    {
                        oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgErrCash"), 3);
                        return;
                    }
                    if (cVB.tVB_CstLevCode == cVB.tVB_CstGeneral || cVB.tVB_CstLevCode == string.Empty || cVB.tVB_CstLevCode == null)
                    {
                        if (cPayment.tC_RcvStaCshOrCrd == "2")
                        {
                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgErrCre"), 3);
                            return;
                        }
                    }

                    // For these format codes the charge is capped at the unrounded total. For
                    // example, if cVB_AmtTotalCal is 99.75 and the shown total is 100.00, entering
                    // 100.00 or 120 charges 99.75, while entering 50 keeps 50. Format codes 020,
                    // 021 and any other codes leave the amount as entered.
                    switch (cPayment.tC_FmtCode)
                    {
                        case "020":
                        case "021":
                            break;

                        case "002":
                        case "009":
                        case "012":
                        case "013":
                        case "026":
                            if (Convert.ToDecimal(cVB.cVB_AmtTotalShw) == Convert.ToDecimal(cVB.cVB_Amount))
                            {
                                cVB.cVB_Amount = cVB.cVB_AmtTotalCal;
                                otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_AmtTotalCal, cVB.nVB_DecShow);
                                otbAmount.Refresh();
                                olaCashPayment.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_AmtTotalCal, cVB.nVB_DecShow);
                                olaCashPayment.Refresh();
                            }
                            else if (Convert.ToDecimal(cVB.cVB_AmtTotalCal) < Convert.ToDecimal(cVB.cVB_Amount))
                            {
                                cVB.cVB_Amount = cVB.cVB_AmtTotalCal;
                                otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_AmtTotalCal, cVB.nVB_DecShow);
                                otbAmount.Refresh();
                                olaCashPayment.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_AmtTotalCal, cVB.nVB_DecShow);
                                olaCashPayment.Refresh();
                            }
                            else
                            {
                                otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_Amount, cVB.nVB_DecShow);
                                otbAmount.Refresh();
                            }
                            break;
                    }

                    #region Case Redeem 

                    var oQuery = new StringBuilder();
                    var oDatabase = new cDatabase();

                    // For format codes 022 and 023, fetches the latest FTTmpCalType from
                    // TPSTRedeemHDTmp, with document type '2' or '1' respectively.
                    switch (cPayment.tC_FmtCode)
                    {
                        case "022": //หัก Point

                            #region Check POS Type

                            oQuery.Clear();
                            oQuery.AppendLine(" SELECT TOP 1 FTTmpCalType FROM TPSTRedeemHDTmp WITH(NOLOCK) WHERE FTTmpDocType = '2' ORDER BY FDCreateOn DESC");
                            oDatabase.C_GEToDataQuery<string>(oQuery.ToString());

                            #endregion Check POS Type

                            break;

                        case "023": //ใช้ Point ชำระ

                            #region Check POS Type

                            oQuery.Clear();
                            oQuery.AppendLine(" SELECT TOP 1 FTTmpCalType FROM TPSTRedeemHDTmp WITH(NOLOCK) WHERE FTTmpDocType = '1' ORDER BY FDCreateOn DESC");
                            oDatabase.C_GEToDataQuery<string>(oQuery.ToString());

                            #endregion Check POS Type

                            break;
                    }

                    #endregion Case Redeem
                }

                cPayment.tC_RcvName = ocmPaymentType.Text;

                // Image buttons have no text, so the name is looked up in cVB.oVB_PayType by the
                // button's Tag.
                if (string.IsNullOrEmpty(cPayment.tC_RcvName))
                    cPayment.tC_RcvName = cVB.oVB_PayType.Where(oPay => oPay.FTGdtCallByName == ocmPaymentType.Tag.ToString()).Select(oPay => oPay.FTGdtName).FirstOrDefault();

                cVB.tVB_KbdCallByName = ocmPaymentType.Tag.ToString();
                // The called payment function is expected to set bVB_PaySuccess; it is reset first
                // so a function that never sets it counts as a failure.
                cVB.bVB_PaySuccess = false;
                new cFunctionKeyboard().C_PRCxCallByName(cVB.tVB_KbdCallByName);
                if (cVB.bVB_PaySuccess)
                {
                    // On success the paid amount is subtracted and the remainder becomes the next
                    // amount. Paying 400 of 1,000 leaves 600, and W_PRCxSummaryBill then shows 600
                    // plus the rounding difference.
                    cVB.cVB_AmtTotalCal -= cVB.cVB_Amount;
                    cVB.cVB_Amount = cVB.cVB_AmtTotalCal;
                    W_PRCxSummaryBill();
                }
                else
                {
                    // On failure the entry box goes back to the shown total and the label to the
                    // unrounded total.
                    otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_AmtTotalShw, cVB.nVB_DecShow);
                    otbAmount.Refresh();
                    olaCashPayment.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_AmtTotalCal, cVB.nVB_DecShow);
                    olaCashPayment.Refresh();
                }

                otbAmount.Focus();
                otbAmount.SelectAll();

                // Once the document is marked complete, the withholding tax, after-tax total and
                // interest from the summary boxes go into the document header before it is saved.
                if (cRcvPayment.bC_SetComplete)
                {
                    cVB.oVB_RcvPayment.oC_SpHD.FCXshWht = Convert.ToDecimal(otbAmtWhTax.Text);
                    cVB.oVB_RcvPayment.oC_SpHD.FCXshAfWht = Convert.ToDecimal(otbAmtWhTaxTotal.Text);
                    cVB.oVB_RcvPayment.oC_SpHD.FCXshInterest = Convert.ToDecimal(otbAmtInterest.Text);

                    olaTitleCashPay.Text = cVB.oVB_GBResource.GetString("tChange");
                    olaCashPayment.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_Change, cVB.nVB_DecShow);
                    // Refresh repaints the change display right away, because the wait below
                    // blocks the UI thread.
                    olaTitleCashPay.Refresh();
                    olaCashPayment.Refresh();

                    // บันทึกยอดชำระ
                    if (cVB.oVB_RcvPayment.C_PRCbSetComplete())
                    {
                        // Keeps the change visible for two seconds, then closes the form with OK.
                        Task.Delay(2000).Wait();
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {

                        // If saving fails, the complete flag is cleared, the title goes back to
                        // the language's cash payment text and the summary is recomputed, so the
                        // user can keep paying.
                        cRcvPayment.bC_SetComplete = false;
                        olaTitleCashPay.Text = oW_Resource.GetString("tCashPayment");
                        W_PRCxSummaryBill();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// คำนวน/แสดง Payment
        /// </summary>
        public void W_PRCxSummaryBill()
        {
            // Recomputes the displayed totals from cVB.cVB_Amount. Public, so other code can
            // refresh the screen after changing the amount.
            try
            {
                #region คำนวนเงิน

                cVB.cVB_AmtTotalCal = cVB.cVB_Amount;
                // A zero or negative amount is clamped to 0, and cVB_RoundDiff then keeps whatever
                // value it already had; only a positive amount recalculates it.
                if (cVB.cVB_AmtTotalCal <= 0)
                {
                    cVB.cVB_AmtTotalCal = 0;
                }
                else
                {
                    cVB.cVB_RoundDiff = cSP.SP_CALcRoundDiff(cVB.cVB_AmtTotalCal);
                }
                // The shown total is the unrounded total plus the rounding difference, never below
                // zero. For example, 99.75 with a difference of 0.25 shows 100.00.
                cVB.cVB_AmtTotalShw = (cVB.cVB_AmtTotalCal + cVB.cVB_RoundDiff);
                if (cVB.cVB_AmtTotalShw < 0)
                {
                    cVB.cVB_AmtTotalShw = 0;
                }

                #endregion

                // The reload must come before the interest check at the end, because it updates
                // cRcvPayment.nC_CountRC.
                W_PRCxLoadPayment();

                // A completed document shows the change in the big label and zero still to pay.
                // Otherwise all three fields show the rounded total.
                if (cRcvPayment.bC_SetComplete)
                {
                    olaCashPayment.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(cVB.cVB_Change), cVB.nVB_DecShow);

                    otbAmtWaitPay.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                    otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                }
                else
                {
                    olaCashPayment.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(cVB.cVB_AmtTotalShw), cVB.nVB_DecShow);

                    otbAmtWaitPay.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(cVB.cVB_AmtTotalShw), cVB.nVB_DecShow);
                    otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(cVB.cVB_AmtTotalShw), cVB.nVB_DecShow);
                }

                // Interest can only be edited while the document has no saved pay lines.
                if (cRcvPayment.nC_CountRC > 0)
                    otbAmtInterest.Enabled = false;
                else
                    otbAmtInterest.Enabled = true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Clears the grid down to its fixed header rows, then refills it from the table named in
        /// cRcvPayment.tC_TblSpRC for the header's agency, branch and document number.
        /// </summary>
        private void W_PRCxLoadPayment()
        {
            cDatabase oDB = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            DataTable oDbTbl;
            try
            {
                ogdPayment.Rows.Count = ogdPayment.Rows.Fixed;
                oSql.Clear();
                oSql.AppendLine("SELECT FNXrcSeqNo AS otbColSeq  ");
                oSql.AppendLine(", FTRcvName AS otbColPayBy  ");
                oSql.AppendLine(", FTXrcRefNo1 AS otbColRef1  ");
                oSql.AppendLine(", FTXrcRefNo2 AS otbColRef2  ");
                // SQL Server style 103 renders the date as dd/mm/yyyy, and a missing creation date
                // shows today's date. Missing amounts read as 0.
                oSql.AppendLine(", CONVERT(VARCHAR(10),ISNULL(FDCreateOn,GETDATE()),103) AS otbColPayDate  ");
                oSql.AppendLine(", FTBnkName AS otbColBnkName  ");
                oSql.AppendLine(", FTXrcBnkBch AS otbColBnkBch  ");
                oSql.AppendLine(", ISNULL(FCXrcAmt,0) AS otbColPayAmt  ");
                oSql.AppendLine(", ISNULL(FCXrcChgCreditAmt,0) AS otbColCardFee  ");
                oSql.AppendLine(", ISNULL(FCXrcNet,0) AS otbColAmount  ");
                oSql.AppendLine("FROM " + cRcvPayment.tC_TblSpRC + " WITH(NOLOCK) ");
                // A null key becomes an empty string and single quotes are doubled so the value
                // fits inside the quoted SQL literal.
                oSql.AppendLine("WHERE FTAgnCode = '" + (cVB.oVB_RcvPayment.oC_SpHD.FTAgnCode ?? "").Replace("'", "''") + "' ");
                oSql.AppendLine("	  AND FTBchCode = '" + (cVB.oVB_RcvPayment.oC_SpHD.FTBchCode ?? "").Replace("'", "''") + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + (cVB.oVB_RcvPayment.oC_SpHD.FTXshDocNo ?? "").Replace("'", "''") + "' ");

                oDbTbl = oDB.C_GEToDataQuery(oSql.ToString());
                // The row count is kept for W_PRCxSummaryBill, which locks the interest box once
                // any pay line exists.
                cRcvPayment.nC_CountRC = oDbTbl.Rows.Count;
                foreach (DataRow oRow in oDbTbl.Rows)
                {
                    ogdPayment.Rows.Add();
                    // Field<long> and Field<decimal> need the columns to come back as bigint and
                    // decimal; any other type throws, and the partly filled grid is left as it is.
                    // Amounts are stored as formatted text.
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColSeq", oRow.Field<long>("otbColSeq"));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColPayBy", oRow.Field<string>("otbColPayBy"));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColRef1", oRow.Field<string>("otbColRef1"));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColRef2", oRow.Field<string>("otbColRef2"));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColPayDate", oRow.Field<string>("otbColPayDate"));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColBnkName", oRow.Field<string>("otbColBnkName"));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColBnkBch", oRow.Field<string>("otbColBnkBch"));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColPayAmt", oW_SP.SP_SETtDecShwSve(1, oRow.Field<decimal>("otbColPayAmt"), cVB.nVB_DecShow));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColCardFee", oW_SP.SP_SETtDecShwSve(1, oRow.Field<decimal>("otbColCardFee"), cVB.nVB_DecShow));
                    ogdPayment.SetData(ogdPayment.Rows.Count - 1, "otbColAmount", oW_SP.SP_SETtDecShwSve(1, oRow.Field<decimal>("otbColAmount"), cVB.nVB_DecShow));
                }

                // Widths and captions are reapplied after every reload.
                W_SETxColGrid(ogdPayment);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }
        /// <summary>
        /// Moves back one page and rebuilds the buttons. Below page 1 it restores the page number
        /// and returns without rebuilding.
        /// </summary>
        private void ocmPayPrevPage_Click(object sender, EventArgs e)
        {
            try
            {
                nW_CurPage--;
                if (nW_CurPage < 1)
                {
                    nW_CurPage = 1;
                    return;
                }

                W_GETxPaymentType();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Moves forward one page. Past the last page it restores the page number and returns
        /// without rebuilding.
        /// </summary>
        private void ocmPayNextPage_Click(object sender, EventArgs e)
        {
            try
            {
                nW_CurPage++;
                if (nW_CurPage > nW_MaxPage)
                {
                    nW_CurPage = nW_MaxPage;
                    return;
                }

                W_GETxPaymentType();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Get Quick Payment Amt
        /// </summary>
        private void W_GETxQuickAmount()
        {
            // Adds one button per quick amount into opnQuickPay in list order. Every branch stores
            // the formatted amount in AccessibleDescription, which the click handler reads back;
            // the text is shown only when no image file is used. FCBntRateAmt must have a value,
            // or .Value throws and the remaining buttons are not added.
            Button ocmAmt;
            string tImageFull;

            tImageFull = string.Empty;

            try
            {
                foreach (var oItem in cVB.oVB_QuickAmt)
                {
                    ocmAmt = new Button();
                    ocmAmt.Name = "ocm-" + oItem.FTBntCode;

                    if (string.IsNullOrEmpty(oItem.FTImgObj))
                    {
                        ocmAmt.AccessibleDescription = oW_SP.SP_SETtDecShwSve(1, oItem.FCBntRateAmt.Value, cVB.nVB_DecShow);
                        ocmAmt.Text = oW_SP.SP_SETtDecShwSve(1, oItem.FCBntRateAmt.Value, cVB.nVB_DecShow);
                    }
                    else
                    {
                        if (System.IO.File.Exists(oItem.FTImgObj))
                        {
                            // Copies the image into its own Bitmap, as the payment type buttons
                            // do, so the loaded file image can be disposed.
                            using (var imageFile = Image.FromFile(oItem.FTImgObj))
                            {
                                ocmAmt.BackgroundImage = new Bitmap(imageFile);
                                ocmAmt.BackgroundImageLayout = ImageLayout.Stretch;
                                ocmAmt.AccessibleDescription = oW_SP.SP_SETtDecShwSve(1, oItem.FCBntRateAmt.Value, cVB.nVB_DecShow);
                            }
                        }
                        else
                        {
                            ocmAmt.AccessibleDescription = oW_SP.SP_SETtDecShwSve(1, oItem.FCBntRateAmt.Value, cVB.nVB_DecShow);
                            ocmAmt.Text = oW_SP.SP_SETtDecShwSve(1, oItem.FCBntRateAmt.Value, cVB.nVB_DecShow);
                        }
                    }

                    ocmAmt.FlatStyle = FlatStyle.Flat;
                    ocmAmt.FlatAppearance.BorderSize = 0;
                    ocmAmt.BackColor = cVB.oVB_ColNormal;
                    ocmAmt.Margin = new Padding(0, 0, 10, 10);
                    ocmAmt.ForeColor = Color.White;
                    ocmAmt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    ocmAmt.Font = new Font(new FontFamily("Segoe UI Light"), 12);
                    ocmAmt.Click += ocmBanknote_Click;

                    opnQuickPay.Controls.Add(ocmAmt);
                    ocmAmt = null;
                }

                // เพิ่มลง log 
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Get Quick Amt End", cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds the amount from banknote taps. While the entry box still equals the shown total,
        /// the first tap replaces it. Later taps add to it, but only if the resulting change
        /// (amount − shown total) does not exceed cVB.cVB_MaxChg; otherwise the tap is ignored.
        /// </summary>
        private void ocmBanknote_Click(object sender, EventArgs e)
        {
            decimal nAmt;
            decimal nNet = 0; ;
            try
            {
                nAmt = Convert.ToDecimal(((Button)sender).AccessibleDescription);
                
                if (!string.IsNullOrEmpty(otbAmount.Text))
                {
                    nNet = Convert.ToDecimal(otbAmount.Text);
                }

                // With a total of 350 and the box at 350, tapping 100 gives 100, and tapping 500
                // next gives 600. The change of 250 is allowed as long as cVB_MaxChg is at least
                // 250.
                if (Convert.ToDecimal(nNet) == cVB.cVB_AmtTotalShw)
                {
                    otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, nAmt, cVB.nVB_DecShow);
                }
                else if (Convert.ToDecimal(nNet + nAmt - cVB.cVB_AmtTotalShw) <= cVB.cVB_MaxChg)
                {
                    otbAmount.Text = oW_SP.SP_SETtDecShwSve(1, nNet + nAmt, cVB.nVB_DecShow);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Selecting the default amount on first display means the first digit typed replaces it.
        /// </summary>
        private void wPaymentDoc_Shown(object sender, EventArgs e)
        {
            try
            {
                otbAmount.SelectAll();
                otbAmount.Focus();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Lets through digits, a single '.' and control keys such as Backspace. Enter (character
        /// 13) is blocked even though it is a control key, so the multiline box never gets a line
        /// break.
        /// </summary>
        private void otbAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Allow 1 decimal point and .
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') || e.KeyChar == Convert.ToChar(13))
                {
                    e.Handled = true;
                }
                //Allow Only 1 '.' in One Text
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Runs on every change to the interest text, including changes made by
        /// otbAmtInterest_Leave. It recomputes the total with interest (never below 0), copies it
        /// to the still-to-pay and entry boxes and then to cVB.cVB_Amount, and recomputes the
        /// summary. W_PRCxSummaryBill never writes the interest box, so this does not trigger
        /// itself again.
        /// </summary>
        private void otbAmtInterest_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that does not parse, such as an empty box or a lone '.', throws here; it is
                // only logged and the previous totals stay. An after-tax total of 1,000 with 50
                // interest gives 1,050.
                otbAmtInsTotal.Text = oW_SP.SP_SETtDecShwSve(1, Math.Max(0, Convert.ToDecimal(otbAmtWhTaxTotal.Text) + Convert.ToDecimal(otbAmtInterest.Text)), cVB.nVB_DecShow);
                otbAmtWaitPay.Text = otbAmtInsTotal.Text;
                otbAmount.Text = otbAmtWaitPay.Text;
                cVB.cVB_Amount = Convert.ToDecimal(otbAmount.Text);
                W_PRCxSummaryBill();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Same key filter as the entry box: digits, one '.', and control keys other than Enter.
        /// </summary>
        private void otbAmtInterest_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Allow 1 decimal point and .
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') || e.KeyChar == Convert.ToChar(13))
                {
                    e.Handled = true;
                }
                //Allow Only 1 '.' in One Text
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Limits interest to the after-tax total when leaving the box. Typing 1,500 against 1,000
        /// sets it to 1,000, and the resulting TextChanged makes the total with interest 2,000. A
        /// smaller value is only reformatted.
        /// </summary>
        private void otbAmtInterest_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDecimal(otbAmtInterest.Text) > Convert.ToDecimal(otbAmtWhTaxTotal.Text))
                {
                    otbAmtInterest.Text = otbAmtWhTaxTotal.Text;
                }
                else
                {
                    otbAmtInterest.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbAmtInterest.Text), cVB.nVB_DecShow);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// A pay line was written by a pay popup (store debit card ...): show the document's pay lines again.
        /// </summary>
        /// <param name="ptRcvName">name of the pay type</param>
        /// <param name="pcAmt">amount of the line</param>
        /// <param name="pcChgCredit">card fee of the line</param>
        /// <param name="pbStaRet">line gives change</param>
        public void W_DATxAddPay2Grid(string ptRcvName, decimal pcAmt, decimal pcChgCredit, bool pbStaRet)
        {
            // Reloads only the grid and cRcvPayment.nC_CountRC from the pay line table. The amount
            // fields and the interest lock change only when W_PRCxSummaryBill runs.
            try
            {
                W_PRCxLoadPayment();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// A coupon discount was taken (cCoupon wrote it as a pay line of the document): show the pay lines again.
        /// </summary>
        /// <param name="ptDisType">discount type ("5" = coupon)</param>
        /// <param name="ptRcvName">name of the pay type</param>
        /// <param name="pcAmt">amount of the discount</param>
        public void W_ADDxDisChgBill(string ptDisType, string ptRcvName, decimal pcAmt)
        {
            // Rebuilds the grid from the table exactly as W_DATxAddPay2Grid does; the totals are
            // not recomputed here.
            try
            {
                W_PRCxLoadPayment();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPaymentDoc", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }
    }
}
