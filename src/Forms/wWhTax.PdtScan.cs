/*
 * Handles the product grid, the attachment grid and several input controls of the wWhTax form, all
 * as members of one partial class. A scan typed into otbPdtScan resolves through cPdt.C_GETaPdt:
 * one match becomes a cmlPdtOrder passed to W_ADDbPdtToOrder, and several matches open a search
 * popup whose result goes through the same method. Each added row then triggers W_SETxColGrid,
 * W_DATxSummaryAmount and W_CHKxOptionPost, in that order. Attachments are listed from TCNMFleObj
 * into ogdDataAttach, and a double-click downloads the selected file. Shared state is form fields
 * such as oW_Resource, oW_SP, cW_SetQty and tW_DocRefFile, plus cVB globals.
 */
using TeldeVan.Class;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Other;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Forms
{
    public partial class wWhTax : Form
    {
        /// <summary>
        /// Looks up one sub-district code and its name in the current cVB.nVB_Language. It returns
        /// whatever C_GETaDataQuery yields, and on any exception it logs and returns an empty list
        /// rather than null.
        /// </summary>
        private List<cmlSearch> W_GETaSubDistrict(string ptSudCode)
        {
            try
            {
                cDatabase oDB = new cDatabase();

                StringBuilder oSql = new StringBuilder();
                List<cmlSearch> aoDatarResult = new List<cmlSearch>();
                oSql.Clear();
                oSql.AppendLine("SELECT DISTINCT SDST.FTSudCode AS tCode ");
                // With no name row in the chosen language, the LEFT JOIN yields NULL, and ISNULL
                // turns it into an empty name, so the code still comes back.
                oSql.AppendLine(", ISNULL(SDSTL.FTSudName,'') AS tName ");
                oSql.AppendLine("FROM TCNMSubDistrict SDST WITH(NOLOCK) ");
                // The language filter sits in the ON clause rather than in WHERE, so a code with
                // no translated row is kept instead of dropped.
                oSql.AppendLine("LEFT JOIN TCNMSubDistrict_L SDSTL WITH(NOLOCK) ON ");
                oSql.AppendLine(string.Format("\t  SDST.FTSudCode = SDSTL.FTSudCode AND SDSTL.FNLngID = {0} ", cVB.nVB_Language));
                // A null code is treated as an empty string, and single quotes are doubled so a
                // value like O'Neil stays inside the SQL literal.
                oSql.AppendLine(" WHERE SDST.FTSudCode = '" + (ptSudCode ?? "").Replace("'", "''") + "' ");
                return oDB.C_GETaDataQuery<cmlSearch>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaSubDistrict" + oEx.Message, true);
            }
            return new List<cmlSearch>();
        }

        #region Gateway F  Grid

        private void ogdDataPdt_Resize(object sender, EventArgs e)
        {
            try
            {
                // The column layout is reapplied on every resize; the grid is resized inside
                // InitializeComponent, before W_SETxText loads the captions.
                if (oW_Resource == null) return;
                // Re-applies the column layout at every size change, so column widths that depend
                // on the grid width follow the new size.
                W_SETxColGrid(ogdDataPdt);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_Resize" + oEx.Message, true);
            }
        }

        #endregion

        #region Functionality
        /// <summary>
        /// Reads one temporary line from TARTSqDTTmp by document number, sequence number, and
        /// product code or barcode. The single roDataPdtSq object is refilled for every row and
        /// added once after the loop. The list therefore holds at most one entry, carrying the last
        /// row's values. It is empty when nothing matches and null when an exception is caught.
        /// </summary>
        private List<cmlTARTSqDTTmp> W_GEToPdtSq(string ptDocNo, string ptPdtCode, string ptBarCode, string ptSeqNo)
        {
            cmlTARTSqDTTmp roDataPdtSq = new cmlTARTSqDTTmp();
            List<cmlTARTSqDTTmp> aroDataPdtSq = new List<cmlTARTSqDTTmp>();
            StringBuilder roSql;
            cDatabase roDB;
            DataTable raoPdtSq;

            try
            {
                roDataPdtSq = new cmlTARTSqDTTmp();
                aroDataPdtSq = new List<cmlTARTSqDTTmp>();
                roSql = new StringBuilder();
                roDB = new cDatabase();
                raoPdtSq = new DataTable();

                roSql.Clear();
                roSql.AppendLine("SELECT DISTINCT ");
                // ISNULL makes missing amounts 0, so Convert.ToDecimal on their text does not get
                // an empty string. FCXsdVatRate is not wrapped, so a NULL rate throws, and the
                // method returns null.
                roSql.AppendLine("FTXsdBarCode, FTPunCode, FTPunName, ISNULL(FCXsdFactor, 0) AS FCXsdFactor");
                roSql.AppendLine(", ISNULL(FCXsdQty, 0) AS FCXsdQty, ISNULL(FCXsdQtyAll, 0) AS FCXsdQtyAll");
                roSql.AppendLine(", FTXsdVatType, FTVatCode, FCXsdVatRate, FTXsdSaleType, ISNULL(FCXsdSetPrice, 0) AS FCXsdSetPrice");
                roSql.AppendLine(", ISNULL(FCXsdVat, 0) AS FCXsdVat, ISNULL(FCXsdVatable, 0) AS FCXsdVatable");
                roSql.AppendLine("FROM TARTSqDTTmp");
                roSql.AppendLine("WHERE");
                roSql.AppendLine("FTXshDocNo = '" + (ptDocNo ?? "").Replace("'", "''") + "'");
                roSql.AppendLine("AND FNXsdSeqNo = '" + (ptSeqNo ?? "").Replace("'", "''") + "'");
                // The line matches when either the product code or the barcode equals the given
                // value, so callers can supply just one of them.
                roSql.AppendLine("AND(FTPdtCode = '" + (ptPdtCode ?? "").Replace("'", "''") + "' OR FTXsdBarCode = '" + (ptBarCode ?? "").Replace("'", "''") + "')");

                raoPdtSq = roDB.C_GEToDataQuery(roSql.ToString());

                if (raoPdtSq != null && raoPdtSq.Rows.Count > 0)
                {
                    for (int i = 0; i < raoPdtSq.Rows.Count; i++)
                    {
                        roDataPdtSq.FTXsdBarCode = raoPdtSq.Rows[i]["FTXsdBarCode"].ToString();
                        roDataPdtSq.FTPunCode = raoPdtSq.Rows[i]["FTPunCode"].ToString();
                        roDataPdtSq.FTPunName = raoPdtSq.Rows[i]["FTPunName"].ToString();
                        // Each decimal is parsed from its text form, so parsing follows the
                        // current culture's number format.
                        roDataPdtSq.FCXsdFactor = Convert.ToDecimal(raoPdtSq.Rows[i]["FCXsdFactor"].ToString());
                        roDataPdtSq.FCXsdQty = Convert.ToDecimal(raoPdtSq.Rows[i]["FCXsdQty"].ToString());
                        roDataPdtSq.FCXsdQtyAll = Convert.ToDecimal(raoPdtSq.Rows[i]["FCXsdQtyAll"].ToString());
                        roDataPdtSq.FTXsdVatType = raoPdtSq.Rows[i]["FTXsdVatType"].ToString();
                        roDataPdtSq.FTVatCode = raoPdtSq.Rows[i]["FTVatCode"].ToString();
                        roDataPdtSq.FCXsdVatRate = Convert.ToDecimal(raoPdtSq.Rows[i]["FCXsdVatRate"].ToString());
                        roDataPdtSq.FTXsdSaleType = raoPdtSq.Rows[i]["FTXsdSaleType"].ToString();
                        roDataPdtSq.FCXsdSetPrice = Convert.ToDecimal(raoPdtSq.Rows[i]["FCXsdSetPrice"].ToString());
                        roDataPdtSq.FCXsdVat = Convert.ToDecimal(raoPdtSq.Rows[i]["FCXsdVat"].ToString());
                        roDataPdtSq.FCXsdVatable = Convert.ToDecimal(raoPdtSq.Rows[i]["FCXsdVatable"].ToString());
                    }

                    aroDataPdtSq.Add(roDataPdtSq);
                }

                return aroDataPdtSq;
            }
            catch (Exception oExcep)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GEToPdtSq : " + oExcep.Message, true);
            }
            finally
            {
                // These assignments only clear locals. The list chosen by the return statement
                // above is still handed back to the caller.
                roDataPdtSq = null;
                roDataPdtSq = null;
                roSql = null;
                roDB = null;
                raoPdtSq = null;
            }
            // Reached only after an exception, so callers must handle null as well as an empty
            // list.
            return null;
        }

        // W_SETxShowAttachFile
        private void W_SETxShowAttachFile()
        {
            // Fills ogdDataAttach with the files stored for the document in otbDocNo, under the
            // current branch and table TPSTTaxHD, ordered by sequence. The SQL aliases equal the
            // grid column names, so binding lands each value in the right named column.
            cDatabase oDatabase = new cDatabase();
            StringBuilder tSql = new StringBuilder();
            DataTable tDatatable = new DataTable();

            try
            {
                tSql.Clear();
                tSql.AppendLine("SELECT FNFleSeq AS otbColFileSeq, FTFleName AS otbColFileName ");
                // The constant empty ocmColFileDel column exists only so the bound grid has a
                // column by that name to hide. FTFleObj is kept as a hidden column so the download
                // can check it.
                tSql.AppendLine(", '' AS ocmColFileDel, FTFleObj AS otbColFilePath");
                tSql.AppendLine("FROM TCNMFleObj WITH(NOLOCK) ");
                tSql.AppendLine("WHERE FTFleRefID1 = '" + otbDocNo.Text.Replace("'", "''") + "' ");
                tSql.AppendLine("AND FTFleRefID2 = '" + cVB.tVB_BchCode + "' ");
                tSql.AppendLine("AND FTFleRefTable = 'TPSTTaxHD' ");
                tSql.AppendLine("ORDER BY FNFleSeq ASC ");

                tDatatable = oDatabase.C_GEToDataQuery(tSql.ToString());

                // The grid is enabled even when the query returns null, in which case the previous
                // DataSource stays in place.
                ogdDataAttach.Enabled = true;

                if (tDatatable != null)
                {
                    ogdDataAttach.DataSource = tDatatable;
                    // The layout is applied before the fixed widths below, so the 15% width and
                    // the hidden columns win over whatever W_SETxColGrid sets.
                    W_SETxColGrid(ogdDataAttach);

                    ogdDataAttach.ExtendLastCol = true;
                    // Sizes the sequence column from the grid width: a 400-pixel grid gives
                    // (int)(400 * 0.15) = 60 pixels, and ExtendLastCol gives the rest to the last
                    // visible column.
                    ogdDataAttach.Cols["otbColFileSeq"].Width = (int)(ogdDataAttach.Width * 0.15M);
                    ogdDataAttach.Cols["ocmColFileDel"].Visible = false;
                    ogdDataAttach.Cols["otbColFilePath"].Visible = false;
                }
            }
            catch (Exception oExcep)
            {
                new cLog().C_WRTxLog("wWhTax", "W_SETxShowAttachFile " + oExcep.Message, true);
            }
            finally
            {
                oDatabase = null;
                tSql = null;
            }
        }

        /// <summary>
        /// Downloads the attachment in the selected row of opGD. It re-reads the file row from
        /// TCNMFleObj using tW_DocRefFile and the row's sequence. It continues only when the stored
        /// FTFleObj equals the hidden path cell, then asks for a save path and writes the bytes
        /// fetched from FTFleObj. A mismatch, an empty result or a cancelled dialog ends without a
        /// message.
        /// </summary>
        private void W_PRCxLoadFileAttach(C1FlexGrid opGD)
        {
            int nSel = 0;
            string tPath = "";
            string tObj = "";
            string tFleType = "";
            string tFleName = "";
            string tDataFile = "";
            byte[] bytData = null;

            StringBuilder tSql = new StringBuilder();
            cDatabase roDatabase = new cDatabase();
            DataTable raoDT = new DataTable();

            try
            {
                // With only fixed header rows there is no data row to read, and RowSel would point
                // at a header.
                if (opGD.Rows.Count == opGD.Rows.Fixed)
                {
                    return;
                }

                nSel = opGD.RowSel;
                // A null path cell makes ToString throw, and the catch below logs it.
                tDataFile = opGD.GetData(nSel, "otbColFilePath").ToString();

                tSql.Clear();
                tSql.AppendLine("SELECT DISTINCT FTFleObj,FTFleType,FTFleName FROM TCNMFleObj");
                // The sequence shown in the selected grid row is used as FNFleSeq, and the lookup
                // is keyed on tW_DocRefFile rather than the document number text box.
                tSql.AppendLine(string.Format("WHERE FTFleRefID1 = '{0}'  AND FNFleSeq = '{1}' ", (tW_DocRefFile ?? "").Replace("'", "''"), Convert.ToString(opGD.GetData(nSel, "otbColFileSeq")).Replace("'", "''")));

                raoDT = roDatabase.C_GEToDataQuery(tSql.ToString());

                // The hidden path must equal the database value, so a row whose sequence now maps
                // to a different file is not downloaded.
                if (raoDT != null && raoDT.Rows.Count >= 1 && tW_DocRefFile != null && tDataFile == raoDT.Rows[0]["FTFleObj"].ToString())
                {
                    tFleType = raoDT.Rows[0]["FTFleType"].ToString();
                    tObj = raoDT.Rows[0]["FTFleObj"].ToString();
                    tFleName = raoDT.Rows[0]["FTFleName"].ToString();

                    //download file and save it to the selected path
                    using (SaveFileDialog oSave = new SaveFileDialog())
                    {
                        oSave.Filter = "files (*.*)|*.*";
                        oSave.Title = cVB.oVB_GBResource.GetString("tDoc");
                        // Proposes the stored name joined to the stored type, for example
                        // "invoice" and "pdf" give "invoice.pdf".
                        oSave.FileName = tFleName + "." + tFleType;
                        if (oSave.ShowDialog() == DialogResult.OK)
                        {
                            tPath = oSave.FileName;
                            using (WebClient client = new WebClient())
                            {
                                // FTFleObj is used as the address for WebClient.DownloadData,
                                // which loads the whole file into memory and blocks until the
                                // transfer ends.
                                bytData = client.DownloadData(tObj);
                            }
                            // WriteAllBytes creates the file or replaces an existing one at the
                            // chosen path. The success message follows only after the write
                            // returns.
                            File.WriteAllBytes(tPath, bytData);
                            new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMstSaveSuccess"), 1);
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_PRCxLoadFileAttach : " + oEx.Message, true);
            }
        }

        private void ogdDataAttach_DoubleClick(object sender, EventArgs e)
        {

        }

        private void ogdDataAttach_DoubleClick_1(object sender, EventArgs e)
        {
            try
            {
                // Routes a double-click on the attachment grid to the download for the selected
                // row.
                W_PRCxLoadFileAttach(ogdDataAttach);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataAttach_DoubleClick_1 : " + oEx.Message, true);
            }
        }

        //W_SETxObject
        private void W_SETxObject(string ptStaDoc = "")
        {
            // Sets the approve button and scan box from a document status code: "1" and "3"
            // disable both, and "2" enables both. Any other value, including the default empty
            // string, leaves the controls unchanged and only sets cVB.bVB_StaDoc to true.
            try
            {
                switch (ptStaDoc)
                {
                    case "1": //Non-Use
                        {
                            ocmApprove.Enabled = false;
                            otbPdtScan.Enabled = false;

                            break;
                        }
                    case "2": //Use
                        {
                            ocmApprove.Enabled = true;
                            otbPdtScan.Enabled = true;

                            break;
                        }
                    case "3": //Cancel
                        {
                            ocmApprove.Enabled = false;
                            otbPdtScan.Enabled = false;

                            break;
                        }
                    default:
                        {
                            cVB.bVB_StaDoc = true;
                            break;
                        }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_SETxObject : " + oEx.Message, true);
            }
        }

        //otbTotalVatable_KeyDown
        private void otbTotalVatable_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter recomputes the totals via W_DATxChangeSummary, so typing in the box
                // alone does not change the summary.
                if (e.KeyCode == Keys.Return)
                {
                    W_DATxChangeSummary();
                }
            }
            catch (Exception oex)
            {
                new cLog().C_WRTxLog("wWhTax", "otbTotalVatable_KeyDown : " + oex.Message, true);
            }
        }

        private void otbTotalWhtAmt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs W_DATxWhTaxSummary, which is a different summary routine from the one
                // behind the vatable total box.
                if (e.KeyCode == Keys.Return)
                {
                    W_DATxWhTaxSummary();
                }
            }
            catch (Exception oex)
            {
                new cLog().C_WRTxLog("wWhTax", "otbTotalWhtAmt_KeyDown : " + oex.Message, true);
            }
        }

        private void ocbBsnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each change of business type re-evaluates whether the HQ option and branch code
                // may be edited.
                W_CHKxOptionPost(1);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocbBsnType_SelectedIndexChanged : " + oEx.Message, true);
            }
        }

        //W_CHKxOptionPost
        private void W_CHKxOptionPost(int pnMode)
        {
            // Acts only when cVB.tVB_KbdScreen is "WHTTAX" and pnMode is 1. It compares the
            // selected business-type text with the resource string tJuristic. A match enables the
            // HQ combo and branch code box. Otherwise it disables them, resets the combo to its
            // first item and clears the branch code, so no stale branch is kept.
            string tArea = "";

            try
            {
                if (cVB.tVB_KbdScreen == "WHTTAX" && pnMode == 1)
                {
                    // A null SelectedItem throws here, and the catch logs it. The text comparison
                    // only works if the combo items come from the same resource set as tJuristic.
                    string tType = ocbBsnType.SelectedItem.ToString();
                    tArea = oW_Resource.GetString("tJuristic");

                    if (tType == tArea)
                    {
                        ocbStaHQ.Enabled = true;
                        otbBchCode.Enabled = true;
                    }
                    else
                    {
                        ocbStaHQ.Enabled = false;
                        otbBchCode.Enabled = false;

                        if (ocbStaHQ.Items.Count > 0)
                        {
                            ocbStaHQ.SelectedIndex = 0;
                        }

                        otbBchCode.Clear();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocbBsnType_SelectedIndexChanged : " + oEx.Message, true);
            }
            finally
            {
                tArea = "";
            }
        }

        #region Short Control

        //ogdDataPdt_KeyPressEdit
        private void ogdDataPdt_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            try
            {
                // Rejects events whose row or column falls outside the data area, so the column
                // lookup below cannot index out of range.
                if (e.Row < ogdDataPdt.Rows.Fixed || e.Row >= ogdDataPdt.Rows.Count)
                {
                    return;
                }
                if (e.Col < ogdDataPdt.Cols.Fixed || e.Col >= ogdDataPdt.Cols.Count)
                {
                    return;
                }

                switch (ogdDataPdt.Cols[e.Col].Name)
                {
                    // Only the rate and amount columns are filtered; the key is checked against
                    // the current editor text, and SP_CHKxAsciiNumberic gets e by reference so it
                    // can reject the key.
                    case "ocbColPdtWhRte":
                    case "otbColPdtWhtAmt":
                        cSP.SP_CHKxAsciiNumberic(ogdDataPdt.Editor.Text, ref e);
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_KeyPressEdit : " + oEx.Message, true);
            }
        }

        private void otbTotalVatable_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // A sender that is not a TextBox becomes null through the as-cast, and the
                // resulting exception is logged. The same applies to the two handlers below.
                cSP.SP_CHKxAsciiNumberic((sender as TextBox).Text, ref e);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_KeyPressEdit : " + oEx.Message, true);
            }
        }

        private void otbTotalVat_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                cSP.SP_CHKxAsciiNumberic((sender as TextBox).Text, ref e);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_KeyPressEdit : " + oEx.Message, true);
            }
        }

        private void otbTotalWhtAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                cSP.SP_CHKxAsciiNumberic((sender as TextBox).Text, ref e);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ogdDataPdt_KeyPressEdit : " + oEx.Message, true);
            }
        }
        #endregion Short Control

        private void otbPdtScan_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Blank or whitespace-only text is ignored before the key is checked, so Enter on
                // an empty box does nothing.
                if (string.IsNullOrEmpty(otbPdtScan.Text.Trim()))
                {
                    return;
                }

                if (e.KeyCode == Keys.Return)
                {
                    W_PRCxScan();
                }
            }
            catch (Exception oExcep)
            {
                new cLog().C_WRTxLog("wWhTax", "otbPdtScan_KeyPress : " + oExcep.Message, true);
            }
        }

        #region Scan

        /// <summary>
        /// Func : Process scanned product
        /// </summary>
        public void W_PRCxScan()
        {
            List<cmlPdtDetail> pdtDetail;
            cmlPdtOrder orderItem;
            string tPdtScan = "";
            string tPdtGrpType = "";
            try
            {
                // Search mode 0 queries by product ("1") and mode 1 by barcode ("2"). Any other
                // index, such as -1 with nothing selected, leaves the type empty when passed to
                // C_GETaPdt.
                switch (ocbSchPdtBy.SelectedIndex)
                {
                    case 0: //product
                        {
                            tPdtGrpType = "1";
                            break;
                        }
                    case 1: //barcode
                        {
                            tPdtGrpType = "2";
                            break;
                        }
                }

                pdtDetail = new cPdt().C_GETaPdt(otbPdtScan.Text, tPdtGrpType);

                // Keeps the scanned text before the box is cleared, because the multi-match search
                // below still needs it.
                tPdtScan = otbPdtScan.Text;

                otbPdtScan.Clear();
                // Exactly one hit is added directly, several open the search popup with the
                // scanned text and cW_SetQty, and none shows tMsgNotFoundPdt.
                if (pdtDetail.Count == 1)
                {
                    //item price off
                    cmlPdtPriceOff oPDtoff = new cPdt().C_GEToPriceOff(pdtDetail[0].tPdtCode, pdtDetail[0].tPunCode);
                    if (oPDtoff != null)
                    {
                        // The after-discount price replaces the product price only when cPriDiff
                        // is non-zero. A null result or a zero difference keeps the original
                        // price.
                        if (oPDtoff.cPriDiff != 0)
                        {
                            pdtDetail[0].cPdtPrice = oPDtoff.cAfPriOff;
                        }
                    }



                    orderItem = new cmlPdtOrder();
                    orderItem.cFactor = pdtDetail[0].cUnitFactor;
                    // The quantity comes from the form's cW_SetQty. A 0 there is turned into 1
                    // later by W_ADDbPdtToOrder.
                    orderItem.cQty = cW_SetQty;
                    orderItem.tBarcode = pdtDetail[0].tBarcode;
                    orderItem.tPdtCode = pdtDetail[0].tPdtCode;
                    orderItem.tPdtName = pdtDetail[0].tPdtName;
                    orderItem.tUnit = pdtDetail[0].tUnitName;
                    orderItem.tStaPdt = "1";
                    orderItem.tPgpChain = pdtDetail[0].tPgpChain;
                    orderItem.tStkControl = pdtDetail[0].tStkControl;
                    orderItem.cPdtVatRate = pdtDetail[0].cPdtVatRate;
                    // Sale price and set price both receive the same, possibly reduced, price.
                    orderItem.cSalePrice = pdtDetail[0].cPdtPrice;
                    orderItem.cSetPrice = pdtDetail[0].cPdtPrice;
                    orderItem.tPdtStaVat = pdtDetail[0].tPdtStaVat;
                    orderItem.tRemark = pdtDetail[0].tRemark;
                    orderItem.tStaAlwDis = pdtDetail[0].tStaAlwDis;
                    orderItem.tPunCode = pdtDetail[0].tPunCode;
                    orderItem.tVatCode = pdtDetail[0].tVatCode;
                    orderItem.tPdtStaSet = pdtDetail[0].tPdtStaSet;
                    orderItem.tPdtSetOrSN = pdtDetail[0].tPdtSetOrSN;
                    W_ADDbPdtToOrder(orderItem);
                }
                else if (pdtDetail.Count > 1)
                {
                    W_SCHxSearchPdt(tPdtGrpType, tPdtScan, cW_SetQty);
                }
                else
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgNotFoundPdt"), 3);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_SCHxSearchPdt : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Search data by condition
        /// </summary>
        /// <param name="ptPdtGrpType"> 1 = pdt/2 = barcode</param>
        public void W_SCHxSearchPdt(string ptPdtGrpType, string ptValue = "", decimal pcSetQty = 1)
        {
            try
            {
                // Shows the search popup modally and, on OK, adds cVB.oVB_PdtOrder. That global is
                // what this code reads as the chosen product, so it must hold the selection when
                // the dialog closes.
                Cursor = Cursors.WaitCursor;
                Popup.wSale.wSearchPdt ofrmSearch = new Popup.wSale.wSearchPdt(ptValue, pcSetQty, 1);
                if (ofrmSearch.ShowDialog() == DialogResult.OK)
                {
                    W_ADDbPdtToOrder(cVB.oVB_PdtOrder);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_SCHxSearchPdt : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Func : Add product data in Grid order
        /// Para : cmlPdtOrder
        /// </summary>
        //W_ADDbPdtToOrder
        public void W_ADDbPdtToOrder(cmlPdtOrder poPdt)
        {
            try
            {
                // A null order is ignored, and a zero quantity becomes 1 before the row is
                // written.
                if (poPdt == null)
                {
                    return;
                }

                if (poPdt.cQty == 0)
                {
                    poPdt.cQty = 1;
                }

                // The new row is always appended, so Rows.Count - 1 below is its index.
                ogdDataPdt.Rows.Add();

                // The sequence is the number of data rows after the append: with 1 fixed row and 3
                // data rows, Count is 4, giving "3". otbColPdtSqSeqNo receives the same number.
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSeq", (ogdDataPdt.Rows.Count - ogdDataPdt.Rows.Fixed).ToString());
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtCode", poPdt.tPdtCode);
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtBar", poPdt.tBarcode);
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtName", poPdt.tPdtName);
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocbColPdtType", poPdt.tUnit);
                // Every new row starts with the global rate cVB.cVB_WhTaxValue, formatted by
                // SP_SETtDecShwSve with cVB.nVB_DecShow decimals, as are the amounts below.
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocbColPdtWhRte", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(cVB.cVB_WhTaxValue), cVB.nVB_DecShow));
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtTotalAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(poPdt.cSalePrice), cVB.nVB_DecShow));
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtRemark", poPdt.tRemark);
                // Fills the amount column from the sale price, passed through
                // cExtensionMethods.SP_PRCnParseInt with 0 before formatting.
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtWhtAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(cExtensionMethods.SP_PRCnParseInt(Convert.ToDecimal(poPdt.cSalePrice), 0)), cVB.nVB_DecShow));
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocmColPdtDel", Properties.Resources.DeleteB_32);
                // A product with no VAT status is stored as "2".
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtStaVat", string.IsNullOrEmpty(poPdt.tPdtStaVat) ? "2" : poPdt.tPdtStaVat);
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtVatRate", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(poPdt.cPdtVatRate), cVB.nVB_DecShow));
                ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSqSeqNo", (ogdDataPdt.Rows.Count - ogdDataPdt.Rows.Fixed).ToString());

                // After each row is added, the layout, the summary amounts and the HQ/branch
                // options are refreshed in this order, so totals include the new row.
                W_SETxColGrid(ogdDataPdt);

                W_DATxSummaryAmount();

                W_CHKxOptionPost(1);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_ADDbPdtToOrder : " + oEx.Message, true);
            }
        }
        #endregion Scan
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // With disposing true, the designer components container is released first;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
