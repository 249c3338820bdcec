/*
 * Picks one document of the kind named by tW_TableName and hands it back to the caller through
 * rtDocNo, rtStaGetDoc, the shared cVB.tVB_DocNo and the form's DialogResult. On the online tab
 * with no grid row chosen, it downloads documents through cSyncDoc into Tmp tables and queries
 * those tables. It then either accepts a single match, fills the grid through W_DATxLoadDataOnline
 * so a second Accept can pick a row, or falls back to the live tables. With a grid row chosen it
 * reads that row's otbColDocNo cell and checks it, and the other tab reads from ogdTable instead.
 * The finally block clears the document box and restores the cursor on every exit, including each
 * early return.
 */
using TeldeVan.Class;
using TeldeVan.Models.Webservice.Required.Quotation;
using TeldeVan.Models.Webservice.Required.RcvPayment;
using TeldeVan.Models.Webservice.Required.RevDeposit;
using TeldeVan.Models.Webservice.Required.Sale;
using TeldeVan.Models.Webservice.Required.Tax;
using TeldeVan.Models.Webservice.Required.WithHoldingTax;
using TeldeVan.Models.Webservice.Respond.SaleOrder;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Popup.wSaleInternal
{
    public partial class wBwsDoc : Form
    {

        /// <summary>
        /// The handler depends on form state set before it runs: tW_TableName picks the document
        /// family, nW_Mode and tW_DocType pick the request variant, and nW_RowSelOnline and
        /// nW_RowSelect are the chosen rows in the online grid and in ogdTable. None of these are
        /// changed here. The results are written to rtDocNo and rtStaGetDoc. A document counts as
        /// accepted only when DialogResult is set to OK. A path that returns without setting it
        /// leaves the dialog open.
        /// </summary>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            // One builder serves every query. Most branches reuse it through Clear(), a few
            // replace it with a new builder first, and the finally block sets it to null.
            StringBuilder oSql = new StringBuilder();
            // This local sync object serves the sale, deposit and payment downloads. The tax,
            // withholding-tax and quotation paths build the field oW_SyncDoc instead, and the
            // grid-pick tax path uses that field as an earlier call left it.
            cSyncDoc oSyncDoc = new cSyncDoc();

            try
            {
                // Holds the query results for the sale, deposit, payment and sales-order paths,
                // and each lookup replaces it. The tax, withholding-tax and quotation paths use
                // the field oW_TblData instead.
                DataTable oTblData;
                // The online tab is recognised by matching the selected page against the page
                // named after opnTapOnline. Any other selected tab takes the branch at the end
                // that reads from ogdTable.
                if (opnTapMain.SelectedTab == opnTapMain.TabPages[opnTapOnline.Name])
                {
                    //GET
                    #region One Row Get Data
                    if (nW_RowSelOnline < ogdDocOnline.Rows.Fixed)
                    {
                        // The wait cursor is set only on this no-row online path. The finally
                        // block puts the default cursor back however the handler ends.
                        Cursor.Current = Cursors.WaitCursor;
                        // Cuts the online grid back to its fixed header rows, so rows from an
                        // earlier result list are gone before the new lookup. W_DATxLoadDataOnline
                        // refills the grid when more than one document matches.
                        ogdDocOnline.Rows.Count = ogdDocOnline.Rows.Fixed;
                        // A name that matches no case label goes to the default section. That
                        // section then switches on nW_Mode and handles only modes 6 and 8.
                        switch (tW_TableName)
                        {
                            case "TPSTTaxHD":
                                // Modes 3 and 6 share one path, while modes 4 and 5 each have
                                // their own. Any other mode falls through to the break, shows no
                                // message and leaves the dialog open.
                                switch (nW_Mode)
                                {
                                    case 3: //Down
                                    case 6: //Add In

                                        // The database helper, result table, sync object and
                                        // request are built fresh on every press, so no filter
                                        // from an earlier Accept carries into this request.
                                        oDB = new cDatabase();
                                        oW_TblData = new DataTable();
                                        oW_SyncDoc = new cSyncDoc();
                                        oReqTax = new cmlReqTax();

                                        oReqTax.ptXshDocNo = otbDocument.Text;
                                        oReqTax.ptBchCode = cVB.tVB_BchCode;
                                        oReqTax.pnLimit = cVB.nVB_MaxData;
                                        oReqTax.pdDocDate = odtDateOnline.Value;
                                        // Mode 3 requests doc type 4, and mode 6, the only other
                                        // mode that reaches this case, requests doc type 5. The
                                        // grid-pick tax branch repeats the same mapping.
                                        oReqTax.pnDocType = (nW_Mode == 3 ? 4 : 5);
                                        oReqTax.ptAgnCode = cVB.tVB_AgnCode;

                                        // A non-null return from C_DWNtTax is treated as a
                                        // successful download into TPSTTaxHDTmp. A null return
                                        // sends the lookup to the live TPSTTaxHD table, filtered
                                        // by branch and the typed number.
                                        if (oW_SyncDoc.C_DWNtTax(oReqTax) != null)
                                        {
                                            oSql.Clear();
                                            // This Tmp check has no branch or number filter, so
                                            // any row in TPSTTaxHDTmp counts as found. TOP 1 keeps
                                            // the read to a single row.
                                            oSql.AppendLine("SELECT TOP 1");
                                            oSql.AppendLine("FTXshDocNo");
                                            oSql.AppendLine("FROM TPSTTaxHDTmp");
                                            oW_TblData = oDB.C_GEToDataQuery(oSql.ToString());
                                            if (oW_TblData == null || oW_TblData.Rows.Count == 0)
                                            {
                                                // On not found, the shared cVB.tVB_DocNo is emptied
                                                // so code reading it after the dialog sees no
                                                // document. rtDocNo and DialogResult are left alone.
                                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                cVB.tVB_DocNo = "";
                                                return;
                                            }
                                            else
                                            {
                                                // Fills the online grid from the downloaded rows and
                                                // returns without a DialogResult. The dialog stays
                                                // open, and pressing Accept again with a row
                                                // selected takes the grid-pick tax branch.
                                                W_DATxLoadDataOnline();
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            oSql.Clear();
                                            oSql.AppendLine("SELECT TOP 1");
                                            oSql.AppendLine("FTXshDocNo");
                                            oSql.AppendLine("FROM TPSTTaxHD");
                                            // Single quotes in the typed number are doubled so
                                            // that the number stays inside the SQL string literal.
                                            oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' AND FTXshDocNo = '" + oReqTax.ptXshDocNo.Replace("'", "''") + "' ");
                                            oW_TblData = oDB.C_GEToDataQuery(oSql.ToString());
                                            if (oW_TblData == null || oW_TblData.Rows.Count == 0)
                                            {
                                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                cVB.tVB_DocNo = "";
                                                return;
                                            }
                                            else
                                            {
                                                // On this fallback the typed text becomes the shared
                                                // cVB.tVB_DocNo, while rtDocNo takes the number as
                                                // it is stored in the row that was found.
                                                cVB.tVB_DocNo = otbDocument.Text;
                                                rtDocNo = oW_TblData.Rows[0].Field<string>("FTXshDocNo");
                                                // Calls C_PRCbMoveDataTaxTable with the live table
                                                // first and the Tmp table second for the found
                                                // number, before the dialog closes. The grid-pick
                                                // tax branch passes the same two tables in the
                                                // reverse order.
                                                cTax.C_PRCbMoveDataTaxTable("TPSTTaxHD", "TPSTTaxHDTmp", rtDocNo);
                                                // Assigning DialogResult on a form shown with
                                                // ShowDialog closes the form and returns that value
                                                // to the caller. The break that follows then ends
                                                // the switch, and finally still runs.
                                                this.DialogResult = DialogResult.OK;
                                            }
                                        }
                                        break;
                                    // Mode 4 also sends the customer code, and its doc type comes
                                    // from tW_DocType rather than from the mode.
                                    case 4:

                                        oDB = new cDatabase();
                                        oW_TblData = new DataTable();
                                        oW_SyncDoc = new cSyncDoc();
                                        oReqTax = new cmlReqTax();

                                        oReqTax.ptXshDocNo = otbDocument.Text;
                                        oReqTax.ptCstCode = cVB.tVB_CstCode;
                                        oReqTax.ptBchCode = cVB.tVB_BchCode;
                                        oReqTax.pnLimit = cVB.nVB_MaxData;
                                        oReqTax.pdDocDate = odtDateOnline.Value;
                                        // 10 is the default. The switch below changes it only when
                                        // tW_DocType is "6" or "10". Any other value, for example
                                        // "3", keeps 10.
                                        oReqTax.pnDocType = 10;         //ออกชั่วคราว(ใบรับเงิน)
                                        oReqTax.ptAgnCode = cVB.tVB_AgnCode;

                                        switch (tW_DocType)
                                        {
                                            case "6":       //ออกก่อน(ใบเสร็จ) สำหรับ อัพลง tmp และ trans
                                                oReqTax.pnDocType = 6;
                                                break;
                                            case "10":      //ออกชั่วคราว(ใบรับเงิน)
                                                oReqTax.pnDocType = 10;
                                                break;
                                        }

                                        // Unlike modes 3 and 6, a successful download here does
                                        // not return after filling the grid. Control carries on to
                                        // the assignment of cVB.tVB_DocNo after the if-else.
                                        if (oW_SyncDoc.C_DWNtTax(oReqTax) != null)
                                        {
                                            //เรียกข้อมูลทั้งหมดมาแสดง
                                            oSql.Clear();
                                            oSql.AppendLine("SELECT TOP 1");
                                            oSql.AppendLine("FTXshDocNo");
                                            oSql.AppendLine("FROM TPSTTaxHDTmp");
                                            // This Tmp check is limited to the current branch,
                                            // which the mode 3 and 6 check is not.
                                            oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                                            oW_TblData = oDB.C_GEToDataQuery(oSql.ToString());
                                            if (oW_TblData == null || oW_TblData.Rows.Count == 0)
                                            {
                                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                cVB.tVB_DocNo = "";
                                                return;
                                            }
                                            else
                                            {
                                                // No return follows, so after the grid is filled the
                                                // typed number is still stored in cVB.tVB_DocNo. No
                                                // DialogResult is set, and the dialog stays open for
                                                // a row pick.
                                                W_DATxLoadDataOnline();
                                            }
                                        }
                                        else
                                        {
                                            // This fallback only confirms that the number exists
                                            // in the live table for the branch. Nothing is moved
                                            // and no DialogResult is set, so on success the only
                                            // effect is the cVB.tVB_DocNo assignment below.
                                            oSql.Clear();
                                            oSql.AppendLine("SELECT TOP 1");
                                            oSql.AppendLine("FTXshDocNo");
                                            oSql.AppendLine("FROM TPSTTaxHD");
                                            oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' AND FTXshDocNo = '" + oReqTax.ptXshDocNo.Replace("'", "''") + "' ");
                                            oW_TblData = oDB.C_GEToDataQuery(oSql.ToString());
                                            if (oW_TblData == null || oW_TblData.Rows.Count == 0)
                                            {
                                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                cVB.tVB_DocNo = "";
                                                return;
                                            }
                                        }
                                        // Reached after a grid fill or after a live-table match.
                                        // Both leave the typed text in cVB.tVB_DocNo while the
                                        // dialog stays open.
                                        cVB.tVB_DocNo = otbDocument.Text;
                                        break;
                                    // Mode 5 follows the same steps as mode 4. Only the default
                                    // doc type and the tW_DocType values that replace it are
                                    // different.
                                    case 5:

                                        oDB = new cDatabase();
                                        oW_TblData = new DataTable();
                                        oW_SyncDoc = new cSyncDoc();
                                        oReqTax = new cmlReqTax();

                                        oReqTax.ptXshDocNo = otbDocument.Text;
                                        oReqTax.ptCstCode = cVB.tVB_CstCode;
                                        oReqTax.ptBchCode = cVB.tVB_BchCode;
                                        oReqTax.pnLimit = cVB.nVB_MaxData;
                                        oReqTax.pdDocDate = odtDateOnline.Value;
                                        // 11 is the default. tW_DocType "7" or "11" replaces it,
                                        // and any other value, for example "6", keeps 11.
                                        oReqTax.pnDocType = 11;
                                        oReqTax.ptAgnCode = cVB.tVB_AgnCode;

                                        switch (tW_DocType)
                                        {
                                            case "7":
                                                oReqTax.pnDocType = 7;
                                                break;
                                            case "11":
                                                oReqTax.pnDocType = 11;
                                                break;
                                        }

                                        if (oW_SyncDoc.C_DWNtTax(oReqTax) != null)
                                        {
                                            //เรียกข้อมูลทั้งหมดมาแสดง
                                            oSql.Clear();
                                            oSql.AppendLine("SELECT TOP 1");
                                            oSql.AppendLine("FTXshDocNo");
                                            oSql.AppendLine("FROM TPSTTaxHDTmp");
                                            oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                                            oW_TblData = oDB.C_GEToDataQuery(oSql.ToString());
                                            if (oW_TblData == null || oW_TblData.Rows.Count == 0)
                                            {
                                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                cVB.tVB_DocNo = "";
                                                return;
                                            }
                                            else
                                            {
                                                W_DATxLoadDataOnline();
                                            }
                                        }
                                        else
                                        {
                                            oSql.Clear();
                                            oSql.AppendLine("SELECT TOP 1");
                                            oSql.AppendLine("FTXshDocNo");
                                            oSql.AppendLine("FROM TPSTTaxHD");
                                            oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' AND FTXshDocNo = '" + oReqTax.ptXshDocNo.Replace("'", "''") + "' ");
                                            oW_TblData = oDB.C_GEToDataQuery(oSql.ToString());
                                            if (oW_TblData == null || oW_TblData.Rows.Count == 0)
                                            {
                                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                cVB.tVB_DocNo = "";
                                                return;
                                            }
                                        }
                                        cVB.tVB_DocNo = otbDocument.Text;
                                        break;
                                }
                                break;
                            // Only modes 4 and 5 have a path for sale documents when no grid row
                            // is chosen. Other modes leave the dialog open without a message.
                            case "TPSTSalHD":
                                switch (nW_Mode)
                                {
                                    case 4: //Down Sale
                                    case 5:

                                        // rtStaGetDoc is set to "3" before the download, so the
                                        // caller sees "3" on every exit from this path, the
                                        // not-found returns included.
                                        rtStaGetDoc = "3";
                                        oTblData = new DataTable();
                                        cmlReqSaleDwn oReqSaleDwn = new cmlReqSaleDwn();

                                        oReqSaleDwn.ptAgnCode = cVB.tVB_AgnCode;
                                        // Mode 5 requests doc type 9, and mode 4 requests doc type
                                        // 1.
                                        if (nW_Mode == 5)
                                        {
                                            oReqSaleDwn.pnDoctype = 9;  //ใบขายเงินผ่อน
                                        }
                                        else
                                        {
                                            oReqSaleDwn.pnDoctype = 1;
                                        }

                                        oReqSaleDwn.ptBchCode = cVB.tVB_BchCode;
                                        // The customer code is sent empty, so this download is not
                                        // narrowed by cVB.tVB_CstCode as the tax and quotation
                                        // requests can be.
                                        oReqSaleDwn.ptCstCode = "";
                                        oReqSaleDwn.ptDocNo = otbDocument.Text;
                                        oReqSaleDwn.pdSaleDate = odtDateOnline.Value;
                                        oReqSaleDwn.pnLimit = cVB.nVB_MaxData;

                                        // The download result is not checked. The Tmp query below
                                        // decides the outcome either way.
                                        oSyncDoc.C_DWNtSale(oReqSaleDwn);

                                        oSql = new StringBuilder();
                                        oDB = new cDatabase();
                                        oSql.Clear();
                                        // ISNULL returns null and empty FTXshDocVatFull values
                                        // both as empty text. Style 121 cut to ten characters
                                        // turns the document date into year-month-day text, which
                                        // is then compared as a string with cVB.tVB_SaleDate.
                                        oSql.AppendLine("SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull ,FTxshRefInt");
                                        oSql.AppendLine(", CONVERT(VARCHAR(10), FDXshDocDate, 121) AS FDXshDocDate ");
                                        oSql.AppendLine("FROM TPSTSalHDTmp WITH(NOLOCK) ");
                                        // Only rows with no full-VAT document reference and an
                                        // FTXshStaDoc of '1' become candidates.
                                        oSql.AppendLine("WHERE ISNULL(FTXshDocVatFull,'') = '' ");
                                        oSql.AppendLine("  AND FTXshStaDoc = '1' ");

                                        oTblData = oDB.C_GEToDataQuery(oSql.ToString());
                                        if (oTblData != null && oTblData.Rows.Count > 0)
                                        {
                                            #region กำหนด TableSrc ของบิลขาย
                                            // These source-table names are assigned through the
                                            // cTax class itself, so they stay in force after this
                                            // handler returns. Later cTax work that reads them,
                                            // such as C_GEToSalDoc below, then uses the Tmp copies
                                            // of the sale tables.
                                            cTax.tC_Src_TblSalHD = "TPSTSalHDTmp";
                                            cTax.tC_Src_TblSalHDDis = "TPSTSalHDDisTmp";
                                            cTax.tC_Src_TblSalHDCst = "TPSTSalHDCstTmp";
                                            cTax.tC_Src_TblSalDT = "TPSTSalDTTmp";
                                            cTax.tC_Src_TblSalDTDis = "TPSTSalDTDisTmp";
                                            cTax.tC_Src_TblSalDTSet = "TPSTSalDTSetTmp";
                                            cTax.tC_Src_TblSalDTSN = "TPSTSalDTSNTmp";
                                            cTax.tC_Src_TblSalRC = "TPSTSalRCTmp";
                                            cTax.tC_Src_TblSalRD = "TPSTSalRDTmp";
                                            cTax.tC_Src_TblSalPD = "TPSTSalPDTmp";
                                            cTax.tC_Src_TblSalHDDocRef = "TPSTSalHDDocRefTmp";
                                            #endregion

                                            //แสดง Grid
                                            if (oTblData.Rows.Count > 1)
                                            {
                                                // More than one candidate fills the grid and returns
                                                // without closing the dialog, so the user picks one
                                                // row and presses Accept again.
                                                W_DATxLoadDataOnline();
                                                return;
                                            }
                                            else if (oTblData.Rows.Count == 1)
                                            {
                                                if (!string.IsNullOrEmpty(oTblData.Rows[0].Field<string>("FTXshDocVatFull")))
                                                {
                                                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDocReferenced"), 3);
                                                    return;
                                                }
                                                else
                                                {
                                                    //เช็ควันที่
                                                    if (oTblData.Rows[0].Field<string>("FDXshDocDate") != cVB.tVB_SaleDate)
                                                    {
                                                        // When the sale date differs from cVB.tVB_SaleDate,
                                                        // SP_SHWoMsg asks a question. Yes still requires
                                                        // C_CHKbAllowFunction to allow
                                                        // C_KBDxAlwTaxInvDiffDate under TAX. A No answer or
                                                        // a denied permission empties rtDocNo and stops. A
                                                        // bill from another day is therefore accepted only
                                                        // with both confirmation and permission.
                                                        if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgTaxNotAlwDiffDate"), 1, "") == DialogResult.Yes)
                                                        {
                                                            if (!new cFunctionKeyboard().C_CHKbAllowFunction("TAX", "C_KBDxAlwTaxInvDiffDate", ""))
                                                            {
                                                                rtDocNo = "";
                                                                return;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            rtDocNo = "";
                                                            return;
                                                        }
                                                    }
                                                }
                                                // A typed number is returned exactly as typed. With
                                                // an empty box, the single row's number is passed to
                                                // C_GEToSalDoc first and then returned in rtDocNo.
                                                if (!string.IsNullOrEmpty(otbDocument.Text))
                                                {
                                                    rtDocNo = otbDocument.Text;
                                                    DialogResult = DialogResult.OK;
                                                }
                                                else
                                                {
                                                    cTax.C_GEToSalDoc(oTblData.Rows[0].Field<string>("FTXshDocNo").ToString());
                                                    rtDocNo = oTblData.Rows[0].Field<string>("FTXshDocNo").ToString();
                                                    DialogResult = DialogResult.OK;
                                                }
                                            }
                                            else
                                            {
                                                oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // The Tmp query found no candidate rows at all, or
                                            // returned no table.
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                            return;
                                        }


                                        break;
                                }
                                break;
                            // This case does not switch on nW_Mode, so every mode takes the same
                            // deposit path.
                            case "TARTRcvDepositHD":

                                // rtStaGetDoc is set to "3" up front, so every exit from the
                                // deposit path reports "3".
                                rtStaGetDoc = "3";
                                oTblData = new DataTable();
                                oSql = new StringBuilder();
                                oDB = new cDatabase();
                                cmlReqRcvDeposit oReqRcvDeposit = new cmlReqRcvDeposit();
                                // The customer-wide download runs only when the box is empty and a
                                // customer code is set. In every other case the code goes straight
                                // to the number lookup after this block.
                                if (string.IsNullOrEmpty(otbDocument.Text) && !string.IsNullOrEmpty(cVB.tVB_CstCode))
                                {
                                    oReqRcvDeposit.ptCstCode = cVB.tVB_CstCode;
                                    oReqRcvDeposit.pnLimit = cVB.nVB_MaxData;
                                    oReqRcvDeposit.pdDocDate = odtDateOnline.Value;

                                    oSyncDoc.C_DWNtRcvDeposit(oReqRcvDeposit);

                                    oSql.Clear();
                                    oSql.AppendLine("SELECT DISTINCT FTXshDocNo ");
                                    oSql.AppendLine("FROM TARTRcvDepositHDTmp WITH(NOLOCK) ");
                                    // Candidates must be approved ('1'), have an FTXshStaDoc of
                                    // '1', have no reference (FNXshStaRef 0 or null) and belong to
                                    // the current branch.
                                    oSql.AppendLine("WHERE ISNULL(FTXshStaApv,'') = '1' ");
                                    oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                                    oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");
                                    oSql.AppendLine("  AND FTBchCode = '" + cVB.tVB_BchCode + "' ");
                                    oTblData = oDB.C_GEToDataQuery(oSql.ToString());

                                    // More than one candidate fills the grid and returns. Exactly
                                    // one is checked for an open amount. Zero candidates drop out
                                    // of the if-block into the number lookup below, with the box
                                    // still empty.
                                    if (oTblData.Rows.Count > 1)
                                    {
                                        W_DATxLoadDataOnline();
                                        return;
                                    }
                                    else if (oTblData.Rows.Count == 1)
                                    {
                                        string tDocNo = oTblData.Rows[0].Field<string>("FTXshDocNo");
                                        // The single candidate is read again through
                                        // C_GEToRcvDepositFrmAPI, because the Tmp query above does
                                        // not select FCXshLeft.
                                        oTblData = cRcvPayment.C_GEToRcvDepositFrmAPI(tDocNo);

                                        if (oTblData == null || oTblData.Rows.Count == 0)
                                        {
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                            return;
                                        }

                                        // A remaining amount of exactly zero shows tMsgDocPaidAll
                                        // and picks nothing. Any other value accepts the document.
                                        if (oTblData.Rows[0].Field<decimal>("FCXshLeft") == 0)
                                        {
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDocPaidAll"), 3);
                                            return;
                                        }
                                        else {
                                            rtDocNo = tDocNo;
                                            DialogResult = DialogResult.OK;
                                        }
                                        // Returning here keeps the single-candidate path from also
                                        // running the number lookup below.
                                        return;
                                    }
                                }

                                // Reached when a number was typed, when no customer code is set,
                                // or when the customer download produced no candidates. It tries
                                // C_GEToRcvDepositFrmAPI first and moves to
                                // C_GEToRcvDepositFrmTrans only when that gives no rows.
                                oTblData = cRcvPayment.C_GEToRcvDepositFrmAPI(otbDocument.Text);
                                if (oTblData == null || oTblData.Rows.Count == 0)
                                {
                                    //รายการไม่ถูกเรียกมาจาก API ให้ค้นหาจาก Transaction
                                    oTblData = cRcvPayment.C_GEToRcvDepositFrmTrans(otbDocument.Text);

                                    // Both sources came back empty, so nothing is picked and the
                                    // dialog stays open.
                                    if (oTblData == null || oTblData.Rows.Count == 0)
                                    {
                                        oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                        return;
                                    }
                                }

                                // The same rule as the single-candidate path: a zero remaining
                                // amount blocks the pick.
                                if (oTblData.Rows[0].Field<decimal>("FCXshLeft") == 0)
                                {
                                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDocPaidAll"), 3);
                                    return;
                                }

                                // The typed text, not a value read from the row, is returned as
                                // the document number.
                                rtDocNo = otbDocument.Text;
                                DialogResult = DialogResult.OK;
                                break;

                            case "TARTSpHD":

                                // rtStaGetDoc starts at "3" for the download paths. The live-table
                                // fallback further down sets it to "1" instead.
                                rtStaGetDoc = "3";
                                oTblData = new DataTable();
                                oSql = new StringBuilder();
                                oDB = new cDatabase();
                                cmlReqRcvPayment oReqRcvPayment = new cmlReqRcvPayment();

                                // The customer download runs when the box is empty. A typed
                                // number takes the typed-number branch below.
                                if (string.IsNullOrEmpty(otbDocument.Text))
                                {
                                    // The customer code, limit and date go into the request as
                                    // they stand, even when no customer code is set, unlike the
                                    // deposit branch, which requires one.
                                    oReqRcvPayment.ptCstCode = cVB.tVB_CstCode;
                                    oReqRcvPayment.pnLimit = cVB.nVB_MaxData;
                                    oReqRcvPayment.pdDocDate = odtDateOnline.Value;

                                    oSyncDoc.C_DWNtRcvPayment(oReqRcvPayment);

                                    oSql.Clear();
                                    oSql.AppendLine("SELECT DISTINCT FTXshDocNo ");
                                    oSql.AppendLine("FROM TARTSpHDTmp WITH(NOLOCK) ");
                                    oSql.AppendLine("WHERE ISNULL(FTXshStaDoc,'') = '1' ");

                                    oTblData = oDB.C_GEToDataQuery(oSql.ToString());

                                    // More than one Tmp row fills the grid, and exactly one is
                                    // accepted at once. Zero rows fall through to the live-table
                                    // lookup after the if-else.
                                    if (oTblData.Rows.Count > 1)
                                    {
                                        W_DATxLoadDataOnline();
                                        return;
                                    }
                                    else if (oTblData.Rows.Count == 1)
                                    {
                                        rtDocNo = oTblData.Rows[0].Field<string>("FTXshDocNo");
                                        DialogResult = DialogResult.OK;
                                        return;
                                    }
                                }
                                else
                                {
                                    //เรียกจาก API ก่อน กรณีถ้าไม่เจอค่อยไปเรียกจาก Table Trans
                                    // The download is narrowed to the typed number. The same Tmp
                                    // query then decides between the grid, a direct pick or the
                                    // live-table fallback.
                                    oReqRcvPayment.ptDocNo = otbDocument.Text;
                                    // In this branch the request carries only the document number.
                                    // Customer code, limit and date are not set.
                                    oSyncDoc.C_DWNtRcvPayment(oReqRcvPayment);

                                    oSql.Clear();
                                    oSql.AppendLine("SELECT DISTINCT FTXshDocNo ");
                                    oSql.AppendLine("FROM TARTSpHDTmp WITH(NOLOCK) ");
                                    oSql.AppendLine("WHERE ISNULL(FTXshStaDoc,'') = '1' ");
                                    // Like the empty-box query, this one has no number filter, so
                                    // any Tmp row with an FTXshStaDoc of '1' counts as a
                                    // candidate.
                                    oTblData = oDB.C_GEToDataQuery(oSql.ToString());

                                    if (oTblData.Rows.Count > 1)
                                    {
                                        W_DATxLoadDataOnline();
                                        return;
                                    }
                                    else if (oTblData.Rows.Count == 1)
                                    {
                                        rtDocNo = oTblData.Rows[0].Field<string>("FTXshDocNo");
                                        DialogResult = DialogResult.OK;
                                        return;
                                    }
                                }

                                //กรณี API ไม่เจอรายการ---ให้ค้นหาจาก Table Trans
                                rtStaGetDoc = "1";
                                // Reached only when the Tmp query in either branch returned no
                                // rows. The live-table result is reported with rtStaGetDoc "1",
                                // which is set just above.
                                oSql.Clear();
                                oSql.AppendLine("SELECT DISTINCT FTXshDocNo ");
                                oSql.AppendLine("FROM TARTSpHD WITH(NOLOCK) ");
                                oSql.AppendLine("WHERE ISNULL(FTXshStaDoc,'') = '1' ");
                                // Quotes in the typed number are doubled so that it stays inside
                                // the SQL literal.
                                oSql.AppendLine("\tAND FTXshDocNo = '" + otbDocument.Text.Replace("'", "''") + "' ");
                                oTblData = oDB.C_GEToDataQuery(oSql.ToString());

                                if (oTblData == null || oTblData.Rows.Count == 0)
                                {
                                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                    return;
                                }
                                rtDocNo = otbDocument.Text;
                                // Calls C_PRCbMoveDataTable with the live table first and the Tmp
                                // table second for the typed number, before the dialog closes.
                                cRcvPayment.C_PRCbMoveDataTable("TARTSpHD", "TARTSpHDTmp", rtDocNo);
                                DialogResult = DialogResult.OK;
                                break;
                            // C# matches case labels by value, not by their position, so the
                            // TARTSoHD label below is still reached by its own name. The default
                            // section handles every name without a label of its own on this path.
                            default:
                                // Only modes 6 and 8 do anything here. Any other mode leaves the
                                // dialog open.
                                switch (nW_Mode)
                                {
                                    case 6: //Add In
                                        oDB = new cDatabase();
                                        oW_TblData = new DataTable();
                                        oW_SyncDoc = new cSyncDoc();
                                        // The withholding-tax request carries only the typed
                                        // number and the chosen date.
                                        cmlReqWhTax oReqWhTax = new cmlReqWhTax();

                                        oReqWhTax.ptXshDocNo = otbDocument.Text;
                                        oReqWhTax.pdDocDate = odtDateOnline.Value;
                                        if (oW_SyncDoc.C_DWNtWhTax(oReqWhTax) != null)
                                        {
                                            oSql.Clear();
                                            oSql.AppendLine("SELECT ");
                                            oSql.AppendLine("FTXshDocNo");
                                            oSql.AppendLine("FROM TPSTWhTaxHDTmp");
                                            // The branch filter is always applied, and the number
                                            // filter is added only when a number was typed. With
                                            // an empty box, every downloaded row for the branch is
                                            // a candidate.
                                            oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "'");
                                            if (!string.IsNullOrEmpty(oReqWhTax.ptXshDocNo))
                                            {
                                                oSql.AppendLine(" AND FTXshDocNo = '" + oReqWhTax.ptXshDocNo.Replace("'", "''") + "' ");
                                            }
                                            oW_TblData = oDB.C_GEToDataQuery(oSql.ToString());

                                            if (oW_TblData == null || oW_TblData.Rows.Count == 0)
                                            {
                                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                cVB.tVB_DocNo = "";
                                                return;
                                            }
                                            // One row is accepted at once, and more than one fills
                                            // the grid for a second Accept.
                                            if (oW_TblData.Rows.Count == 1)
                                            {
                                                rtDocNo = oW_TblData.Rows[0].Field<string>("FTXshDocNo");
                                                // Passes the Tmp table first and the live table
                                                // second, the reverse of the order used on the tax
                                                // fallback, and the grid-pick withholding-tax branch
                                                // does the same.
                                                cWhTax.C_PRCbMoveDataWhTaxTable("TPSTWhTaxHDTmp", "TPSTWhTaxHD", rtDocNo);
                                                this.DialogResult = DialogResult.OK;
                                            }
                                            else
                                            {
                                                W_DATxLoadDataOnline();
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // When the download returns null, the typed text is
                                            // only stored in cVB.tVB_DocNo. No message is shown,
                                            // no DialogResult is set, and the dialog stays open.
                                            cVB.tVB_DocNo = otbDocument.Text;
                                        }
                                        break;
                                    case 8:
                                        oDB = new cDatabase();
                                        oW_TblData = new DataTable();
                                        oW_SyncDoc = new cSyncDoc();
                                        oReqQuo = new cmlReqQuotation();

                                        // The branch, item limit and date are always sent. The
                                        // customer code and the document number are added only
                                        // when they have a value.
                                        oReqQuo.ptBchCode = cVB.tVB_BchCode;
                                        oReqQuo.pnLimitItems = cVB.nVB_MaxData;
                                        oReqQuo.pdDocDate = odtDateOnline.Value;

                                        if (!string.IsNullOrEmpty(cVB.tVB_CstCode))
                                        {
                                            oReqQuo.ptCstCode = cVB.tVB_CstCode;
                                        }
                                        if (!string.IsNullOrEmpty(otbDocument.Text))
                                        {
                                            oReqQuo.ptDocNo = otbDocument.Text;
                                        }
                                        // ptStaNoRefWhTax is set to "1" on every quotation request
                                        // from this path.
                                        oReqQuo.ptStaNoRefWhTax = "1";

                                        if (oW_SyncDoc.C_DWNtQuotaion(oReqQuo) != null)
                                        {
                                            oSql.Clear();
                                            oSql.AppendLine("SELECT ");
                                            // The aliases match the grid's otbColDocNo column
                                            // name, and the single-row pick below reads that name
                                            // back.
                                            oSql.AppendLine("HD.FTXshDocNo AS otbColDocNo, HD.FDXshDocDate AS otbColDocDate");
                                            oSql.AppendLine("FROM TARTSqHDTmp HD ");
                                            // The Tmp query has no filter. Every downloaded
                                            // quotation row is a candidate: one is accepted, and
                                            // more than one fills the grid.
                                            oW_TblData = oDB.C_GEToDataQuery(oSql.ToString());

                                            if (oW_TblData == null || oW_TblData.Rows.Count == 0)
                                            {
                                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                cVB.tVB_DocNo = "";
                                                return;
                                            }
                                            if (oW_TblData.Rows.Count == 1)
                                            {
                                                rtDocNo = oW_TblData.Rows[0].Field<string>("otbColDocNo");
                                                DialogResult = DialogResult.OK;
                                                return;
                                            }
                                            W_DATxLoadDataOnline();
                                            return;
                                        }

                                        // Reached only when C_DWNtQuotaion returned null. It shows
                                        // not found and empties cVB.tVB_DocNo.
                                        new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                        cVB.tVB_DocNo = "";
                                        return;
                                }
                                break;

                            case "TARTSoHD":
                                // The order list is rebuilt on every press, so results from an
                                // earlier lookup are not kept.
                                aoW_OrdersByList = new List<cmlDataOrdersByList>();
                                oW_OrdersByList = new cmlDataOrdersByList();

                                cReferSO oReferSO = new cReferSO();
                                // Only mode 1 looks up orders. Other modes break out with nothing
                                // changed.
                                if (nW_Mode == 1)
                                {
                                    // The chosen date is passed as year-month-day text, together
                                    // with the customer code and the typed number.
                                    string ptDate = odtDateOnline.Value.ToString("yyyy-MM-dd");
                                    aoW_OrdersByList = oReferSO.C_GETaOrdersByList(cVB.tVB_CstCode, otbDocument.Text, ptDate);
                                    // Nothing is closed or picked on this path. With results, the
                                    // rows go into the grid through W_SETxInsertGride, and the
                                    // user then picks one with a second Accept.
                                    if (aoW_OrdersByList.Count <= 0) { }
                                    else
                                    {
                                        this.W_SETxInsertGride(this.tW_TableName, 1, this.aoW_OrdersByList);
                                    }
                                }
                                break;

                        }

                    }
                    #endregion One Row Get Data

                    #region Query Data
                    else if (nW_RowSelOnline >= ogdDocOnline.Rows.Count || nW_RowSelOnline < ogdDocOnline.Rows.Fixed)
                    {
                        return;
                    }
                    else
                    {
                        switch (tW_TableName)
                        {
                            case "TPSTTaxHD":

                                // Every grid-pick branch reads the document number from the
                                // otbColDocNo column of the selected row. That column must exist
                                // in the grid that W_DATxLoadDataOnline builds.
                                rtDocNo = ogdDocOnline.GetData(nW_RowSelOnline, ogdDocOnline.Cols["otbColDocNo"].Index).ToString();
                                oReqTax = new cmlReqTax();

                                oReqTax.ptXshDocNo = rtDocNo;
                                // The request names a single document, so the limit is 1. The doc
                                // type uses the same mode mapping as the typed-number path.
                                oReqTax.pnLimit = 1;
                                oReqTax.pdDocDate = odtDateOnline.Value;
                                oReqTax.pnDocType = (nW_Mode == 3 ? 4 : 5);
                                oReqTax.ptBchCode = cVB.tVB_BchCode;
                                oReqTax.ptAgnCode = cVB.tVB_AgnCode;

                                // The Tmp-to-live call runs only when C_DWNtTax returns exactly
                                // the selected number. Either way the dialog then closes with that
                                // number in rtDocNo.
                                if (oW_SyncDoc.C_DWNtTax(oReqTax) == rtDocNo)
                                {
                                    cTax.C_PRCbMoveDataTaxTable("TPSTTaxHDTmp", "TPSTTaxHD", rtDocNo);
                                }

                                this.DialogResult = DialogResult.OK;

                                break;
                            case "TPSTWhTaxHD":

                                rtDocNo = ogdDocOnline.GetData(nW_RowSelOnline, ogdDocOnline.Cols["otbColDocNo"].Index).ToString();
                                // The selected number is passed with the Tmp table first and the
                                // live table second, and the dialog then closes.
                                cWhTax.C_PRCbMoveDataWhTaxTable("TPSTWhTaxHDTmp", "TPSTWhTaxHD", rtDocNo);
                                this.DialogResult = DialogResult.OK;

                                break;

                            case "TARTSqHD":

                                // Quotation rows are returned as selected, with no further lookup.
                                rtDocNo = ogdDocOnline.GetData(nW_RowSelOnline, ogdDocOnline.Cols["otbColDocNo"].Index).ToString();

                                DialogResult = DialogResult.OK;

                                break;

                            case "TPSTSalHD":

                                rtDocNo = ogdDocOnline.GetData(nW_RowSelOnline, ogdDocOnline.Cols["otbColDocNo"].Index).ToString();
                                oTblData = new DataTable();

                                // Three sources are tried in order: API, Tmp table, then
                                // transaction table. The first one that returns rows supplies the
                                // checks below, and if all three are empty the user sees not
                                // found.
                                oTblData = cTax.C_GEToSalDocFrmAPI(rtDocNo);

                                if (oTblData == null || oTblData.Rows.Count == 0)
                                {
                                    //รายการไม่ถูกเรียกมาจาก API ให้ค้นหาจาก TableTmp
                                    oTblData = cTax.C_GEToSalDocFrmTmp(rtDocNo);
                                    if (oTblData == null || oTblData.Rows.Count == 0)
                                    {
                                        //รายการไม่ถูกเรียกมาจาก API ให้ค้นหาจาก Transaction
                                        oTblData = cTax.C_GEToSalDocFrmTrans(rtDocNo);
                                        if (oTblData == null || oTblData.Rows.Count == 0)
                                        {
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                            return;
                                        }
                                    }
                                }

                                // A bill that already carries a full-VAT document reference is
                                // refused with tMsgDocReferenced.
                                if (!string.IsNullOrEmpty(oTblData.Rows[0].Field<string>("FTXshDocVatFull")))
                                {
                                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDocReferenced"), 3);
                                    return;
                                }

                                //เช็ควันที่
                                if (oTblData.Rows[0].Field<string>("FDXshDocDate") != cVB.tVB_SaleDate)
                                {
                                    // The same date rule as the typed-number sale path: a bill
                                    // from another sale date needs a Yes answer and the
                                    // C_KBDxAlwTaxInvDiffDate permission, or rtDocNo is emptied.
                                    if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgTaxNotAlwDiffDate"), 1, "") == DialogResult.Yes)
                                    {
                                        if (!new cFunctionKeyboard().C_CHKbAllowFunction("TAX", "C_KBDxAlwTaxInvDiffDate", ""))
                                        {
                                            rtDocNo = "";
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        rtDocNo = "";
                                        return;
                                    }
                                }

                                // Reported as "3" here. The same checks on the second tab report
                                // "1".
                                rtStaGetDoc = "3";

                                DialogResult = DialogResult.OK;

                                break;
                            case "TARTRcvDepositHD":

                                rtDocNo = ogdDocOnline.GetData(nW_RowSelOnline, ogdDocOnline.Cols["otbColDocNo"].Index).ToString();

                                // The selected deposit is accepted only when C_GEToRcvDepositDoc
                                // returns at least one row for it. Its remaining amount is not
                                // checked on this path.
                                oTblData = cRcvPayment.C_GEToRcvDepositDoc(rtDocNo);
                                if (oTblData == null || oTblData.Rows.Count == 0)
                                {
                                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                    return;
                                }

                                rtStaGetDoc = "3";
                                DialogResult = DialogResult.OK;
                                break;

                            case "TARTSpHD":

                                // Payment rows are accepted as selected, with rtStaGetDoc "3".
                                rtDocNo = ogdDocOnline.GetData(nW_RowSelOnline, ogdDocOnline.Cols["otbColDocNo"].Index).ToString();
                                rtStaGetDoc = "3";
                                DialogResult = DialogResult.OK;

                                break;
                            case "TARTSoHD":
                                cReferSO oReferSO = new cReferSO();
                                if (nW_Mode == 1)
                                {
                                    // The table name is assigned through the cReferSO class before
                                    // C_GETxOrdersByDoc runs, so it stays set for later cReferSO
                                    // work too.
                                    cReferSO.tC_TblSOHD = "TARTSoDTTmp";
                                    rtDocNo = ogdDocOnline.GetData(nW_RowSelOnline, ogdDocOnline.Cols["otbColDocNo"].Index).ToString();
                                    cVB.tVB_RefDocNo = rtDocNo;
                                    // The selected number is first stored in cVB.tVB_RefDocNo. The
                                    // check below then reads the header list that this call leaves
                                    // in cVB.oVB_ReferSO.
                                    oReferSO.C_GETxOrdersByDoc(cVB.tVB_RefDocNo);

                                    //ตรวจสอบสถานะ ว่ารอรับสินค้า หรือยัง
                                    if (cVB.oVB_ReferSO != null && cVB.oVB_ReferSO.aoTARTSoHD != null && cVB.oVB_ReferSO.aoTARTSoHD.Count > 0 && cVB.oVB_ReferSO.aoTARTSoHD[0].rtXshStaPrcDoc != "7")
                                    {
                                        // The pick is refused when the first header's
                                        // rtXshStaPrcDoc is anything other than "7". When no
                                        // header list came back, the check is skipped and the
                                        // order is accepted.
                                        oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgSONoPL"), 3);
                                        return;
                                    }
                                }
                                // Modes other than 1 accept the selection without any lookup.
                                // rtDocNo then keeps whatever value it already held.
                                DialogResult = DialogResult.OK;
                                break;

                        }
                    }
                    #endregion
                }
                else
                {
                    //GET
                    #region One Row Get Data
                    if (nW_RowSelect >= ogdTable.Rows.Fixed && nW_RowSelect < ogdTable.Rows.Count)
                    {
                        // The second tab needs a row inside the data range of ogdTable. Otherwise
                        // nothing happens and the dialog stays open.
                        switch (tW_TableName)
                        {
                            case "TPSTTaxHD":

                                // Every branch on this tab reads the document number from the
                                // otbColDocNo column of the selected ogdTable row.
                                rtDocNo = ogdTable.GetData(nW_RowSelect, ogdTable.Cols["otbColDocNo"].Index).ToString();

                                rtStaGetDoc = "1";

                                // The tax Tmp data is cleared first. Then C_PRCbMoveDataTaxTable
                                // is called with the live table first and the Tmp table second for
                                // the selected number.
                                new cTax().C_PRCbSetClearTaxTmp("");
                                cTax.C_PRCbMoveDataTaxTable("TPSTTaxHD", "TPSTTaxHDTmp", rtDocNo);
                                DialogResult = DialogResult.OK;


                                break;
                            case "TPSTWhTaxHD":

                                rtDocNo = ogdTable.GetData(nW_RowSelect, ogdTable.Cols["otbColDocNo"].Index).ToString();
                                DialogResult = DialogResult.OK;


                                break;
                            case "TARTSqHD":
                                rtDocNo = ogdTable.GetData(nW_RowSelect, ogdTable.Cols["otbColDocNo"].Index).ToString();
                                DialogResult = DialogResult.OK;
                                break;
                            case "TPSTSalHD":

                                // Only modes 4 and 5 handle sale rows on this tab, and both run
                                // the same checks. Other modes leave the dialog open.
                                switch (nW_Mode)
                                {
                                    case 4: //Down Sale

                                        rtDocNo = ogdTable.GetData(nW_RowSelect, ogdTable.Cols["otbColDocNo"].Index).ToString();
                                        oTblData = new DataTable();

                                        //บิล POS
                                        oTblData = cTax.C_GEToSalDocFrmTmp(rtDocNo);
                                        if (oTblData == null || oTblData.Rows.Count == 0)
                                        {
                                            //รายการไม่ถูกเรียกมาจาก API ให้ค้นหาจาก Transaction-----เอามาตั้ง Tmp
                                            oTblData = cTax.C_GEToSalDocFrmTrans(rtDocNo);
                                            if (oTblData == null || oTblData.Rows.Count == 0)
                                            {
                                                // rtDocNo is emptied before the message, so a failed
                                                // pick leaves no number behind for the caller.
                                                rtDocNo = "";
                                                oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                return;
                                            }
                                        }

                                        // An existing full-VAT reference also empties rtDocNo
                                        // before the tMsgDocReferenced message.
                                        if (!string.IsNullOrEmpty(oTblData.Rows[0].Field<string>("FTXshDocVatFull")))
                                        {
                                            rtDocNo = "";
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDocReferenced"), 3);
                                            return;
                                        }
                                        //เช็ควันที่
                                        if (oTblData.Rows[0].Field<string>("FDXshDocDate") != cVB.tVB_SaleDate)
                                        {
                                            if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgTaxNotAlwDiffDate"), 1, "") == DialogResult.Yes)
                                            {
                                                if (!new cFunctionKeyboard().C_CHKbAllowFunction("TAX", "C_KBDxAlwTaxInvDiffDate", ""))
                                                {
                                                    rtDocNo = "";
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                rtDocNo = "";
                                                return;
                                            }
                                        }

                                        // Bills picked on this tab are reported with rtStaGetDoc
                                        // "1".
                                        rtStaGetDoc = "1";
                                        DialogResult = DialogResult.OK;

                                        break;
                                    case 5: //>100,000

                                        rtDocNo = ogdTable.GetData(nW_RowSelect, ogdTable.Cols["otbColDocNo"].Index).ToString();
                                        oTblData = new DataTable();

                                        //บิล POS
                                        oTblData = cTax.C_GEToSalDocFrmTmp(rtDocNo);
                                        if (oTblData == null || oTblData.Rows.Count == 0)
                                        {
                                            //รายการไม่ถูกเรียกมาจาก API ให้ค้นหาจาก Transaction-----เอามาตั้ง Tmp
                                            oTblData = cTax.C_GEToSalDocFrmTrans(rtDocNo);
                                            if (oTblData == null || oTblData.Rows.Count == 0)
                                            {
                                                rtDocNo = "";
                                                oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDataNotFound"), 3);
                                                return;
                                            }
                                        }

                                        if (!string.IsNullOrEmpty(oTblData.Rows[0].Field<string>("FTXshDocVatFull")))
                                        {
                                            rtDocNo = "";
                                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgDocReferenced"), 3);
                                            return;
                                        }
                                        //เช็ควันที่
                                        if (oTblData.Rows[0].Field<string>("FDXshDocDate") != cVB.tVB_SaleDate)
                                        {
                                            if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgTaxNotAlwDiffDate"), 1, "") == DialogResult.Yes)
                                            {
                                                if (!new cFunctionKeyboard().C_CHKbAllowFunction("TAX", "C_KBDxAlwTaxInvDiffDate", ""))
                                                {
                                                    rtDocNo = "";
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                rtDocNo = "";
                                                return;
                                            }
                                        }

                                        rtStaGetDoc = "1";
                                        DialogResult = DialogResult.OK;

                                        break;
                                }
                                break;
                            case "TARTRcvDepositHD":

                                // Deposit and payment rows on this tab are accepted as selected,
                                // with rtStaGetDoc "1" and no further lookup.
                                rtStaGetDoc = "1";
                                rtDocNo = ogdTable.GetData(nW_RowSelect, ogdTable.Cols["otbColDocNo"].Index).ToString();
                                DialogResult = DialogResult.OK;

                                break;

                            case "TARTSpHD":

                                rtStaGetDoc = "1";
                                rtDocNo = ogdTable.GetData(nW_RowSelect, ogdTable.Cols["otbColDocNo"].Index).ToString();
                                DialogResult = DialogResult.OK;
                                break;
                        }
                    }
                    #endregion 
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged, together with its message. The user sees no error,
                // and DialogResult keeps whatever value was assigned before the throw.
                new cLog().C_WRTxLog("wBwsDoc", "ocmAccept_Click : " + ex.Message, true);
            }
            finally
            {
                // Finally also runs after every early return, so the box is empty after any
                // Accept. After a grid fill, the next Accept therefore depends on the selected
                // grid row rather than on a typed number.
                otbDocument.Text = "";
                oSql = null;
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
