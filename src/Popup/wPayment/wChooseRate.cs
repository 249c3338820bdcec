/*
 * Lets the user pick an exchange rate and enter an amount paid in that currency, then returns the
 * choice through public properties and DialogResult. In modes 1 and 3 the constructor fills a
 * paged list of uExchangeRate tiles, three per page, that the Next and Prev buttons page through.
 * In mode 2 the first row of the rate table goes straight to the amount panel. W_PRCxChooseRate
 * expects the rate properties to be filled before it runs: mode 1 then switches to the amount
 * panel and mode 3 closes with OK. Typing into otbAmt keeps otbAftAmt up to date, and
 * ocmAccept_Click checks those boxes before it closes with OK. Back either returns to the list or
 * cancels, and it always clears the selected-rate fields held in cVB.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Resources_String.Local;
using Stimulsoft.Report;
using ZXing;

namespace TeldeVan.Popup.wPayment
{
    public partial class wChooseRate : Form
    {
        /// <summary>
        /// Assigned in W_SETxText from cVB.nVB_Language, then used again for titles in
        /// ocmBack_Click and for messages in ocmAccept_Click, so W_SETxText must run before either
        /// handler can be used.
        /// </summary>
        ResourceManager oW_Resource;

        /// <summary>
        /// Replaced by the constructor argument. The code reads the columns FTRteCode, FTRteType,
        /// FTRteName, FCRteRate, cAmt, cMaxChg, FTImgObj, FCRteFraction and cRteMed, and
        /// Field&lt;T&gt; throws if one is missing or has another type.
        /// </summary>
        DataTable oW_ListRate = new DataTable();

        //pagin
        int nW_MaxPage, nW_PerPage, nW_CurPage = 1;
        /// <summary>
        /// Chooses the flow: 1 shows the list and then amount entry, 2 shows amount entry for the
        /// first row only, and 3 shows the list and closes as soon as a rate within the change
        /// limit is chosen.
        /// </summary>
        int nW_Mode;
        /// <summary>
        /// 0 while the rate list is showing and 1 while the amount panel is showing. In mode 1
        /// ocmBack_Click uses it to decide between going back to the list and cancelling the form.
        /// </summary>
        int nW_StaShow;

        /// <summary>
        /// Results that the caller reads after DialogResult.OK. rcPayAmt is set by ocmAccept_Click
        /// or by mode 3 of W_PRCxChooseRate, and rcChage is set only by ocmAccept_Click.
        /// </summary>
        public string rtRateCode { get; set; }
        public string rtRateName { get; set; }
        public string rtRateType { get; set; }
        public decimal rcRate { get; set; }
        public decimal rcAmtOfRate { get; set; }
        public decimal rcPayAmt { get; set; }
        public decimal rcRndDiff { get; set; }
        public decimal rcMaxChg { get; set; }
        public decimal rcChage { get; set; }

        /// <summary>
        /// The mode and the page size are stored before W_SETxDesign and W_SETxText run, because
        /// W_SETxText uses nW_PerPage and oW_ListRate to build the first page. Any exception, such
        /// as an empty table in mode 2, is logged and the form still opens.
        /// </summary>
        public wChooseRate(int ptMode, DataTable poListPay)
        {
            InitializeComponent();
            try
            {
                nW_Mode = ptMode;

                #region pagination
                nW_MaxPage = 0;
                nW_PerPage = 3;
                #endregion
                nW_StaShow = 0;
                oW_ListRate = poListPay;
                W_SETxDesign();
                W_SETxText();

                // Binds the on-screen numpad to the amount box and seeds its text value with the
                // box's current text.
                oucNumpad.oU_TextValue = otbAmt;
                oucNumpad.tU_TextValue = otbAmt.Text;

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "wChooseRate : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Instead of the base background painting, fills the clip rectangle with black at alpha
        /// 70, so the white opnPage panel sits on a dark backdrop.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                using (SolidBrush oBrush = new SolidBrush(Color.FromArgb(70, 0, 0, 0)))
                {
                    e.Graphics.FillRectangle(oBrush, e.ClipRectangle);
                    oBrush.Dispose();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "OnPaintBackground : " + oEx.Message, true);
            }
        }
        /// <summary>
        /// Decides which panel is visible for each mode and whether Accept shows. Mode 3 keeps the
        /// designer defaults, with the list visible and the amount panel hidden, and only hides
        /// Accept. It then applies the theme colours from cVB.
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                switch (nW_Mode)
                {
                    case 1:
                        nW_StaShow = 0;
                        opnPanelMultiRate.Visible = true;
                        opnPanelSingleRate.Visible = false;
                        opnPanelMultiRate.Show();
                        opnPanelSingleRate.Hide();
                        ocmAccept.Visible = false;
                        break;
                    case 2:
                        nW_StaShow = 1;
                        opnPanelSingleRate.Visible = true;
                        opnPanelMultiRate.Visible = false;
                        opnPanelMultiRate.Hide();
                        opnPanelSingleRate.Show();
                        ocmAccept.Visible = true;
                        break;
                    case 3:
                        ocmAccept.Visible = false;
                        break;
                }
                opnHD.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmPayAll.BackColor = cVB.oVB_ColNormal;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "W_SETxDesign : " + oEx.Message, true);
            }
        }
        /// <summary>
        /// Loads the language resources and sets the labels, then fills the amounts for the mode.
        /// Modes 1 and 3 zero all three boxes and build the first page. Mode 2 works out the
        /// foreign amount and its rounding from row 0.
        /// </summary>
        private void W_SETxText()
        {
            try
            {

                switch (cVB.nVB_Language)
                {
                    //ภาษาไทย
                    case 1:
                        oW_Resource = new ResourceManager(typeof(resPopup_TH));
                        break;
                    //ภาษาลาว
                    case 4:
                        oW_Resource = new ResourceManager(typeof(resPopup_LAO));
                        break;
                    case 5:
                        oW_Resource = new ResourceManager(typeof(resPopup_VN));
                        break;
                    case 6:
                        oW_Resource = new ResourceManager(typeof(resPopup_KHM));
                        break;
                    //ภาษาอื่นๆนอกเหนือจาก ภาษาไทย, ลาว
                    default:
                        oW_Resource = new ResourceManager(typeof(resPopup_EN));
                        break;
                }
                olaTitleBefAmt.Text = oW_Resource.GetString("tTitleBefAmt");
                olaTitleAmt.Text = oW_Resource.GetString("tTitleAmt");
                olaTitleAftAmt.Text = oW_Resource.GetString("tTitleAftAmt");
                ocmPayAll.Text = oW_Resource.GetString("tTitlePayAll");

                // Formats zero through SP_SETtDecShwSve with the display decimals, so the amount
                // box starts at zero in that format.
                otbAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);

                switch (nW_Mode)
                {
                    case 1:
                    case 3:
                        if (nW_Mode == 1)
                        {
                            olaTitle.Text = oW_Resource.GetString("tTitleSelectRate");
                        }
                        else
                        {
                            olaTitle.Text = oW_Resource.GetString("tTitleSelectRateChg");
                        }
                        otbAftAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                        otbAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                        otbBefAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);

                        //pagination
                        nW_MaxPage = (int)(Math.Ceiling(Convert.ToDecimal(oW_ListRate.Rows.Count) / Convert.ToDecimal(nW_PerPage)));
                        // The page count is the row count divided by nW_PerPage, rounded up. For
                        // example, 7 rows with 3 per page gives ceiling(2.33) = 3 pages, so Next
                        // starts enabled; 3 rows gives 1 page and both buttons start disabled.
                        if (nW_MaxPage > 1)
                        {
                            ocmPrev.Enabled = false;
                            ocmNext.Enabled = true;
                        }
                        else
                        {
                            ocmPrev.Enabled = false;
                            ocmNext.Enabled = false;
                        }
                        // With nW_CurPage still 1, this shows rows 0 to 2. W_GETxGetShowRate skips
                        // any index past the row count, so a short table is fine.
                        W_GETxGetShowRate(0, nW_CurPage * nW_PerPage);
                        break;
                    case 2:
                        // Mode 2 uses only row 0. If the table is empty, Rows[0] throws and the
                        // catch below logs it, leaving the boxes at zero.
                        String tRateCode = oW_ListRate.Rows[0].Field<String>("FTRteCode");
                        String tRateType = oW_ListRate.Rows[0].Field<String>("FTRteType");
                        Decimal cRate = Math.Round(oW_ListRate.Rows[0].Field<Decimal>("FCRteRate"), cVB.nVB_DecSaveRate);
                        Decimal cMaxChg = oW_ListRate.Rows[0].Field<Decimal>("cMaxChg");

                        Decimal cAmt = Math.Round(oW_ListRate.Rows[0].Field<Decimal>("cAmt"), cVB.nVB_DecSaveRate);

                        // The foreign amount is the local amount divided by the rounded rate,
                        // rounded to nVB_DecSaveRate. For example, cAmt 100 at rate 4 gives 25. A
                        // rate that rounds to 0 throws DivideByZeroException, which the catch
                        // logs.
                        Decimal cAmtFcRate = Math.Round(oW_ListRate.Rows[0].Field<Decimal>("cAmt") / cRate, cVB.nVB_DecSaveRate);
                        Decimal cRteFcN = oW_ListRate.Rows[0].Field<Decimal>("FCRteFraction");
                        Decimal cRteMed = oW_ListRate.Rows[0].Field<Decimal>("cRteMed");
                        Decimal cRndDiff = 0;
                        // A fraction value above 1 selects the rounding difference based on
                        // fraction and cRteMed. Otherwise the difference comes from the rate
                        // lookup with the agency code, the rate code and the type.
                        if (Convert.ToDecimal(cRteFcN) > Convert.ToDecimal(1))
                        {
                            cRndDiff = cSP.SP_CALcRoundDiffByRateFraction(tRateType, cRteFcN, cAmtFcRate, cRteMed);
                        }
                        else
                        {
                            cRndDiff = cSP.SP_CALcRoundDiffByRate(cVB.tVB_AgnCode, tRateCode, tRateType, 1, cAmtFcRate);
                        }

                        // The payable foreign amount is the raw amount plus the rounding
                        // difference. For example, 25.30 plus a difference of 0.20 gives 25.50.
                        Decimal cAmtRate = Math.Round(cAmtFcRate + cRndDiff, cVB.nVB_DecSaveRate);

                        rtRateCode = tRateCode;
                        rtRateName = oW_ListRate.Rows[0].Field<String>("FTRteName");
                        rtRateType = tRateType;
                        rcRate = cRate;
                        rcMaxChg = cMaxChg;
                        rcRndDiff = cRndDiff;
                        rcAmtOfRate = cAmtRate;
                        // The pay amount starts as the full rounded amount. If the user accepts,
                        // ocmAccept_Click replaces it with what was typed.
                        rcPayAmt = cAmtRate;
                        // The title shows the rate name followed by one unit over the rate and
                        // cVB.tVB_RateCode, both formatted with nVB_DecShowRate.
                        olaTitle.Text = rtRateName + " (" + new cSP().SP_SETtDecShwSve(1, 1, cVB.nVB_DecShowRate) + "/" + new cSP().SP_SETtDecShwSve(1, cRate, cVB.nVB_DecShowRate) + " " + cVB.tVB_RateCode + ")";

                        otbAftAmt.Text = new cSP().SP_SETtDecShwSve(1, cAmtRate, cVB.nVB_DecShow);
                        otbAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                        otbBefAmt.Text = new cSP().SP_SETtDecShwSve(1, cAmtRate, cVB.nVB_DecShow);
                        otbAmt.SelectAll();
                        otbAmt.Focus();
                        oucNumpad.oU_TextValue = otbAmt;
                        oucNumpad.tU_TextValue = otbAmt.Text;
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCheque", "W_SETxText : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Rebuilds the visible page: it clears opnListRate and adds one uExchangeRate tile for
        /// each row index from pnStartRow up to but not including pnEndRow. Indexes at or past the
        /// row count are skipped, so pnEndRow may exceed it.
        /// </summary>
        public void W_GETxGetShowRate(int pnStartRow = 0, int pnEndRow = 0)
        {
            uExchangeRate uERate = null;
            Bitmap pBitmap = null;
            try
            {
                opnListRate.Controls.Clear();
                int nRow = 0;
                nRow = oW_ListRate.Rows.Count;

                for (int nI = pnStartRow; nI < pnEndRow; nI++)
                {
                    if (nI < oW_ListRate.Rows.Count)
                    {
                        pBitmap = null;
                        String tRateCode = oW_ListRate.Rows[nI].Field<String>("FTRteCode");
                        String tRateType = oW_ListRate.Rows[nI].Field<String>("FTRteType");
                        String tRateName = oW_ListRate.Rows[nI].Field<String>("FTRteName");
                        Decimal cRate = oW_ListRate.Rows[nI].Field<Decimal>("FCRteRate");
                        Decimal cAmt = oW_ListRate.Rows[nI].Field<Decimal>("cAmt");
                        Decimal cMaxChg = oW_ListRate.Rows[nI].Field<Decimal>("cMaxChg");
                        String tRateImage = oW_ListRate.Rows[nI].Field<String>("FTImgObj");
                        Decimal cRteFcN = oW_ListRate.Rows[nI].Field<Decimal>("FCRteFraction");
                        Decimal cRteMed = oW_ListRate.Rows[nI].Field<Decimal>("cRteMed");

                        // The tile gets an image only when FTImgObj names an existing file.
                        // Otherwise pBitmap stays null for that row, because it is reset at the
                        // top of each loop pass.
                        if (!string.IsNullOrEmpty(tRateImage))
                        {
                            if (System.IO.File.Exists(tRateImage))
                            {
                                // The image is copied into a new Bitmap and the loaded Image is
                                // disposed, so the tile's bitmap does not keep the file open, as a
                                // bitmap from Image.FromFile would.
                                using (Image oOrgImage = Image.FromFile(tRateImage))
                                {
                                    pBitmap = new Bitmap(oOrgImage);
                                }
                            }
                        }
                        uERate = new uExchangeRate(tRateCode, tRateName, tRateType, pBitmap, cRate, cMaxChg, cAmt, nW_Mode, cRteFcN, cRteMed);
                        opnListRate.Controls.Add(uERate);
                    }
                }

                // The tPage format receives the total row count, the current page and the page
                // count, in that order.
                olaPage.Text = String.Format(cVB.oVB_GBResource.GetString("tPage"), nRow, nW_CurPage, nW_MaxPage);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "W_GETxListRate : " + oEx.Message, true);
            }
            finally
            {
                pBitmap = null;
            }
        }
        /// <summary>
        /// Acts on the rate properties, which must be set first. Mode 1 switches to the amount
        /// panel for that rate. Mode 3 closes with OK only when 0 &lt; rcAmtOfRate &lt;= rcMaxChg;
        /// otherwise it returns and the form stays open. Mode 2 has no case here.
        /// </summary>
        public void W_PRCxChooseRate()
        {
            try
            {
                switch (nW_Mode)
                {
                    case 1:
                        nW_StaShow = 1;
                        opnPanelSingleRate.Visible = true;
                        opnPanelMultiRate.Visible = false;
                        ocmAccept.Visible = true;

                        olaTitle.Text = rtRateName + " (" + new cSP().SP_SETtDecShwSve(1, 1, cVB.nVB_DecShowRate) + "/" + rcRate.ToString() + " " + cVB.tVB_RateCode + ")";
                        // The before amount is set before the amount box, because
                        // otbAmt_TextChanged reads otbBefAmt when the next line changes the text.
                        otbBefAmt.Text = new cSP().SP_SETtDecShwSve(1, rcAmtOfRate, cVB.nVB_DecShow);
                        // If this changes the text, otbAmt_TextChanged runs. It sees zero,
                        // rewrites the box to the formatted zero and copies the before amount into
                        // the after box.
                        otbAmt.Text = "0";
                        otbAftAmt.Text = new cSP().SP_SETtDecShwSve(1, rcAmtOfRate, cVB.nVB_DecShow);
                        otbAmt.SelectAll();
                        otbAmt.Focus();
                        oucNumpad.oU_TextValue = otbAmt;
                        oucNumpad.tU_TextValue = otbAmt.Text;
                        break;
                    case 3:
                        if (rcAmtOfRate <= 0)
                        {
                            return;
                        }
                        if (rcAmtOfRate > rcMaxChg)
                        {
                            return;
                        }

                        this.DialogResult = DialogResult.OK;
                        rcPayAmt = rcAmtOfRate;
                        this.Close();

                        break;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "W_PRCxChooseRate : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// The start row is computed from the page number before it is incremented. Example with 7
        /// rows: on page 1, start is 3, the page becomes 2 and end is 6. On page 2, start is 6, the
        /// page becomes 3 and end is 9, clamped to 7; that page equals nW_MaxPage, so Next is
        /// disabled.
        /// </summary>
        private void ocmNext_Click(object sender, EventArgs e)
        {
            try
            {
                //pagination
                int nStartRow = nW_PerPage * nW_CurPage;
                nW_CurPage++;
                int nEndRow = nStartRow + nW_PerPage;
                if (nEndRow > oW_ListRate.Rows.Count)
                {
                    nEndRow = oW_ListRate.Rows.Count;
                }
                W_GETxGetShowRate(nStartRow, nEndRow);

                if (nW_CurPage == nW_MaxPage)
                {
                    ocmPrev.Enabled = true;
                    ocmNext.Enabled = false;
                }
                else
                {
                    ocmPrev.Enabled = true;
                    ocmNext.Enabled = true;
                }

                if (nW_CurPage > 0)
                {
                    ocmPrev.Enabled = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "ocmNext_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Decrements the page first, then sets start to (page - 1) * nW_PerPage. For example,
        /// going from page 3 to page 2 shows rows 3 to 5, and going to page 1 gives a start of 0,
        /// which disables Prev.
        /// </summary>
        private void ocmPrev_Click(object sender, EventArgs e)
        {
            try
            {
                //pagination
                nW_CurPage = nW_CurPage - 1;
                int nStartRow = nW_PerPage * nW_CurPage - nW_PerPage;
                int nEndRow = nStartRow + nW_PerPage;
                if (nEndRow > oW_ListRate.Rows.Count)
                {
                    nEndRow = oW_ListRate.Rows.Count;
                }
                W_GETxGetShowRate(nStartRow, nEndRow);

                if (nStartRow == 0)
                {
                    ocmPrev.Enabled = false;
                    ocmNext.Enabled = true;
                }
                else
                {
                    ocmPrev.Enabled = true;
                    ocmNext.Enabled = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "ocmPrev_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// In mode 1, while the amount panel is showing, Back returns to the list, zeroes the boxes
        /// and clears cVB.bVB_StaRateChange. In every other case it closes with Cancel.
        /// </summary>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                switch (nW_Mode)
                {
                    case 1:
                        if (nW_StaShow == 1)
                        {
                            nW_StaShow = 0;
                            ocmAccept.Visible = false;
                            opnPanelSingleRate.Visible = false;
                            opnPanelMultiRate.Visible = true;
                            cVB.bVB_StaRateChange = false;
                            olaTitle.Text = oW_Resource.GetString("tTitleSelectRate");
                            otbAftAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                            otbAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                            otbBefAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                            this.Close();
                        }
                        break;
                    case 2:
                    case 3:
                        DialogResult = DialogResult.Cancel;
                        this.Close();
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "ocmBack_Click : " + oEx.Message, true);
            }
            finally
            {
                // Runs on every Back click, including the return to the list in mode 1, so any
                // rate already selected in cVB is cleared in each case.
                cVB.tVB_SelRateCode = null;
                cVB.cVB_AmtRate = 0;
                cVB.tVB_SelRateChgCode = null;
                cVB.cVB_AftAmtRateChg = 0;
            }
        }

        /// <summary>
        /// Recomputes the after amount as before minus paid. For example, before 100 and paid 30
        /// gives 70, and paid 120 gives -20, a negative value that ocmAccept_Click treats as change
        /// owed. Text that Convert.ToDecimal cannot parse, such as a lone '.', throws; the catch
        /// logs it and the after box keeps its old value.
        /// </summary>
        private void otbAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Decimal cAmt = 0, cAmtPay = 0, cAmtReward = 0, cAftAmt = 0;
                if (!string.IsNullOrEmpty(otbAmt.Text))
                {
                    cAmt = Convert.ToDecimal(string.IsNullOrEmpty(otbBefAmt.Text) ? "0" : otbBefAmt.Text);
                    cAmtPay = Convert.ToDecimal(string.IsNullOrEmpty(otbAmt.Text) ? "0" : otbAmt.Text);

                    cAftAmt = cAmt - cAmtPay;

                    if (cAftAmt == 0)
                    {
                        cAmtReward = cAftAmt;
                    }
                    if (cAftAmt < 0)
                    {
                        cAmtReward = cAftAmt;
                    }
                    if (cAftAmt > 0 && cAftAmt < cAmt)
                    {
                        cAmtReward = cAftAmt;
                    }

                    // A paid amount of zero resets the box to the formatted zero and shows the
                    // full before amount as still owed.
                    if (string.IsNullOrEmpty(otbAmt.Text) || cAmtPay == 0)
                    {
                        otbAmt.Text = new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                        otbAftAmt.Text = new cSP().SP_SETtDecShwSve(1, cAmt, cVB.nVB_DecShow);
                    }
                    else
                    {
                        otbAftAmt.Text = new cSP().SP_SETtDecShwSve(1, cAmtReward, cVB.nVB_DecShow);
                    }
                }
                else
                {
                    // When the amount box is emptied, the after box simply mirrors the before box.
                    otbAftAmt.Text = otbBefAmt.Text;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "otbAmt_TextChanged : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Checks the boxes in order before closing with OK: empty text does nothing; zero or less
        /// with a nonzero before amount does nothing; a partial payment is refused with tMsgPayLast
        /// unless cPayment.bC_StaPayLast is set; and change above rcMaxChg is refused with
        /// tMsgChgOverLimit.
        /// </summary>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            Decimal cCurrentAmt = 0, cBefAmt = 0, cAftAmt = 0;
            try
            {
                if ((string.IsNullOrEmpty(otbAmt.Text)))
                {
                    return;
                }
                cCurrentAmt = Convert.ToDecimal(otbAmt.Text);
                // The after amount comes from the box that otbAmt_TextChanged maintains, not from
                // a new subtraction.
                cAftAmt = Convert.ToDecimal(otbAftAmt.Text);
                cBefAmt = Convert.ToDecimal(otbBefAmt.Text);

                if (cCurrentAmt <= 0 && cBefAmt != 0)
                {
                    return;
                }

                if (!cPayment.bC_StaPayLast && cBefAmt - cCurrentAmt > 0)
                {
                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgPayLast"), 3, null);
                    return;
                }

                if (cAftAmt < 0)
                {
                    // For example, before 100 and paid 120 gives an after amount of -20, so the
                    // change is 20. It is accepted only when rcMaxChg is at least 20.
                    if (cAftAmt * -1 > rcMaxChg)
                    {
                        string tMsg = cVB.oVB_GBResource.GetString("tMsgChgOverLimit");
                        tMsg = String.Format(tMsg, new cSP().SP_SETtDecShwSve(1, rcMaxChg, cVB.nVB_DecShow));
                        new cSP().SP_SHWxMsg(tMsg, 3, null);
                        return;
                    }
                    else
                    {
                        rcChage = cAftAmt * -1;
                    }
                }
                else
                {
                    // When the after amount is zero or positive, the change is stored as its
                    // negative. For example, a partial payment that leaves 30 owed gives rcChage
                    // -30.
                    rcChage = cAftAmt * -1;
                }

                rcPayAmt = cCurrentAmt;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "ocmAccept_Click : " + oEx.Message, true);
            }
        }

        private void otbAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The box accepts digits, one '.', and control keys such as backspace.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    // Setting Handled stops the character from being inserted into the box.
                    e.Handled = true;
                }

                // only allow one decimal point
                if ((e.KeyChar == '.') && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "otbAmt_KeyPress : " + oEx.Message, true);
            }
        }

        private void wChooseRate_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Puts the whole before amount into the amount box, so TextChanged brings the after amount
        /// to zero. It also resets the numpad's text value to empty instead of seeding it with the
        /// box text.
        /// </summary>
        private void ocmPayAll_Click(object sender, EventArgs e)
        {
            try
            {
                otbAmt.Text = otbBefAmt.Text;
                otbAmt.SelectAll();
                otbAmt.Focus();
                oucNumpad.oU_TextValue = otbAmt;
                oucNumpad.tU_TextValue = "";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseRate", "ocmPayAll_Click : " + oEx.Message, true);
            }
        }

    }
}
