/*
 * Fills and configures the document browser's online order grid, and in a second class looks up a
 * referenced sale document for a full tax invoice. On the form side, W_SETxInsertGride adds one
 * grid row per order. W_CHKxSelectObjStaDoc shows or hides the status and car columns for the
 * current keyboard screen, and W_PRCxResetRow clears paging when nothing is found. On the cTax
 * side, C_GEToSalDoc tries three sources in order: documents downloaded through the web service
 * into the Tmp tables, the per-POS temporary tables, then the transaction tables. Each source
 * method overwrites the shared static tC_Src_Tbl* table names before it queries, so afterwards
 * those fields name the table set of the last source tried. Most methods catch their own
 * exceptions and write them to the log instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;
using C1.Win.C1FlexGrid;
using TeldeVan.Class;
using TeldeVan.Models.Webservice.Respond.SaleOrder;

namespace TeldeVan.Popup.wSaleInternal
{
    public partial class wBwsDoc : Form
    {
        /// <summary>
        /// Only the sales-order table in mode 1 is handled; any other table or mode adds nothing.
        /// Orders are added newest first by document date. If the order list is null in that case,
        /// OrderByDescending throws, and the exception lands in the catch and is only logged.
        /// </summary>
        public void W_SETxInsertGride(string ptTable, int pnMode, List<cmlDataOrdersByList> poOrderByList = null)
        {
            // This is declared outside the loop, so a row whose payment type is empty gets the
            // text set for an earlier row, or an empty string if no earlier row set one.
            string tStaDoc = "";
            try
            {
                if (ptTable == "TARTSoHD" && pnMode == 1)
                {
                    // SO
                    foreach (cmlDataOrdersByList oOrd in poOrderByList.OrderByDescending(oOrd => oOrd.rdDocDate))
                    {
                        // The new row is filled at index Rows.Count - Rows.Fixed. With one fixed
                        // header row that is the row just added: for example, 4 rows in total
                        // after the add gives index 3.
                        ogdDocOnline.Rows.Add();
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - ogdDocOnline.Rows.Fixed, ogdDocOnline.Cols["otbColDocNo"].Index, oOrd.rtDocNo);
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - ogdDocOnline.Rows.Fixed, ogdDocOnline.Cols["otbColCstName"].Index, cVB.tVB_CstName);
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - ogdDocOnline.Rows.Fixed, ogdDocOnline.Cols["otbColDocDate"].Index, string.Format("{0:dd/MM/yyyy HH:mm}", oOrd.rdDocDate));
                        // The grand total is converted to decimal and passed through
                        // SP_SETtDecShwSve with the configured display decimals before it is
                        // stored in the cell.
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - ogdDocOnline.Rows.Fixed, ogdDocOnline.Cols["otbColGand"].Index, oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oOrd.rcGrand), cVB.nVB_DecShow));
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - ogdDocOnline.Rows.Fixed, ogdDocOnline.Cols["otbColUsrKey"].Index, oOrd.rtUsrKey);
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - ogdDocOnline.Rows.Fixed, ogdDocOnline.Cols["otbColUsrApv"].Index, oOrd.rtUsrApv);
                        // Payment code "2" shows the credit text, and any other non-empty code
                        // shows the cash text.
                        if (!string.IsNullOrEmpty(oOrd.rtCshOrCrd))
                        {
                            if (oOrd.rtCshOrCrd == "2")
                            {
                                tStaDoc = oW_Resource.GetString("tPayCrd");
                            }
                            else
                            {
                                tStaDoc = oW_Resource.GetString("tPayCsh");
                            }
                        }
                        ogdDocOnline.SetData(ogdDocOnline.Rows.Count - ogdDocOnline.Rows.Fixed, ogdDocOnline.Cols["otbColCshOrCrd"].Index, tStaDoc);
                    }
                    // Column setup runs once, after all rows have been added, not once per row.
                    W_SETxColGrid(ogdDocOnline);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wBwsdoc", "W_SETxInsertGride : " + oEx.Message, true);
            }
        }
        /// <summary>
        /// Visibility is set directly on the grid columns. A screen that no case matches leaves
        /// every column as it already was.
        /// </summary>
        private void W_CHKxSelectObjStaDoc()
        {
            try
            {
                switch (cVB.tVB_KbdScreen)
                {
                    case "SALESTD":
                        ogdTable.Cols["otbColStaDoc"].Visible = false;
                        ogdTable.Cols["otbColCarCode"].Visible = false;
                        // The user-key, approver and cash-or-credit columns are made visible only
                        // for the online sales-order view. The main grid hides its status and car
                        // columns whether or not this branch runs.
                        if (tW_TableName == "TARTSoHD" && nW_Mode == 1) /*if Online */
                        {
                            ogdDocOnline.Cols["otbColCarCode"].Visible = false;
                            ogdDocOnline.Cols["otbColStaDoc"].Visible = false;
                            ogdDocOnline.Cols["otbColUsrKey"].Visible = true;
                            ogdDocOnline.Cols["otbColUsrApv"].Visible = true;
                            ogdDocOnline.Cols["otbColCshOrCrd"].Visible = true;
                        } 
                        break;
                    case "WHTTAX":
                        ogdTable.Cols["otbColStaDoc"].Visible = true;
                        ogdTable.Cols["otbColCarCode"].Visible = false;
                        break;
                    // On tax screens the car code column is shown only when the source table is
                    // not the sales header table. The status column stays hidden in both branches.
                    case "TAX": /*I-Vat*/
                        if (tW_TableName == "TPSTSalHD") /* only TPSTSaleHD*/
                        {
                            ogdTable.Cols["otbColCarCode"].Visible = false;
                            ogdTable.Cols["otbColStaDoc"].Visible = false;
                        }
                        else
                        {
                            ogdTable.Cols["otbColStaDoc"].Visible = false;
                            ogdTable.Cols["otbColCarCode"].Visible = true;
                        }
                        break;
                    case "RCVPAYMENT":
                        ogdTable.Cols["otbColStaDoc"].Visible = true;
                        ogdTable.Cols["otbColCarCode"].Visible = false;
                        break;
                    case "CREDITNOTE":
                        ogdTable.Cols["otbColStaDoc"].Visible = true;
                        ogdTable.Cols["otbColCarCode"].Visible = false;
                        break;
                    case "DEBITNOTE":
                        ogdTable.Cols["otbColStaDoc"].Visible = true;
                        ogdTable.Cols["otbColCarCode"].Visible = false;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("wBwsdoc", "W_CHKxSelectObjStaDoc : " + oExc.Message, true);
            }
        }
        /// <summary>
        /// This runs when no data is found. It disables both page buttons, updates the page label,
        /// shows the not-found message and clears the filter box. The label is built while both
        /// page counters are 0, and only afterwards are they set to 1, so the label shows zeros
        /// while the counters are left at 1. If any step in the try throws, the counters stay at 0.
        /// </summary>
        public void W_PRCxResetRow()
        {
            nW_MenuMaxPage = 0;
            nW_MenuCurPage = 0;
            try
            {
                ocmDocNext.Enabled = false;
                ocmDocPrevious.Enabled = false;
                olaPageQuickDoc.Text = string.Format(cVB.oVB_GBResource.GetString("tPage"), nW_CountDataItem, nW_MenuCurPage, nW_MenuMaxPage);
                new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgDataNotFound"), 1, null, "");
                otbFillter.Text = "";
                nW_MenuMaxPage = 1;
                nW_MenuCurPage = 1;
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("wBwsdoc", "W_PRCxResetRow : " + oExc.Message, true);
            }
        }
        /// <summary>
        /// Pressing Enter sets the selected online row index to 0, then runs the accept handler as
        /// if the button had been clicked, passing the button as sender and null event args.
        /// </summary>
        private void otbDocument_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                nW_RowSelOnline = 0;
                ocmAccept_Click(ocmAccept, null);
            }
        }
        /// <summary>
        /// Column visibility is applied again every time the tab changes.
        /// </summary>
        private void opnTapMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            W_CHKxSelectObjStaDoc();
        }
    }
}

