/*
 * Runs a store-debit card payment popup. A card code is typed, scanned or read from a contactless
 * reader, looked up, and shown with its balance and sub-amounts; the amount in otbPay is then sent
 * to the wallet service's /Pay/PayTxn endpoint. When cSale.nC_DocType is 9, the form instead loads
 * the earlier store-debit lines of the referenced document into ogdShwVoid, fills in each card's
 * balance before and after the refund, and sends them all to /Pay/VoidPayTxn. Results go back
 * through shared static state (cPayment.tC_XrcRef1/2, tC_XrcRefDesc, tC_XrcRmk, cVB.cVB_Amount,
 * cVB.aoVB_VoidPayTxn), after which the form closes and disposes itself. If a MIFARE hardware
 * entry is configured, the constructor opens a reader context and starts otmReadCrd, whose ticks
 * feed any UID they read into the same lookup as a typed code.
 */
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Models.RabbitMQ;
using TeldeVan.Models.Webservice;
using TeldeVan.Models.Webservice.Respond.Card;
using TeldeVan.ReadCard;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TeldeVan.Popup.wPayment
{
    public partial class wStoreDebit : Form
    {
        #region var.
        /// <summary>
        /// Shared helper for message boxes, grid formatting and amount formatting, used by nearly
        /// every method below.
        /// </summary>
        cSP oW_SP;
        DataTable oW_PdtUse;
        /// <summary>
        /// Holds whichever resource set was loaded last: W_SETxText loads the popup strings, then
        /// W_SETxColGrid replaces them with the top-up strings, so any caption read from this field
        /// after W_SETxColGrid comes from the top-up set.
        /// </summary>
        System.Resources.ResourceManager oW_Resource;

        // NFC Card.
        int nW_RetCodeBfn;      // ErrCode Before
        /// <summary>
        /// Last result code of any reader call; W_PRCbConnectCard compares it with nW_RetCodeBfn so
        /// that the same error, repeated on every timer tick, is logged once until the code
        /// changes.
        /// </summary>
        int nW_RetCode;         // ErrCode Now.
        int nW_hCard;
        /// <summary>
        /// Reader context handle set by establishContext. It is still 0 when the constructor first
        /// lists readers, and W_PRCbConnectCard resets it to 0 before reselecting the reader after
        /// the service-stopped code.
        /// </summary>
        int nW_hContext;
        int nW_Protocol;
        /// <summary>
        /// Set to true at the start of each connect attempt and back to false when that attempt
        /// fails; W_PRCxDisconnectCard releases nW_hCard only while it is true.
        /// </summary>
        public bool bW_ConnActive = false;
        string tW_Readername;
        /// <summary>
        /// Gets a fresh state record holding the selected reader's name on each successful
        /// W_PRCbSelectDevice call.
        /// </summary>
        public card.SCARD_READERSTATE oW_RdrState;
        /// <summary>
        /// Set once in the constructor when a supported reader was found and its context opened;
        /// otmReadCrd ticks do nothing while it is false.
        /// </summary>
        private bool bW_OpenScan = false;
        /// <summary>
        /// Outcome of the last establishContext call, true only when the context opened
        /// successfully.
        /// </summary>
        private bool bW_ChkDev = false;
        #endregion

        /// <summary>
        /// Styorage Form
        /// </summary>
        public wStoreDebit()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            bool bMifare = false;

            try
            {
                // Created before W_SETxDesign and W_SETxText because both call through it; a null
                // helper there would throw and be caught, leaving the layout and captions unset.
                oW_SP = new cSP();

                // W_SETxDesign disables ocmAccept. It runs before W_GETxDataReturn so that loading
                // at least one refund row can turn Accept back on afterwards.
                W_SETxDesign();
                W_SETxText();

                // Doc type 9 is the void (refund) case, as the event handlers mark it.
                // W_GETxCardBal reads the card codes and refund amounts that W_GETxDataReturn has
                // just placed in ogdShwVoid, so the two calls must stay in this order.
                if (cSale.nC_DocType == 9)
                {
                    W_GETxDataReturn();
                    W_GETxCardBal();
                }

                // Walks the configured hardware list and stops at the first entry whose two codes
                // both match. A null or empty list leaves bMifare false and takes the branch that
                // hides the reader status button.
                if (cVB.aoVB_PosHW != null && cVB.aoVB_PosHW.Count > 0)
                {
                    // Check card Mifare
                    foreach (var item in cVB.aoVB_PosHW)
                    {
                        if (item.FTShwCode == "006" && item.FTPhwCodeRef == "MIFARE")
                        {
                            bMifare = true;
                            break;
                        }
                    }
                }

                if (bMifare)
                {
                    // Open ACR122
                    if (W_PRCbSelectDevice())
                    {
                        // Runs only after a supported reader name was found. W_PRCbSelectDevice
                        // listed the readers while nW_hContext was still 0; the context that later
                        // connects use is opened here, and both steps must succeed before
                        // bW_OpenScan is set.
                        establishContext();
                        if (bW_ChkDev)
                        {
                            bW_OpenScan = true;
                        }
                    }

                    // The status strip turns lime when polling starts and red when the reader or
                    // its context could not be opened. In the red case the timer stays stopped for
                    // the life of the form.
                    if (bW_OpenScan)
                    {
                        otmReadCrd.Start();
                        ocmStaMifare.BackColor = Color.Lime;
                    }
                    else
                    {
                        otmReadCrd.Stop();
                        ocmStaMifare.BackColor = Color.Red;
                    }
                }
                else
                {
                    // Without a MIFARE entry the reader is never used: the timer stays off, the
                    // status strip is hidden, and otbScan is moved left and widened into its
                    // place. With the designer sizes, otbScan moves from x 9 to x 5 and grows from
                    // 419 to 424 pixels, because a hidden button still reports its Width of 5.
                    otmReadCrd.Stop();
                    ocmStaMifare.Visible = false;

                    //Location TextBox Scan
                    otbScan.Location = new Point(5, otbScan.Location.Y);

                    //Resize TextBox Scan
                    otbScan.Size = new Size(otbScan.Width + ocmStaMifare.Width, otbScan.Height);
                }
            }
            catch (Exception oEx)
            {
                // Failures above are only logged; the form still opens, possibly with captions,
                // void rows or reader setup left incomplete.
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        #region Function Control

        /// <summary>
        /// Set Form Design
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                // Replaces the designer colours at run time: the header, Accept, Back and Verify
                // use the shared dark colour, the card panel the normal one and the after-pay
                // strip the light one.
                opnHD.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;
                ocmVerify.BackColor = cVB.oVB_ColDark;

                opnTop.BackColor = cVB.oVB_ColNormal;
                opnBottom.BackColor = cVB.oVB_ColLight;

                oW_SP.SP_SETxSetGridFormat(ogdCardType);

                // Accept starts disabled. It is enabled later by otbPay_TextChanged once a card
                // with enough balance is loaded, or by W_GETxDataReturn when refund rows exist.
                ocmAccept.Enabled = false;

                // In void mode opnShwVoid is shown. It was added first to opnPage's controls, so
                // it sits in front of the card, scan and after-pay panels and covers them; the
                // spot-check and keyboard buttons are hidden as well.
                if (cSale.nC_DocType == 9)
                {
                    oW_SP.SP_SETxSetGridFormat(ogdShwVoid);
                    ocmShwSpotChk.Visible = false;
                    opnShwVoid.Visible = true;
                    ocmShwKb.Visible = false;
                }
                else
                {
                    opnShwVoid.Visible = false;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Set Caption Text
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // Picks the popup string set for the configured language; any value not matched by
                // the four cases falls back to English.
                switch (cVB.nVB_Language)
                {
                    case (int)ENB_Language.thai:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_TH));
                            break;
                        }
                    case (int)ENB_Language.laos:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_LAO));
                            break;
                        }
                    case (int)ENB_Language.vietnam:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_VN));
                            break;
                        }
                    case (int)ENB_Language.cambodia:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_KHM));
                            break;
                        }
                    default:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resPopup_EN));
                            break;
                        }
                }

                // The title comes from the receive name held on cPayment, not from the designer
                // text.
                olaTitleForm.Text = cPayment.tC_RcvName;
                // Copies the calculated bill total into cVB.cVB_Amount. This is the upper bound
                // that otbPay_TextChanged enforces and the amount W_SETxCardInfo writes back into
                // otbPay for each new card.
                cVB.cVB_Amount = cVB.cVB_AmtTotalCal;
                // Amounts are formatted to cVB.nVB_DecShow decimal places by the helper; the
                // after-pay label starts at a formatted zero.
                otbPay.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_Amount, cVB.nVB_DecShow);
                olaAftPayAmt.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow); ;

                // These captions must be read from the popup set before W_SETxColGrid replaces
                // oW_Resource, so they have to stay above the two grid calls.
                olaCapCrdNo.Text = oW_Resource.GetString("tCardNo");
                olaCapCrdName.Text = oW_Resource.GetString("tCardName");
                olaCapCrdType.Text = oW_Resource.GetString("tCardType");
                olaCapCrdExpire.Text = oW_Resource.GetString("tExp");
                olaCapCrdAmt.Text = oW_Resource.GetString("tAvailable");

                olaCapScan.Text = oW_Resource.GetString("tKeyScan");
                olaCapPay.Text = oW_Resource.GetString("tPayAmt");
                olaCapAftPay.Text = oW_Resource.GetString("tAftPay");

                //Void
                olaCapShwVoid.Text = cVB.oVB_GBResource.GetString("tItemRetAmt");

                // Both grids are set up in every mode, even though ogdShwVoid is shown only for
                // doc type 9.
                W_SETxColGrid(ogdCardType);
                W_SETxColGrid(ogdShwVoid);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Set Column Grid
        /// </summary>
        /// <param name="poGD"></param>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            int nW_Width = 0;
            try
            {
                // Reloads oW_Resource with the top-up string set on every call, so the field keeps
                // this set after the constructor finishes.
                switch (cVB.nVB_Language)
                {
                    case (int)ENB_Language.thai:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTopUp_TH));
                            break;
                        }
                    case (int)ENB_Language.laos:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTopUp_LAO));
                            break;
                        }
                    case (int)ENB_Language.vietnam:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTopUp_VN));
                            break;
                        }
                    case (int)ENB_Language.cambodia:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTopUp_KHM));
                            break;
                        }
                    default:
                        {
                            oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTopUp_EN));
                            break;
                        }
                }

                // Dispatches on the control's Name, so a grid with any other name falls through to
                // the empty default case. Columns are looked up by name and must exist in the
                // grid's ColumnInfo; otherwise the lookup fails, the remaining setup for that grid
                // is skipped, and the error is logged.
                switch (poGD.Name)
                {
                    case "ogdCardType":
                        {
                            poGD.Cols["otbColSeq"].Caption = cVB.oVB_GBResource.GetString("tSeq");
                            poGD.Cols["otbColDetail"].Caption = oW_Resource.GetString("tColDetail");
                            poGD.Cols["otbColAmt"].Caption = oW_Resource.GetString("tColAmt");
                            // Widths are integer percentages of the grid's current width. At the
                            // designer width of 481, Seq gets 481*15/100 = 72 and Detail
                            // 481*60/100 = 288 pixels; Amt keeps its own width.
                            nW_Width = poGD.Width;
                            poGD.Cols["otbColSeq"].Width = nW_Width * 15 / 100;
                            poGD.Cols["otbColDetail"].Width = nW_Width * 60 / 100;
                            poGD.Cols["otbColSeq"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDetail"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColSeq"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDetail"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            // Builds a numeric format with nVB_DecShow zeros after the point; with
                            // 2 decimals it is ###,###,##0.00, so 1234.5 is shown grouped with two
                            // decimals.
                            poGD.Cols["otbColAmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            break;
                        }
                    case "ogdShwVoid":
                        {
                            // The void grid mixes captions from the global resource and from the
                            // top-up set loaded above, and gives the three amount columns the same
                            // decimal format.
                            poGD.Cols["otbColSeq"].Caption = cVB.oVB_GBResource.GetString("tSeq");
                            poGD.Cols["otbColCrdCode"].Caption = oW_Resource.GetString("tCardNo");
                            poGD.Cols["otbColHolderID"].Caption = cVB.oVB_GBResource.GetString("tCardHolderID");
                            poGD.Cols["otbColCrdName"].Caption = oW_Resource.GetString("tCardName");
                            poGD.Cols["otbColReturn"].Caption = cVB.oVB_GBResource.GetString("tColRetAmt");
                            poGD.Cols["otbColOriBal"].Caption = cVB.oVB_GBResource.GetString("tColOriBal");
                            poGD.Cols["otbColBal"].Caption = oW_Resource.GetString("tBalance");
                            poGD.Cols["otbColReturn"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            poGD.Cols["otbColOriBal"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            poGD.Cols["otbColBal"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
            finally
            {
                // Clears only the local parameter; the grid itself is untouched.
                poGD = null;
            }
        }

        /// <summary>
        /// Scan Card
        /// </summary>
        public void W_PRCxScan()
        {
            // Starts with an empty result object, which the lookup below replaces.
            cmlResCrdInfoData oCrdInfo = new cmlResCrdInfoData();

            try
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "Start."), cVB.bVB_AlwPrnLog);

                // Cleared before the lookup, so the checks further down see only a value set after
                // this point, never one left over from an earlier scan.
                cVB.oVB_CardInfo = null;
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "C_GETxCardInfo Start."), cVB.bVB_AlwPrnLog);
                // Looks up the typed or read code. A result whose rtCrdCode is null counts as not
                // found, and the method returns before clearing otbScan, so the code stays
                // visible.
                oCrdInfo = new cCard().C_GETxCardInfo(otbScan.Text);
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "C_GETxCardInfo End."), cVB.bVB_AlwPrnLog);

                if (oCrdInfo.rtCrdCode == null)
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgCardScan"), (int)ENB_MsgType.warning);//ไม่พบบัตรดังกล่าวในระบบ
                    return;
                }

                // บัตรหมดอายุ
                DateTime rdExpCode = Convert.ToDateTime(oCrdInfo.rdCrdExpireDate);
                // A card past its expiry date stops here with a warning. The comparison uses local
                // time and includes the time of day.
                if (DateTime.Now > rdExpCode)
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tStaCrdCheckExpire"), (int)ENB_MsgType.warning);
                    return;
                }

                // บัตรหมดอายุตานหมดเขต Period การ Reset ยอดบัตร
                decimal rcCardTotal = String.IsNullOrEmpty(oCrdInfo.rcCardTotal.ToString()) ? 0 : Convert.ToDecimal(oCrdInfo.rcCardTotal);
                // The reset-period check applies only to a card whose total is above 0; an empty
                // total counts as 0 and skips the check.
                if (rcCardTotal > 0)
                {
                    //เช็คการ Reset ยอดกรณีที่บัตรหมดอายุ
                    int nW_CtyExpirePeriod = String.IsNullOrEmpty(oCrdInfo.rnCtyExpirePeriod.ToString()) ? 0 : Convert.ToInt32(oCrdInfo.rnCtyExpirePeriod);
                    // A period of 0, or an empty one, disables the check.
                    if (nW_CtyExpirePeriod > 0)
                    {
                        if (!String.IsNullOrEmpty(oCrdInfo.rdCrdResetDate.ToString()))
                        {
                            DateTime rdCrdResetDate = Convert.ToDateTime(oCrdInfo.rdCrdResetDate);
                            DateTime rdCardExpiryResetDate = rdCrdResetDate;
                            int rnCtyExpiredType = Convert.ToInt32(oCrdInfo.rnCtyExpiredType);

                            // Adds the period to the last reset date in the unit named by
                            // rnCtyExpiredType. For example, with a period of 3 and the Month
                            // type, the limit falls three months after the reset date. An unlisted
                            // type leaves the reset date itself as the limit.
                            switch (rnCtyExpiredType)
                            {
                                case (int)ENB_CrdExpiredType.Hour:
                                    {
                                        rdCardExpiryResetDate = rdCrdResetDate.AddHours(nW_CtyExpirePeriod);
                                        break;
                                    }
                                case (int)ENB_CrdExpiredType.Day:
                                    {
                                        rdCardExpiryResetDate = rdCrdResetDate.AddDays(nW_CtyExpirePeriod);
                                        break;
                                    }
                                case (int)ENB_CrdExpiredType.Month:
                                    {
                                        rdCardExpiryResetDate = rdCrdResetDate.AddMonths(nW_CtyExpirePeriod);
                                        break;
                                    }
                                case (int)ENB_CrdExpiredType.Year:
                                    {
                                        rdCardExpiryResetDate = rdCrdResetDate.AddYears(nW_CtyExpirePeriod);
                                        break;
                                    }
                            }

                            // Past that limit the scan ends with no message, and otbScan keeps its
                            // text.
                            if (DateTime.Now > rdCardExpiryResetDate)
                            {
                                return;
                            }
                        }
                    }
                }


                // The card is shown only when the lookup status on cCard is 1 and the shared card
                // info holds a code. A card whose rtCrdStaShift is 1 gets its own warning instead.
                if (cCard.tC_CheckStatus == "1")
                {
                    if (cVB.oVB_CardInfo != null && !String.IsNullOrEmpty(cVB.oVB_CardInfo.rtCrdCode))
                    {
                        if (cVB.oVB_CardInfo.rtCrdStaShift == "1")
                        {
                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tStaCrdShift"), (int)ENB_MsgType.warning);
                            new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "Card not found."), cVB.bVB_AlwPrnLog);
                        }
                        else
                        {
                            new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "W_PRCxTopUp Start."), cVB.bVB_AlwPrnLog);
                            // Fills the card panels, the sub-amount grid and the pay field from
                            // the shared card info.
                            W_SETxCardInfo();
                            new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "W_PRCxTopUp End."), cVB.bVB_AlwPrnLog);
                        }
                    }
                    else
                    {
                        oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgCardScan"), (int)ENB_MsgType.warning);//ไม่พบบัตรดังกล่าวในระบบ
                        new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "Card not found."), cVB.bVB_AlwPrnLog);
                    }
                }
                else
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgCardScan"), (int)ENB_MsgType.warning);//ไม่พบบัตรดังกล่าวในระบบ
                    new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "Card not found."), cVB.bVB_AlwPrnLog);
                }

                // Reached on every path that did not return early, so otbScan is emptied both
                // after a shown card and after these warnings.
                otbScan.Clear();
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "End."), cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                // Exceptions here, such as an expiry value that cannot be converted, are logged
                // without any message to the user.
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Set Value in Card Detail (UI)
        /// </summary>
        public void W_SETxCardInfo()
        {
            int nCount = 0;
            try
            {
                // Reads everything from cVB.oVB_CardInfo, so a card must already be set there. A
                // null value throws and is logged, leaving the earlier labels in place.
                olaCrdNo.Text = cVB.oVB_CardInfo.rtCrdCode;
                olaCrdName.Text = cVB.oVB_CardInfo.rtCrdName;
                olaCrdType.Text = cVB.oVB_CardInfo.rtCtyName;
                olaCrdExpire.Text = cVB.oVB_CardInfo.rdCrdExpireDate.ToString();
                // otbPay_TextChanged later parses this label back as the first cap on the pay
                // amount.
                olaCrdAmt.Text = (new cSP().SP_SETtDecShwSve(1, cVB.oVB_CardInfo.rcCardAmt, cVB.nVB_DecShow));
                // Detaching any data source and trimming the grid to its fixed rows removes the
                // previous card's lines before the new ones are added.
                ogdCardType.DataSource = null;
                ogdCardType.Rows.Count = ogdCardType.Rows.Fixed;
                if (cVB.oVB_CardInfo.raCardType.Count > 0)
                {
                    foreach (var item in cVB.oVB_CardInfo.raCardType)
                    {
                        // Each sub-amount gets a new row at the end, whose index is Rows.Count -
                        // 1. Columns 0 to 3 are filled by position with sequence, name, value and
                        // transaction code.
                        ogdCardType.Rows.Add();
                        nCount = ogdCardType.Rows.Count - 1;
                        ogdCardType.SetData(nCount, 0, item.rnTxnSeq);
                        ogdCardType.SetData(nCount, 1, item.rtCrdName);
                        ogdCardType.SetData(nCount, 2, item.rcCrdValue);
                        ogdCardType.SetData(nCount, 3, item.rtCrdTxnCode);
                    }
                }

                // Moves focus to the pay field and points the numpad at it with empty text, as
                // otbPay_Enter does.
                otbPay.Focus();
                otbPay.SelectAll();
                onpNumpad.oU_TextValue = otbPay;
                onpNumpad.tU_TextValue = "";
                // Resets the pay amount to the full bill amount for every new card.
                otbPay.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_Amount, cVB.nVB_DecShow);
                // Called directly because assigning the same text as before does not raise
                // TextChanged. Without this call, the after-pay amount and Accept state could
                // still reflect the previous card.
                otbPay_TextChanged(otbPay, null);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Payment Transaction
        /// </summary>
        /// <returns></returns>
        public bool W_PRCbPayTxn()
        {
            // Sends one pay line for the scanned card to the wallet service and records the card
            // code and transaction ID in cPayment's reference fields. It returns false when an
            // exception escapes or the service answers with a status other than OK; a rejected
            // payment still returns true with the first reference set to "Fail".
            string tApiURL = "";
            int nIndex = 0;
            try
            {

                // Base URL of the wallet service; the endpoint path is appended at the post.
                tApiURL = cVB.tVB_API2FNWallet;

                cmlReqBase oRequest = new cmlReqBase();
                cmlReqListPayTxn oPayRequest = new cmlReqListPayTxn();
                List<cmlReqPayTxn> aoData = new List<cmlReqPayTxn>();
                cmlReqPayTxn oData = new cmlReqPayTxn();

                //Parameter
                oRequest.ptFunction = "CardListPayTxnFifo";
                // The function name, source and destination are sent exactly as given in these
                // literals.
                oRequest.ptSource = "NorleVel";
                oRequest.ptDest = "MQWallet";

                // One item is built: the card code in olaCrdNo, the amount in otbPay, and the
                // available amount from the shared card info.
                oData.pnLngID = cVB.nVB_Language;
                oData.ptBchCode = cVB.tVB_BchCode;
                oData.ptCrdCode = olaCrdNo.Text;
                oData.ptTxnPosCode = cVB.tVB_PosCode;
                oData.ptTxnDocNoRef = cVB.tVB_DocNo;
                // Parsing otbPay throws on non-numeric text; the outer catch logs it and the
                // method returns false.
                oData.pcTxnValue = Convert.ToDecimal(otbPay.Text);
                // Deposit and transaction reference are both sent as 0 for a plain payment.
                oData.pcCrdDepositPdt = 0;
                oData.pcAvailable = cVB.oVB_CardInfo.rcCardAmt;
                oData.pnTxnRef = 0;
                oData.ptShpCode = cVB.tVB_ShpCode;
                oData.ptUsrCode = cVB.tVB_UsrCode;
                aoData.Add(oData);

                // The item list is serialized into ptData as a string, and then the whole request
                // is serialized again, so the body carries JSON nested inside a JSON string.
                oPayRequest.paItem = aoData;
                oRequest.ptData = JsonConvert.SerializeObject(oPayRequest);

                string tItemValue = JsonConvert.SerializeObject(oRequest);
                cClientService oClientService = new cClientService();
                // Replaces the instance created on the line above with one that carries the API
                // header and agency key.
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResMsg = new HttpResponseMessage();
                try
                {
                    // An exception thrown by the post is only logged here; the code below still
                    // inspects oResMsg.
                    oResMsg = oClientService.C_POSToInvoke(tApiURL + "/Pay/PayTxn", tItemValue, 50);
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("wStoreDebit", "W_PRCbPayTxn : " + oEx.Message, true);
                }
                // Any status other than OK shows an error, turns Accept back on and returns false.
                if (oResMsg.StatusCode != HttpStatusCode.OK)
                {
                    ocmAccept.Enabled = true;
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdFail"), (int)ENB_MsgType.error);
                    return false;
                }
                if (oResMsg.StatusCode == HttpStatusCode.OK)
                {
                    // The reply is unwrapped in two steps, mirroring the request: first the base
                    // object, then its rtData string as the item list.
                    cmlResBase oCmlResBase = JsonConvert.DeserializeObject<cmlResBase>(oResMsg.Content.ReadAsStringAsync().Result);
                    cmlResListPay oCmlResListPay = JsonConvert.DeserializeObject<cmlResListPay>(oCmlResBase.rtData);

                    // An rtCode of 1 counts as accepted. Only the first returned item is read, and
                    // only an rtStaPrc of 1 on it records the card code and transaction ID.
                    if (oCmlResBase.rtCode == "1")
                    {
                        if (oCmlResListPay != null && oCmlResListPay.raItem.Count > 0)
                        {
                            if (oCmlResListPay.raItem[0].rtStaPrc == "1")
                            {
                                cPayment.tC_XrcRef1 = oCmlResListPay.raItem[0].rtCrdCode;
                                cPayment.tC_XrcRef2 = oCmlResListPay.raItem[0].rtTxnID;
                            }
                            else
                            {
                                cPayment.tC_XrcRef1 = "Fail";
                            }
                        }
                        else
                        {
                            // An empty item list records Fail, with No Data as the message shown
                            // further down.
                            cPayment.tC_XrcRef1 = "Fail";
                            cPayment.tC_XrcRef2 = "No Data";
                        }
                    }
                    else
                    {
                        // Any other code records Fail and keeps the service's code and description
                        // as the message.
                        cPayment.tC_XrcRef1 = "Fail";
                        cPayment.tC_XrcRef2 = oCmlResBase.rtCode + " : " + oCmlResBase.rtDesc;
                    }

                    // For doc type 9 the void result list is replayed against the refund grid.
                    // Otherwise a success copies the card's name and holder ID, takes the typed
                    // amount as cVB.cVB_Amount, and closes.
                    if (cSale.nC_DocType == 9)
                    {
                        if (cPayment.tC_XrcRef1 != "Fail")
                        {
                            // nIndex advances together with nRow, so grid data row i is paired
                            // with item i of cVB.aoVB_VoidPayTxn. The list needs at least as many
                            // items as the grid has data rows.
                            for (int nRow = ogdShwVoid.Rows.Fixed; nRow < ogdShwVoid.Rows.Count; nRow++, nIndex++)
                            {
                                // For a processed item, the row's card code, name, holder ID and
                                // refund amount, plus the returned transaction ID, are copied into
                                // the shared payment fields.
                                if (cVB.aoVB_VoidPayTxn[nIndex].rtStaPrc == "1")
                                {
                                    cPayment.tC_XrcRef1 = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdCode"].Index).ToString();
                                    cPayment.tC_XrcRef2 = cVB.aoVB_VoidPayTxn[nIndex].rtTxnID;
                                    cPayment.tC_XrcRefDesc = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdName"].Index).ToString();
                                    cPayment.tC_XrcRmk = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColHolderID"].Index).ToString();
                                    cVB.cVB_Amount = Convert.ToDecimal(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColReturn"].Index).ToString());

                                    // With one fixed row and three data rows, Rows.Count -
                                    // Rows.Fixed is 3. Rows 1 and 2 are posted through
                                    // C_PRCxPaymentStoreDebit and added to the payment grid, while
                                    // row 3's values are left in the shared fields when the form
                                    // closes.
                                    if (nRow != ogdShwVoid.Rows.Count - ogdShwVoid.Rows.Fixed)
                                    {
                                        // Payment / Return
                                        cPayment.C_PRCxPaymentStoreDebit();
                                        
                                        if (cVB.bVB_PaySuccess)
                                        {
                                            cVB.oVB_Payment.W_DATxAddPay2Grid(cPayment.tC_RcvName, cVB.cVB_Amount, 0, false);
                                        }
                                    }
                                }
                                else
                                {
                                    // An unprocessed item shows one error message for that row,
                                    // chosen by its status code; an unknown code shows nothing,
                                    // and the loop moves on to the next row.
                                    switch (cVB.aoVB_VoidPayTxn[nIndex].rtStaPrc)
                                    {
                                        case "2": // Fail
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdFail"), (int)ENB_MsgType.error);//เกิดข้อผิดพลาดในการทำรายการ
                                            break;
                                        case "3": // NotFound
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdNotFound"), (int)ENB_MsgType.error);//ไม่พบบัตรดังกล่าว
                                            break;
                                        case "4": // Expire
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdExpire"), (int)ENB_MsgType.error);//บัตรหมดอายุ
                                            break;
                                        case "5": // Void
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdIsCancel"), (int)ENB_MsgType.error);//บัตรถูกยกเลิก
                                            break;
                                        case "6": // Lock
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdNoItemCancel"), (int)ENB_MsgType.error);//บัตรถูกระงับ
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            // Closes after the loop whatever each row's outcome; closing also
                            // disposes the form through wStoreDebit_FormClosing.
                            Close();
                        }
                        else
                        {
                            // On Fail the page is re-enabled and tC_XrcRef2 is shown as the error;
                            // it holds either the no-data text or the service's code and
                            // description.
                            opnPage.Enabled = true;
                            oW_SP.SP_SHWxMsg(cPayment.tC_XrcRef2, (int)ENB_MsgType.error);
                        }
                    }
                    else
                    {
                        if (cPayment.tC_XrcRef1 != "Fail")
                        {
                            cPayment.tC_XrcRefDesc = cVB.oVB_CardInfo.rtCrdName;
                            cPayment.tC_XrcRmk = cVB.oVB_CardInfo.rtCrdHolderID;
                            cVB.cVB_Amount = Convert.ToDecimal(otbPay.Text);
                            Close();
                        }
                        else
                        {
                            opnPage.Enabled = true;
                            oW_SP.SP_SHWxMsg(cPayment.tC_XrcRef2, (int)ENB_MsgType.error);
                        }
                    }

                }
                // True means only that the call completed; whether the card was charged is
                // recorded in tC_XrcRef1.
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
                return false;
            }
        }

        /// <summary>
        /// Loads the earlier store-debit receive lines of the referenced document into ogdShwVoid,
        /// one row per line in sequence order, and enables Accept when at least one line was found.
        /// </summary>
        private void W_GETxDataReturn()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            DataTable oTblData = new DataTable();

            try
            {
                // The two 0.00 columns reserve the original and resulting balance slots, which
                // W_GETxCardBal fills afterwards from live card lookups.
                oSql.AppendLine("SELECT RC.FNXrcSeqNo,RC.FTXrcRefNo1,RC.FTXrcRmk,RC.FTXrcRefDesc,RC.FCXrcNet,0.00 AS FCXrcOld,0.00 AS FCXrcBal,RC.FTXrcRefNo2 ");
                // The table name comes from cSale.tC_Ref_TblSalRC; WITH(NOLOCK) reads without
                // waiting on locks held by other writers.
                oSql.AppendLine("FROM " + cSale.tC_Ref_TblSalRC + " RC WITH(NOLOCK)");
                oSql.AppendLine("INNER JOIN TFNMRcv RCV WITH(NOLOCK) ON RCV.FTRcvCode = RC.FTRcvCode AND RCV.FTFmtCode = '011'");//เติมด้วยบัตรสะสมแต้ม
                // Each single quote in the reference document number is doubled before the number
                // goes into the SQL text, and a null number becomes an empty string.
                oSql.AppendLine("WHERE FTXshDocNo = '" + (cVB.tVB_RefDocNo ?? "").Replace("'", "''") + "'");
                oSql.AppendLine("ORDER BY RC.FNXrcSeqNo");

                oTblData = oDatabase.C_GEToDataQuery(oSql.ToString());

                // Trims the grid to its fixed rows, so loading again never appends to old rows.
                ogdShwVoid.Rows.Count = ogdShwVoid.Rows.Fixed;

                if(oTblData != null)
                {
                    int nRowIndex = 0;

                    // nRowIndex numbers the rows from 1 for display. otbColTxnID starts at 0, and
                    // otbRefTxnID keeps the earlier transaction reference that W_PRCbVoidPayTxn
                    // later parses as an integer.
                    foreach (DataRow oRow in oTblData.Rows)
                    {
                        nRowIndex = nRowIndex + 1;

                        ogdShwVoid.Rows.Add();
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbColSeq"].Index, nRowIndex);
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbColCrdCode"].Index, oRow.Field<string>("FTXrcRefNo1"));
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbColHolderID"].Index, oRow.Field<string>("FTXrcRmk"));
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbColCrdName"].Index, oRow.Field<string>("FTXrcRefDesc"));
                        // Field<decimal> throws on a NULL amount, which stops the load part-way;
                        // the error is logged and Accept stays disabled.
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbColReturn"].Index, oRow.Field<decimal>("FCXrcNet"));
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbColOriBal"].Index, oRow.Field<decimal>("FCXrcOld"));
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbColBal"].Index, oRow.Field<decimal>("FCXrcBal"));
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbRefTxnID"].Index, oRow.Field<string>("FTXrcRefNo2"));
                        ogdShwVoid.SetData(ogdShwVoid.Rows.Count - 1, ogdShwVoid.Cols["otbColTxnID"].Index, 0);
                    }

                    if (oTblData.Rows.Count > 0)
                    {
                        ocmAccept.Enabled = true;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Fills in the original and resulting balance for every refund row, looking each card up
        /// once and carrying a running balance down to that card's later rows.
        /// </summary>
        private void W_GETxCardBal()
        {
            cmlResCrdInfoData poData = new cmlResCrdInfoData();
            string ptCrdCode = "";
            try
            {
                for (int nRow = ogdShwVoid.Rows.Fixed; nRow < ogdShwVoid.Rows.Count; nRow++)
                {
                    ptCrdCode = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdCode"].Index).ToString();
                    // A row whose original balance is still 0 has not been reached from an earlier
                    // row of the same card, so its card is looked up live.
                    if(Convert.ToDecimal(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColOriBal"].Index).ToString()) == Convert.ToDecimal(0))
                    {
                        poData = new cCard().C_GETxCardInfo(ptCrdCode);
                        if (poData != null)
                        {
                            // Example: card A with balance 100 is in rows 1 and 3 with refunds 50
                            // and 30; card B with balance 40 is in row 2 with refund 20. Row 1
                            // gets 100 and 150, the inner loop gives row 3 150 and 180, row 2 gets
                            // 40 and 60, and row 3 is then skipped because its original balance is
                            // no longer 0.
                            ogdShwVoid.SetData(nRow, ogdShwVoid.Cols["otbColOriBal"].Index, poData.rcCardAmt);
                            ogdShwVoid.SetData(nRow, ogdShwVoid.Cols["otbColBal"].Index, poData.rcCardAmt + Convert.ToDecimal(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColReturn"].Index).ToString()));
                            poData.rcCardAmt = poData.rcCardAmt + Convert.ToDecimal(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColReturn"].Index).ToString());
                            // Carries the running balance forward only to rows whose card code
                            // text matches exactly.
                            for (int nRowSub = nRow + 1; nRowSub < ogdShwVoid.Rows.Count; nRowSub++)
                            {
                                if (ogdShwVoid.GetData(nRowSub, ogdShwVoid.Cols["otbColCrdCode"].Index).ToString() == ptCrdCode)
                                {
                                    ogdShwVoid.SetData(nRowSub, ogdShwVoid.Cols["otbColOriBal"].Index, poData.rcCardAmt);
                                    ogdShwVoid.SetData(nRowSub, ogdShwVoid.Cols["otbColBal"].Index, poData.rcCardAmt + Convert.ToDecimal(ogdShwVoid.GetData(nRowSub, ogdShwVoid.Cols["otbColReturn"].Index).ToString()));
                                    poData.rcCardAmt = poData.rcCardAmt + Convert.ToDecimal(ogdShwVoid.GetData(nRowSub, ogdShwVoid.Cols["otbColReturn"].Index).ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Void Payment Transaction
        /// </summary>
        /// <returns></returns>
        public bool W_PRCbVoidPayTxn()
        {
            string tApiURL = "";
            int nIndex = 0;
            try
            {

                tApiURL = cVB.tVB_API2FNWallet;

                cmlReqBase oRequest = new cmlReqBase();
                cmlReqListVoidPayTxn oPayRequest = new cmlReqListVoidPayTxn();
                List<cmlReqVoidPayTxn> aoData = new List<cmlReqVoidPayTxn>();


                cmlReqVoidPayTxn oData;

                //Parameter
                oRequest.ptFunction = "CardListVoidTxnFifo";
                oRequest.ptSource = "NorleVel";
                oRequest.ptDest = "MQWallet";

                // Builds one void item per data row of ogdShwVoid, in grid order, with the row's
                // card code, refund amount and earlier transaction reference. The index-based
                // matching of the reply depends on this order.
                for (int nRow = ogdShwVoid.Rows.Fixed; nRow < ogdShwVoid.Rows.Count; nRow++)
                {
                    oData = new cmlReqVoidPayTxn();

                    oData.pnLngID = cVB.nVB_Language;
                    oData.ptBchCode = cVB.tVB_BchCode; ;
                    // An empty card cell returns null here; calling ToString on it throws, and the
                    // method returns false.
                    oData.ptCrdCode = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdCode"].Index).ToString();
                    oData.ptTxnPosCode = cVB.tVB_PosCode;
                    oData.ptTxnDocNoRef = cVB.tVB_DocNo;
                    oData.pcTxnValue = Convert.ToDecimal(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColReturn"].Index).ToString());
                    // The reference is parsed as an integer. A reference that is not a whole
                    // number throws, and the method returns false with Accept still disabled by
                    // ocmAccept_Click.
                    oData.pnTxnRef = Convert.ToInt32(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbRefTxnID"].Index).ToString());
                    oData.ptShpCode = cVB.tVB_ShpCode;
                    oData.ptUsrCode = cVB.tVB_UsrCode;
                    aoData.Add(oData);
                }

                oPayRequest.paItem = aoData;
                oRequest.ptData = JsonConvert.SerializeObject(oPayRequest);

                string tItemValue = JsonConvert.SerializeObject(oRequest);
                cClientService oClientService = new cClientService();
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResMsg = new HttpResponseMessage();
                try
                {
                    // Sends the whole list to /Pay/VoidPayTxn in a single request; an exception is
                    // only logged.
                    oResMsg = oClientService.C_POSToInvoke(tApiURL + "/Pay/VoidPayTxn", tItemValue, 50);
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("wStoreDebit", "W_PRCbVoidPayTxn : " + oEx.Message, true);
                }
                // Any status other than OK re-enables Accept, shows the generic failure message
                // and returns false.
                if (oResMsg.StatusCode != HttpStatusCode.OK)
                {
                    ocmAccept.Enabled = true;
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdFail"), (int)ENB_MsgType.error);
                    return false;
                }
                if (oResMsg.StatusCode == HttpStatusCode.OK)
                {
                    cmlResBase oCmlResBase = JsonConvert.DeserializeObject<cmlResBase>(oResMsg.Content.ReadAsStringAsync().Result);
                    cmlResListVoidPayTxn oCmlResListPay = JsonConvert.DeserializeObject<cmlResListVoidPayTxn>(oCmlResBase.rtData);

                    if (oCmlResBase.rtCode == "1")
                    {
                        // The returned item list replaces cVB.aoVB_VoidPayTxn, which
                        // ocmAccept_Click reset to an empty list before this call.
                        if (oCmlResListPay != null && oCmlResListPay.raItem.Count > 0)
                        {
                            cVB.aoVB_VoidPayTxn = oCmlResListPay.raItem;
                        }
                        else
                        {
                            cPayment.tC_XrcRef1 = "Fail";
                            cPayment.tC_XrcRef2 = "No Data";
                        }
                    }
                    else
                    {
                        cPayment.tC_XrcRef1 = "Fail";
                        cPayment.tC_XrcRef2 = oCmlResBase.rtCode + " : " + oCmlResBase.rtDesc;
                    }

                    if (cSale.nC_DocType == 9)
                    {
                        if (cPayment.tC_XrcRef1 != "Fail")
                        {
                            //Void Not Enough
                            for (int nRow = ogdShwVoid.Rows.Fixed; nRow < ogdShwVoid.Rows.Count; nRow++, nIndex++)
                            {
                                // Pairs row i with returned item i, as in W_PRCbPayTxn. Processed
                                // rows fill the shared payment fields and, apart from the last
                                // data row, are posted and added to the payment grid straight
                                // away.
                                if (cVB.aoVB_VoidPayTxn[nIndex].rtStaPrc == "1")
                                {
                                    cPayment.tC_XrcRef1 = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdCode"].Index).ToString();
                                    cPayment.tC_XrcRef2 = cVB.aoVB_VoidPayTxn[nIndex].rtTxnID;
                                    cPayment.tC_XrcRefDesc = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdName"].Index).ToString();
                                    cPayment.tC_XrcRmk = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColHolderID"].Index).ToString();
                                    cVB.cVB_Amount = Convert.ToDecimal(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColReturn"].Index).ToString());

                                    // With one fixed row, Rows.Count - Rows.Fixed equals the last
                                    // data row's index, so that row is left in the shared fields
                                    // when the form closes.
                                    if (nRow != ogdShwVoid.Rows.Count - ogdShwVoid.Rows.Fixed)
                                    {
                                        // Payment / Return
                                        cPayment.C_PRCxPaymentStoreDebit();

                                        if (cVB.bVB_PaySuccess)
                                        {
                                            cVB.oVB_Payment.W_DATxAddPay2Grid(cPayment.tC_RcvName, cVB.cVB_Amount, 0, false);
                                        }
                                    }
                                }
                                else
                                {
                                    switch (cVB.aoVB_VoidPayTxn[nIndex].rtStaPrc)
                                    {
                                        case "2": // Fail
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdFail"), (int)ENB_MsgType.error);//เกิดข้อผิดพลาดในการทำรายการ
                                            break;
                                        case "3": // NotFound
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdNotFound"), (int)ENB_MsgType.error);//ไม่พบบัตรดังกล่าว
                                            break;
                                        case "4": // Expire
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdExpire"), (int)ENB_MsgType.error);//บัตรหมดอายุ
                                            break;
                                        case "5": // Void
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdIsCancel"), (int)ENB_MsgType.error);//บัตรถูกยกเลิก
                                            break;
                                        case "6": // Lock
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdNoItemCancel"), (int)ENB_MsgType.error);//บัตรถูกระงับ
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }

                            // Closes once every row has been handled, even if some rows showed an
                            // error.
                            Close();
                        }
                        else
                        {
                            opnPage.Enabled = true;
                            oW_SP.SP_SHWxMsg(cPayment.tC_XrcRef2, (int)ENB_MsgType.error);
                        }
                    }
                    else
                    {
                        // Outside void mode a success copies the card's name, holder ID and typed
                        // amount, then closes.
                        if (cPayment.tC_XrcRef1 != "Fail")
                        {
                            cPayment.tC_XrcRefDesc = cVB.oVB_CardInfo.rtCrdName;
                            cPayment.tC_XrcRmk = cVB.oVB_CardInfo.rtCrdHolderID;
                            cVB.cVB_Amount = Convert.ToDecimal(otbPay.Text);
                            Close();
                        }
                        else
                        {
                            opnPage.Enabled = true;
                            oW_SP.SP_SHWxMsg(cPayment.tC_XrcRef2, (int)ENB_MsgType.error);
                        }
                    }

                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
                return false;
            }
        }

        #region Function Events

        /// <summary>
        /// Click Back form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing runs wStoreDebit_FormClosing, which disposes the form.
                Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// After form closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wStoreDebit_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

            }
            finally
            {
                // Disposes the form as soon as it starts closing, which also disposes the timer
                // held in components. A disposed form cannot be shown again.
                Dispose();
            }
        }

        /// <summary>
        /// After former shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wStoreDebit_Shown(object sender, EventArgs e)
        {
            try
            {
                // Outside void mode the form opens with focus in otbScan and the numpad bound to
                // it, and the dot key is off so the numpad cannot add a dot to the code. Accept is
                // disabled and the shared card info cleared, so nothing from an earlier card
                // counts until a new scan.
                if (cSale.nC_DocType != 9)                                                  //============== 9 = Void
                {
                    otbScan.Focus();
                    otbScan.SelectAll();
                    onpNumpad.oU_TextValue = otbScan;
                    onpNumpad.tU_TextValue = otbScan.Text;
                    onpNumpad.ocmDot.Enabled = false;

                    ocmAccept.Enabled = false;
                    cVB.oVB_CardInfo = null;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Text box enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void otbScan_Enter(object sender, EventArgs e)
        {
            try
            {
                // Each time otbScan gets focus, the numpad is bound to it again with its current
                // text and the dot key is disabled; otbPay_Enter reverses both.
                otbScan.SelectAll();
                onpNumpad.oU_TextValue = otbScan;
                onpNumpad.tU_TextValue = otbScan.Text;
                onpNumpad.ocmDot.Enabled = false;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Text box enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void otbPay_Enter(object sender, EventArgs e)
        {
            try
            {
                // Binding the numpad to otbPay starts it with empty text, unlike otbScan, which
                // passes its current text; the dot key is enabled for decimal amounts.
                otbPay.SelectAll();
                onpNumpad.oU_TextValue = otbPay;
                onpNumpad.tU_TextValue = "";
                onpNumpad.ocmDot.Enabled = true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Key Down Scan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void otbScan_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return in the scan field runs the lookup even when the field is empty; only
                // ocmVerify_Click checks for empty text.
                if (e.KeyCode == Keys.Return)
                {
                    W_PRCxScan();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Verify Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmVerify_Click(object sender, EventArgs e)
        {
            try
            {
                // Also reached from each timer tick that read a UID, which passes ocmVerify as the
                // sender.
                if (!String.IsNullOrEmpty(otbScan.Text))
                {
                    W_PRCxScan();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Change Pay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void otbPay_TextChanged(object sender, EventArgs e)
        {
            decimal cW_AftPay = new decimal();
            try
            {
                // In void mode the refund grid drives the amounts, so changes to the pay text are
                // ignored.
                if (cSale.nC_DocType == 9)                                                  //============== 9 = Void
                {
                    return;
                }

                // Before any card is loaded no cap can be applied, and Accept keeps its current
                // state.
                if (cVB.oVB_CardInfo == null)
                {
                    return;
                }

                if (!String.IsNullOrEmpty(otbPay.Text))
                {
                    // Caps the amount first at the available amount shown in olaCrdAmt, then at
                    // the bill amount. Each assignment raises TextChanged again, so the nested
                    // calls finish the work. For example, with 100.00 available, a bill of 80.00
                    // and 150 typed, the text becomes 100.00, the nested call cuts it to 80.00,
                    // and the innermost call shows 20.00 after payment and enables Accept.
                    if (Convert.ToDecimal(otbPay.Text) > Convert.ToDecimal(olaCrdAmt.Text))
                    {
                        otbPay.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaCrdAmt.Text), cVB.nVB_DecShow);
                    }

                    if (Convert.ToDecimal(otbPay.Text) > cVB.cVB_Amount)
                    {
                        otbPay.Text = oW_SP.SP_SETtDecShwSve(1, cVB.cVB_Amount, cVB.nVB_DecShow);
                    }

                    // The after-pay amount uses the card amount from the shared card info, not the
                    // label; a negative result shows 0 and disables Accept.
                    cW_AftPay = cVB.oVB_CardInfo.rcCardAmt - Convert.ToDecimal(otbPay.Text);

                    if (cW_AftPay >= 0)
                    {
                        olaAftPayAmt.Text = oW_SP.SP_SETtDecShwSve(1, cW_AftPay, cVB.nVB_DecShow);
                        ocmAccept.Enabled = true;
                    }
                    else
                    {
                        olaAftPayAmt.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                        ocmAccept.Enabled = false;
                    }
                }
                else
                {
                    // An empty field shows 0 after payment and disables Accept.
                    olaAftPayAmt.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow); ;
                    ocmAccept.Enabled = false;
                }
            }
            catch (Exception oEx)
            {
                // Text that cannot be parsed as a number throws; it is logged, and the after-pay
                // amount and Accept keep their previous state.
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Key Press Pay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void otbPay_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Letters and other symbols are dropped. Digits, control keys such as Backspace,
                // and any punctuation pass through, which admits the decimal point but also other
                // marks that the parse in otbPay_TextChanged has to cope with.
                if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Accept Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // Back, Accept and the whole page are disabled while the request runs, so the
                // payment cannot be submitted twice; each early return re-enables the controls the
                // user needs.
                ocmBack.Enabled = false;
                ocmAccept.Enabled = false;
                opnPage.Enabled = false;
                // Clears the shared references and void results first, so values from an earlier
                // attempt are not read as this attempt's outcome.
                cPayment.tC_XrcRef1 = "";
                cPayment.tC_XrcRef2 = "";
                cVB.aoVB_VoidPayTxn = new List<cmlResVoidPayTxn>();
                if (cSale.nC_DocType == 9)                                                  //============== 9 = Void
                {
                    // On a false result the page and Back are enabled again; Accept comes back
                    // only if the void method enabled it itself.
                    if (!W_PRCbVoidPayTxn())
                    {
                        opnPage.Enabled = true;
                        ocmBack.Enabled = true;
                        return;
                    }
                    // A void call that completed resets cVB.cVB_RfnStoreDebit to 0.
                    cVB.cVB_RfnStoreDebit = 0;
                }
                else
                {
                    // A zero or negative amount is refused with a warning, and focus returns to
                    // the pay field with its text selected.
                    if (Convert.ToDecimal(otbPay.Text) <= 0)
                    {
                        oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgCardTopUp"), (int)ENB_MsgType.warning);
                        ocmBack.Enabled = true;
                        ocmAccept.Enabled = true;
                        opnPage.Enabled = true;
                        otbPay.Focus();
                        otbPay.SelectAll();
                        return;
                    }

                    // The card must have a positive balance to be charged; otherwise a warning is
                    // shown and the form returns to its editable state.
                    if (cVB.oVB_CardInfo.rcCardAmt > 0)
                    {
                        if (!W_PRCbPayTxn())
                        {
                            opnPage.Enabled = true;
                            ocmBack.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdLossAmt"), (int)ENB_MsgType.warning);
                        ocmBack.Enabled = true;
                        ocmAccept.Enabled = true;
                        opnPage.Enabled = true;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// จับ Event หลังจบการทำ Store Debit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oVB_Wallet_Receive(object sender, EventArgs e)
        {
            int nIndex = 0;
            try
            {
                // Drops the wallet connection and clears the shared reference before any UI work.
                cVB.oVB_Wallet.C_DISxDisConnect();
                cVB.oVB_Wallet = null;

                // When raised off the UI thread, the result handling is queued onto the form's
                // thread with BeginInvoke; on the UI thread the same handling runs directly. The
                // queued lambda captures nIndex.
                if (InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // Replays the void results against ogdShwVoid row by row, with the same
                        // pairing and last-row rule as W_PRCbVoidPayTxn.
                        if (cSale.nC_DocType == 9)                                                  //============== 9 = Void
                        {
                            if (cPayment.tC_XrcRef1 != "Fail")
                            {
                                //Void Not Enough
                                for (int nRow = ogdShwVoid.Rows.Fixed; nRow < ogdShwVoid.Rows.Count; nRow++, nIndex++)
                                {
                                    if (cVB.aoVB_VoidPayTxn[nIndex].rtStaPrc == "1")
                                    {
                                        cPayment.tC_XrcRef1 = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdCode"].Index).ToString();
                                        cPayment.tC_XrcRef2 = cVB.aoVB_VoidPayTxn[nIndex].rtTxnID;
                                        cPayment.tC_XrcRefDesc = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdName"].Index).ToString();
                                        cPayment.tC_XrcRmk = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColHolderID"].Index).ToString();
                                        cVB.cVB_Amount = Convert.ToDecimal(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColReturn"].Index).ToString());

                                        if (nRow != ogdShwVoid.Rows.Count - ogdShwVoid.Rows.Fixed)
                                        {
                                            // Payment / Return
                                            cPayment.C_PRCxPaymentStoreDebit();

                                            if (cVB.bVB_PaySuccess)
                                            {
                                                cVB.oVB_Payment.W_DATxAddPay2Grid(cPayment.tC_RcvName, cVB.cVB_Amount, 0, false);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        switch (cVB.aoVB_VoidPayTxn[nIndex].rtStaPrc)
                                        {
                                            case "2": // Fail
                                                oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdFail"), (int)ENB_MsgType.error);//เกิดข้อผิดพลาดในการทำรายการ
                                                break;
                                            case "3": // NotFound
                                                oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdNotFound"), (int)ENB_MsgType.error);//ไม่พบบัตรดังกล่าว
                                                break;
                                            case "4": // Expire
                                                oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdExpire"), (int)ENB_MsgType.error);//บัตรหมดอายุ
                                                break;
                                            case "5": // Void
                                                oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdIsCancel"), (int)ENB_MsgType.error);//บัตรถูกยกเลิก
                                                break;
                                            case "6": // Lock
                                                oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdNoItemCancel"), (int)ENB_MsgType.error);//บัตรถูกระงับ
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }

                                Close();
                            }
                            else
                            {
                                opnPage.Enabled = true;
                                oW_SP.SP_SHWxMsg(cPayment.tC_XrcRef2, (int)ENB_MsgType.error);
                            }
                        }
                        else
                        {
                            // Outside void mode a success copies the card's name, holder ID and
                            // typed amount, then closes; a failure re-enables the page and shows
                            // the message.
                            if (cPayment.tC_XrcRef1 != "Fail")
                            {
                                cPayment.tC_XrcRefDesc = cVB.oVB_CardInfo.rtCrdName;
                                cPayment.tC_XrcRmk = cVB.oVB_CardInfo.rtCrdHolderID;
                                cVB.cVB_Amount = Convert.ToDecimal(otbPay.Text);
                                Close();
                            }
                            else
                            {
                                opnPage.Enabled = true;
                                oW_SP.SP_SHWxMsg(cPayment.tC_XrcRef2, (int)ENB_MsgType.error);
                            }
                        }
                    }));
                }
                else
                {
                    // Same handling as the queued branch, run directly on the UI thread.
                    if (cSale.nC_DocType == 9)                                                  //============== 9 = Void
                    {
                        if (cPayment.tC_XrcRef1 != "Fail")
                        {
                            //Void Not Enough
                            for (int nRow = ogdShwVoid.Rows.Fixed; nRow < ogdShwVoid.Rows.Count; nRow++, nIndex++)
                            {
                                if (cVB.aoVB_VoidPayTxn[nIndex].rtStaPrc == "1")
                                {
                                    cPayment.tC_XrcRef1 = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdCode"].Index).ToString();
                                    cPayment.tC_XrcRef2 = cVB.aoVB_VoidPayTxn[nIndex].rtTxnID;
                                    cPayment.tC_XrcRefDesc = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColCrdName"].Index).ToString();
                                    cPayment.tC_XrcRmk = ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColHolderID"].Index).ToString();
                                    cVB.cVB_Amount = Convert.ToDecimal(ogdShwVoid.GetData(nRow, ogdShwVoid.Cols["otbColReturn"].Index).ToString());

                                    if (nRow != ogdShwVoid.Rows.Count - ogdShwVoid.Rows.Fixed)
                                    {
                                        // Payment / Return
                                        cPayment.C_PRCxPaymentStoreDebit();

                                        if (cVB.bVB_PaySuccess)
                                        {
                                            cVB.oVB_Payment.W_DATxAddPay2Grid(cPayment.tC_RcvName, cVB.cVB_Amount, 0, false);
                                        }
                                    }
                                }
                                else
                                {
                                    switch (cVB.aoVB_VoidPayTxn[nIndex].rtStaPrc)
                                    {
                                        case "2": // Fail
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdFail"), (int)ENB_MsgType.error);//เกิดข้อผิดพลาดในการทำรายการ
                                            break;
                                        case "3": // NotFound
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdNotFound"), (int)ENB_MsgType.error);//ไม่พบบัตรดังกล่าว
                                            break;
                                        case "4": // Expire
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdExpire"), (int)ENB_MsgType.error);//บัตรหมดอายุ
                                            break;
                                        case "5": // Void
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdIsCancel"), (int)ENB_MsgType.error);//บัตรถูกยกเลิก
                                            break;
                                        case "6": // Lock
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgStaCrdNoItemCancel"), (int)ENB_MsgType.error);//บัตรถูกระงับ
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }

                            Close();
                        }
                        else
                        {
                            opnPage.Enabled = true;
                            oW_SP.SP_SHWxMsg(cPayment.tC_XrcRef2, (int)ENB_MsgType.error);
                        }
                    }
                    else
                    {
                        if (cPayment.tC_XrcRef1 != "Fail")
                        {
                            cPayment.tC_XrcRefDesc = cVB.oVB_CardInfo.rtCrdName;
                            cPayment.tC_XrcRmk = cVB.oVB_CardInfo.rtCrdHolderID;
                            cVB.cVB_Amount = Convert.ToDecimal(otbPay.Text);
                            Close();
                        }
                        else
                        {
                            opnPage.Enabled = true;
                            oW_SP.SP_SHWxMsg(cPayment.tC_XrcRef2, (int)ENB_MsgType.error);
                        }
                    }
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Show Keyboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmShwKb_Click(object sender, EventArgs e)
        {
            // Opens the on-screen keyboard helper, then returns focus to otbScan with its text
            // selected, so new input replaces it.
            new cFunctionKeyboard().C_KBDxKeyboard();

            otbScan.Focus();
            otbScan.SelectAll();
        }


        private void otmReadCrd_Tick(object sender, EventArgs e)
        {
            try
            {
                // otmReadCrd has no interval set in the designer, so it ticks at the WinForms
                // default of 100 ms. Each tick tries a connection; only when that succeeds is the
                // UID read into otbScan and, if it is not empty, verified like a typed code.
                if (bW_OpenScan)
                {
                    if (W_PRCbConnectCard())
                    {
                        otbScan.Text = W_GETtGetCardUID();

                        if (!String.IsNullOrEmpty(otbScan.Text))
                        {
                            ocmVerify_Click(ocmVerify, null);
                        }

                        // The card is released after every successful connect, whether or not a
                        // UID was read.
                        W_PRCxDisconnectCard();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        #endregion Function Events

        #region Function NFC Card
        /// <summary>
        /// ใช้ค้นหาเครื่อง Reader
        /// </summary>
        public bool W_PRCbSelectDevice()
        {
            bool bStatus = false;
            try
            {
                // Only the first reader in the list is considered. An empty list makes aReaders[0]
                // throw, which is logged, and the method returns false.
                List<string> aReaders = ListReaders();
                oW_RdrState = new card.SCARD_READERSTATE();

                tW_Readername = aReaders[0].ToString();

                // The first reader's name must match one of these two strings exactly; any other
                // name is logged as not found.
                if (tW_Readername == "ACS ACR122 0" || tW_Readername == "ACS ACR122 1")
                {
                    oW_RdrState.RdrName = tW_Readername;
                    bStatus =  true;
                }
                else
                {
                    new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "Not found device "), true);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }

            return bStatus;
        }

        /// <summary>
        /// Function : List Readers
        /// </summary>
        public List<string> ListReaders()
        {
            // The reader list is fetched in two calls: first with no buffer to learn the size
            // needed, then with a buffer of that size. A failing call is logged but the method
            // carries on, and if the size stayed 0 the parse is skipped and the list comes back
            // empty.
            int nSize = 0;
            List<string> aReaders = new List<string>();
            try
            {
                // Get Size of Reader 
                nW_RetCode = card.SCardListReaders(nW_hContext, null, null, ref nSize);
                if (nW_RetCode != 0)
                {
                    new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + card.GetScardErrMsg(nW_RetCode)), true);
                }

                //List all readers
                var buff = new byte[nSize];
                nW_RetCode = card.SCardListReaders(nW_hContext, null, buff, ref nSize);
                if (nW_RetCode != 0)
                {
                    new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + card.GetScardErrMsg(nW_RetCode)), true);
                }

                string rName = "";
                int indx = 0;
                // The buffer holds names separated by single zero bytes and ended by an extra
                // zero. For the bytes A B 0 C 0 0 the loops produce AB and C; each byte is cast
                // straight to a char.
                if (nSize > 0)
                {
                    while (buff[indx] != 0)
                    {
                        while (buff[indx] != 0)
                        {
                            rName += (char)buff[indx];
                            indx++;
                        }
                        aReaders.Add(rName);
                        rName = "";
                        indx++;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }

            return aReaders;
        }

        /// <summary>
        /// Function : Open Connection
        /// </summary>
        internal void establishContext()
        {
            // Opens a system-scope context into nW_hContext; bW_ChkDev records the outcome for the
            // constructor and for the reconnect branch in W_PRCbConnectCard.
            nW_RetCode = card.SCardEstablishContext((int)card.SCARD_SCOPE.SCARD_SCOPE_SYSTEM, 0, 0, ref nW_hContext);
            if (nW_RetCode != (int)card.SCARD_ERR_CODE.SCARD_S_SUCCESS)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + "Check your device and please restart again"), true);
                bW_ChkDev = false;
                bW_ConnActive = false;
            }
            else
            {
                bW_ChkDev = true;
            }

        }

        /// <summary>
        /// Function : Connect Card
        /// </summary>
        public bool W_PRCbConnectCard()
        {
            try
            {
                // Set before the attempt and cleared on failure, so W_PRCxDisconnectCard acts only
                // after a successful connect.
                bW_ConnActive = true;
                // Connects in shared mode and accepts either T0 or T1; the card handle and the
                // chosen protocol come back in nW_hCard and nW_Protocol.
                nW_RetCode = card.SCardConnect(nW_hContext, tW_Readername,
                             (int)card.SCARD_SHARE.SCARD_SHARE_SHARED,
                             (int)card.SCARD_PROTOCOL.SCARD_PROTOCOL_T0 |
                             (int)card.SCARD_PROTOCOL.SCARD_PROTOCOL_T1,
                             ref nW_hCard,
                             ref nW_Protocol);
                if (nW_RetCode != (int)card.SCARD_ERR_CODE.SCARD_S_SUCCESS)
                {
                    // Each listed code sets the status strip colour; any code not listed turns it
                    // red.
                    switch (nW_RetCode)
                    {
                        case -2146435063:                                                           // Unknown reader.
                            {
                                ocmStaMifare.BackColor = Color.Red;
                                break;
                            }
                        case -2146435042:                                                           // Service stopped.
                            {
                                // After this code the context is reset to 0, the reader selected
                                // again and a new context opened; if the context cannot be opened,
                                // polling stops. If no reader is found, the timer keeps running
                                // and this branch repeats on later ticks.
                                ocmStaMifare.BackColor = Color.Red;
                                nW_hContext = 0;
                                bool bChkDevice = W_PRCbSelectDevice();
                                if (bChkDevice)
                                {
                                    establishContext();
                                    if (!bW_ChkDev)
                                    {
                                        otmReadCrd.Stop();
                                        ocmStaMifare.BackColor = Color.Red;
                                    }
                                }
                                break;
                            }
                        case -2146434967:                                                           // Any code : No Card.
                            {
                                // The no-card case keeps the status lime while the method still
                                // returns false, so the idle reader does not show as an error.
                                ocmStaMifare.BackColor = Color.Lime;
                                break;
                            }
                        default:
                            {
                                ocmStaMifare.BackColor = Color.Red;
                                break;
                            }
                    }

                    // Logs only when the code differs from the previous failure code, so a reader
                    // left idle does not write a log line on every tick.
                    if (nW_RetCodeBfn != nW_RetCode) // Write Log when nW_RetCode Change
                    {
                        new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : ErrCode : " + nW_RetCode.ToString() + "/" + card.GetScardErrMsg(nW_RetCode)), true);
                    }

                    nW_RetCodeBfn = nW_RetCode;
                    bW_ConnActive = false;
                    return false;
                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
                return false;
            }
        }

        /// <summary>
        /// Function : Disconnect Card
        /// </summary>
        public void W_PRCxDisconnectCard()
        {
            try
            {
                if (bW_ConnActive == true)
                {
                    // Unpowers the card as it disconnects.
                    nW_RetCode = card.SCardDisconnect(nW_hCard, (int)card.SCARD_DICONNECT.SCARD_UNPOWER_CARD);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// ขอรับค่า UID ของ Card และเข้ารหัสใหม่
        /// </summary>
        /// <returns></returns>
        private string W_GETtGetCardUID()
        {
            string tUID = "";
            try
            {
                // Sends a fixed five-byte command to the connected card over T1 and accepts up to
                // 256 bytes back; the same request structure is passed for both send and receive.
                byte[] pbRecvBuffer = new byte[256];

                card.SCARD_IO_REQUEST rioSendPci;
                rioSendPci = new card.SCARD_IO_REQUEST();
                rioSendPci.dwProtocol = (int)card.SCARD_PROTOCOL.SCARD_PROTOCOL_T1;
                rioSendPci.cbPciLength = Marshal.SizeOf(typeof(card.SCARD_IO_REQUEST));

                byte[] pioSendPci = { 0xFF, 0xCA, 0x00, 0x00, 0x00 };

                int nRecv = pbRecvBuffer.Length;

                if (card.SCardTransmit(nW_hCard, ref rioSendPci, ref pioSendPci[0], pioSendPci.Length, ref rioSendPci, ref pbRecvBuffer[0], ref nRecv) == (int)card.SCARD_ERR_CODE.SCARD_S_SUCCESS)
                {
                    // Keeps only the first four bytes of the buffer, as uppercase hex without
                    // separators; the bytes 1A 2B 3C 4D give 1A2B3C4D. A failed transmit returns
                    // an empty string, which the timer tick then ignores.
                    tUID = (BitConverter.ToString(pbRecvBuffer.Take(4).ToArray()).Replace("-", string.Empty).ToUpper());
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }

            return tUID;
        }

        private void ocmShwSpotChk_Click(object sender, EventArgs e)
        {
            // Runs the card class's spot-check routine; nothing from this form is passed in.
            new cCard().C_PRCxSpotChkPay();
        }

        private void otbPay_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the pay field acts as Accept only while Accept is enabled, so the keyboard
            // cannot skip the checks in otbPay_TextChanged.
            if (e.KeyCode == Keys.Return && ocmAccept.Enabled) ocmAccept_Click(ocmAccept, new EventArgs());
        }
        #endregion
        #endregion
    }
}
