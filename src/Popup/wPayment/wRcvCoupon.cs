/*
 * Shows a dialog that takes a coupon barcode and optional customer data (a phone or card number),
 * asks a cCoupon object to check the coupon, and closes with OK or Cancel depending on the reply.
 * The constructor builds the cCoupon from the request's reference document and subscribes
 * W_PRCxOnComplete to its completion event. It also sets colours and text, and accepts at once any
 * coupon whose header needs no code. ocmAccept_Click validates the input, disables the form and
 * starts a one-second timer counting down from 60 while the check runs. Either the completion
 * event or the countdown reaching zero ends in W_PRCxOnComplete, which re-enables the form and
 * decides the result.
 */
namespace TeldeVan.Popup.wPayment {
    using TeldeVan.Class;
    using TeldeVan.Models.Other;
    using TeldeVan.Resources_String.Local;
    using System;
    using System.Reflection;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class wRcvCoupon : Form {
        /// <summary>
        /// Created once in the constructor and reused for messages and decimal formatting.
        /// </summary>
        private cSP oW_SP;
        /// <summary>
        /// Holds the coupon header (oC_CouponHD) read for every decision here and raises
        /// oEv_OnComplete when a check finishes.
        /// </summary>
        private cCoupon oW_SolvenixProcess;
        private ResourceManager oW_Resource;
        private ResourceManager oW_LMSResource;
        /// <summary>
        /// The request passed in; its FTFmtCode picks the branch in W_PRCxOnComplete and its
        /// FTRcvRefDoc and FTGdtName feed the header row.
        /// </summary>
        private cmlRcvCoupon oW_ReqRcvSolvenix;
        /// <summary>
        /// Seconds left while waiting for a reply; when it is still 0, W_PRCxOnComplete treats the
        /// wait as timed out and returns without a result.
        /// </summary>
        private int nW_Timeout;

        public wRcvCoupon(cmlRcvCoupon poReq) {
            this.InitializeComponent();
            try {
                this.oW_SP = new cSP();
                this.oW_SolvenixProcess = new cCoupon(poReq.FTRcvRefDoc);
                // Subscribed before any check can start, so a completion raised by ocmAccept_Click
                // always reaches this form.
                this.oW_SolvenixProcess.oEv_OnComplete += new EventHandler(this.W_PRCxOnComplete);
                // The interval is in milliseconds, so the timer ticks once a second and nW_Timeout
                // counts seconds.
                this.otmTimeout.Interval = 0x3e8;
                // Reading base.Handle creates the window handle here, which the BeginInvoke in
                // W_PRCxOnComplete depends on.
                this.oW_SP.SP_PRCxFlickering(base.Handle);
                // Must be assigned before W_SETxText, which reads it to fill or hide the name row.
                this.oW_ReqRcvSolvenix = poReq;
                this.W_SETxDesign();
                this.W_SETxText();
                // A header with check status "2", zero format length and no prefix needs no code,
                // so the form hides and runs the accept path straight away; ocmAccept_Click tests
                // the exact opposite condition to skip its barcode check.
                if (((this.oW_SolvenixProcess.oC_CouponHD.FTCptStaChk == "2") && (this.oW_SolvenixProcess.oC_CouponHD.FNCphFmtLen == 0)) && string.IsNullOrEmpty(this.oW_SolvenixProcess.oC_CouponHD.FTCphFmtPrefix)) {
                    base.Hide();
                    this.ocmAccept_Click(this.ocmAccept.Enabled, new EventArgs());
                }
            }
            catch (Exception exception) {
                // Every handler in this class logs the class and method name with the message and
                // swallows the exception, so a failure leaves the form open.
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void ocmBack_Click(object sender, EventArgs e) {
            try {
                // Setting DialogResult on a modally shown form closes it with Cancel.
                base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void ocmShwKb_Click(object sender, EventArgs e) {
            try {
                new cFunctionKeyboard().C_PRCxCallByName("C_KBDxKeyboard");
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void ocmAccept_Click(object sender, EventArgs e) {
            try {
                // The barcode is required unless the header matches the no-code case tested in the
                // constructor.
                if (((this.oW_SolvenixProcess.oC_CouponHD.FTCptStaChk != "2") || (this.oW_SolvenixProcess.oC_CouponHD.FNCphFmtLen != 0)) || !string.IsNullOrEmpty(this.oW_SolvenixProcess.oC_CouponHD.FTCphFmtPrefix)) {
                    if (string.IsNullOrEmpty(this.otbBarCode.Text)) {
                        this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tMsgInputPmtCode"), 3, null, "");
                        return;
                    }
                }
                // The selected index matches the three combo items added in W_SETxText: 0 is none,
                // 1 is phone, 2 is card number.
                switch (this.ocbDataType.SelectedIndex) {
                    case 1:
                        // Phone numbers need at least 10 characters; for example "0412345678"
                        // passes the pattern as leading 0, first digit 4, then eight more digits.
                        if (this.otbDataRef.TextLength >= 10) {
                            if (!Regex.Match(this.otbDataRef.Text, "^([\\+]?61[-]?|[0])?[1-9][0-9]{8}$").Success) {
                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsqInvalidFmtTel"), 3, null, "");
                                this.otbDataRef.Focus();
                                return;
                            }
                            break;
                        }
                        new cSP().SP_SHWxMsg(string.Format(cVB.oVB_GBResource.GetString("tMsqReqTextLength"), cVB.oVB_GBResource.GetString("tTelNo"), 10), 3, null, "");
                        this.otbDataRef.Focus();
                        return;

                    case 2:
                        // Card numbers need at least 16 characters, matching the MaxLength set
                        // when index 2 is chosen.
                        if (this.otbDataRef.TextLength < 0x10) {
                            new cSP().SP_SHWxMsg(string.Format(cVB.oVB_GBResource.GetString("tMsqReqTextLength"), cVB.oVB_GBResource.GetString("tBlueCardNo"), 0x10), 3, null, "");
                            this.otbDataRef.Focus();
                            return;
                        }
                        break;
                }
                // When C_CHKbPayMost returns false the click ends with no message and no request.
                if (this.oW_SolvenixProcess.C_CHKbPayMost()) {
                    // Starts a 60-second wait; the form is disabled so nothing else can be entered
                    // until the reply or the timeout.
                    this.nW_Timeout = 60;
                    base.Enabled = false;
                    this.olaTimeout.Visible = true;
                    this.otmTimeout.Enabled = true;
                    string str = "";
                    int selectedIndex = this.ocbDataType.SelectedIndex;
                    // Index 0 sends no customer data; on a false return the wait is undone at once
                    // instead of running the timer.
                    if (!this.oW_SolvenixProcess.C_CHKbCouponUse(this.otbBarCode.Text, selectedIndex, this.otbDataRef.Text, "", out str)) {
                        this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tMsgNoItemOrUsed"), 3, null, "");
                        base.Enabled = true;
                        this.olaTimeout.Visible = false;
                        this.otmTimeout.Enabled = false;
                    }
                }
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void ocbDataType_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                switch (this.ocbDataType.SelectedIndex) {
                    case 0:
                        this.olaTitleDataRef.Text = this.oW_Resource.GetString("tDataNone");
                        this.otbDataRef.Enabled = false;
                        break;

                    case 1:
                        this.olaTitleDataRef.Text = cVB.oVB_GBResource.GetString("tTelNo");
                        this.otbDataRef.Enabled = true;
                        // MaxLength follows the minimum lengths checked in ocmAccept_Click: 10 for
                        // a phone, 16 for a card.
                        this.otbDataRef.MaxLength = 10;
                        break;

                    case 2:
                        this.olaTitleDataRef.Text = cVB.oVB_GBResource.GetString("tCardCode");
                        this.otbDataRef.Enabled = true;
                        this.otbDataRef.MaxLength = 0x10;
                        break;
                }
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void otbBarCode_KeyDown(object sender, KeyEventArgs e) {
            try {
                // Enter in the barcode box, as sent by a keyboard or scanner, runs the same
                // validation as pressing Accept.
                if (e.KeyCode == Keys.Return) {
                    this.ocmAccept_Click(this.ocmAccept, new EventArgs());
                }
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void otmTimeout_Tick(object sender, EventArgs e) {
            try {
                // The label is updated before the decrement, so it shows 60 down to 0, and the
                // timeout fires on the tick that shows 0, about 61 seconds after the start.
                this.olaTimeout.Text = this.nW_Timeout.ToString();
                if (this.nW_Timeout > 0) {
                    this.nW_Timeout--;
                }
                else {
                    // The shared reply references are blanked before handing off, so no earlier
                    // reply value is left in them.
                    cPayment.tC_XrcRef1 = "";
                    cPayment.tC_XrcRef2 = "";
                    // nW_Timeout is now 0, so W_PRCxOnComplete only restores the form and stops
                    // the timer.
                    this.W_PRCxOnComplete(sender, e);
                }
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void W_PRCxOnComplete(object sender, EventArgs e) {
            try {
                // The completion event can arrive off the UI thread, so the whole handler is
                // marshalled with BeginInvoke in that case.
                if (this.InvokeRequired) {
                    this.BeginInvoke(new EventHandler(this.W_PRCxOnComplete), sender, e);
                    return;
                }
                // The form is restored first on every path, whether the call came from the reply
                // or the timeout.
                this.Enabled = true;
                this.olaTimeout.Visible = false;
                this.otmTimeout.Enabled = false;
                this.otmTimeout.Stop();
                // A zero counter marks the timeout path; no DialogResult is set and the dialog
                // stays open for another try.
                if (this.nW_Timeout == 0) {
                    return;
                }
                // Only "004" and "020" can accept; any other format code cancels and closes the
                // dialog.
                switch (this.oW_ReqRcvSolvenix.FTFmtCode) {
                    case "004":
                        // The reply counts as a match only when the shared reference equals the
                        // scanned barcode; on a mismatch the dialog stays open.
                        if (cPayment.tC_XrcRef1 == this.otbBarCode.Text) {
                            base.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        break;

                    case "020":
                        if (cPayment.tC_XrcRef1 == this.otbBarCode.Text) {
                            // Discount type "1" shows the plain value, "2" appends "%", and any
                            // other type adds the bill entry with an empty type code instead of
                            // "5".
                            switch (this.oW_SolvenixProcess.oC_CouponHD.FTCphDisType) {
                                case "1":
                                    // The bill entry is skipped when the keyboard screen is
                                    // "SALEINT"; the display text is still set.
                                    if (cVB.tVB_KbdScreen != "SALEINT") {
                                        cVB.oVB_Payment.W_ADDxDisChgBill("5", cPayment.tC_RcvName, cVB.cVB_Amount);
                                    }
                                    cVB.tVB_DisChgTxt = this.oW_SP.SP_SETtDecShwSve(1, this.oW_SolvenixProcess.oC_CouponHD.FCCphDisValue, cVB.nVB_DecShow);
                                    break;

                                case "2":
                                    if (cVB.tVB_KbdScreen != "SALEINT") {
                                        cVB.oVB_Payment.W_ADDxDisChgBill("5", cPayment.tC_RcvName, cVB.cVB_Amount);
                                    }
                                    cVB.tVB_DisChgTxt = this.oW_SP.SP_SETtDecShwSve(1, this.oW_SolvenixProcess.oC_CouponHD.FCCphDisValue, cVB.nVB_DecShow) + "%";
                                    break;

                                default:
                                    if (cVB.tVB_KbdScreen != "SALEINT") {
                                        cVB.oVB_Payment.W_ADDxDisChgBill("", cPayment.tC_RcvName, cVB.cVB_Amount);
                                    }
                                    cVB.tVB_DisChgTxt = this.oW_SP.SP_SETtDecShwSve(1, this.oW_SolvenixProcess.oC_CouponHD.FCCphDisValue, cVB.nVB_DecShow);
                                    break;
                            }
                            base.DialogResult = System.Windows.Forms.DialogResult.OK;
                            base.Close();
                        }
                        break;

                    // Any format code other than "004" or "020" cancels and closes the dialog.
                    default:
                        base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        base.Close();
                        break;
                }
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void W_SETxDesign() {
            try {
                this.opnHD.BackColor = cVB.oVB_ColDark;
                this.ocmAccept.BackColor = cVB.oVB_ColDark;
                this.ocmBack.BackColor = cVB.oVB_ColDark;
                this.ocmShwKb.BackColor = cVB.oVB_ColDark;
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void W_SETxText() {
            try {
                // Language 2 loads English, 4 Lao, 5 Vietnamese and 6 Khmer; any other value falls
                // back to Thai. Both resource managers always get the same resource type.
                switch (cVB.nVB_Language) {
                    case 2:
                        this.oW_Resource = new ResourceManager(typeof(resPopup_EN));
                        this.oW_LMSResource = new ResourceManager(typeof(resPopup_EN));
                        break;

                    case 4:
                        this.oW_Resource = new ResourceManager(typeof(resPopup_LAO));
                        this.oW_LMSResource = new ResourceManager(typeof(resPopup_LAO));
                        break;

                    case 5:
                        this.oW_Resource = new ResourceManager(typeof(resPopup_VN));
                        this.oW_LMSResource = new ResourceManager(typeof(resPopup_VN));
                        break;

                    case 6:
                        this.oW_Resource = new ResourceManager(typeof(resPopup_KHM));
                        this.oW_LMSResource = new ResourceManager(typeof(resPopup_KHM));
                        break;

                    default:
                        this.oW_Resource = new ResourceManager(typeof(resPopup_TH));
                        this.oW_LMSResource = new ResourceManager(typeof(resPopup_TH));
                        break;
                }
                this.olaTitleHD.Text = cVB.oVB_GBResource.GetString("tRcvSolvenixInfo");
                this.olaTitleBarCode.Text = cVB.oVB_GBResource.GetString("tPmtCode");
                this.olaTitleDataType.Text = cVB.oVB_GBResource.GetString("tCstInfo");
                // The name row is shown only when the request carries a reference document;
                // otherwise its height is set to 0 so the row takes no space.
                if ((this.oW_ReqRcvSolvenix != null) && !string.IsNullOrEmpty(this.oW_ReqRcvSolvenix.FTRcvRefDoc)) {
                    this.olaRcvSolvenixName.Text = this.oW_ReqRcvSolvenix.FTGdtName;
                }
                else {
                    this.opnLayoutData.RowStyles[0].Height = 0f;
                }
                // Items are cleared first so the three entries keep indexes 0 to 2, which
                // ocmAccept_Click and ocbDataType_SelectedIndexChanged depend on.
                this.ocbDataType.Items.Clear();
                this.ocbDataType.Items.Add(this.oW_Resource.GetString("tDataNone"));
                this.ocbDataType.Items.Add(this.oW_Resource.GetString("tDataTel"));
                this.ocbDataType.Items.Add(this.oW_Resource.GetString("tDataBlueCardNo"));
                // Starting at index 0 means no customer data is checked or sent unless the user
                // picks another type.
                this.ocbDataType.SelectedIndex = 0;
                switch (this.ocbDataType.SelectedIndex) {
                    case 0:
                        this.olaTitleDataRef.Text = this.oW_Resource.GetString("tDataNone");
                        break;

                    case 1:
                        this.olaTitleDataRef.Text = cVB.oVB_GBResource.GetString("tTelNo");
                        break;

                    case 2:
                        this.olaTitleDataRef.Text = this.oW_LMSResource.GetString("tBlueCard");
                        break;
                }
                this.otbBarCode.Focus();
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }

        private void wRcvCoupon_Shown(object sender, EventArgs e) {
            try {
                // Selecting the whole barcode lets a new scan or typed code replace the old text.
                this.otbBarCode.Focus();
                this.otbBarCode.SelectAll();
            }
            catch (Exception exception) {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + exception.Message, true);
            }
        }
    }
}
