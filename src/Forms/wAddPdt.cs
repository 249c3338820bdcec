/*
 * Lists new products that are held in the local TMPM tables, and lets the user add, edit, delete
 * and tick them before sending the ticked ones to the master web API. The result comes back over a
 * message queue. The constructor loads the language resources and fills the grid. Submit gathers
 * the ticked products from six tables into one request, starts a queue listener and then posts the
 * JSON. A timer moves the progress bar until the listener's event, marshalled to the UI thread,
 * handles the reply, or until the wait runs out. Listener, response text and connection settings
 * are shared through static cVB fields. Loading 40 or more rows starts a submit on its own.
 */
using TeldeVan.Class;
using TeldeVan.Popup.wAddPdt;
using TeldeVan.Properties;
using TeldeVan.Resources_String.Local;
using TeldeVan.Models.Database;
using TeldeVan.Models.RabbitMQ;
using TeldeVan.Models.Webservice.Required.AddProduct;
using TeldeVan.Models.Webservice.Respond.AddProduct;
using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Framing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Linq;
using System.IO;

namespace TeldeVan.Forms
{
    public partial class wAddPdt : Form
    {

        #region Variable

        /// <summary>
        /// Strings for this form's titles and messages. They are picked by language in W_SETxText,
        /// so any method that reads them must run after that call.
        /// </summary>
        ResourceManager oW_Resource;
        /// <summary>
        /// Strings for the status line and the upload messages, set from the same language switch
        /// as oW_Resource.
        /// </summary>
        ResourceManager oW_ResourceSync;
        /// <summary>
        /// Number of data rows in the grid (rows minus fixed rows). It is recounted after every
        /// load, delete and Shown event, and is compared with nW_Max before adding.
        /// </summary>
        public int nW_Count;
        /// <summary>
        /// Cap on staged products. Adding is refused once the count reaches it, and a reload that
        /// finds this many rows triggers a submit.
        /// </summary>
        public int nW_Max;
        /// <summary>
        /// Helper object kept for the form's lifetime, for messages and image upload. Event
        /// handlers elsewhere create a fresh cSP for each message.
        /// </summary>
        cSP oW_SP;

        #endregion

        #region Constructor

        public wAddPdt()
        {
            // Controls must exist before anything below touches the grid or labels.
            InitializeComponent();
            try
            {
                this.nW_Max = 40;
                this.nW_Count = 0;
                this.oW_SP = new cSP();
                // Reading this.Handle forces the window handle to be created here in the
                // constructor, before the form is shown.
                this.oW_SP.SP_PRCxFlickering(this.Handle);
                // Order matters: design clears the grid rows, text loads oW_Resource, and only
                // then can W_GETxLoadData fill the grid and format its messages. If 40 or more
                // rows are already staged, that load starts a submit before the form appears.
                W_SETxDesign();
                W_SETxText();
                W_GETxLoadData();
            }
            catch (Exception oEx)
            {
                // Any failure is only logged, so the form can still open half set up.
                new cLog().C_WRTxLog("wAddPdt", "wAddPdt : " + oEx.Message, true);
            }
        }

        #endregion

