/*
 * Runs a borderless popup for a stored-value card. The action key passed to the constructor picks
 * what it does: take a top-up amount, list the card's transaction history, or prepare the latest
 * transaction for voiding or check-out. The constructor first fills card details and balance
 * totals from the shared cVB.oVB_CardInfo. W_SETxDesign then chooses the visible panels and loads
 * the history grid from cVB.aoVB_SpotCheck, W_SETxText sets the captions, and W_GETxQuickAmount
 * builds the quick-amount buttons from cVB.oVB_QuickAmt. The amount reaches cW_Price from the
 * textbox, the numpad or those buttons through otbPrice_TextChanged. ocmAccept_Click checks that
 * state and closes with a DialogResult and public fields for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond.Card;

namespace TeldeVan.Popup.wTopUpPop
{
    public partial class wTopUpPop : Form
    {
        /// <summary>
        /// Shared by W_SETxText and W_SETxColGrid, and each call reassigns it. Whichever ran last
        /// decides which resource set later GetString calls read.
        /// </summary>
        private ResourceManager oW_Resource;
        /// <summary>
        /// The top-up amount parsed from otbPrice on every text change. It is reset to 0 when
        /// parsing fails, so the accept check refuses bad text as if nothing was entered.
        /// </summary>
        public decimal cW_Price;
        /// <summary>
        /// The card balance shown in otbOldPrice plus the entered amount. It is recomputed together
        /// with cW_Price.
        /// </summary>
        public decimal cW_NewPrice;
        /// <summary>
        /// Set only by W_SETxCardVoidTopUP. After its loop it holds the balance computed for the
        /// last spot-check entry.
        /// </summary>
        public decimal cW_Balance;
        /// <summary>
        /// Filled from the card's balance type "006", in both W_SETxCardInfo and W_SETxCardHistory.
        /// </summary>
        public decimal cW_Value;
        /// <summary>
        /// Value of the last spot-check entry processed by W_SETxCardVoidTopUP. For entries of type
        /// "2" it is negated.
        /// </summary>
        public decimal cW_VoidTopup;
        /// <summary>
        /// Promotion part of that same last entry, with the same sign rule as cW_VoidTopup.
        /// </summary>
        public decimal cW_VoidPmt;
        /// <summary>
        /// First filled from balance type "002" when the card loads. On accepting a top-up it is
        /// replaced by the value C_PRCcPromotion returns for the card type and amount.
        /// </summary>
        public decimal cW_ValuePmt;
        public decimal cW_Refund;
        /// <summary>
        /// Has several writers: balance type "005" on load, the last void entry's rcTxnNoRfn, and
        /// the out value of C_PRCcPromotion on top-up accept. Whichever runs last wins.
        /// </summary>
        public decimal cW_NoRefund;
        /// <summary>
        /// Filled from balance type "001" when the card loads, and again in W_SETxCardHistory.
        /// </summary>
        public decimal cW_Topup;
        public decimal cW_Checkout;
        /// <summary>
        /// Filled only by W_SETxCardInfo from balance type "003". W_SETxCardHistory adds it to the
        /// balance of deposit rows and of the default case, so card info must be loaded before the
        /// history.
        /// </summary>
        public decimal cW_Deposit;
        /// <summary>
        /// Set by W_SETxCardVoidTopUP to "1" when the last spot-check entry has doc type "1", and
        /// to "0" otherwise. It stays null when there are no entries, and ocmAccept_Click then
        /// refuses the void.
        /// </summary>
        public string tW_TypeDoc;
        /// <summary>
        /// Action key that selects the branch in W_SETxDesign, W_SETxText, W_SETxColGrid and
        /// ocmAccept_Click. It must be set before those run.
        /// </summary>
        public string tW_ActionFunc = "";
        /// <summary>
        /// The next three are out values of C_PRCcPromotion on top-up accept, left public for the
        /// caller. W_SETxCardVoidTopUP clears tW_PmtDocNo.
        /// </summary>
        public string tW_PmtSolvenixDoc = "";
        public string tW_PmtDocType = "";
        public string tW_PmtDocNo = "";

        /// <summary>
        /// Needs cVB.oVB_CardInfo to be loaded before construction, because the first step reads it
        /// without a null check; an exception there is logged and skips the remaining steps. The
        /// second argument becomes the title only for actions that W_SETxText does not retitle.
        /// </summary>
        public wTopUpPop(string ptW_ActionFunc, string ptW_ActionName)
        {
            InitializeComponent();

            try
            {
                // This must come first, because W_SETxDesign and the W_SETxColGrid calls inside it
                // already branch on the action key.
                tW_ActionFunc = ptW_ActionFunc;

                //Set Card Information.
                W_SETxCardInfo();

                //Set Design.
                W_SETxDesign();

                //Set Text.
                W_SETxText(ptW_ActionName);

                //Set Quick Amount.
                W_GETxQuickAmount();

                // Gives the numpad the textbox itself, so its key presses edit otbPrice.Text and
                // fire otbPrice_TextChanged like typing does. tU_TextValue starts from the current
                // text, which is "0.00" unless card info or the design steps changed it.
                onpNumpad.oU_TextValue = otbPrice;
                onpNumpad.tU_TextValue = otbPrice.Text;
                // The form is not shown yet at this point. wTopUpPop_Shown focuses and selects the
                // textbox again once it is visible.
                otbPrice.Focus();
            }
            catch (Exception oEx)
            {
                // Any failure in the steps above is only logged, so the form can still open with
                // some panels or grids left unfilled.
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(wTopUpPop)} {oEx.Message}", true);
            }
        }



        /// <summary>
        /// Set Design.
        /// </summary>
        private void W_SETxDesign()
        {
            // Panel visibility is decided in two layers. The POS type picks between the
            // transaction-only panel and the top-up content, and the action key then picks what
            // shows inside the top-up content.
            try
            {
                //Layout.
                opnHD.BackColor = cVB.oVB_ColDark;

                //Button.
                ocmBack.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;

                //Panel.
                opnTop.BackColor = cVB.oVB_ColNormal;

                //POS Type.
                if (cVB.tVB_PosType == "1")
                {
                    // When cVB.tVB_PosType is "1", the user sees only the full-size ogdCardHisTxn
                    // grid and has no accept button. Enter in otbPrice still calls ocmAccept_Click
                    // directly.
                    ocmAccept.Visible = false;

                    opnContentTxn.Visible = true;
                    opnContentTopup.Visible = false;

                    // This only sets up columns. Rows come from W_SETxCardHistory, so this grid is
                    // filled only for the check-out and history actions.
                    W_SETxColGrid(ogdCardHisTxn);
                    new cSP().SP_SETxSetGridFormat(ogdCardHisTxn);
                }
                else
                {
                    opnContentTxn.Visible = false;
                    opnContentTopup.Visible = true;
                }

                //ActionFunc.
                switch (tW_ActionFunc)
                {
                    // Top-up shows the amount entry and numpad area in place of the history grid.
                    // Both share the same cell of opnLayout.
                    case "C_KBDxCardTopUp":
                        {
                            //Display.
                            opnLayoutB.Visible = true;
                            ogdCardHis.Visible = false;

                            break;
                        }
                    // The void path loads rows with W_SETxCardVoidTopUP, which also decides
                    // tW_TypeDoc for the accept check. It runs after W_SETxCardInfo, so its
                    // cW_NoRefund overrides the value from card info.
                    case "C_KBDxVoidCardTopUp":
                        {
                            //Display.
                            ogdCardHis.Visible = true;
                            opnLayoutB.Visible = false;

                            //Set Grid.
                            W_SETxColGrid(ogdCardHis);
                            new cSP().SP_SETxSetGridFormat(ogdCardHis);

                            //Set Card Void Topup.
                            W_SETxCardVoidTopUP();

                            break;
                        }
                    // Check-out and history fill the grid the same way and differ only in whether
                    // the accept button stays visible.
                    case "C_KBDxCardCheckOut":
                        {
                            //Display.
                            ogdCardHis.Visible = true;
                            opnLayoutB.Visible = false;

                            //Set Grid.
                            W_SETxColGrid(ogdCardHis);
                            new cSP().SP_SETxSetGridFormat(ogdCardHis);

                            //Inquire Card.
                            W_SETxCardHistory();

                            break;
                        }
                    case "C_KBDxCardHistory":
                        {
                            //Display.
                            ocmAccept.Visible = false;
                            ogdCardHis.Visible = true;
                            opnLayoutB.Visible = false;

                            //Set Grid.
                            W_SETxColGrid(ogdCardHis);
                            new cSP().SP_SETxSetGridFormat(ogdCardHis);

                            //Inquire Card.
                            W_SETxCardHistory();

                            break;
                        }
                }

                //Set Grid Card Type.
                new cSP().SP_SETxSetGridFormat(ogdCardType);
            }
            catch (Exception oEx)
            {
                // A failure inside a case, for example a column name missing from the grid, skips
                // the rest of the design step, including the ogdCardType format below.
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(W_SETxDesign)} : { oEx.Message}", true);
            }
        }

        /// <summary>
        /// Set Text.
        /// </summary>
        /// <param name="ptActionName">Action Name.</param>
        private void W_SETxText(string ptActionName)
        {
            // Runs after W_SETxDesign, so any caption or title set here replaces what the design
            // step showed.
            try
            {
                // Language codes not listed, such as 2 or 3, fall back to the English resource
                // set.
                switch (cVB.nVB_Language)
                {
                    case 1: //TH
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_TH));
                        break;
                    case 4: //LA
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_LAO));
                        break;
                    case 5: //VN
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_VN));
                        break;
                    case 6: //KHM
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_KHM));
                        break;
                    default: //EN
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_EN));
                        break;
                }

                //Caption.
                olaOldPrice.Text = oW_Resource.GetString("tTopUpOldPrice");
                olaPrice.Text = oW_Resource.GetString("tTopUpPrice");
                olaPriceNew.Text = oW_Resource.GetString("tTopUpNewPrice");
                olaCaptionCrdNo.Text = oW_Resource.GetString("tCardNo");
                olaCaptionCrdName.Text = oW_Resource.GetString("tCardName");
                olaCaptionCrdType.Text = oW_Resource.GetString("tCardType");
                olaCaptionCrdExpire.Text = oW_Resource.GetString("tExp");
                // The caption lookups must come before W_SETxColGrid below. That call switches
                // oW_Resource to the resTopUp set, which the title lookups in the following switch
                // then read.
                olaCaptionCrdAmt.Text = oW_Resource.GetString("tAvailable");

                //Title.
                olaTitle.Text = ptActionName;

                //Column.
                W_SETxColGrid(ogdCardType);

                //ActionFunc.
                switch (tW_ActionFunc)
                {
                    case "C_KBDxCardTopUp":
                        {
                            //Title.
                            olaTitle.Text = oW_Resource.GetString("tTopup");

                            break;
                        }
                    case "C_KBDxVoidCardTopUp":
                        {
                            //Title.
                            olaTitle.Text = oW_Resource.GetString("tTitleVoidTopupL");
                            // This repeats what W_SETxDesign already did for the void action, so
                            // the entry area stays hidden even if the order of the steps changes.
                            opnLayoutB.Visible = false;

                            break;
                        }
                    case "C_KBDxVoidCardItem":
                        {
                            //Display.
                            opnLayoutB.Visible = false;

                            break;
                        }
                    case "C_KBDxCardHistory":
                        {
                            //Title.
                            olaTitle.Text = oW_Resource.GetString("tHistory");

                            break;
                        }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(W_SETxText)} : {oEx.Message}", true);
            }
        }

        /// <summary>
        /// Back Button.
        /// </summary>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // No DialogResult is set. If the form was opened with ShowDialog, closing it this
                // way returns Cancel to the caller.
                Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(ocmBack_Click)} {oEx.Message}", true);
            }
        }

        /// <summary>
        /// Accept Button.
        /// </summary>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            // Shared by the accept button and the Enter key in otbPrice. The DialogResult and the
            // static cCard.tC_TypeDoc set here tell the caller what to do next.
            try
            {
                switch (tW_ActionFunc)
                {
                    // The promotion lookup runs before the amount check. Its out fields are
                    // overwritten even when the amount is then refused.
                    case "C_KBDxCardTopUp":
                        {
                            //Set value and promotion.
                            cW_ValuePmt = new cCard().C_PRCcPromotion(cVB.oVB_CardInfo.rtCtyCode, cW_Price, out tW_PmtDocNo, out cW_NoRefund, out tW_PmtSolvenixDoc, out tW_PmtDocType);

                            // A zero or negative amount keeps the form open and selects the text
                            // for re-entry. A text that failed to parse sets cW_Price to 0 in
                            // otbPrice_TextChanged, so it is refused the same way.
                            if (cW_Price <= 0)
                            {
                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgCardTopUp"), 3, null, "");
                                otbPrice.Focus();
                                otbPrice.SelectAll();
                            }
                            else
                            {
                                DialogResult = DialogResult.OK;
                                // Marks the pending document as a top-up for code outside this
                                // form, which reads the static cCard.tC_TypeDoc.
                                cCard.tC_TypeDoc = "1";
                                Close();
                            }


                            break;
                        }

                    // Allowed only when W_SETxCardVoidTopUP left tW_TypeDoc at "1", which means
                    // the last spot-check entry has doc type "1". In every other case a message is
                    // shown and the form closes with Cancel.
                    case "C_KBDxVoidCardTopUp":
                        {
                            if (tW_TypeDoc == "1")
                            {
                                DialogResult = DialogResult.OK;
                                // Marks the pending document as a void for code outside this form.
                                cCard.tC_TypeDoc = "2";
                            }
                            else
                            {
                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNoDataVoid"), 1, null, "");
                                DialogResult = DialogResult.Cancel;
                            }

                            Close();

                            break;
                        }
                    // Check-out does no checks here. The caller uses the cW_ totals that
                    // W_SETxCardHistory filled.
                    case "C_KBDxCardCheckOut":
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                            break;
                        }

                    // History only displays data, so closing returns no OK result.
                    case "C_KBDxCardHistory":
                        {
                            Close();
                            break;
                        }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(ocmAccept_Click)} {oEx.Message}", true);
            }
        }

        /// <summary>
        /// Wired to TextChanged, so it also runs when the numpad or a quick-amount button writes
        /// the text. For example, a balance of 150.00 and an entry of 50 make otbNewPrice show
        /// 200.00.
        /// </summary>
        private void otbPrice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs on every keystroke and numpad change. Convert.ToDecimal throws on
                // empty or partial text such as "", which is logged, and the amount becomes 0.
                cW_Price = Convert.ToDecimal(otbPrice.Text);
                // This reads otbOldPrice, which W_SETxCardInfo fills with the card balance. The
                // after-top-up total is therefore the entered amount plus that
                // box.
                cW_NewPrice = Convert.ToDecimal(otbOldPrice.Text) + Convert.ToDecimal(otbPrice.Text);
                otbNewPrice.Text = cW_NewPrice.ToString();
            }
            catch (Exception oEx)
            {
                // Zeroing the amount keeps ocmAccept_Click from accepting a previous valid value
                // after the text was changed to something unparsable. otbNewPrice keeps its last
                // value in that case.
                cW_Price = 0;
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(otbPrice_TextChanged)} {oEx.Message}", true);
            }
        }

        /// <summary>
        /// Set Column Grid and Caption.
        /// </summary>
        /// <param name="poGD"></param>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            // Configures captions, visibility, widths and number formats for one of the three
            // grids, chosen by the grid's Name. Widths are computed from the grid's width at call
            // time and are not recalculated if the form resizes later.
            int nW;
            try
            {
                // Only language 1 gets the Thai column captions. Every other language reads the
                // English set, unlike W_SETxText, which has five sets. This also leaves
                // oW_Resource pointing at a resTopUp set for later lookups.
                if(cVB.nVB_Language == 1)
                {
                    oW_Resource = new ResourceManager(typeof(Resources_String.Local.resTopUp_TH));
                }
                else
                {
                    oW_Resource = new ResourceManager(typeof(Resources_String.Local.resTopUp_EN));
                }

                switch (poGD.Name)
                {
                    case "ogdCardType":
                        // The sequence caption comes from the global resource set, and the other
                        // two from the resTopUp set.
                        poGD.Cols["otbColSeq"].Caption = cVB.oVB_GBResource.GetString("tSeq");

                        poGD.Cols["otbColDetail"].Caption = oW_Resource.GetString("tColDetail");

                        poGD.Cols["otbColAmt"].Caption = oW_Resource.GetString("tColAmt");

                        // Integer percentages of the grid width. For the designer width of 464 the
                        // sequence column gets 464*15/100 = 69 and the detail column gets 278. The
                        // amount column's width is not set here.
                        nW = poGD.Width;
                        poGD.Cols["otbColSeq"].Width = (nW * 15) / 100; //Seq

                        poGD.Cols["otbColDetail"].Width = (nW * 60) / 100; //Detail

                        poGD.Cols["otbColSeq"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColDetail"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColSeq"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        poGD.Cols["otbColDetail"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        poGD.Cols["otbColAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        // The decimal places come from cVB.nVB_DecShow. With 2 the format becomes
                        // "###,###,##0.00".
                        poGD.Cols["otbColAmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);

                        break;
                    // Both history grids share the same column names and get the same setup. Only
                    // the three actions below change columns, and they all set the same layout.
                    // Any other action keeps the designer's column settings.
                    case "ogdCardHisTxn":
                    case "ogdCardHis":
                        switch (tW_ActionFunc)
                        {
                            case "C_KBDxVoidCardTopUp":
                                {
                                    // Seven columns are shown and the remaining named columns are
                                    // hidden. otbColNoRefund is filled later but is neither shown
                                    // nor hidden here.
                                    poGD.Cols["otbColDate"].Visible = true;
                                    poGD.Cols["otbColType"].Visible = true;
                                    poGD.Cols["otbColShop"].Visible = true;
                                    poGD.Cols["otbColCash"].Visible = true;
                                    poGD.Cols["otbColAmt"].Visible = true;
                                    poGD.Cols["otbColPmt"].Visible = true;
                                    poGD.Cols["otbColBal"].Visible = true;

                                    poGD.Cols["otbColSeq"].Visible = false;
                                    poGD.Cols["otbColCrdCode"].Visible = false;
                                    poGD.Cols["otbColCrdAmt"].Visible = false;
                                    poGD.Cols["otbColVoidTopup"].Visible = false;
                                    poGD.Cols["otbColVoidPmt"].Visible = false;
                                    poGD.Cols["otbColBalance"].Visible = false;

                                    poGD.Cols["otbColDate"].Caption = oW_Resource.GetString("tTitleColDate");
                                    poGD.Cols["otbColType"].Caption = oW_Resource.GetString("tTitleColType");
                                    poGD.Cols["otbColShop"].Caption = oW_Resource.GetString("tTitleColShop");
                                    poGD.Cols["otbColCash"].Caption = oW_Resource.GetString("tTitleColCashier");
                                    poGD.Cols["otbColAmt"].Caption = oW_Resource.GetString("tTitleColValue");
                                    poGD.Cols["otbColPmt"].Caption = oW_Resource.GetString("tTitleColPromo");
                                    poGD.Cols["otbColBal"].Caption = oW_Resource.GetString("tTitleColTotalBalance");

                                    // The visible widths add up to 95% of the grid. For the width
                                    // of 934 that is 186 for the date, 140 each for type, shop and
                                    // cashier, and 93 each for the three amounts.
                                    nW = poGD.Width;
                                    poGD.Cols["otbColDate"].Width = (nW * 20) / 100; //Date
                                    poGD.Cols["otbColType"].Width = (nW * 15) / 100; //Type
                                    poGD.Cols["otbColShop"].Width = (nW * 15) / 100; //Shop
                                    poGD.Cols["otbColCash"].Width = (nW * 15) / 100; //Cashier
                                    poGD.Cols["otbColAmt"].Width = (nW * 10) / 100; //Amount
                                    poGD.Cols["otbColPmt"].Width = (nW * 10) / 100; //Promo
                                    poGD.Cols["otbColBal"].Width = (nW * 10) / 100; //Balance
                                    poGD.Cols["otbColAmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                                    poGD.Cols["otbColPmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                                    poGD.Cols["otbColBal"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);

                                    break;
                                }
                            case "C_KBDxCardCheckOut":
                                {
                                    poGD.Cols["otbColDate"].Visible = true;
                                    poGD.Cols["otbColType"].Visible = true;
                                    poGD.Cols["otbColShop"].Visible = true;
                                    poGD.Cols["otbColCash"].Visible = true;
                                    poGD.Cols["otbColAmt"].Visible = true;
                                    poGD.Cols["otbColPmt"].Visible = true;
                                    poGD.Cols["otbColBal"].Visible = true;

                                    poGD.Cols["otbColSeq"].Visible = false;
                                    poGD.Cols["otbColCrdCode"].Visible = false;
                                    poGD.Cols["otbColCrdAmt"].Visible = false;
                                    poGD.Cols["otbColVoidTopup"].Visible = false;
                                    poGD.Cols["otbColVoidPmt"].Visible = false;
                                    poGD.Cols["otbColBalance"].Visible = false;

                                    poGD.Cols["otbColDate"].Caption = oW_Resource.GetString("tTitleColDate");
                                    poGD.Cols["otbColType"].Caption = oW_Resource.GetString("tTitleColType");
                                    poGD.Cols["otbColShop"].Caption = oW_Resource.GetString("tTitleColShop");
                                    poGD.Cols["otbColCash"].Caption = oW_Resource.GetString("tTitleColCashier");
                                    poGD.Cols["otbColAmt"].Caption = oW_Resource.GetString("tTitleColValue");
                                    poGD.Cols["otbColPmt"].Caption = oW_Resource.GetString("tTitleColPromo");
                                    poGD.Cols["otbColBal"].Caption = oW_Resource.GetString("tTitleColTotalBalance");

                                    nW = poGD.Width;
                                    poGD.Cols["otbColDate"].Width = (nW * 20) / 100; //Date
                                    poGD.Cols["otbColType"].Width = (nW * 15) / 100; //Type
                                    poGD.Cols["otbColShop"].Width = (nW * 15) / 100; //Shop
                                    poGD.Cols["otbColCash"].Width = (nW * 15) / 100; //Cashier
                                    poGD.Cols["otbColAmt"].Width = (nW * 10) / 100; //Amount
                                    poGD.Cols["otbColPmt"].Width = (nW * 10) / 100; //Promo
                                    poGD.Cols["otbColBal"].Width = (nW * 10) / 100; //Balance
                                    poGD.Cols["otbColAmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                                    poGD.Cols["otbColPmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                                    poGD.Cols["otbColBal"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);

                                    break;
                                }
                            case "C_KBDxCardHistory":
                                {
                                    poGD.Cols["otbColDate"].Visible = true;
                                    poGD.Cols["otbColType"].Visible = true;
                                    poGD.Cols["otbColShop"].Visible = true;
                                    poGD.Cols["otbColCash"].Visible = true;
                                    poGD.Cols["otbColAmt"].Visible = true;
                                    poGD.Cols["otbColPmt"].Visible = true;
                                    poGD.Cols["otbColBal"].Visible = true;

                                    poGD.Cols["otbColSeq"].Visible = false;
                                    poGD.Cols["otbColCrdCode"].Visible = false;
                                    poGD.Cols["otbColCrdAmt"].Visible = false;
                                    poGD.Cols["otbColVoidTopup"].Visible = false;
                                    poGD.Cols["otbColVoidPmt"].Visible = false;
                                    poGD.Cols["otbColBalance"].Visible = false;

                                    poGD.Cols["otbColDate"].Caption = oW_Resource.GetString("tTitleColDate");
                                    poGD.Cols["otbColType"].Caption = oW_Resource.GetString("tTitleColType");
                                    poGD.Cols["otbColShop"].Caption = oW_Resource.GetString("tTitleColShop");
                                    poGD.Cols["otbColCash"].Caption = oW_Resource.GetString("tTitleColCashier");
                                    poGD.Cols["otbColAmt"].Caption = oW_Resource.GetString("tTitleColValue");
                                    poGD.Cols["otbColPmt"].Caption = oW_Resource.GetString("tTitleColPromo");
                                    poGD.Cols["otbColBal"].Caption = oW_Resource.GetString("tTitleColTotalBalance");

                                    nW = poGD.Width;
                                    poGD.Cols["otbColDate"].Width = (nW * 20) / 100; //Date
                                    poGD.Cols["otbColType"].Width = (nW * 15) / 100; //Type
                                    poGD.Cols["otbColShop"].Width = (nW * 15) / 100; //Shop
                                    poGD.Cols["otbColCash"].Width = (nW * 15) / 100; //Cashier
                                    poGD.Cols["otbColAmt"].Width = (nW * 10) / 100; //Amount
                                    poGD.Cols["otbColPmt"].Width = (nW * 10) / 100; //Promo
                                    poGD.Cols["otbColBal"].Width = (nW * 10) / 100; //Balance
                                    poGD.Cols["otbColAmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                                    poGD.Cols["otbColPmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                                    poGD.Cols["otbColBal"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);

                                    break;
                                }
                        }

                        break;

                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(W_SETxColGrid)} {oEx.Message}", true);
            }
            finally
            {
                poGD = null;
            }
        }

        private void W_GETxQuickAmount()
        {
            // Counts every bank note in order, including those past the limit, but only counts 1
            // to 4 create a button. This matches the four equal columns of opnQuickPrice.
            int nBtnCount = 1;

            try
            {
                // Sorted by amount, largest first, so the four largest notes get buttons. For
                // notes of 20, 50, 100, 500 and 1000 the buttons read 1000, 500, 100 and 50.
                foreach (cmlTFNMBankNote oList in cVB.oVB_QuickAmt.OrderByDescending(oFunc =>
                    oFunc.FCBntRateAmt).ToList())
                {
                    if (nBtnCount < 5)
                    {
                        Button oBtn = new Button();
                        // The note code goes into the button name. The amount that
                        // ocmBanknote_Click adds is read from AccessibleDescription, which every
                        // branch below sets, whether the button shows text or an image.
                        oBtn.Name = "ocm-" + oList.FTBntCode;
                        if (string.IsNullOrEmpty(oList.FTImgObj))
                        {
                            oBtn.AccessibleDescription = new cSP().SP_SETtDecShwSve(1, (decimal)oList.FCBntRateAmt,
                                cVB.nVB_DecShow);
                            oBtn.Text = new cSP().SP_SETtDecShwSve(1, (decimal)oList.FCBntRateAmt,
                                cVB.nVB_DecShow);
                        }
                        else
                        {
                            // A configured image that is missing on disk falls back to a text
                            // button, the same as when no image is configured.
                            if (System.IO.File.Exists(oList.FTImgObj))
                            {
                                using (var oImage = Image.FromFile(oList.FTImgObj))
                                {
                                    // Copies the image into a new Bitmap so the file is released
                                    // when the using block disposes the original. The button keeps
                                    // only the copy.
                                    oBtn.BackgroundImage = new Bitmap(oImage);
                                    oBtn.BackgroundImageLayout= ImageLayout.Stretch;

                                    oBtn.AccessibleDescription = new cSP().SP_SETtDecShwSve(1, (decimal)oList.FCBntRateAmt,
                                        cVB.nVB_DecShow);
                                }
                            }
                            else
                            {
                                oBtn.AccessibleDescription = new cSP().SP_SETtDecShwSve(1, (decimal)oList.FCBntRateAmt,
                                    cVB.nVB_DecShow);
                                oBtn.Text = new cSP().SP_SETtDecShwSve(1, (decimal)oList.FCBntRateAmt,
                                    cVB.nVB_DecShow);
                            }
                        }

                        oBtn.FlatStyle = FlatStyle.Flat;
                        oBtn.FlatAppearance.BorderSize = 0;
                        oBtn.BackColor = cVB.oVB_ColNormal;
                        oBtn.Margin = new Padding(2, 5, 2, 5);
                        oBtn.ForeColor = Color.White;
                        oBtn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        oBtn.Font = new Font(new FontFamily("Segoe UI Light"), 12F);
                        oBtn.Click += ocmBanknote_Click;
                        // Each button is added to the table, which places it in its next free
                        // cell. This gives one button per column from left to right.
                        opnQuickPrice.Controls.Add(oBtn);
                        oBtn = null;
                    }

                    nBtnCount++;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(W_GETxQuickAmount)} : {oEx.Message}", true);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Adds the note's amount to what is already in otbPrice instead of replacing it. For
        /// example, "100.00" plus a 500 button gives 600. Setting the text fires
        /// otbPrice_TextChanged, which updates cW_Price and the new balance.
        /// </summary>
        private void ocmBanknote_Click(object sender, EventArgs e)
        {
            decimal cPrice, cOldPrice = 0;
            Button button;

            try
            {
                button = (Button)sender;

                cPrice = Convert.ToDecimal(button.AccessibleDescription);
                // Empty text counts as 0. Text that cannot be parsed throws, is logged, and leaves
                // the amount unchanged.
                if (!String.IsNullOrEmpty(otbPrice.Text))
                {
                    cOldPrice = Convert.ToDecimal(otbPrice.Text);
                }
                otbPrice.Text = new cSP().SP_SETtDecShwSve(1, cPrice + cOldPrice, cVB.nVB_DecShow);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(ocmBanknote_Click)} : {oEx.Message}", true);
            }
        }

        /// <summary>
        /// Public, so a caller can refresh the display after the card data changes. It reads only
        /// cVB.oVB_CardInfo, and a null card type list throws after the labels are set; that
        /// failure is logged.
        /// </summary>
        public void W_SETxCardInfo()
        {
            int nRows = 0;

            try
            {
                olaCrdNo.Text = cVB.oVB_CardInfo.rtCrdCode;
                olaCrdName.Text = cVB.oVB_CardInfo.rtCrdName;
                olaCrdType.Text = cVB.oVB_CardInfo.rtCtyName;
                olaCrdExpire.Text = cVB.oVB_CardInfo.rdCrdExpireDate.ToString();

                olaCrdAmt.Text = new cSP().SP_SETtDecShwSve(1, cVB.oVB_CardInfo.rcCardAmt, cVB.nVB_DecShow);
                // The balance is also written to the read-only otbOldPrice, which
                // otbPrice_TextChanged parses as the base for the after-top-up total.
                otbOldPrice.Text = new cSP().SP_SETtDecShwSve(1, cVB.oVB_CardInfo.rcCardAmt, cVB.nVB_DecShow);

                //Set Data Source.
                ogdCardType.DataSource = null;

                // Dropping back to the fixed header rows clears any rows from an earlier call
                // before the list is added again.
                ogdCardType.Rows.Count = ogdCardType.Rows.Fixed;

                //Check Bind Database.
                if (cVB.oVB_CardInfo.raCardType.Count > 0)
                {
                    foreach (cmlDataType oList in cVB.oVB_CardInfo.raCardType)
                    {
                        ogdCardType.Rows.Add();

                        //Set Rows.
                        nRows = ogdCardType.Rows.Count - 1;
                        // Cells are written by column position, 0 to 3, so the column order in the
                        // designer's column info must match these four fields.
                        ogdCardType.SetData(nRows, 0, oList.rnTxnSeq);
                        ogdCardType.SetData(nRows, 1, oList.rtCrdName);
                        ogdCardType.SetData(nRows, 2, oList.rcCrdValue);
                        ogdCardType.SetData(nRows, 3, oList.rtCrdTxnCode);

                        //BalanceType
                        switch (oList.rtCrdTxnCode)
                        {
                            case "001": //Value
                                cW_Topup = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                            case "002": //Promotion
                                cW_ValuePmt = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                            case "003": //Deposit.
                                cW_Deposit = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                            case "005": //Value_Not_Refund
                                cW_NoRefund = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                            case "006": //Total Value(Utilize)
                                cW_Value = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(W_SETxCardInfo)} : { oEx.Message}", true);
            }
        }

        /// <summary>
        /// Runs once the form is visible. Focus requested in the constructor may not hold before
        /// then. Selecting the text lets the first key press replace the "0.00".
        /// </summary>
        private void wTopUpPop_Shown(object sender, EventArgs e)
        {
            otbPrice.SelectAll();
            otbPrice.Focus();
        }


        #region Card Void TopUp.

        /// <summary>
        /// Card History And Void TopUp
        /// </summary>
        private void W_SETxCardHistory()
        {
            // Multiplies value and promotion for doc type "2", which is labelled void sale below,
            // so those amounts appear negated.
            int nOper = -1;
            int nRw = 0;
            List<cmlResDataSportCheck> tDataLastBal = new List<cmlResDataSportCheck>();

            try
            {
                if (cVB.aoVB_SpotCheck != null && cVB.aoVB_SpotCheck.Count > 0)
                {
                    // List.Sort reorders the shared cVB.aoVB_SpotCheck itself, oldest entry first.
                    // Any other reader of that list sees the new order.
                    cVB.aoVB_SpotCheck.Sort((x, y) => x.rdTxnDocDate.CompareTo(y.rdTxnDocDate));

                    //After sorting, clear reversed doc.
                    foreach (cmlResDataSportCheck oItem in cVB.aoVB_SpotCheck)
                    {
                        // Each doc type "5" entry clears everything collected so far and is not
                        // added itself. Only the entries after the last "5" remain. For example,
                        // the types 1, 5, 9, 1 leave the entries 9 and 1.
                        if (oItem.rtTxnDocType == "5")
                        {
                            tDataLastBal.Clear();
                        }
                        else
                        {
                            tDataLastBal.Add(oItem);
                        }
                    }

                    //Sort DESC.
                    tDataLastBal.Sort((x, y) => y.rdTxnDocDate.CompareTo(x.rdTxnDocDate));

                    decimal cValue, cSumValue, cPmy, cSCValue;

                    foreach (cmlResDataSportCheck oItem in tDataLastBal)
                    {
                        //Balance.
                        cValue = 0;
                        cSumValue = 0;
                        cPmy = 0;
                        cSCValue = 0;

                        switch (oItem.rtTxnDocType)
                        {
                            case "1":   //Sale.
                            case "9":   //Card Charge
                                cValue = Convert.ToDecimal(oItem.rcTxnValue);
                                cPmy = Convert.ToDecimal(oItem.rcTxnPmt);
                                cSCValue = Convert.ToDecimal(oItem.rcTxnCrdValue);
                                //To prevent empty balance.
                                cSumValue = cSCValue + cPmy + cValue;
                                break;
                            case "4":   //Deposit
                                cValue = Convert.ToDecimal(oItem.rcTxnValue);
                                cPmy = Convert.ToDecimal(oItem.rcTxnPmt);
                                cSCValue = Convert.ToDecimal(oItem.rcTxnCrdValue);
                                //To prevent empty balance.
                                cSumValue = cSCValue + cPmy + cValue + cW_Deposit;
                                break;
                            case "2":   //Void Sale
                                // For example, a value of 50 and a promotion of 10 become -50 and
                                // -10. With a card value of 100 the balance is 40.
                                cValue = Convert.ToDecimal(oItem.rcTxnValue * nOper);
                                cPmy = Convert.ToDecimal((oItem.rcTxnPmt * nOper));
                                cSCValue = Convert.ToDecimal(oItem.rcTxnCrdValue);
                                cSumValue = cValue + cPmy + cSCValue;
                                break;
                            case "5":   //Reversed.
                            case "10":  //Reversed Card Charge.
                                cValue = Convert.ToDecimal(oItem.rcTxnValue);
                                cPmy = Convert.ToDecimal(oItem.rcTxnPmt);
                                //To prevent empty balance.
                                cSumValue = 0;
                                break;
                            default: //3, 6, 7.
                                cValue = Convert.ToDecimal(oItem.rcTxnValue);
                                cPmy = Convert.ToDecimal(oItem.rcTxnPmt);
                                cSCValue = Convert.ToDecimal(oItem.rcTxnCrdValue);
                                //To prevent empty balance.
                                cSumValue = cSCValue + cPmy - cValue + cW_Deposit;
                                break;
                        }

                        ogdCardHis.Rows.Add();
                        // With one fixed header row this is the index of the row just added. After
                        // the third Add the count is 4 and the index is 3.
                        nRw = ogdCardHis.Rows.Count - ogdCardHis.Rows.Fixed;
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColDate"].Index, oItem.rdTxnDocDate.ToString("dd/MM/yyyy HH:mm:ss"));     
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColType"].Index, oItem.rtTxnName);
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColShop"].Index, oItem.rtShpName);
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColCash"].Index, oItem.rtTxnPosCode);
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColAmt"].Index, cValue);                   //Value
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColPmt"].Index, cPmy);                   //Promotion
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColBal"].Index, cSumValue);                   //Balance
                        // The no-refund amount goes to a column that W_SETxColGrid never makes
                        // visible.
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColNoRefund"].Index, oItem.rcTxnNoRfn);                   //No Refund


                        // The same row is copied into the transaction grid only when that grid is
                        // the one shown for POS type "1".
                        if (cVB.tVB_PosType == "1")
                        {
                            ogdCardHisTxn.Rows.Add();
                            nRw = ogdCardHisTxn.Rows.Count - ogdCardHisTxn.Rows.Fixed;
                            ogdCardHisTxn.SetData(nRw, ogdCardHisTxn.Cols["otbColDate"].Index, oItem.rdTxnDocDate.ToString("dd/MM/yyyy HH:mm:ss"));
                            ogdCardHisTxn.SetData(nRw, ogdCardHisTxn.Cols["otbColType"].Index, oItem.rtTxnName);
                            ogdCardHisTxn.SetData(nRw, ogdCardHisTxn.Cols["otbColShop"].Index, oItem.rtShpName);
                            ogdCardHisTxn.SetData(nRw, ogdCardHisTxn.Cols["otbColCash"].Index, oItem.rtTxnPosCode);
                            ogdCardHisTxn.SetData(nRw, ogdCardHisTxn.Cols["otbColAmt"].Index, cValue);                   //Value
                            ogdCardHisTxn.SetData(nRw, ogdCardHisTxn.Cols["otbColPmt"].Index, cPmy);                   //Promotion
                            ogdCardHisTxn.SetData(nRw, ogdCardHisTxn.Cols["otbColBal"].Index, cSumValue);                   //Balance
                            ogdCardHisTxn.SetData(nRw, ogdCardHisTxn.Cols["otbColNoRefund"].Index, oItem.rcTxnNoRfn);                   //No Refund
                        }
                    }

                    // Runs after the rows are built, so it refreshes the card totals without
                    // changing the grid. Unlike W_SETxCardInfo, it leaves cW_Deposit untouched.
                    foreach (cmlDataType oList in cVB.oVB_CardInfo.raCardType)
                    {
                        //BalanceType
                        switch (oList.rtCrdTxnCode)
                        {
                            case "001": //Value
                                cW_Topup = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                            case "002": //Promotion
                                cW_ValuePmt = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                            case "005": //Not_Refund.
                                cW_NoRefund = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                            case "006": //Total Value(Utilize)
                                cW_Value = Convert.ToDecimal(oList.rcCrdValue);
                                break;
                            case "003": //Cash deposit
                            case "004": //Return cash deposit
                                break;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(W_SETxCardHistory)} : { oEx.Message}", true);
            }
        }

        private void W_SETxCardVoidTopUP()
        {
            int nOper = -1;
            int nRw = 0;

            try
            {
                // The shared list is used in its current order, with no sorting or filtering of
                // reversed entries.
                if (cVB.aoVB_SpotCheck != null && cVB.aoVB_SpotCheck.Count > 0)
                {
                    foreach (cmlResDataSportCheck oItem in cVB.aoVB_SpotCheck)
                    {
                        //Balance.
                        decimal cTotal, cValue, cPmy, cSCValue;
                        cTotal = 0;
                        cValue = 0;
                        cPmy = 0;
                        cSCValue = 0;

                        if (oItem.rtTxnDocType == "2")
                        {
                            // Same sign rule as in W_SETxCardHistory: value and promotion are
                            // negated.
                            cValue = Convert.ToDecimal(oItem.rcTxnValue * nOper);
                            cPmy = Convert.ToDecimal(oItem.rcTxnPmt * nOper);
                            cSCValue = Convert.ToDecimal(oItem.rcTxnCrdValue);
                            cTotal = cValue + cPmy + cSCValue;
                        }
                        else if (oItem.rtTxnDocType == "5")
                        {
                            cValue = Convert.ToDecimal(oItem.rcTxnValue);
                            cPmy = Convert.ToDecimal(oItem.rcTxnPmt);
                            // Rows of doc type "5" always show a balance of 0.
                            cTotal = 0;

                        }
                        else
                        {
                            // Every other type adds value, promotion and card value with no
                            // deposit term. A value of 50, a promotion of 10 and a card value of
                            // 100 give 160.
                            cValue = Convert.ToDecimal(oItem.rcTxnValue);
                            cPmy = Convert.ToDecimal(oItem.rcTxnPmt);
                            cSCValue = Convert.ToDecimal(oItem.rcTxnCrdValue);
                            cTotal = cValue + cPmy + cSCValue;
                        }

                        ogdCardHis.Rows.Add();
                        nRw = ogdCardHis.Rows.Count - ogdCardHis.Rows.Fixed;
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColDate"].Index, oItem.rdTxnDocDate.ToString("dd/MM/yyyy HH:mm:ss"));     //Date
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColType"].Index, oItem.rtTxnName);
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColShop"].Index, oItem.rtShpName);
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColCash"].Index, oItem.rtTxnPosCode);
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColAmt"].Index, cValue);                   //Value
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColPmt"].Index, cPmy);                   //Promotion
                        ogdCardHis.SetData(nRw, ogdCardHis.Cols["otbColBal"].Index, cTotal);                   //Balance

                        // These fields are overwritten on every entry, so after the loop they
                        // describe only the last entry of the list. That last entry is what the
                        // void accept acts on.
                        cW_VoidTopup = cValue;
                        cW_VoidPmt = cPmy;
                        cW_Balance = cTotal;
                        cW_NoRefund = (decimal)oItem.rcTxnNoRfn;

                        tW_PmtDocNo = "";


                        // Only the last entry's doc type counts. A list ending in anything other
                        // than "1" leaves "0", and accept then refuses the void.
                        if (oItem.rtTxnDocType == "1")
                        {
                            tW_TypeDoc = "1";
                        }
                        else
                        {
                            tW_TypeDoc = "0";
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUpPop), $"{nameof(W_SETxCardVoidTopUP)} : { oEx.Message}", true);
            }
        }
        #endregion

        /// <summary>
        /// Enter runs the same accept logic as the button. This includes the refusal for an amount
        /// of zero or less, which keeps the form open and selects the text.
        /// </summary>
        private void otbPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ocmAccept_Click(ocmAccept, new EventArgs());
            }
        }
    }
}
