/*
 * Looks up a product for the add-product popup, first through a central web service and then in
 * the local database, and fills the barcode grid for the product that is picked. The central
 * search posts the scan text, stores the reply in temp tables through W_PRCbInsertData2Tmp,
 * settles on one product code (taken directly, found by a temp-table query, or chosen in a
 * wSearchItem picker), applies that product's colour or image, and then calls W_GETxGetDataBar.
 * The local search queries active products and uses the same picker route. W_GETxGetDataBar picks
 * one of three queries based on nW_PdtID and tW_FlagChkOnline and hands the rows to
 * W_GETxGetData2Grid. The methods share form fields (tW_PdtCode, tW_PdtColor, tW_ImgCode,
 * tW_FlagChkOnline, nW_FlagEditPdt), and tW_PdtCode must be set before W_GETxGetDataBar runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Http;
using System.Resources;
using C1.Win.C1FlexGrid;
using System.Net;

using Newtonsoft.Json;

using TeldeVan.Class;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Required.AddProduct;
using TeldeVan.Models.Webservice.Respond.AddProduct;


namespace TeldeVan.Popup.wAddPdt
{
    public partial class wNewPdt : Form
    {
        #region function
        /* ==================================================
         * Create Date : 10/09/2020
         * Remark : Search Product from Center
         * Table : N/A
         * Procedure : N/A
         * Return : N/A
         * Return Type : N/A
         ====================================================*/
        private void W_GETxSearchPdtCenter()
        {
            // Held for the whole method because the image branch below converts the returned image
            // data with SP_PRCtBase64Image; the finally block sets it back to null.
            cSP oSP = new cSP();
            cClientService oc = null;
            HttpResponseMessage oResponse = null;

            try
            {
                new cLog().C_WRTxLog("wNewPdt", "W_GETxSearchPdtCenter : Start ", cVB.bVB_AlwPrnLog);

                // The endpoint is the configured central master URL with the product-search path
                // appended; the path is kept exactly as written, because it must match the service
                // route.
                string tUrl = cVB.tVB_URLCNMaster + "/Product/SeachPdt";

                cmlReqSchPdt oParam = new cmlReqSchPdt();

                // The search-by combo decides which request field carries the scan text: index 0
                // sends it as a barcode and index 1 sends it as a product name, with the other
                // field sent as an empty string. Any other index leaves both fields unset.
                switch (ocbSearchBy.SelectedIndex)
                {
                    case 0:
                        oParam.ptBarcode = otbScan.Text;
                        oParam.ptPdtName = "";
                        break;
                    case 1:
                        oParam.ptBarcode = "";
                        oParam.ptPdtName = otbScan.Text;
                        break;
                    default:
                        break;
                }

                oParam.pnLngID = cVB.nVB_Language;

                string tInput = JsonConvert.SerializeObject(oParam);

                oc = new cClientService();

                // This second instance replaces the one created just above, so only this one is
                // used for the call and later closed. It is built from cVB.tVB_APIHeader and
                // cVB.tVB_AgnKeyAPI.
                oc = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI); //Call Api.

                oResponse = new HttpResponseMessage();

                // True means the product was found and handled, and the focus then goes to the
                // barcode box. Every not-found path below sets it to false. A non-OK HTTP status
                // skips the whole parsing block, so it stays true.
                bool bRet = true;

                try
                {
                    new cLog().C_WRTxLog("wNewPdt", "W_GETxSearchPdtCenter : Start Call Api ", cVB.bVB_AlwPrnLog);
                    // Any exception here, such as a connection failure, is caught by the inner
                    // handler right below rather than the outer one, so the user sees a message
                    // instead of a silent log entry.
                    oResponse = oc.C_POSToInvoke(tUrl, tInput, 50);
                    new cLog().C_WRTxLog("wNewPdt", "W_GETxSearchPdtCenter : End Call Api ", cVB.bVB_AlwPrnLog);
                }
                catch (Exception oEx)
                {
                    // The user gets the not-connected message and the method returns at once. The
                    // close call and the focus handling are skipped, but the outer finally block
                    // still clears the locals.
                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNotConnUrl").ToString() , 2);
                    new cLog().C_WRTxLog("wNewPdt", "ocmScan_Click/Call API Error : " + oEx.Message, true);
                    return;

                }



                // Only an HTTP 200 reply is parsed. Any other status goes straight to closing the
                // connection.
                if (oResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // The response body is read synchronously by blocking on the task's Result, so
                    // the form waits here until the content has arrived.
                    string jsondata = oResponse.Content.ReadAsStringAsync().Result;

                    cmlResItemOfcmlResSchPdt oRes = new cmlResItemOfcmlResSchPdt();
                    oRes = JsonConvert.DeserializeObject<cmlResItemOfcmlResSchPdt>(jsondata);

                    // Only the "001" result code goes on to store data. Any other code is handled
                    // like an empty reply: a random colour is chosen and the scan text is moved
                    // into the entry boxes.
                    if (oRes.rtCode == "001") //Found Data
                    {
                        if (oRes.roItem != null && oRes.roItem.raPdtInfo.Count > 0)
                        { 
                            
                            //INSERT 4 Tmp Local for save data [2020-09-10]
                            if (W_PRCbInsertData2Tmp(oRes.roItem))
                            {

                                //Flag Check Data [2020-09-17]
                                tW_FlagChkOnline = "1";

                                // From here on the reply has been copied into the temp tables. The
                                // flag set just above makes W_GETxGetDataBar read those temp
                                // tables instead of the live product tables.
                                StringBuilder oSQL = new StringBuilder();
                                DataTable oTbl = new DataTable();

                                // One search term can return several products, for example a
                                // barcode shared by two items. In that case the temp tables just
                                // filled are queried again to list the candidates; with exactly
                                // one product its code is taken directly in the else branch.
                                if (oRes.roItem.raPdtInfo.Count > 1)
                                {
                                    // DISTINCT folds the rows that the LEFT JOIN to the barcode
                                    // table repeats for a product with several barcodes. The
                                    // result is one row per product code, name and touch-group
                                    // name, and a missing group name becomes an empty string.
                                    oSQL.AppendLine("SELECT DISTINCT PDT.FTPdtCode, PDTL.FTPdtName, ISNULL(TCGL.FTTcgName,'') AS FTTcgName");
                                    oSQL.AppendLine("FROM TCNMPdtTmp PDT WITH(NOLOCK) ");
                                    oSQL.AppendLine("INNER JOIN TCNMPdtTmp_L PDTL WITH(NOLOCK) ON PDT.FTPdtCode = PDTL.FTPdtCode AND PDTL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                                    oSQL.AppendLine("LEFT JOIN TCNMPdtBarTmp BAR WITH(NOLOCK) ON PDT.FTPdtCode = BAR.FTPdtCode");
                                    oSQL.AppendLine("LEFT JOIN TCNMPdtTouchGrp_L TCGL WITH(NOLOCK) ON PDT.FTTcgCode = TCGL.FTTcgCode AND TCGL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                                    // Index 0 keeps products with an exact barcode match and index
                                    // 1 keeps an exact name match, unlike the LIKE match in the
                                    // local search. Single quotes in the scan text are doubled
                                    // before being placed in the SQL literal.
                                    switch (ocbSearchBy.SelectedIndex)
                                    {
                                        case 0:
                                            oSQL.AppendLine("WHERE BAR.FTBarCode ='" + otbScan.Text.Replace("'", "''") + "' ");
                                            break;
                                        case 1:
                                            oSQL.AppendLine("WHERE PDTL.FTPdtName = '" + otbScan.Text.Replace("'", "''") + "' AND PDTL.FNLngID = '" + cVB.nVB_Language.ToString() + "'");
                                            break;
                                        default:
                                            break;
                                    }

                                    oTbl = new cDatabase().C_GEToDataQuery(oSQL.ToString());
                                    if (oTbl != null && oTbl.Rows.Count > 0)
                                    {

                                        // A single remaining row is taken without asking the user.
                                        // The labels are painted with whatever colour and image
                                        // code the form fields already hold; the image loop below
                                        // may replace them.
                                        if (oTbl.Rows.Count == 1)
                                        {
                                            tW_PdtCode = oTbl.Rows[0].Field<string>("FTPdtCode");

                                            olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                            opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                            // Color For Forecolor
                                            if (((olaUpload.BackColor.R + olaUpload.BackColor.G + olaUpload.BackColor.B) / 3) < 150)
                                            {
                                                olaUpload.ForeColor = System.Drawing.Color.White;
                                            }
                                            else
                                            {
                                                olaUpload.ForeColor = System.Drawing.Color.Black;
                                            }

                                            // The label's Tag records what the label shows: "2"
                                            // when it displays an image code in the image-code
                                            // font, and "1" when it displays the resource prompt
                                            // text in the label font.
                                            if (!String.IsNullOrEmpty(tW_ImgCode))
                                            {
                                                olaUpload.Font = oW_FontImgCode;
                                                olaUpload.Text = tW_ImgCode;
                                                olaUpload.Tag = "2";
                                            }
                                            else
                                            {
                                                olaUpload.Font = oW_FontLabelImg;
                                                olaUpload.Text = oW_Resource.GetString("tEditImgCode");
                                                olaUpload.Tag = "1";
                                            }
                                        }
                                        else
                                        {
                                            // Several candidates open the picker. If the dialog is
                                            // not closed with OK, tW_PdtCode keeps the value it
                                            // held before this search.
                                            wSearchItem TopMost = new wSearchItem("ListPdt", "", oTbl);
                                            TopMost.ShowDialog();
                                            if (TopMost.DialogResult == DialogResult.OK)
                                            {
                                                tW_PdtCode = TopMost.oW_DataSearch.tCode;
                                            }
                                        }
                                    }

                                    oSQL = null;
                                    oTbl = null;
                                }
                                else
                                {
                                    // Exactly one product came back, so its code is used directly
                                    // without querying the temp tables.
                                    tW_PdtCode = oRes.roItem.raPdtInfo[0].FTPdtCode;
                                }

                                // An empty code skips both the image handling and the grid load.
                                // This happens when the picker is cancelled with no earlier code
                                // or when the temp query matched nothing, and tW_FlagChkOnline has
                                // still been set to "1".
                                if (!String.IsNullOrEmpty(tW_PdtCode))
                                {
                                    // Only the first image record for the chosen product that
                                    // belongs to table "TCNMPdt" and has a non-empty object is
                                    // applied. Every branch inside ends with a break, so later
                                    // matching records are ignored.
                                    foreach (cmlTCNMImgPdtTmp oCNImg in oRes.roItem.raPdtImgInfo)
                                    {
                                        if (oCNImg.FTImgRefID == tW_PdtCode && oCNImg.FTImgTable == "TCNMPdt" && !String.IsNullOrEmpty(oCNImg.FTImgObj))
                                        {
                                            // An object that starts with "#" is read as a colour,
                                            // optionally followed by ";code". For example,
                                            // "#FF8800;A1" gives colour "#FF8800" and image code
                                            // "A1", and any parts after a second semicolon are
                                            // ignored. Without a semicolon only the colour
                                            // changes, and tW_ImgCode keeps its previous value.
                                            if (oCNImg.FTImgObj.Substring(0, 1) == "#")
                                            {
                                                if (oCNImg.FTImgObj.Contains(";"))
                                                {
                                                    tW_PdtColor = oCNImg.FTImgObj.Split(';')[0];
                                                    tW_ImgCode = oCNImg.FTImgObj.Split(';')[1];
                                                }
                                                else
                                                {
                                                    tW_PdtColor = oCNImg.FTImgObj;
                                                }

                                                // ColorTranslator.FromHtml throws on a string it
                                                // cannot parse. That exception lands in the outer
                                                // catch, which skips the connection close and the
                                                // focus handling.
                                                opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);

                                                olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                                // Color For Forecolor
                                                if (((olaUpload.BackColor.R + olaUpload.BackColor.G + olaUpload.BackColor.B) / 3) < 150)
                                                {
                                                    olaUpload.ForeColor = System.Drawing.Color.White;
                                                }
                                                else
                                                {
                                                    olaUpload.ForeColor = System.Drawing.Color.Black;
                                                }


                                                // Both branches stop the loop after setting the
                                                // label, either to the stored image code or to the
                                                // localized prompt text.
                                                if (!string.IsNullOrEmpty(tW_ImgCode))
                                                {
                                                    olaUpload.Font = oW_FontImgCode;
                                                    olaUpload.Text = tW_ImgCode;
                                                    olaUpload.Tag = "2";
                                                    break;
                                                }
                                                else
                                                {
                                                    olaUpload.Font = oW_FontLabelImg;
                                                    olaUpload.Text = oW_Resource.GetString("tEditImgCode");
                                                    olaUpload.Tag = "1";
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                //GET IMG From API
                                                string tIMGID = "IMG_" + oCNImg.FTImgRefID + "_Tmp";
                                                // Any other object is treated as image data. It is
                                                // passed to SP_PRCtBase64Image under the id
                                                // "IMG_<product code>_Tmp", and the string that
                                                // comes back is used as the picture box's image
                                                // location.
                                                opbPdtImg.ImageLocation = oSP.SP_PRCtBase64Image(oCNImg.FTImgObj, tIMGID, "AddPdt");



                                                // With a real picture, the colour label is hidden
                                                // and the image code is cleared, so a later colour
                                                // selection starts without a leftover code.
                                                W_SETxClearButtonColor();
                                                olaUpload.Visible = false;
                                                olaUpload.Font = oW_FontLabelImg;
                                                olaUpload.Text = oW_Resource.GetString("tEditImgCode");
                                                tW_ImgCode = "";

                                                break;
                                            }
                                        }
                                    }


                                    // The barcode grid is loaded for the chosen code. Because
                                    // tW_FlagChkOnline is "1", the temp-table query in
                                    // W_GETxGetDataBar is used.
                                    W_GETxGetDataBar();
                                }

                            }
                            else
                            {
                                // A failed insert into the temp tables is treated the same as not
                                // found, so nothing from the reply is shown.
                                W_PRCxRandomSelectColor();

                                bRet = false;
                            }
                        }
                        else
                        {
                            W_PRCxRandomSelectColor();

                            bRet = false;
                        }
                    }
                    else
                    {
                        W_PRCxRandomSelectColor();

                        bRet = false;
                    }

                }
                // The connection is closed for every status code that reaches this point. It is
                // not reached after the early return or after an exception.
                oc.C_PRCxCloseConn();


                // Not found: the scan text is copied into the barcode box for a barcode search and
                // into the name box otherwise. In both cases the focus goes to the selected name
                // box so the new product can be entered.
                if (!bRet)
                {
                    if (ocbSearchBy.SelectedIndex == 0)
                    {
                        otbBarcode.Text = otbScan.Text;
                        otbPdtName.Focus();
                        otbPdtName.SelectAll();
                    }
                    else
                    {
                        otbPdtName.Text = otbScan.Text;
                        otbPdtName.Focus();
                        otbPdtName.SelectAll();
                    }
                }
                else
                {
                    // Found: the focus moves to the barcode box with its text selected.
                    otbBarcode.Focus();
                    otbBarcode.SelectAll();
                }


                new cLog().C_WRTxLog("wNewPdt", "W_GETxSearchPdtCenter : Start ", cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                // Any failure after the call, such as a deserialization error or a bad colour
                // string, is only logged, with logging forced on, and the user gets no message.
                new cLog().C_WRTxLog("wNewPdt", "W_GETxSearchPdtCenter : " + oEx.Message, true);
            }
            finally
            {
                oc = null;
                oResponse = null;
                oSP = null;
            }
        }
        /* ==================================================
         * Create Date : 10/09/2020
         * Remark : Search Product from Local
         * Table : N/A
         * Procedure : N/A
         * Return : N/A
         * Return Type : N/A
         ====================================================*/
        private void W_GETxSearchPdtLocal(string ptValue, int pnSchBy = 0)
        {
            // Searches the live product tables with the given value and mode, settles on one
            // product code, and loads its barcodes. It uses the same picker route as the central
            // search.
            StringBuilder oSQL = null;
            cDatabase oDatabase = null;
            DataTable oTbl = null;

            try
            {
                oDatabase = new cDatabase();

                oSQL = new StringBuilder();

                // The row cap depends on the mode. A barcode search (0) returns at most one row,
                // so the picker never opens for it. A name search (1) returns at most three rows,
                // and any other mode is uncapped.
                switch (pnSchBy)
                {
                    case 0:
                        oSQL.AppendLine("SELECT TOP 1 * FROM ( ");
                        break;
                    case 1:
                        oSQL.AppendLine("SELECT TOP 3 * FROM ( ");
                        break;
                    default:
                        oSQL.AppendLine("SELECT * FROM ( ");
                        break;
                }

                // DISTINCT gives one row per product even when the barcode LEFT JOIN repeats a
                // product once for each of its barcodes.
                oSQL.AppendLine("SELECT DISTINCT PDT.FTPdtCode, PDTL.FTPdtName, ISNULL(TCGL.FTTcgName,'') AS FTTcgName ");
                oSQL.AppendLine("FROM TCNMPdt PDT WITH(NOLOCK) ");
                oSQL.AppendLine("INNER JOIN TCNMPdt_L PDTL WITH(NOLOCK) ON PDT.FTPdtCode = PDTL.FTPdtCode AND PDTL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                oSQL.AppendLine("LEFT JOIN TCNMPdtBar BAR WITH(NOLOCK) ON PDT.FTPdtCode = BAR.FTPdtCode");
                oSQL.AppendLine("LEFT JOIN TCNMPdtTouchGrp_L TCGL WITH(NOLOCK) ON PDT.FTTcgCode = TCGL.FTTcgCode AND TCGL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                switch (pnSchBy)
                {
                    case 0:

                        oSQL.AppendLine("WHERE BAR.FTBarCode ='" + ptValue.Replace("'", "''") + "' ");
                        break;
                    case 1:
                        // The value is trimmed, each inner space becomes a % wildcard, and quotes
                        // are doubled. For example, "green tea" becomes LIKE '%green%tea%', which
                        // matches "green jasmine tea" because the words only need to appear in
                        // that order.
                        oSQL.AppendLine("WHERE PDTL.FTPdtName LIKE '%" + ptValue.Trim().Replace(" ", "%").Replace("'", "''") + "%' ");
                        break;
                }
                // Only products whose active status is '1' are returned.
                oSQL.AppendLine("AND PDT.FTPdtStaActive = '1' ");
                oSQL.AppendLine(")T ");

                oTbl = oDatabase.C_GEToDataQuery(oSQL.ToString());
                // One row sets the product code directly. Several rows, which only a name search
                // can return, go to the picker.
                if (oTbl != null && oTbl.Rows.Count > 0)
                {
                    if (oTbl.Rows.Count == 1)
                    {
                        tW_PdtCode = oTbl.Rows[0].Field<string>("FTPdtCode");
                    }
                    else
                    {
                        // If the picker is cancelled, tW_PdtCode keeps whatever value it already
                        // held.
                        wSearchItem TopMost = new wSearchItem("ListPdt", "", oTbl);
                        TopMost.ShowDialog();
                        if (TopMost.DialogResult == DialogResult.OK)
                        {
                            tW_PdtCode = TopMost.oW_DataSearch.tCode;
                        }

                        TopMost = null;
                    }

                    // The grid load reads tW_FlagChkOnline as it currently stands, because this
                    // method does not set it.
                    if (!String.IsNullOrEmpty(tW_PdtCode))
                    {
                        W_GETxGetDataBar();
                    }
                }
                else
                {
                    // No match, or a null result from the query, marks the form with edit flag 1
                    // and picks a random colour for a new product. W_GETxGetData2Grid changes the
                    // flag to 2 when it loads existing barcodes.
                    nW_FlagEditPdt = 1;

                    W_PRCxRandomSelectColor();
                }

            }
            catch (Exception ex)
            {
                // Errors are logged with logging forced on and are not shown to the user.
                new cLog().C_WRTxLog("wNewPdt", "W_GETxSearchPdtLocal : " + ex.Message, true);

            }
            finally
            {
                oTbl = null;
                oSQL = null;
                oDatabase = null;
            } 

        }

        /* ==================================================
         * Create Date : 10/09/2020
         * Remark : Bind Data to Grid
         * Table : TCNMPdtBar
         * Procedure : N/A
         * Return : N/A
         * Return Type : N/A
         ====================================================*/
        public void W_GETxGetData2Grid(DataTable poTmp)
        {
            try
            {
                // The grid is cut back to its fixed header rows on every call, so rows from an
                // earlier search do not pile up.
                ogdBar.Rows.Count = ogdBar.Rows.Fixed;

                if (poTmp != null && poTmp.Rows.Count > 0)
                {
                    foreach (DataRow oRow in poTmp.Rows)
                    {
                        
                        // For a new product (nW_PdtID 0), a barcode flagged '1' is checked against
                        // the local barcode table for any other product. If another product
                        // already owns it, the row is skipped. For example, a temp barcode on
                        // product P1 that is stored locally under P2 returns P2 and is not shown.
                        if (nW_PdtID == 0 && oRow.Field<string>("tFlag") == "1")
                        {
                            StringBuilder oSql = new StringBuilder();
                            oSql.AppendLine("SELECT FTPdtCode FROM TCNMPdtBar WITH(NOLOCK)");
                            oSql.AppendLine("WHERE FTBarCode = '" + (oRow.Field<string>("FTBarCode") ?? "").Replace("'", "''") + "' AND FTPdtCode != '" + (tW_PdtCode ?? "").Replace("'", "''") + "'");
                            // Only whether the query returns a non-empty value matters here; that
                            // value is a product code from the query above.
                            string tPdtStaActive = new cDatabase().C_GEToDataQuery<string>(oSql.ToString());
                            if (!string.IsNullOrEmpty(tPdtStaActive))
                            {
                                continue;
                            }
                        }

                        // The index Rows.Count - Rows.Fixed points at the newly added row only
                        // while the grid has one fixed row. For example, one header plus three
                        // data rows gives Count 4 and index 3.
                        ogdBar.Rows.Add();

                        // Flag '1' gets the Delete_32 icon and the new-barcode status text. Every
                        // other flag gets the DeleteB_32 icon and the existing-barcode status
                        // text.
                        if (oRow.Field<string>("tFlag") == "1")
                        {
                            ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColDel"].Index, Properties.Resources.Delete_32);
                            ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColStatus"].Index, oW_Resource.GetString("tBarStaNew"));
                        }
                        else
                        {
                            ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColDel"].Index, Properties.Resources.DeleteB_32);
                            ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColStatus"].Index, oW_Resource.GetString("tBarStaExists"));
                        }

                        // The flag is also stored in a grid column so that later code can tell new
                        // barcodes from existing ones without the source table.
                        ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColFlag"].Index, oRow.Field<string>("tFlag"));                        
                        ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColBarcode"].Index, oRow.Field<string>("FTBarCode"));
                        ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColUnit"].Index, oRow.Field<string>("FTPunName"));
                        // Field<decimal> needs non-null decimal values. The queries in
                        // W_GETxGetDataBar supply them through ISNULL defaults and numeric
                        // literals.
                        ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColUnitFactor"].Index, oRow.Field<decimal>("FCPdtUnitFact"));
                        ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColCostPrice"].Index, oRow.Field<decimal>("FCPdtCostLast"));
                        ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColPrice"].Index, oRow.Field<decimal>("FCPdtPrice"));
                        ogdBar.SetData((ogdBar.Rows.Count - ogdBar.Rows.Fixed), ogdBar.Cols["otbColPunCode"].Index, oRow.Field<string>("FTPunCode"));

                        // When a new product loads a barcode that already exists, the form is
                        // switched to edit flag 2.
                        if (nW_PdtID == 0 && oRow.Field<string>("tFlag") == "2")
                        {
                            nW_FlagEditPdt = 2;
                        }

                    } //End loob

                }



            }
            catch (Exception oEx)
            {
                // Any error, such as a missing column, is logged. The rows added before the error
                // stay in the grid.
                new cLog().C_WRTxLog("wNewPdt", "W_GETxGetData2Grid : " + oEx.Message, true);
            }
            finally
            {
                poTmp = null;
            }
        }

       
        /* ==================================================
         * Create Date : 10/09/2020
         * Remark : Get Product Data From Local and bind to Grid
         * Table : TCNMPdtBar
         * Procedure : N/A
         * Return : N/A
         * Return Type : N/A
         ====================================================*/
        public void W_GETxGetDataBar()
        {
            // Chooses the barcode query for the current mode, fills the grid when the query
            // returns rows, and then always calls W_GETxGetDataPdt.
            cDatabase oDatabase = null;
            StringBuilder oSQL = null;

            try
            {
                oDatabase = new cDatabase();
                oSQL = new StringBuilder();
                DataTable oTbl = new DataTable();

                // A product id of 0 takes the lookup queries keyed by tW_PdtCode. A non-zero id
                // reads the TMPM working tables keyed by nW_PdtID.
                if (nW_PdtID == 0) //ถ้า Insert (หายังไม่เจอ ก็ให้เติมให้ครบตาม Logic จะได้ดูได้)
                {

                    // The online flag "1" reads the temp tables filled from the central reply.
                    // tFlag is '2' when the same product and barcode already exist in the local
                    // TCNMPdtBar and '1' otherwise. For example, temp barcodes A and B with only A
                    // stored locally give A '2' and B '1'.
                    if (tW_FlagChkOnline == "1")
                    {
                        oSQL.Clear();
                        oSQL.AppendLine("SELECT DISTINCT CASE WHEN ISNULL(B.FTBarCode,'') = '' THEN '1' ELSE '2' END AS tFlag, TMP.* ");
                        oSQL.AppendLine("FROM(SELECT ISNULL(BAR.FTPdtCode, '') AS FTPdtCode, ISNULL(BAR.FTBarCode, '') AS FTBarCode, ");
                        oSQL.AppendLine("           ISNULL(UNL.FTPunCode, '') AS FTPunCode, ISNULL(PPS.FCPdtUnitFact, 0) AS FCPdtUnitFact, ");
                        // The unit name is the local unit whose name matches the temp unit's name,
                        // falling back to the temp name. FTPunCode comes only from that local
                        // match, so it is empty when no local unit has the same name.
                        oSQL.AppendLine("           ISNULL(UNL.FTPunName, ISNULL(UNLTmp.FTPunName, '')) AS FTPunName, ");
                        // Cost is always 0.00 in this query. Price is the retail price from the
                        // temp price table row with document type '1', no price list, and the same
                        // unit.
                        oSQL.AppendLine("           0.00 AS FCPdtCostLast, ISNULL(PRI.FCPgdPriceRet, 0) AS FCPdtPrice ");
                        oSQL.AppendLine("       FROM TCNMPdtBarTmp BAR WITH(NOLOCK)");
                        oSQL.AppendLine("       INNER JOIN TCNMPdtPackSizeTmp PPS WITH(NOLOCK) ON BAR.FTPdtCode = PPS.FTPdtCode AND BAR.FTPunCode = PPS.FTPunCode ");
                        oSQL.AppendLine("       INNER JOIN TCNMPdtUnitTmp_L UNLTmp WITH(NOLOCK) ON PPS.FTPunCode = UNLTmp.FTPunCode AND UNLTmp.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                        oSQL.AppendLine("       LEFT JOIN TCNMPdtUnit_L UNL WITH(NOLOCK) ON UNLTmp.FTPunName = UNL.FTPunName AND UNL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                        oSQL.AppendLine("       LEFT JOIN TCNMPdtCostAvgTmp COST WITH(NOLOCK) ON BAR.FTPdtCode = COST.FTPdtCode ");
                        oSQL.AppendLine("       LEFT JOIN TCNTPdtPrice4PDTTmp PRI WITH(NOLOCK) ON BAR.FTPdtCode = PRI.FTPdtCode ");
                        oSQL.AppendLine("           AND PPS.FTPunCode = PRI.FTPunCode AND(ISNULL(PRI.FTPplCode, '') = '') ");
                        oSQL.AppendLine("           AND PRI.FTPghDocType = '1' ");
                        oSQL.AppendLine("       WHERE BAR.FTPdtCode = '" + (tW_PdtCode ?? "").Replace("'", "''") + "' ) TMP");
                        oSQL.AppendLine("LEFT JOIN TCNMPdtBar B WITH(NOLOCK) ON TMP.FTBarCode = B.FTBarCode AND TMP.FTPdtCode = B.FTPdtCode");
                        oTbl = oDatabase.C_GEToDataQuery(oSQL.ToString());
                    }
                    else
                    {
                        // The local path gives every row flag '2', because these barcodes already
                        // exist in the live tables. The price comes from TPSTPdtPrice type '1'
                        // with no price list.
                        oSQL.Clear();
                        oSQL.AppendLine("SELECT '2' AS tFlag, BAR.FTPdtCode, BAR.FTBarCode, ISNULL(BAR.FTPunCode,'') AS FTPunCode,");
                        oSQL.AppendLine("ISNULL(PPS.FCPdtUnitFact,0) AS FCPdtUnitFact, ISNULL(UNL.FTPunName,'') AS FTPunName,");
                        oSQL.AppendLine("0.00 AS FCPdtCostLast, ISNULL(PRI.FCPdtPrice,0) AS FCPdtPrice ");
                        oSQL.AppendLine("FROM TCNMPdtBar BAR WITH(NOLOCK)");
                        oSQL.AppendLine("INNER JOIN TCNMPdtPackSize PPS WITH(NOLOCK) ON BAR.FTPdtCode = PPS.FTPdtCode AND BAR.FTPunCode = PPS.FTPunCode ");
                        oSQL.AppendLine("INNER JOIN TCNMPdtUnit_L UNL WITH(NOLOCK) ON PPS.FTPunCode = UNL.FTPunCode AND UNL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                        oSQL.AppendLine("LEFT JOIN TCNMPdtCostAvg COST WITH(NOLOCK) ON BAR.FTPdtCode = COST.FTPdtCode ");
                        oSQL.AppendLine("LEFT JOIN TPSTPdtPrice PRI WITH(NOLOCK) ON BAR.FTPdtCode = PRI.FTPdtCode ");
                        oSQL.AppendLine("   AND PPS.FTPunCode = PRI.FTPunCode AND(ISNULL(PRI.FTPplCode, '') = '') ");
                        oSQL.AppendLine("   AND PRI.FTPriType = '1' ");
                        oSQL.AppendLine("WHERE BAR.FTPdtCode = '" + (tW_PdtCode ?? "").Replace("'", "''") + "' ");
                        oTbl = oDatabase.C_GEToDataQuery(oSQL.ToString());
                    }
                }
                else //ถ้า Update
                {
                    oSQL.Clear();
                    // In update mode, tFlag comes from the barcode's update status and defaults to
                    // '1' when it is null.
                    oSQL.AppendLine("SELECT DISTINCT ISNULL(BAR.FTBarStaUpd, '1') AS tFlag, ISNULL(BAR.FTBarCode, '') AS FTBarCode, ");
                    oSQL.AppendLine("      ISNULL(BAR.FTPunCode, '') AS FTPunCode, ISNULL(UNIL.FTPunName, '') AS FTPunName, ");
                    oSQL.AppendLine("      ISNULL(FCPdtUnitFact, 0) AS FCPdtUnitFact, ");
                    oSQL.AppendLine("      ISNULL(PPS.FCPdtWeight, 0) AS FCPdtCostLast, ISNULL(PPS.FCPdtPriceRET, 0) AS FCPdtPrice ");
                    oSQL.AppendLine("FROM TMPMPdtBar BAR WITH(NOLOCK) ");
                    oSQL.AppendLine("LEFT JOIN TMPMPdtCostAvg COST WITH(NOLOCK) ON BAR.FNPdtID = COST.FNPdtID ");
                    oSQL.AppendLine("INNER JOIN TMPMPdtPackSize PPS WITH(NOLOCK) ON BAR.FNPdtID = PPS.FNPdtID AND BAR.FTPunCode = PPS.FTPunCode ");
                    oSQL.AppendLine("INNER JOIN TCNMPdtUnit_L UNIL WITH(NOLOCK) ON BAR.FTPunCode = UNIL.FTPunCode AND UNIL.FNLngID = '" + cVB.nVB_Language.ToString() + "'");
                    oSQL.AppendLine("WHERE BAR.FNPdtID = '" + nW_PdtID.ToString() + "' ");

                    oTbl = oDatabase.C_GEToDataQuery(oSQL.ToString());
                }

                // The grid is refreshed only when rows came back. With no rows, W_GETxGetData2Grid
                // is not called, so any rows already in the grid stay. The product code and name
                // are loaded next in either case.
                if (oTbl != null && oTbl.Rows.Count > 0)
                {
                    W_GETxGetData2Grid(oTbl);

                }



                //Get Product Code, Name.
                W_GETxGetDataPdt();

            }
            catch (Exception oEx)
            {
                // A failure in any query is logged. In that case the call to W_GETxGetDataPdt is
                // skipped as well.
                new cLog().C_WRTxLog("wNewPdt", "W_GETxGetDataBar : " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSQL = null;
            }
        }

        #endregion

       
    }
}