        #region Event

        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The close goes through normally; it is only blocked while
                // W_SETxEnbleButton(false) has the button disabled.
                this.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "ocmBack_Click : " + oEx.Message, true);
            }
        }

        private void ocmAdd_Click(object sender, EventArgs e)
        {
            wNewPdt oForm = null;
            try
            {
                // Example: with 40 rows staged, nW_Count is 40 and 40 >= 40, so the warning shows
                // with the cap filled into the message and no dialog opens.
                if (nW_Count >= nW_Max)
                {
                    oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgMaxAddPdt"), nW_Max), cCS.nCS_ShwIconWrn, null, "");
                }
                else
                {
                    // Product id 0 asks the dialog for a new product, while the edit path in
                    // ogdBar_EnterCell passes a real id. The dialog also gets this form as its
                    // owner reference.
                    oForm = new wNewPdt(this, 0);
                    oForm.ShowDialog();
                    // The grid is reloaded only when the dialog reports OK, so a cancelled add
                    // leaves the rows as they were.
                    if (oForm.DialogResult == DialogResult.OK)
                    {
                        oForm.Refresh();
                        W_GETxLoadData();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "ocmAdd_Click : " + oEx.Message, true);
            }
            finally
            {
                oForm = null;
            }
        }

        private void wAddPdt_Shown(object sender, EventArgs e)
        {
            try
            {
                // Column widths are set here instead of in the constructor, because the grid only
                // has its final maximized width once the form is shown.
                W_SETxColGrid(ogdBar);
                // Example: one fixed header row and 12 product rows give 13 - 1 = 12.
                nW_Count = ogdBar.Rows.Count - ogdBar.Rows.Fixed;
                // The empty second format argument fills any {1} slot in the resource text with
                // nothing.
                olaMsgMaxSend.Text = string.Format(oW_Resource.GetString("tTitleMaxAddPdt"), nW_Max, "");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "wAddPdt_Shown " + oEx.Message, true);
            }
        }

        private void ocmMenu_Click(object sender, EventArgs e)
        {
            try
            {
                W_SETxOpenCloseMenu();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "ocmMenu_Click " + oEx.Message, true);
            }
        }

        private void ocmNotify_Click(object sender, EventArgs e)
        {
            try
            {
                // The notification count is fetched only when the panel is about to open. The
                // check call that follows runs on every click.
                if (!opnNotify.Visible)
                {
                    cSP.SP_GETxCountNotify(this.olaMsgCount, this.opnNotify);
                }

                cSP.SP_CHKxNotify(this.olaMsgCount, this.opnNotify);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "ocmNotify_Click : " + oEx.Message, true);
            }
        }

        private void ocmSubmit_Click(object sender, EventArgs e)
        {
            StringBuilder oSql;
            cDatabase oDatabase;
            cmlReqAddPdt oPdt;
            string tPdt = "";

            try
            {
                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : start.", true);
                }

                // Walks every row in the grid collection and keeps those whose select cell
                // converts to true. A null cell counts as unticked, because
                // Convert.ToBoolean(null) is false. W_GETxLoadData ticks every row it loads.
                List<Row> aoRow = (from oRw in ogdBar.Rows.Cast<Row>() where Convert.ToBoolean(oRw["ockColSel"]) select oRw).ToList();

                // An empty selection goes to the else branch, which shows the no-item message and
                // sends nothing.
                if (aoRow != null && aoRow.Count > 0)
                {
                    oSql = new StringBuilder();
                    oDatabase = new cDatabase();
                    oPdt = new cmlReqAddPdt();

                    // Builds the id list for the SQL IN clauses below. For ids 12 and 15 the loop
                    // gives the text '12', '15'.
                    foreach (Row oRow in aoRow)
                    {
                        if (string.IsNullOrEmpty(tPdt))
                        {
                            tPdt = "\'" + ogdBar.GetData(oRow.Index, ogdBar.Cols["otbColPdtID"].Index).ToString() + "\'";
                        }
                        else
                        {
                            tPdt += ", \'" + ogdBar.GetData(oRow.Index, ogdBar.Cols["otbColPdtID"].Index).ToString() + "\'";
                        }
                    }

                    /*CheckTouchGrp*/
                    oSql.Clear();
                    oSql.AppendLine("SELECT FNPdtID, FTPdtCode, FTPdtStkControl, FTPdtGrpControl, FTPdtForSystem ");
                    oSql.AppendLine(", FCPdtQtyOrdBuy, FCPdtCostDef, FCPdtCostOth, FCPdtCostStd, FCPdtMin\t");
                    oSql.AppendLine(", FCPdtMax, FTPdtPoint, FCPdtPointTime, FTPdtType, FTPdtSaleType");
                    oSql.AppendLine(", FTPdtSetOrSN, FTPdtStaSetPri, FTPdtStaSetShwDT, FTPdtStaAlwDis, FTPdtStaAlwReturn ");
                    oSql.AppendLine(", FTPdtStaVatBuy, FTPdtStaVat, FTPdtStaActive, FTPdtStaAlwReCalOpt, FTPdtStaCsm ");
                    oSql.AppendLine(", FTTcgCode, FTPgpChain, FTPtyCode, FTPbnCode, FTPmoCode ");
                    oSql.AppendLine(", FTVatCode, FTEvhCode, FDPdtSaleStart, FDPdtSaleStop, FTPdtStaSetPrcStk ");
                    oSql.AppendLine(", FTPdtCtrlRole, FTPdtStaUpd");
                    oSql.AppendLine(", FDLastUpdOn,\tFTLastUpdBy, FDCreateOn,FTCreateBy ");
                    oSql.AppendLine("FROM TMPMPdt WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FNPdtID IN (" + tPdt + ")");
                    // Loads the product header rows. The touch-group check below reads FTTcgCode
                    // from them, and they also become paPdt in the request.
                    oPdt.paPdt = oDatabase.C_GETaDataQuery<cmlTMPMPdt>(oSql.ToString(), cVB.nVB_CmdTimeout);

                    // Only the first product with no touch group prompts. Answering Yes returns
                    // before anything is sent. Any other answer breaks out of the loop, and the
                    // send goes on with the remaining checks skipped.
                    foreach (cmlTMPMPdt oTouchGrp in oPdt.paPdt)
                    {
                        if (string.IsNullOrEmpty(oTouchGrp.FTTcgCode))
                        {
                            if (new cSP().SP_SHWoMsg(oW_Resource.GetString("tMsgSomeTouchGrpNotDefine"), (int)ENB_MsgType.question, "") != DialogResult.Yes)
                            {
                                break;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    // The buttons and grid are disabled from this point. Each exit path below, and
                    // the timer, W_PRCxRecceive or the catch, must enable them again.
                    W_SETxEnbleButton(false);
                    opgWait.Value = 1;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + " : " + oW_ResourceSync.GetString("tPrgsTxt_30") + " (" + opgWait.Value.ToString() + "%)";

                    oSql.Clear();
                    oSql.AppendLine("SELECT FTPdtCode, FNPdtID, FNLngID, FTPdtName, FTPdtNameOth ");
                    oSql.AppendLine(", FTPdtNameABB, FTPdtRmk ");
                    oSql.AppendLine("FROM TMPMPdt_L WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FNPdtID IN (" + tPdt + ")");
                    // Language rows, one or more for each product, keyed by FNPdtID like every
                    // table here except the image table.
                    oPdt.paPdtLng = oDatabase.C_GETaDataQuery<cmlTMPMPdt_L>(oSql.ToString(), cVB.nVB_CmdTimeout);

                    oSql.Clear();
                    oSql.AppendLine("SELECT FTPdtCode, FTBarCode, FNPdtID, FTPunCode, FTBarStaUse ");
                    oSql.AppendLine(", FTBarStaAlwSale, FTBarStaByGen, FTPlcCode, FNPldSeq, FTBarStaUpd");
                    oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                    oSql.AppendLine("FROM TMPMPdtBar WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FNPdtID IN (" + tPdt + ")");
                    // Barcode rows for the ticked products.
                    oPdt.paPdtBar = oDatabase.C_GETaDataQuery<cmlTMPMPdtBar>(oSql.ToString(), cVB.nVB_CmdTimeout);

                    oSql.Clear();
                    oSql.AppendLine("SELECT PPS.FNPdtID, PPS.FTPdtCode, PPS.FTPunCode, PPS.FCPdtUnitFact, PPS.FCPdtPriceRET ");
                    oSql.AppendLine(", PPS.FCPdtPriceWHS, PPS.FCPdtPriceNET, PPS.FTPdtGrade, PPS.FCPdtWeight, PPS.FTClrCode");
                    oSql.AppendLine(", PPS.FTPszCode, PPS.FTPdtUnitDim, PPS.FTPdtPkgDim, PPS.FTPdtStaAlwPick, PPS.FTPdtStaAlwPoHQ ");
                    oSql.AppendLine(", PPS.FTPdtStaAlwBuy, PPS.FTPdtStaAlwSale, PPS.FTPszStaUpd ");
                    oSql.AppendLine(", PPS.FDLastUpdOn, PPS.FTLastUpdBy, PPS.FDCreateOn, PPS.FTCreateBy ");
                    oSql.AppendLine("FROM TMPMPdtPackSize PPS WITH(NOLOCK) ");
                    oSql.AppendLine("LEFT JOIN TPSTPdtPrice PRI ON PRI.FTPdtCode = PPS.FTPdtCode AND PRI.FTPunCode = PPS.FTPunCode");
                    // A pack size is sent only when its retail price differs from TPSTPdtPrice for
                    // the same product and unit (a null counts as 0 on both sides) or when
                    // FTPszStaUpd is 1. Example: RET 25 against a stored 20 is sent, while RET 20
                    // against 20 with no update flag is skipped.
                    oSql.AppendLine("WHERE (PPS.FNPdtID IN (" + tPdt + ") AND ISNULL(PPS.FCPdtPriceRET,0)  != ISNULL(PRI.FCPdtPrice, 0)) ");
                    oSql.AppendLine("OR (PPS.FNPdtID IN (" + tPdt + ") AND PPS.FTPszStaUpd = 1) ");
                    oPdt.paPdtPackSize = oDatabase.C_GETaDataQuery<cmlTMPMPdtPackSize>(oSql.ToString(), cVB.nVB_CmdTimeout);

                    oSql.Clear();
                    oSql.AppendLine("SELECT FNPdtID, FTPdtCode, FCPdtCostEx, FCPdtCostIn, FCPdtQtyBal");
                    oSql.AppendLine(", FCPdtCostAmt, FCPdtCostLast, FDLastUpdOn ");
                    oSql.AppendLine("FROM TMPMPdtCostAvg WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FNPdtID IN (" + tPdt + ")");
                    // Average cost rows for the ticked products.
                    oPdt.paPdtCostAvg = oDatabase.C_GETaDataQuery<cmlTMPMPdtCostAvg>(oSql.ToString(), cVB.nVB_CmdTimeout);

                    oSql.Clear();
                    oSql.AppendLine("SELECT FNImgID, FTImgRefID, FNImgSeq, FTImgTable, FTImgKey");
                    // A null image path becomes an empty string, so the upload loop below does not
                    // get null.
                    oSql.AppendLine(", ISNULL(FTImgObj,'') AS FTImgObj");
                    oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                    oSql.AppendLine("FROM TMPMImgPdt WITH(NOLOCK) ");
                    // Images are matched through FTImgRefID, which holds the product id as text.
                    oSql.AppendLine("WHERE FTImgRefID IN (" + tPdt + ")");
                    oPdt.paImgPdt = oDatabase.C_GETaDataQuery<cmlTMPMImgPdt>(oSql.ToString(), cVB.nVB_CmdTimeout);

                    // These codes from the shared cVB settings tell the server which agency,
                    // branch, POS, shop and merchant the products come from.
                    oPdt.ptAgnCode = cVB.tVB_AgnCode;
                    oPdt.ptBchCode = cVB.tVB_BchCode;
                    oPdt.ptPosCode = cVB.tVB_PosCode;
                    oPdt.ptShpCode = cVB.tVB_ShpCode;
                    oPdt.ptMerCode = cVB.tVB_Merchart;

                    oSql.Clear();
                    oSql.AppendLine("SELECT TOP 1 FTBchCode FROM TCNTUsrGroup WITH(NOLOCK) WHERE FTUsrCode = '" + (cVB.tVB_UsrCode ?? "").Replace("'", "''") + "'");
                    // The same query runs twice, once for the empty test and once for the value. A
                    // null or empty result becomes "".
                    oPdt.ptUsrBchCode = string.IsNullOrEmpty(oDatabase.C_GEToDataQuery<string>(oSql.ToString())) ? "" : oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                    foreach (cmlTMPMImgPdt oImg in oPdt.paImgPdt)
                    {
                        // A result is used only when it starts with "http". Otherwise FTImgObj
                        // keeps its local value and is sent as it is.
                        string tImgBase64 = oW_SP.SP_PRCtUploadImgBase64(oImg.FTImgObj, cVB.tVB_AgnCode, "");
                        if (!string.IsNullOrEmpty(tImgBase64) && tImgBase64.StartsWith("http"))
                        {
                            oImg.FTImgObj = tImgBase64;
                        }
                    }

                    /*Upload Data*/
                    string tJSon = JsonConvert.SerializeObject(oPdt);

                    // The JSON is built before the queue listener exists, so it holds only the
                    // data gathered above.
                    opgWait.Value = 5;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + " : " + oW_ResourceSync.GetString("tUploadPdt") + " (" + opgWait.Value.ToString() + "%)";
                    olaStatus.Refresh();

                    if (cVB.bVB_AlwPrnLog)
                    {
                        new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : Created consumer. (sub queue wait process.)", true);
                    }

                    // The reply listener is set up before the POST. If setup fails, nothing is
                    // posted and the controls are reset right away.
                    if (W_PRCbMQAddPdt())
                    {
                        if (cVB.bVB_AlwPrnLog)
                        {
                            new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : Created consumer. (sub queue wait process.) success.", true);
                            new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : Call API2PSMaster for send data to RabbitMQ.", true);
                        }

                        // The POST counts as successful only for HTTP 200 with rtCode "1", as
                        // checked in W_PRCbSendToServ.
                        if (W_PRCbSendToServ(tJSon))
                        {
                            if (cVB.bVB_AlwPrnLog)
                            {
                                new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : 10% Call API2PSMaster for send data to RabbitMQ success.", true);
                            }

                            opgWait.Value = 10;
                            olaStatus.Text = oW_ResourceSync.GetString("tStatus") + " : " + oW_ResourceSync.GetString("tUploadPdtSuccess") + " (" + opgWait.Value.ToString() + "%)";
                            olaStatus.Refresh();

                            if (cVB.bVB_AlwPrnLog)
                            {
                                new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : Wait for a response from RabbitMQ " + cVB.nVB_AddPdtTimeout.ToString() + " seconds.", true);
                            }

                            // The interval is one sixtieth of the timeout in milliseconds.
                            // Example: 120 seconds gives 120 / 60 * 1000 = 2000 ms. The bar climbs
                            // from 10 to 70 in 60 ticks, and the next tick declares the timeout,
                            // so the wait is about 122 seconds. A timeout of 0 gives an interval
                            // of 0, which the Windows Forms timer rejects with an exception, and
                            // the catch below then resets the controls.
                            int nMilliSecond = Convert.ToInt32((((decimal)cVB.nVB_AddPdtTimeout / 60) * 1000));

                            otmProgress.Interval = nMilliSecond;
                            otmProgress.Enabled = true;
                            otmProgress.Start();

                        }
                        else
                        {
                            if (cVB.bVB_AlwPrnLog)
                            {
                                new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : 10% Call API2PSMaster for send data to RabbitMQ not success.", true);
                            }

                            // Stops any timer still running before the failure message and the
                            // reset.
                            otmProgress.Enabled = false;
                            otmProgress.Stop();

                            // The POST failed or did not return rtCode "1". The listener opened
                            // above stays in cVB.oVB_AddPdt.
                            new cSP().SP_SHWxMsg(oW_ResourceSync.GetString("tUploadPdtUnSuccess").ToString(), cCS.nCS_ShwIconErr, null, "");
                            opgWait.Value = 0;
                            olaStatus.Text = oW_ResourceSync.GetString("tStatus") + " : ";
                            olaStatus.Refresh();
                            W_SETxEnbleButton(true);
                        }
                    }
                    else
                    {
                        if (cVB.bVB_AlwPrnLog)
                        {
                            new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : Created consumer. (sub queue wait process.) not success.", true);
                        }

                        // Listener setup failed, which includes any of the four queue settings
                        // being empty.
                        otmProgress.Enabled = false;
                        otmProgress.Stop();

                        new cSP().SP_SHWxMsg(oW_ResourceSync.GetString("tUploadPdtUnSuccess").ToString(), cCS.nCS_ShwIconErr, null, "");
                        opgWait.Value = 0;
                        olaStatus.Text = oW_ResourceSync.GetString("tStatus") + " : ";
                        olaStatus.Refresh();
                        W_SETxEnbleButton(true);
                    }
                }
                else
                {
                    // The message text comes from the global resource, not from this form's
                    // oW_Resource.
                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNoItem"), cCS.nCS_ShwIconWrn, null, "");

                    if (cVB.bVB_AlwPrnLog)
                    {
                        new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : " + cVB.oVB_GBResource.GetString("tMsgNoItem"), true);
                    }

                    W_SETxEnbleButton(true);
                }


                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : End.", true);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : " + oEx.Message, true);
                // Once the timer is running, a waiting reply owns the reset, so the controls are
                // only reset when no wait has started.
                if (!otmProgress.Enabled)
                {
                    opgWait.Value = 0;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + " : ";
                    W_SETxEnbleButton(true);
                }
            }
            finally
            {
                oSql = null;
                oDatabase = null;
                oPdt = null;
            }
        }

        private void otmProgress_Tick(object sender, EventArgs e)
        {
            try
            {
                // Values 10 to 69 step up by one for each tick. Reaching 70 without a reply is
                // treated as a timeout.
                if (opgWait.Value < 70)
                {
                    // When the listener has already been cleared (by the receive handler or
                    // another path), the bar is pushed to 69, so this tick reaches 70 and the next
                    // one takes the timeout branch unless W_PRCxRecceive stops the timer first.
                    if (cVB.oVB_AddPdt == null)
                    {
                        opgWait.Value = 69;
                    }

                    opgWait.Value++;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ": " + oW_ResourceSync.GetString("tWaitPrc") + " (" + opgWait.Value + "%)";
                    olaStatus.Refresh();
                }
                else
                {
                    // On timeout the listener is disconnected and cleared, so a late reply can no
                    // longer raise oVB_AddPdt_Receive.
                    if (cVB.oVB_AddPdt != null)
                    {
                        cVB.oVB_AddPdt.C_DISxDisConnect();
                        cVB.oVB_AddPdt = null;
                    }

                    // Stopping first means the message box below cannot have more ticks queued
                    // behind it.
                    otmProgress.Stop();
                    opgWait.Value = 100;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ": " + oW_ResourceSync.GetString("tUnSuccess") + " (" + opgWait.Value + "%)";
                    olaStatus.Refresh();

                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgTimeout"), cCS.nCS_ShwIconErr, null, "");
                    W_SETxEnbleButton(true);
                }


            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "otmProgress_Tick : " + oEx.Message, true);
            }
        }

        private void ogdBar_EnterCell(object sender, EventArgs e)
        {
            int nPdtID = 0;
            try
            {
                // Only the edit and delete image columns do anything. Entering any other cell just
                // hides the focus rectangle.
                if (ogdBar.Col == ogdBar.Cols["ColPdtEdit"].Index || ogdBar.Col == ogdBar.Cols["ColPdtDel"].Index)
                {
                    if (ogdBar.Col == ogdBar.Cols["ColPdtEdit"].Index)
                    {
                        // Fixed header rows are skipped, so clicking the edit header does not open
                        // a dialog.
                        if (ogdBar.Row >= ogdBar.Rows.Fixed)
                        {
                            // The id was stored as an int in W_GETxLoadData, which is why this
                            // unboxing cast works.
                            nPdtID = (int)ogdBar.GetData(ogdBar.Row, ogdBar.Cols["otbColPdtID"].Index);
                            wNewPdt oForm = new wNewPdt(this, nPdtID);
                            oForm.ShowDialog();
                            if (oForm.DialogResult == DialogResult.OK)
                            {
                                W_GETxLoadData();
                            }
                        }
                    }

                    if (ogdBar.Col == ogdBar.Cols["ColPdtDel"].Index)
                    {
                        // The question is asked before the id is read and before any fixed-row
                        // check.
                        DialogResult ofDg = new cSP().SP_SHWoMsg(oW_Resource.GetString("tMsgAddPdtDelPdt"), (int)ENB_MsgType.question, "");
                        nPdtID = (int)ogdBar.GetData(ogdBar.Row, ogdBar.Cols["otbColPdtID"].Index);
                        if (ofDg == DialogResult.Yes)
                        {
                            // Moves the cursor out of the delete column right away, before the
                            // delete runs.
                            ogdBar.Col = 1;

                            /*del image*/
                            StringBuilder oSql = new StringBuilder();
                            oSql.AppendLine("SELECT ISNULL(FTImgObj,'') AS FTImgObj FROM TMPMImgPdt WITH(ROWLOCK) WHERE FTImgRefID = '" + nPdtID.ToString() + "'");
                            string tImg = new cDatabase().C_GEToDataQuery<string>(oSql.ToString());

                            // A path is deleted only when it is not empty, does not start with
                            // '#', and names an existing file. Text starting with '#' is never
                            // treated as a file.
                            if (!string.IsNullOrEmpty(tImg) && tImg.Substring(0, 1) != "#" && File.Exists(tImg))
                            {
                                File.Delete(tImg);
                            }

                            oSql.Clear();
                            // The staged product is removed from all six tables in one batch. The
                            // image rows are matched through FTImgRefID.
                            oSql.AppendLine("DELETE FROM TMPMPdt WITH(ROWLOCK) WHERE FNPdtID = '" + nPdtID.ToString() + "'");
                            oSql.AppendLine("DELETE FROM TMPMPdt_L WITH(ROWLOCK) WHERE FNPdtID = '" + nPdtID.ToString() + "'");
                            oSql.AppendLine("DELETE FROM TMPMPdtBar WITH(ROWLOCK) WHERE FNPdtID = '" + nPdtID.ToString() + "'");
                            oSql.AppendLine("DELETE FROM TMPMPdtCostAvg WITH(ROWLOCK) WHERE FNPdtID = '" + nPdtID.ToString() + "'");
                            oSql.AppendLine("DELETE FROM TMPMImgPdt WITH(ROWLOCK) WHERE FTImgRefID = '" + nPdtID.ToString() + "'");
                            oSql.AppendLine("DELETE FROM TMPMPdtPackSize WITH(ROWLOCK) WHERE FNPdtID = '" + nPdtID.ToString() + "'");
                            oSql.AppendLine("");
                            new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                            /*del grid*/
                            ogdBar.Rows.Remove((ogdBar.RowSel));
                            // Recounted after the removal, so adding works again once the count
                            // drops below the cap.
                            nW_Count = ogdBar.Rows.Count - ogdBar.Rows.Fixed;
                            olaMsgMaxSend.Text = string.Format(oW_Resource.GetString("tTitleMaxAddPdt"), nW_Max, "");
                        }
                    }
                }
                else
                {
                    // Hides the focus frame for ordinary cells, while the edit and delete columns
                    // act like buttons.
                    ogdBar.FocusRect = FocusRectEnum.None;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "ogdBar_EnterCell : " + oEx.Message, true);
            }
            finally
            {
                // Always puts the cursor back in column 1, so a later click on the same edit or
                // delete cell enters it again and raises this event once more.
                ogdBar.Col = 1;
            }
        }

        #endregion

        #region Design

        private void W_SETxDesign()
        {
            try
            {
                // The colours come from shared settings and replace the designer's fixed colours.
                ocmAdd.BackColor = cVB.oVB_ColNormal;
                ocmSubmit.BackColor = cVB.oVB_ColNormal;
                opnMenu.BackColor = cVB.oVB_ColDark;
                ocmMenu.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;

                // Removes all data rows left from design time and keeps only the fixed header
                // rows.
                ogdBar.Rows.Count = ogdBar.Rows.Fixed;
                cSP oSP = new cSP();
                oSP.SP_SETxSetGridFormat(ogdBar);

                cUser oUsr = new cUser();
                // User picture looked up by the current user code in the user table.
                opbUsr.Image = oUsr.C_GEToImageUsr(cVB.tVB_UsrCode, "TCNMUser");

                cCompany oPos = new cCompany();
                opbLogo.Image = oPos.C_GEToImageLogo();
                // The logo box is hidden in the designer and shown only when a logo image is
                // found.
                if (this.opbLogo.Image != null)
                {
                    this.opbLogo.Visible = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "W_SETxDesign : " + oEx.Message, true);
            }
        }

        #endregion       
        #region Text

        private void W_SETxText()
        {
            try
            {
                // Chooses a matching pair of popup and sync resource sets. Any language value not
                // listed falls back to English.
                switch (cVB.nVB_Language)
                {
                    case cCS.nCS_VB_LangTH:
                        oW_Resource = new ResourceManager(typeof(resPopup_TH));
                        oW_ResourceSync = new ResourceManager(typeof(resSync_TH));
                        break;
                    case cCS.nCS_VB_LangLA:
                        oW_Resource = new ResourceManager(typeof(resPopup_LAO));
                        oW_ResourceSync = new ResourceManager(typeof(resSync_LAO));
                        break;
                    case cCS.nCS_VB_LangVN:
                        oW_Resource = new ResourceManager(typeof(resPopup_VN));
                        oW_ResourceSync = new ResourceManager(typeof(resSync_VN));
                        break;
                    case cCS.nCS_VB_LangKH:
                        oW_Resource = new ResourceManager(typeof(resPopup_KHM));
                        oW_ResourceSync = new ResourceManager(typeof(resSync_KHM));
                        break;
                    default:
                        oW_Resource = new ResourceManager(typeof(resPopup_EN));
                        oW_ResourceSync = new ResourceManager(typeof(resSync_EN));
                        break;
                }

                /*TitlePage*/
                olaTitleListNewPdt.Text = oW_Resource.GetString("tTitleListNewPdt");
                ocmSubmit.Text = oW_Resource.GetString("tTitleSendToServ");

                // Eleven leading spaces keep the text clear of the back icon, which sits at the
                // left of the button.
                ocmBack.Text = "".PadLeft(11) + cVB.oVB_GBResource.GetString("tBack");

                olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ":";

                /*Footer*/
                olaHome.Text = oW_Resource.GetString("tTitleAddPdt");
                // The version label shows the running application's product version.
                olaVersion.Text = Application.ProductVersion;
                olaUsrName.Text = new cUser().C_GETtUsername();
                olaPos.Text = cVB.tVB_PosCode;
                olaMsgMaxSend.Text = string.Format(oW_Resource.GetString("tTitleMaxAddPdt"), nW_Max, "");
                // Shows the shop name when a shop code is set, and otherwise the branch name.
                if (string.IsNullOrEmpty(cVB.tVB_ShpCode))
                {
                    this.olaBranch.Text = cVB.tVB_BchName;
                }
                else
                {
                    this.olaBranch.Text = cVB.tVB_ShpName;
                }

                // The window title is the executing assembly's name, not the designer's text.
                this.Text = Assembly.GetExecutingAssembly().GetName().Name;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "W_SETxText : " + oEx.Message, true);
            }
        }
        #endregion


        #region Grid

        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            int nWidth = 0;
            try
            {
                // Only the grid named ogdBar is configured. Any other grid passed in is left as it
                // is.
                if (poGD.Name == "ogdBar")
                {
                    /*Width*/
                    nWidth = poGD.Width - 50;
                    poGD.Cols["ockColSel"].Width = 50; //checkboxs
                    poGD.Cols["otbColPdtName"].Width = nWidth * 40 / 100;// 40% pdtname
                    poGD.Cols["otbColTcgName"].Width = nWidth * 20 / 100;// 20% Tcgname
                    poGD.Cols["otbColDateIns"].Width = nWidth * 20 / 100;// 20% date
                    poGD.Cols["ColPdtEdit"].Width = nWidth * 10 / 100;// 10% Edit

                    //Header Name
                    poGD.Cols["otbColPdtName"].Caption = this.oW_Resource.GetString("tTitlePdtName");
                    poGD.Cols["ColPdtEdit"].Caption = this.oW_Resource.GetString("tTitleEdit");
                    poGD.Cols["otbColTcgName"].Caption = this.oW_Resource.GetString("tTitleTcgName");
                    poGD.Cols["otbColDateIns"].Caption = this.oW_Resource.GetString("tTitleDate");
                    poGD.Cols["ColPdtDel"].Caption = this.oW_Resource.GetString("tTitleDelete");


                    //Set Text Align Header
                    poGD.Cols["ockColSel"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPdtName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["ColPdtEdit"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColTcgName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColDateIns"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["ColPdtDel"].TextAlignFixed = TextAlignEnum.CenterCenter;

                    //Set Text Align Column
                    poGD.Cols["ockColSel"].TextAlign = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPdtName"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["ColPdtEdit"].TextAlign = TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColTcgName"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["otbColDateIns"].TextAlign = TextAlignEnum.CenterCenter;
                    poGD.Cols["ColPdtDel"].TextAlign = TextAlignEnum.CenterCenter;

                    //icon
                    poGD.Cols["ColPdtEdit"].DataType = typeof(System.Drawing.Image);
                    poGD.Cols["ColPdtDel"].DataType = typeof(System.Drawing.Image);

                    //AllowEditing column
                    poGD.Cols["otbColPdtName"].AllowEditing = false;
                    poGD.Cols["otbColTcgName"].AllowEditing = false;
                    poGD.Cols["otbColDateIns"].AllowEditing = false;
                    poGD.Cols["ColPdtEdit"].AllowEditing = false;
                    poGD.Cols["ColPdtDel"].AllowEditing = false;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "W_SETxColGrid : " + oEx.Message, true);
            }
        }

        #endregion

        #region Process

        public void W_GETxLoadData()
        {
            try
            {
                DataTable oDt;
                StringBuilder oSbSql = new StringBuilder();

                // The touch-group name is first joined in cVB.nVB_Language. When no row matches
                // that language, the subquery takes the first name in cVB.nVB_LanguageLocal.
                oSbSql.AppendLine(string.Format("SELECT PDT.FNPdtID, PDTL.FTPdtName, ISNULL(TCGL.FTTcgName,(SELECT TOP 1 FTTcgName FROM TCNMPdtTouchGrp_L TCGL WITH(NOLOCK) WHERE PDT.FTTcgCode = FTTcgCode AND FNLngID = {0})) AS FTTcgName, PDT.FDCreateOn", cVB.nVB_LanguageLocal));
                oSbSql.AppendLine("FROM TMPMPdt PDT WITH(NOLOCK)");
                oSbSql.AppendLine("INNER JOIN TMPMPdt_L PDTL WITH(NOLOCK) ON PDT.FNPdtID = PDTL.FNPdtID");
                oSbSql.AppendLine(string.Format("LEFT JOIN TCNMPdtTouchGrp_L TCGL WITH(NOLOCK) ON PDT.FTTcgCode = TCGL.FTTcgCode AND TCGL.FNLngID = {0}", cVB.nVB_Language));
                oSbSql.AppendLine("ORDER BY PDT.FDCreateOn ASC");

                // Every product in TMPMPdt that has a language row is loaded, with no filter. A
                // product with more than one language row appears once for each such row.
                oDt = new cDatabase().C_GEToDataQuery(oSbSql.ToString());

                // Clears old data rows first, so a reload never duplicates rows.
                ogdBar.Rows.Count = ogdBar.Rows.Fixed;
                if (oDt != null && oDt.Rows.Count > 0)
                {
                    foreach (DataRow oDr in oDt.Rows)
                    {
                        ogdBar.Rows.Add();
                        // The index Rows.Count - Rows.Fixed is the row just added when the grid
                        // has exactly one fixed row. Example: the third Add makes Count 4, so the
                        // data lands in row 3. Every loaded row starts ticked.
                        ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["ockColSel"].Index, true);
                        ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColPdtName"].Index, oDr.Field<string>("FTPdtName"));
                        ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColTcgName"].Index, oDr.Field<string>("FTTcgName"));
                        // The format has a space before dd, so the date text starts with a space,
                        // as in " 05/03/2024 14:30".
                        ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColDateIns"].Index, string.Format("{0: dd/MM/yyyy HH:mm}", oDr.Field<DateTime>("FDCreateOn")));
                        ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["ColPdtEdit"].Index, Properties.Resources.Edit_32);
                        ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["ColPdtDel"].Index, Properties.Resources.Delete_32);
                        // FNPdtID arrives as a long and is stored as an int. The edit and delete
                        // handlers unbox it as int.
                        ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColPdtID"].Index, (int)oDr.Field<long>("FNPdtID"));
                    }
                }

                ogdBar.Col = 2;
                // Puts the cursor on the last data row in column 2, which is outside the edit and
                // delete columns.
                ogdBar.Row = ogdBar.Rows.Count - ogdBar.Rows.Fixed;

                nW_Count = ogdBar.Rows.Count - ogdBar.Rows.Fixed;
                olaMsgMaxSend.Text = string.Format(oW_Resource.GetString("tTitleMaxAddPdt"), nW_Max, "");

                // Reaching the cap warns and then starts the send directly. A successful reply
                // reloads the grid through W_PRCxRecceive, and that reload can start another send
                // if 40 or more rows still remain.
                if (nW_Count >= nW_Max)
                {
                    oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgMaxAddPdt"), nW_Max), cCS.nCS_ShwIconWrn, null, "");
                    this.ocmSubmit_Click(this.ocmSubmit, new EventArgs());
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "W_GETxLoadData : " + oEx.Message, true);
            }
        }

        private void W_SETxOpenCloseMenu()
        {
            try
            {
                // Toggles between an open width of 270 and a closed width of 55. The designer
                // width of 67 counts as closed, so the first click opens the menu.
                if (this.opnMenu.Width <= 100)
                {
                    this.opnMenu.Width = 270;
                }
                else
                {
                    this.opnMenu.Width = 55;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "W_SETxOpenCloseMenu : " + oEx.Message, true);
            }
        }

        private bool W_PRCbSendToServ(string ptJSonMsg)
        {

            cClientService oService;
            HttpResponseMessage poResult;
            cmlResBase oResult;
            bool pbRes = false;
            string tMsg = "";

            try
            {
                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "W_PRCbSendToServ : start.", true);
                }


                // Without a master URL, the user is warned and the call reports failure, so
                // ocmSubmit_Click resets its controls.
                if (string.IsNullOrEmpty(cVB.tVB_API2PSMaster))
                {
                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgUrlMasterNotDefine").ToString(), cCS.nCS_ShwIconWrn, null, "");
                    if (cVB.bVB_AlwPrnLog)
                    {
                        new cLog().C_WRTxLog("wAddPdt", "W_PRCbSendToServ : " + cVB.oVB_GBResource.GetString("tMsgUrlMasterNotDefine"), true);
                    }
                    return false;
                }

                tMsg = cVB.tVB_API2PSMaster + "/Product/Upload/AddProduct";

                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "W_PRCbSendToServ : Url = " + tMsg, true);
                }

                oService = new cClientService();
                // The client built on the line before is replaced at once by one that carries the
                // API header and the agency key.
                oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                poResult = new HttpResponseMessage();

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The last argument is passed as it is to C_POSToInvoke.
                    poResult = oService.C_POSToInvoke(tMsg, ptJSonMsg, 50);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception oEx)
                {
                    // A failed call is reported here, and poResult keeps the empty response
                    // created above.
                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNotConnUrl").ToString(), cCS.nCS_ShwIconErr, null, "");
                    new cLog().C_WRTxLog("wAddPdt", "W_PRCbSendToServ/Call API Error : " + oEx.Message, true);
                }

                if (poResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    tMsg = poResult.Content.ReadAsStringAsync().Result;
                    oResult = new cmlResBase();
                    oResult = JsonConvert.DeserializeObject<cmlResBase>(tMsg);

                    // Only rtCode "1" counts as accepted. Any other code is logged with its
                    // description, and the method returns false.
                    if (oResult.rtCode == "1")
                    {
                        pbRes = true;
                    }
                    else
                    {
                        new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : " + oResult.rtCode + " = " + oResult.rtDesc, true);
                    }

                }

                // The client connection is closed whether or not the call was accepted.
                oService.C_PRCxCloseConn();

                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "W_PRCbSendToServ : start.", true);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "ocmSubmit_Click : " + oEx.Message, true);
            }
            finally
            {
                oService = null;
                poResult = null;
                oResult = null;
            }

            return pbRes;
        }

        private bool W_PRCbMQAddPdt()
        {
            try
            {

                // Each of the four queue settings must be non-empty. A missing one returns false,
                // so the submit stops before any POST.
                if (string.IsNullOrEmpty(cVB.tVB_MasterMQHost))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(cVB.tVB_MasterMQUsr))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(cVB.tVB_MasterMQPwd))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(cVB.tVB_MasterMQVirtual))
                {
                    return false;
                }

                // The settings are copied into the shared cVB config and connection factory,
                // replacing whatever an earlier call left there.
                cVB.oVB_RabbitMQConfig.tHostName = cVB.tVB_MasterMQHost;
                cVB.oVB_RabbitMQConfig.tUserName = cVB.tVB_MasterMQUsr;
                cVB.oVB_RabbitMQConfig.tPassword = cVB.tVB_MasterMQPwd;
                cVB.oVB_RabbitMQConfig.tVirtual = cVB.tVB_MasterMQVirtual;

                new cLog().C_WRTxLog("wAddPdt", MethodBase.GetCurrentMethod().Name + " : Connect MQ", cVB.bVB_AlwPrnLog);
                cVB.oVB_MQFactory = new ConnectionFactory();
                cVB.oVB_MQFactory.HostName = cVB.oVB_RabbitMQConfig.tHostName;
                cVB.oVB_MQFactory.UserName = cVB.oVB_RabbitMQConfig.tUserName;
                cVB.oVB_MQFactory.Password = cVB.oVB_RabbitMQConfig.tPassword;
                cVB.oVB_MQFactory.VirtualHost = cVB.oVB_RabbitMQConfig.tVirtual;


                // The queue name joins agency, branch and POS codes. Example: A, B01 and 001 give
                // RESADDPDT_A_B01_001. The new listener replaces any earlier one in the shared
                // field.
                cVB.oVB_AddPdt = new cRabbitMQ("RESADDPDT_" + cVB.tVB_AgnCode + "_" + cVB.tVB_BchCode + "_" + cVB.tVB_PosCode, "", false);
                // The handler is attached to the new listener object, which the timer and the
                // receive handler later disconnect through the same shared field.
                cVB.oVB_AddPdt.oEv_Jump += new EventHandler(oVB_AddPdt_Receive);
                new cLog().C_WRTxLog("wAddPdt", MethodBase.GetCurrentMethod().Name + " : End", cVB.bVB_AlwPrnLog);
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "W_PRCbMQAddPdt : " + oEx.Message, true);
                return false;
            }
        }

        private void oVB_AddPdt_Receive(object sender, EventArgs e)
        {
            try
            {
                // The listener is disconnected and cleared before any work, so a tick that runs
                // after this sees null and the reply is handled only once.
                cVB.oVB_AddPdt.C_DISxDisConnect();
                cVB.oVB_AddPdt = null;

                // W_PRCxRecceive runs only when the event comes from a thread other than the UI
                // thread. It is then queued with BeginInvoke, so UI controls are touched on their
                // own thread. An event raised on the UI thread does nothing further.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        W_PRCxRecceive();
                    }));
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "oVB_AddPdt_Receive : " + oEx.Message, true);
            }
        }

        private void W_PRCxRecceive()
        {
            cDatabase oDatabase;
            StringBuilder oSql;
            List<cmlResAddPdtResult> aoResult;
            int nSuccess = 0, nUnSuccess = 0;
            string tImg = "", tPdt = "", tPdtUnSuccess = "";
            List<cmlTSysSyncData> aoTable;
            cSyncData oSync;

            try
            {
                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : Start.", true);
                }

                // Stopping the timer first keeps a queued tick from declaring a timeout while the
                // reply is processed.
                otmProgress.Enabled = false;
                otmProgress.Stop();

                opgWait.Value = 72;
                olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ": " + oW_ResourceSync.GetString("tTitleChkUpd") + "(" + opgWait.Value + " %)";
                olaStatus.Refresh();
                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : 72% Delete the success record.", true);
                }



                oSql = new StringBuilder();
                oDatabase = new cDatabase();


                // The response is parsed twice. The outer message's ptData is itself a JSON
                // string, which holds the list of results, one for each product.
                aoResult = JsonConvert.DeserializeObject<List<cmlResAddPdtResult>>(JsonConvert.DeserializeObject<cmlReqBase>(cVB.tVB_MsgResponse).ptData);
                foreach (cmlResAddPdtResult oRes in aoResult)
                {
                    // Status "1" means the server accepted that product. Its local image file is
                    // removed, and its id is gathered for the batch delete below.
                    if (oRes.rtStaPrc == "1")
                    {
                        /*delete img*/
                        oSql.Clear();
                        oSql.AppendLine("SELECT FTImgObj FROM TMPMImgPdt WITH(NOLOCK) WHERE FTImgRefID = '" + oRes.rnPdtID.ToString() + "'");
                        tImg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                        // Same file rule as in the delete handler: the path must be non-empty,
                        // must not start with '#', and must exist.
                        if (!string.IsNullOrEmpty(tImg) && tImg.Substring(0, 1) != "#" && File.Exists(tImg))
                        {
                            if (cVB.bVB_AlwPrnLog)
                            {
                                new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : 72% Delete file image", true);
                            }

                            File.Delete(tImg);
                        }

                        nSuccess++;

                        // Builds a quoted id list for the IN clauses. Ids 12 and 15 give '12',
                        // '15'.
                        if (string.IsNullOrEmpty(tPdt))
                        {
                            tPdt = "\'" + oRes.rnPdtID.ToString() + "\'";
                        }
                        else
                        {
                            tPdt += ", \'" + oRes.rnPdtID.ToString() + "\'";
                        }
                    }
                    else
                    {
                        oSql.Clear();
                        // A rejected product stays in the tables. Its name is looked up only to
                        // list it in the message.
                        oSql.AppendLine("SELECT FTPdtName FROM TMPMPdt_L WITH(NOLOCK) WHERE FNPdtID = '" + oRes.rnPdtID.ToString() + "'");
                        string tPdtName = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                        if (string.IsNullOrEmpty(tPdtUnSuccess))
                        {
                            tPdtUnSuccess = " - " + tPdtName; //string for show
                        }
                        else
                        {
                            // Each rejected name goes on its own line after " - ", for example " -
                            // Tea" then " - Milk".
                            tPdtUnSuccess = tPdtUnSuccess + Environment.NewLine + " - " + tPdtName; //string for show
                        }

                        nUnSuccess++;
                    }
                }

                if (nSuccess > 0)
                {
                    if (cVB.bVB_AlwPrnLog)
                    {
                        new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : 72% Delete the success record.", true);
                    }

                    /*delete Data TMP*/
                    oSql.Clear();
                    // Only the accepted ids are removed from the six tables. Rejected rows stay in
                    // the grid after the reload and can be sent again.
                    oSql.AppendLine("DELETE FROM TMPMPdt WITH(ROWLOCK) WHERE FNPdtID in (" + tPdt + ") ");
                    oSql.AppendLine("DELETE FROM TMPMPdt_L WITH(ROWLOCK) WHERE FNPdtID in (" + tPdt + ") ");
                    oSql.AppendLine("DELETE FROM TMPMPdtBar WITH(ROWLOCK) WHERE FNPdtID in (" + tPdt + ") ");
                    oSql.AppendLine("DELETE FROM TMPMPdtCostAvg WITH(ROWLOCK) WHERE FNPdtID in (" + tPdt + ") ");
                    oSql.AppendLine("DELETE FROM TMPMImgPdt WITH(ROWLOCK) WHERE FTImgRefID in (" + tPdt + ") ");
                    oSql.AppendLine("DELETE FROM TMPMPdtPackSize WITH(ROWLOCK) WHERE FNPdtID in (" + tPdt + ") ");
                    oSql.AppendLine("");
                    new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                    opgWait.Value = 75;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ": " + oW_ResourceSync.GetString("tTitleChkUpd") + " (" + opgWait.Value + "%)";
                    olaStatus.Refresh();

                    /*Sync data after upload*/

                    oSql.Clear();
                    oSql.AppendLine("SELECT SYN.FNSynSeqNo, SYN.FTSynTable, SYN.FDSynLast, SYN.FTSynTable_L, SYN.FTSynUriDwn, SYN.FTSynUriUld");
                    oSql.AppendLine("FROM TSysSyncData SYN with(nolock)");
                    // Sync entries are chosen by fixed sequence numbers, and only rows that exist
                    // in TSysSyncData are synced.
                    oSql.AppendLine("WHERE SYN.FNSynSeqNo in ('37','42','73')");

                    aoTable = oDatabase.C_GETaDataQuery<cmlTSysSyncData>(oSql.ToString(), cVB.nVB_CmdTimeout);
                    if (aoTable != null && aoTable.Count > 0)
                    {
                        oSync = new cSyncData();
                        foreach (cmlTSysSyncData oTable in aoTable)
                        {
                            // Adds 5% for each sync entry, starting from 75. With three entries
                            // the bar goes 80, 85, 90, and is then set to 95.
                            opgWait.Value = opgWait.Value + 5;
                            olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ": " + oW_ResourceSync.GetString("tTitleChkUpd") + " (" + opgWait.Value.ToString() + "%)";
                            olaStatus.Refresh();

                            if (cVB.bVB_AlwPrnLog)
                            {
                                new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : " + opgWait.Value.ToString() + "% Sync data " + oTable.FTSynName, true);
                            }

                            // Each download gets today's date formatted with a leading space, as
                            // in " 2024-03-05".
                            oSync.C_SYNxDownload(oTable, string.Format("{0: yyyy-MM-dd}", DateTime.Now));
                        }
                    }

                    opgWait.Value = 95;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ": " + oW_ResourceSync.GetString("tPrgsTxt_30") + " (" + opgWait.Value + "%)";
                    olaStatus.Refresh();

                    if (cVB.bVB_AlwPrnLog)
                    {
                        new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : " + opgWait.Value.ToString() + "% prepair data price", true);
                    }
                    // The prices on sale (TPSTPdtPrice) are made again from the prices synced
                    // above.
                    new cPdtPmt().C_PRCxPdtPrice();

                    opgWait.Value = 100;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ": " + oW_ResourceSync.GetString("tSuccess") + " (" + opgWait.Value + "%)";
                    olaStatus.Refresh();

                    if (cVB.bVB_AlwPrnLog)
                    {
                        new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : 100% Success.", true);
                    }
                }
                else
                {
                    // No product was accepted, so nothing is deleted and the grid is not reloaded.
                    opgWait.Value = 100;
                    olaStatus.Text = oW_ResourceSync.GetString("tStatus") + ": " + oW_ResourceSync.GetString("tUnSuccess") + " (" + opgWait.Value + "%)";
                    olaStatus.Refresh();

                    if (cVB.bVB_AlwPrnLog)
                    {
                        new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : 100% Not success.", true);
                    }
                }

                if (!string.IsNullOrEmpty(tPdtUnSuccess))
                {
                    // The message lists the counts and then the rejected names. Example: 2
                    // accepted and 1 rejected gives the success count 2, the unsuccess count 1,
                    // and one " - name" line.
                    string tMsgAddPdtUnSuccess = oW_ResourceSync.GetString("tAddPdtUnSuccess") + Environment.NewLine + oW_ResourceSync.GetString("tSuccess") + " : " + nSuccess.ToString() + Environment.NewLine + oW_ResourceSync.GetString("tUnSuccess") + " : " + nUnSuccess.ToString() + Environment.NewLine + tPdtUnSuccess;
                    new cSP().SP_SHWxMsg(tMsgAddPdtUnSuccess, cCS.nCS_ShwIconErr, null, "");
                }
                else
                {
                    new cSP().SP_SHWxMsg(oW_ResourceSync.GetString("tSuccess"), cCS.nCS_ShwIconScc, null, "");
                }

                /*Clear Grid*/
                ogdBar.Enabled = true;
                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : Cear grid and load data show in grid", true);
                }
                // Reloading reflects the rows deleted above and runs only when some rows were
                // accepted. If 40 or more rows remain, the reload submits again on its own.
                if (nSuccess > 0)
                {
                    this.W_GETxLoadData();
                }

                if (cVB.bVB_AlwPrnLog)
                {
                    new cLog().C_WRTxLog("wAddPdt", "W_PRCxRecceive : End", true);
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "W_GETxConsumerReceive : " + oEx.Message, true);
            }
            finally
            {
                // The buttons are re-enabled in finally, so a failure while the reply is handled
                // still gives control back to the user, unless a new send is waiting for its reply.
                if (!otmProgress.Enabled)
                {
                    // oSql and oDatabase are set to null only after the reset; they are local.
                    W_SETxEnbleButton(true);
                }
                oSql = null;
                oDatabase = null;
            }

        }

        /// <summary>
        /// One switch for the busy state of submit, add, back and the grid. The menu and
        /// notification buttons are not included and stay usable while a send is waiting.
        /// </summary>
        public void W_SETxEnbleButton(bool bEnable)
        {
            try
            {
                ocmSubmit.Enabled = bEnable;
                ocmAdd.Enabled = bEnable;
                ocmBack.Enabled = bEnable;
                ogdBar.Enabled = bEnable;

                // The submit text turns grey and the wait cursor shows while busy. Both go back to
                // normal when the controls are enabled again.
                if (bEnable)
                {
                    ocmSubmit.ForeColor = Color.White;
                    this.UseWaitCursor = false;
                }
                else
                {

                    ocmSubmit.ForeColor = Color.Gainsboro;
                    this.UseWaitCursor = true;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wAddPdt", "W_SETxEnbleButton : " + oEx.Message, true);
            }
        }

        #endregion
    }
}