namespace TeldeVan.Class
{
    /// <summary>
    /// Full tax invoice: where a referenced sale (short receipt) is found.
    /// </summary>
    public partial class cTax
    {
        /// <summary>
        /// Returns the first non-empty result of the three sources. Each source method catches its
        /// own errors and returns an empty table, so a failing source simply passes the lookup on
        /// to the next one. If all three find nothing, a new table with no columns is returned. The
        /// order matters because each call also rewrites the shared tC_Src_Tbl* fields, so after a
        /// hit they point at the tables of the source that found the document.
        /// </summary>
        public static DataTable C_GEToSalDoc(string ptDocNo)
        {
            try
            {
                // The web-service source goes first, and it starts a download before it queries.
                var dt = C_GEToSalDocFrmAPI(ptDocNo); /*เช็คขายในเครือ */
                if (dt != null && dt.Rows.Count > 0)
                    return dt;

                dt = C_GEToSalDocFrmTmp(ptDocNo);
                if (dt != null && dt.Rows.Count > 0)
                    return dt;

                dt = C_GEToSalDocFrmTrans(ptDocNo);
                if (dt != null && dt.Rows.Count > 0)
                    return dt;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(typeof(cTax).Name,
                    MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }
        /// <summary>
        /// Reads from the permanent transaction tables, filtered by the current branch, and accepts
        /// only headers whose FTXshStaDoc is '1'.
        /// </summary>
        public static DataTable C_GEToSalDocFrmTrans(string ptDocNo)
        {
            try
            {
                StringBuilder oSb = new StringBuilder();
                cDatabase oDB = new cDatabase();
                // These static assignments happen even when the query then finds nothing, so the
                // fields reflect this source as the last one tried.
                tC_Src_TblSalHD = "TPSTSalHD";
                tC_Src_TblSalHDDis = "TPSTSalHDDis";
                tC_Src_TblSalHDCst = "TPSTSalHDCst";
                tC_Src_TblSalDT = "TPSTSalDT";
                tC_Src_TblSalDTDis = "TPSTSalDTDis";
                tC_Src_TblSalDTSet = "TPSTSalDTSet";
                tC_Src_TblSalDTSN = "TPSTSalDTSN";
                tC_Src_TblSalPD = "TPSTSalPD";
                tC_Src_TblSalRC = "TPSTSalRC";
                tC_Src_TblSalRD = "TPSTSalRD";
                tC_Src_TblSalHDDocRef = "TPSTSalHDDocRef";

                oSb.Clear();
                oSb.AppendLine("SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull ,FTxshRefInt");
                // Style 121 cut to VARCHAR(10) keeps only the yyyy-mm-dd date part.
                oSb.AppendLine(", CONVERT(VARCHAR(10), FDXshDocDate, 121) AS FDXshDocDate ");
                oSb.AppendLine("FROM " + tC_Src_TblSalHD + " WITH(NOLOCK) ");
                oSb.AppendLine("WHERE FTBchCode = '" + C_PRCtEscSql(cVB.tVB_BchCode) + "' AND FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "' ");
                oSb.AppendLine("  AND FTXshStaDoc = '1' ");
                return oDB.C_GEToDataQuery(oSb.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(typeof(cTax).Name,
                    MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }
        /// <summary>
        /// Runs the same query as the transaction lookup, but against tables whose names end with
        /// the current POS code. For example, a POS code of 01 gives the header table TSHD01.
        /// </summary>
        public static DataTable C_GEToSalDocFrmTmp(string ptDocNo)
        {
            try
            {
                StringBuilder oSb = new StringBuilder();
                cDatabase oDB = new cDatabase();
                tC_Src_TblSalHD = "TSHD" + cVB.tVB_PosCode;
                tC_Src_TblSalHDDis = "TSHDDis" + cVB.tVB_PosCode;
                tC_Src_TblSalHDCst = "TSHDCst" + cVB.tVB_PosCode;
                tC_Src_TblSalDT = "TSDT" + cVB.tVB_PosCode;
                tC_Src_TblSalDTDis = "TSDTDis" + cVB.tVB_PosCode;
                tC_Src_TblSalDTSet = "TSDTSet" + cVB.tVB_PosCode;
                tC_Src_TblSalDTSN = "TSDTSN" + cVB.tVB_PosCode;
                tC_Src_TblSalPD = "TSPD" + cVB.tVB_PosCode;
                tC_Src_TblSalRC = "TSRC" + cVB.tVB_PosCode;
                tC_Src_TblSalRD = "TSRD" + cVB.tVB_PosCode;
                tC_Src_TblSalHDDocRef = "TSHDDoc" + cVB.tVB_PosCode;

                oSb.Clear();
                // OBJECT_ID with 'U' looks for a user table of that name, so the SELECT runs only
                // if this POS's temporary header table exists. Otherwise the batch returns no
                // result set.
                oSb.AppendLine("IF OBJECT_ID('" + tC_Src_TblSalHD + "', 'U') IS NOT NULL BEGIN ");
                oSb.AppendLine("  SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull ,FTXshRefInt");
                oSb.AppendLine("	, CONVERT(VARCHAR(10), FDXshDocDate, 121) AS FDXshDocDate ");
                oSb.AppendLine("  FROM " + tC_Src_TblSalHD + " WITH(NOLOCK) ");
                oSb.AppendLine("  WHERE FTBchCode = '" + C_PRCtEscSql(cVB.tVB_BchCode) + "' AND FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "' ");
                oSb.AppendLine("      AND FTXshStaDoc = '1' ");
                oSb.AppendLine("END ");
                return oDB.C_GEToDataQuery(oSb.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(typeof(cTax).Name,
                    MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }
        /// <summary>
        /// Asks the web service to download the document into the Tmp tables. The tables are
        /// queried only if the download call returns a non-empty string; an empty string gives an
        /// empty table without any query.
        /// </summary>
        public static DataTable C_GEToSalDocFrmAPI(string ptDocNo)
        {
            try
            {
                StringBuilder oSb = new StringBuilder();
                cDatabase oDB = new cDatabase();
                tC_Src_TblSalHD = "TPSTSalHDTmp";
                tC_Src_TblSalHDDis = "TPSTSalHDDisTmp";
                tC_Src_TblSalHDCst = "TPSTSalHDCstTmp";
                tC_Src_TblSalDT = "TPSTSalDTTmp";
                tC_Src_TblSalDTDis = "TPSTSalDTDisTmp";
                tC_Src_TblSalDTSet = "TPSTSalDTSetTmp";
                tC_Src_TblSalDTSN = "TPSTSalDTSNTmp";
                tC_Src_TblSalRC = "TPSTSalRCTmp";
                tC_Src_TblSalRD = "TPSTSalRDTmp";
                tC_Src_TblSalPD = "TPSTSalPDTmp";
                tC_Src_TblSalHDDocRef = "TPSTSalHDDocRefTmp";

                if (string.IsNullOrEmpty(C_DWNtSalDocAPI(ptDocNo)))
                {
                    return new DataTable();
                }
                oSb.Clear();
                oSb.AppendLine("SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull ,FTxshRefInt");
                oSb.AppendLine(", CONVERT(VARCHAR(10), FDXshDocDate, 121) AS FDXshDocDate ");
                oSb.AppendLine("FROM " + tC_Src_TblSalHD + " WITH(NOLOCK) ");
                // Unlike the other two sources, there is no branch filter here; the match is on
                // document number and status only.
                oSb.AppendLine("WHERE FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "' ");
                oSb.AppendLine("  AND FTXshStaDoc = '1' ");
                return oDB.C_GEToDataQuery(oSb.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(typeof(cTax).Name,
                    MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, A'B becomes A''B. A null value comes back as null, which the string
        /// concatenation then adds as empty text.
        /// </summary>
        private static string C_PRCtEscSql(string ptValue)
        {
            return ptValue == null ? null : ptValue.Replace("'", "''");
        }
        #region "Function DownLoad v5 Online"
        /// <summary>
        /// Builds the download request from the current agency, branch and merchant settings plus
        /// the document number. It returns whatever C_DWNtSale returns, or an empty string after a
        /// logged exception.
        /// </summary>
        public static string C_DWNtSalDocAPI(string ptDocNo)
        {
            try
            {
                cSyncDoc oSync = new cSyncDoc();
                Models.Webservice.Required.Sale.cmlReqSaleDwn oReq = new Models.Webservice.Required.Sale.cmlReqSaleDwn();
                oReq.ptAgnCode = cVB.tVB_AgnCode;
                oReq.ptBchCode = cVB.tVB_BchCode;
                oReq.ptDocNo = ptDocNo;
                // Document type 9 is sent when the number begins with R, otherwise 1. A null
                // document number throws here, and the catch returns an empty string.
                oReq.pnDoctype = ptDocNo.StartsWith("R") ? 9 : 1;
                oReq.ptMerCode = cVB.tVB_Merchart;
                return oSync.C_DWNtSale(oReq);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(typeof(cTax).Name,
                    MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return "";
        }
        #endregion
    }
}

namespace TeldeVan.Popup.wSaleInternal
{
    public partial class wBwsDoc : Form
    {
        /// <summary>
        /// When disposing is true, the designer-created components are disposed before the base
        /// form cleanup; when it is false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
