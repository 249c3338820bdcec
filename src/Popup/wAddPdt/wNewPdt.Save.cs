/*
 * Loads one product into this edit form, stages a product search result into temporary tables,
 * resets the form for a new entry, and handles a few keys and the save-and-continue button.
 * W_GETxGetDataPdt reads state that must already be set (nW_PdtID, nW_FlagEditPdt,
 * tW_FlagChkOnline, tW_PdtCode), picks one of three product sources from it, and fills the text
 * boxes, check boxes, colour swatches and picture from the first returned row.
 * W_PRCbInsertData2Tmp recreates eight temporary tables and bulk-copies the search result into
 * them under one transaction on the shared connection. W_PRCxClearData puts these same fields back
 * to new-product defaults, and ocmSave_Click runs accept, then clear, then redesign in that order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Components;
using TeldeVan.Models.Webservice.Respond.AddProduct;
using TeldeVan.Models.DatabaseTmp;

namespace TeldeVan.Popup.wAddPdt
{
    public partial class wNewPdt : Form
    {
        #region Get Data

        /// <summary>
        /// Function: GET Data Pdt
        /// Parameters: -
        /// Return: -
        /// ReturnType: -
        /// </summary>
        public void W_GETxGetDataPdt()
        {
            // Declared outside the try so the finally block can reach them; each is set again
            // inside the try before use.
            cDatabase poDB;
            StringBuilder poSB;
            DataTable poDT;

            try
            {
                poDB = new cDatabase();
                poSB = new StringBuilder();
                poDT = new DataTable();

                // Chooses the source. A nonzero nW_PdtID reads the TMPM tables by numeric ID. ID 0
                // with nW_FlagEditPdt 2 reads the TCNMPdt master tables by code. ID 0 with
                // tW_FlagChkOnline "1" reads the TCNMPdtTmp tables. In any other case no query
                // runs, poDT stays an empty table, and the method ends in the not-found branch.
                if (nW_PdtID == 0)
                {
                    if (nW_FlagEditPdt == 2)
                    {
                        poSB.Clear();
                        // The master query returns the literal '2' as FTPdtStaUpd. Names and
                        // touch-group text are filtered to the language in cVB.nVB_Language, and
                        // the code has its single quotes doubled so it stays inside the SQL string
                        // literal.
                        poSB.AppendLine("SELECT DISTINCT PDTL.FTPdtName, '2' AS FTPdtStaUpd,");
                        poSB.AppendLine("   ISNULL(TGCL.FTTcgCode, '') AS FTTcgCode, ISNULL(TGCL.FTTcgName, '') AS FTTcgName,");
                        poSB.AppendLine("   ISNULL(PDT.FTPdtStkControl, '') AS FTPdtStkControl, ISNULL(PDT.FTPdtStaAlwDis, '') AS FTPdtStaAlwDis, ");
                        poSB.AppendLine("   ISNULL(PDT.FTPdtStaAlwReturn, '') AS FTPdtStaAlwReturn, ISNULL(PDT.FTPdtStaVat, '') AS FTPdtStaVat, ");
                        poSB.AppendLine("   ISNULL(IMG.FTImgObj, '') AS FTImgObj");
                        poSB.AppendLine("FROM TCNMPdt PDT WITH(NOLOCK)");
                        // This join is INNER, so a product with no name row in the current
                        // language returns no rows. That puts it in the not-found branch, just as
                        // a missing code does.
                        poSB.AppendLine("INNER JOIN TCNMPdt_L PDTL WITH(NOLOCK) ON PDT.FTPdtCode = PDTL.FTPdtCode AND PDTL.FNLngID = '" + cVB.nVB_Language + "' ");
                        poSB.AppendLine("LEFT JOIN TCNMPdtTouchGrp_L TGCL WITH(NOLOCK) ON PDT.FTTcgCode = TGCL.FTTcgCode AND TGCL.FNLngID = '" + cVB.nVB_Language + "' ");
                        // Image and touch group are LEFT JOINs, so a product without them still
                        // returns a row; ISNULL turns their columns into '' rather than DBNull.
                        poSB.AppendLine("LEFT JOIN TCNMImgPdt IMG WITH(NOLOCK) ON PDT.FTPdtCode = IMG.FTImgRefID AND IMG.FTImgTable = 'TCNMPdt'");
                        poSB.AppendLine("WHERE PDT.FTPdtCode = '" + (tW_PdtCode ?? "").Replace("'", "''") + "'");

                        poDT = poDB.C_GEToDataQuery(poSB.ToString());
                    }
                    else
                    {
                        if (tW_FlagChkOnline == "1")
                        {
                            poSB.Clear();
                            // In this source the touch group comes from the cVB defaults instead
                            // of a join, and FTPdtStaUpd is the literal '1'.
                            poSB.AppendLine("SELECT DISTINCT PDTLTmp.FTPdtName, '1' AS FTPdtStaUpd, ");
                            poSB.AppendLine("'" + (cVB.tVB_TcgCodeDef ?? "").Replace("'", "''") + "' AS FTTcgCode, '" + (cVB.tVB_TcgNameDef ?? "").Replace("'", "''") + "' AS FTTcgName, ");
                            poSB.AppendLine("ISNULL(PDTTmp.FTPdtStkControl, '') AS FTPdtStkControl, ISNULL(PDTTmp.FTPdtStaAlwDis, '') AS FTPdtStaAlwDis, ");
                            poSB.AppendLine("ISNULL(PDTTmp.FTPdtStaAlwReturn, '') AS FTPdtStaAlwReturn, ISNULL(PDTTmp.FTPdtStaVat, '') AS FTPdtStaVat, ");
                            // FTImgObj is the empty literal here, so the image block below reads
                            // nothing from this query.
                            poSB.AppendLine("'' AS FTImgObj ");
                            poSB.AppendLine("FROM TCNMPdtTmp PDTTmp WITH(NOLOCK) ");
                            poSB.AppendLine("INNER JOIN TCNMPdtTmp_L PDTLTmp WITH(NOLOCK) ON PDTTmp.FTPdtCode = PDTLTmp.FTPdtCode AND PDTLTmp.FNLngID = '" + cVB.nVB_Language + "' ");
                            poSB.AppendLine("WHERE PDTTmp.FTPdtCode = '" + (tW_PdtCode ?? "").Replace("'", "''") + "'");

                            poDT = poDB.C_GEToDataQuery(poSB.ToString());
                        }
                    }
                }
                else
                {
                   
                    poSB.Clear();
                    // The TMPM query joins names by FNPdtID with no language filter, and FTPdtCode
                    // is wrapped in ISNULL. Only Rows[0] is read below, whatever the number of
                    // rows returned.
                    poSB.AppendLine("SELECT ISNULL(PDT.FTPdtCode,'') AS FTPdtCode, PDTL.FTPdtName, PDT.FTPdtStaUpd, PDT.FTTcgCode, TCG.FTTcgName, ");
                    poSB.AppendLine("PDT.FTPdtStkControl, PDT.FTPdtStaAlwDis,PDT.FTPdtStaAlwReturn, PDT.FTPdtStaVat, ");
                    poSB.AppendLine("IMG.FTImgObj, ISNULL(FTPdtStaUpd,'1') AS FTPdtStaUpd ");
                    poSB.AppendLine("FROM TMPMPdt PDT  WITH(NOLOCK) ");
                    poSB.AppendLine("INNER JOIN TMPMPdt_L PDTL  WITH(NOLOCK) ON PDT.FNPdtID = PDTL.FNPdtID ");
                    poSB.AppendLine("LEFT JOIN TCNMPdtTouchGrp_L TCG  WITH(NOLOCK) ON PDT.FTTcgCode = TCG.FTTcgCode AND TCG.FNLngID = '" + cVB.nVB_Language+ "' ");
                    poSB.AppendLine("LEFT JOIN TMPMImgPdt IMG  WITH(NOLOCK) ON PDT.FNPdtID = IMG.FTImgRefID AND FTImgTable = 'TCNMPdt' ");
                    // nW_PdtID is an int, so it is written straight into the quoted literal and
                    // compared as text against FNPdtID.
                    poSB.AppendLine("WHERE PDT.FNPdtID = '" + nW_PdtID + "' ");

                    poDT = poDB.C_GEToDataQuery(poSB.ToString());
                }

                // Both null and zero rows go to the else branch at the end.
                if (poDT != null && poDT.Rows.Count > 0)
                {

                    if (nW_PdtID > 0)
                    {
                        // Adopts the code and edit status of the temporary row, so later logic
                        // follows that row. Convert.ToInt32 gives 0 for a null string; non-numeric
                        // text throws, and the outer catch logs it with the form only partly
                        // filled.
                        tW_PdtCode = poDT.Rows[0].Field<string>("FTPdtCode");
                        nW_FlagEditPdt = Convert.ToInt32(poDT.Rows[0].Field<string>("FTPdtStaUpd")); //#948043
                    }

                    // Field<string> returns null for DBNull. The TextBox shows that as empty.
                    otbPdtName.Text = poDT.Rows[0].Field<string>("FTPdtName");
                    otbTcgName.Text = poDT.Rows[0].Field<string>("FTTcgName");
                    tW_TgcCode = poDT.Rows[0].Field<string>("FTTcgCode");

                    // Only the exact string "1" checks a box. "", null, "0" or "2" all leave it
                    // unchecked. The same rule applies to the three switches that follow.
                    switch (poDT.Rows[0].Field<string>("FTPdtStaVat"))
                    {
                        case "1":
                            ockStaVat.Checked = true;
                            break;
                        default:
                            ockStaVat.Checked = false;
                            break;
                    }

                    switch (poDT.Rows[0].Field<string>("FTPdtStkControl"))
                    {
                        case "1":
                            ockStkControl.Checked = true;
                            break;
                        default:
                            ockStkControl.Checked = false;
                            break;
                    }

                    switch (poDT.Rows[0].Field<string>("FTPdtStaAlwDis"))
                    {
                        case "1":
                            ockAlwDis.Checked = true;
                            break;
                        default:
                            ockAlwDis.Checked = false;
                            break;
                    }

                    switch (poDT.Rows[0].Field<string>("FTPdtStaAlwReturn"))
                    {
                        case "1":
                            ockAlwRfn.Checked = true;
                            break;
                        default:
                            ockAlwRfn.Checked = false;
                            break;
                    }
                    // GET สีรูปสินค้า

                    if (!string.IsNullOrEmpty(poDT.Rows[0].Field<string>("FTImgObj")))
                    {
                        // FTImgObj holds either a colour string starting with '#', optionally
                        // followed by ';' and an image code, or a picture reference. For example,
                        // "#1E90FF;P01" gives colour "#1E90FF" and code "P01". "#1E90FF" alone
                        // sets only the colour and leaves tW_ImgCode with whatever value it
                        // already had.
                        string tImgObj = poDT.Rows[0].Field<string>("FTImgObj");
                        if (nW_PdtID == 0)
                        {
                            if (nW_FlagEditPdt == 2)
                            {
                                // Substring(0, 1) cannot throw here, because the enclosing check
                                // ensures the string is not empty.
                                if (tImgObj.Substring(0, 1) == "#")  //#Color:#FFFFFF;ImgCode:ImgCode
                                {
                                    if (tImgObj.Contains(";"))
                                    {
                                        // Only the first two ';' parts are kept. Anything after a
                                        // second ';' is dropped.
                                        tW_PdtColor = tImgObj.Split(';')[0];
                                        tW_ImgCode = tImgObj.Split(';')[1];
                                    }
                                    else
                                    {
                                        tW_PdtColor = tImgObj;
                                    }

                                    // ColorTranslator.FromHtml parses the "#RRGGBB" text. A
                                    // malformed colour throws, which the outer catch logs, and the
                                    // remaining fields stay unset.
                                    opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                    olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                    // Picks a readable text colour from the integer mean of R, G
                                    // and B. #1E90FF gives (30+144+255)/3 = 143, below 150, so the
                                    // text is white. #FFD700 gives (255+215+0)/3 = 156, so the
                                    // text is black.
                                    if ((olaUpload.BackColor.R + olaUpload.BackColor.G + olaUpload.BackColor.B) / 3 < 150)
                                    {
                                        olaUpload.ForeColor = Color.White;
                                    }
                                    else
                                    {
                                        olaUpload.ForeColor = Color.Black;
                                    }

                                    // Tag "2" is set when the label shows an image code. Tag "1"
                                    // is set when it shows the resource prompt text.
                                    // W_PRCxClearData resets it to "1".
                                    if (!string.IsNullOrEmpty(tW_ImgCode))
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
                                    // A value without '#' in the master branch is used as a
                                    // picture location, unless the online flag is "1". The label
                                    // is hidden in either case so the picture shows.
                                    if (tW_FlagChkOnline != "1")
                                    {
                                        opbPdtImg.ImageLocation = tImgObj;
                                    }
                                    olaUpload.Visible = false;
                                }
                                 
                            }
                            else
                            {
                                // Same colour handling as the master branch. Here, though, a value
                                // without '#' is decoded as base64 through W_PRCoBase64ToImage,
                                // which returns null on bad data and leaves the picture box empty.
                                if (tW_FlagChkOnline == "1") // ถ้า online ให้เอา pSystemPdt ออก เพราะ realtime อยู่แล้ว
                                {
                                    if (tImgObj.Substring(0, 1) == "#")  //#Color:#FFFFFF;ImgCode:ImgCode
                                    {
                                        if (tImgObj.Contains(";"))
                                        {
                                            tW_PdtColor = tImgObj.Split(';')[0];
                                            tW_ImgCode = tImgObj.Split(';')[1];
                                        }
                                        else
                                        {
                                            tW_PdtColor = tImgObj;
                                        }

                                        opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                        olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                        if ((olaUpload.BackColor.R + olaUpload.BackColor.G + olaUpload.BackColor.B) / 3 < 150)
                                        {
                                            olaUpload.ForeColor = Color.White;
                                        }
                                        else
                                        {
                                            olaUpload.ForeColor = Color.Black;
                                        }

                                        if (!string.IsNullOrEmpty(tW_ImgCode))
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
                                        opbPdtImg.Image = W_PRCoBase64ToImage(tImgObj);
                                        olaUpload.Visible = false;
                                    }                                 
                                }
                            }
                        }
                        else
                        {
                            // Branch for rows read by nW_PdtID. Along with the colour and label,
                            // it puts a check image on any swatch button whose colour equals the
                            // stored colour.
                            if (tImgObj.Substring(0, 1) == "#") //#Color:#FFFFFF;ImgCode:ImgCode
                            {
                                if (tImgObj.Contains(";"))
                                {
                                    tW_PdtColor = tImgObj.Split(';')[0];
                                    tW_ImgCode = tImgObj.Split(';')[1];
                                }
                                else
                                {
                                    tW_PdtColor = tImgObj;
                                }

                                // The comparison string is built by masking off alpha with &
                                // 0xFFFFFF and formatting as six uppercase hex digits, so
                                // RGB(255,136,0) becomes "#FF8800". The match is a case-sensitive
                                // string compare, so a stored "#ff8800" marks no swatch. This only
                                // sets the check image; it never removes one.
                                if (tW_PdtColor == "#" + (ocmCol1.BackColor.ToArgb() & 0xFFFFFF).ToString("X6"))
                                {
                                    ocmCol1.Image = global::TeldeVan.Properties.Resources.Accept_32;
                                }

                                if (tW_PdtColor == "#" + (ocmCol2.BackColor.ToArgb() & 0xFFFFFF).ToString("X6"))
                                {
                                    ocmCol2.Image = global::TeldeVan.Properties.Resources.Accept_32;
                                }

                                if (tW_PdtColor == "#" + (ocmCol3.BackColor.ToArgb() & 0xFFFFFF).ToString("X6"))
                                {
                                    ocmCol3.Image = global::TeldeVan.Properties.Resources.Accept_32;
                                }

                                if (tW_PdtColor == "#" + (ocmCol4.BackColor.ToArgb() & 0xFFFFFF).ToString("X6"))
                                {
                                    ocmCol4.Image = global::TeldeVan.Properties.Resources.Accept_32;
                                }

                                // The picture's Image is cleared so the background colour shows,
                                // and the label is made visible again in case an earlier load hid
                                // it.
                                opbPdtImg.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                opbPdtImg.Image = null;
                                olaUpload.Visible = true;
                                olaUpload.BackColor = ColorTranslator.FromHtml(tW_PdtColor);
                                if ((olaUpload.BackColor.R + olaUpload.BackColor.G + olaUpload.BackColor.B) / 3 < 150)
                                {
                                    olaUpload.ForeColor = Color.White;
                                }
                                else
                                {
                                    olaUpload.ForeColor = Color.Black;
                                }

                                if (!string.IsNullOrEmpty(tW_ImgCode))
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
                                // The loaded location is kept in tW_ImgBfnEdit before it is shown
                                // in the picture box.
                                tW_ImgBfnEdit = tImgObj;
                                opbPdtImg.ImageLocation = tW_ImgBfnEdit;
                                olaUpload.Visible = false;
                            }
                        }
                    }

                    // ถ้าเป็นสินค้าท้องถิ่น ไม่ต้อง lock   
                    if (nW_FlagEditPdt == 2)
                    {
                        // Both branches call W_SETxOpenEdit(true), so the status only decides
                        // whether the title switches to the edit text.
                        olaTitleAddPdt.Text = oW_Resource.GetString("tTitleEditPdt");
                        W_SETxOpenEdit(true);                        
                    }
                    else
                    {
                        W_SETxOpenEdit(true);
                    }
                    
                }
                else //#944676
                {
                    // Reached when the chosen source returned nothing, or when no source was
                    // queried at all.
                    tW_FlagStaSendCenter = "2"; // สินค้าใน Tmp ไม่มี
                }
            }
            catch (Exception jEx)
            {
                // Exceptions are logged and not rethrown. Controls filled before the failure keep
                // their new values.
                new cLog().C_WRTxLog("wNewPdt", "W_GETxGetDataPdt : " + jEx.Message, true);
            }
            finally
            {
                // Clears the local references; none of the three is used after this point.
                poSB = null;
                poDB = null;
                poDT = null;
            }
        }

        #endregion

        #region Insert

        /// <summary>
        /// Returns true without touching the database when raPdtInfo is null or empty. Otherwise it
        /// recreates eight temporary tables, then bulk-copies eight lists into them in one
        /// transaction on cVB.oVB_ConnDB, and commits only if every copy succeeds. A failed copy
        /// rolls back, logs the destination table and returns false.
        /// </summary>
        private bool W_PRCbInsertData2Tmp(cmlResSchPdt paoData)
        {
            SqlTransaction oTns = null;
            
            try
            {
                // A null paoData throws here. The outer catch turns that into a logged false.
                if (paoData.raPdtInfo != null && paoData.raPdtInfo.Count > 0)
                {
                    cDatabase oDB = new cDatabase();
                    //  #949184  #939396
                    oDB.C_PRCxCreateDatabaseTmp("TCNMPdt", "TCNMPdtTmp");
                    oDB.C_PRCxCreateDatabaseTmp("TCNMPdt_L", "TCNMPdtTmp_L");                    
                    oDB.C_PRCxCreateDatabaseTmp("TCNMPdtBar", "TCNMPdtBarTmp");
                    oDB.C_PRCxCreateDatabaseTmp("TCNMPdtPackSize", "TCNMPdtPackSizeTmp");
                    oDB.C_PRCxCreateDatabaseTmp("TCNMPdtCostAvg", "TCNMPdtCostAvgTmp");
                    oDB.C_PRCxCreateDatabaseTmp("TCNTPdtPrice4PDT", "TCNTPdtPrice4PDTTmp");
                    oDB.C_PRCxCreateDatabaseTmp("TCNMPdtUnit_L", "TCNMPdtUnitTmp_L");
                    oDB.C_PRCxCreateDatabaseTmp("TCNMPdtTouchGrp_L", "TCNMPdtTouchGrpTmp_L");
                    
                    // The transaction is opened on the shared connection.
                    // SqlConnection.BeginTransaction throws if that connection is not open, and
                    // the outer catch then returns false.
                    oTns = cVB.oVB_ConnDB.BeginTransaction();
                    
                    //Bulk Tmp สินค้า
                    cDataReaderAdapter<cmlTCNMPdtTmp> oDR = new cDataReaderAdapter<cmlTCNMPdtTmp>(paoData.raPdtInfo);
                    
                    // Passing oTns makes the bulk copy part of the transaction; it must use the
                    // same connection that opened it.
                    using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTns))
                    {
                        // Every column name exposed by the adapter is mapped to a destination
                        // column of the same name. A name the destination table lacks makes
                        // WriteToServer fail.
                        foreach (var tColumn in oDR.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);

                        }
                        // Rows go to the server 100 at a time; 250 rows are sent as 100, 100 and
                        // 50. Because of the outer transaction, all batches still commit or roll
                        // back together.
                        oSBC.BatchSize = 100;
                        oSBC.DestinationTableName = "dbo.TCNMPdtTmp";
                        try
                        {
                            // On failure the transaction is rolled back here, and the log entry
                            // names the destination table so the failing copy can be identified.
                            oSBC.WriteToServer(oDR);
                        }
                        catch (Exception oEx)
                        {
                            oTns.Rollback();
                            new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData/TCNMPdtTmp : " + oEx.Message, true);
                            return false;
                        }
                    }

                    //Bulk Tmp ชื่อสินค้า
                    cDataReaderAdapter<cmlTCNMPdtTmp_L> oDR2 = new cDataReaderAdapter<cmlTCNMPdtTmp_L>(paoData.raPdtLngInfo);

                    // Same copy pattern for the language name rows.
                    using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTns))
                    {
                        foreach (var tColumn in oDR2.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);

                        }
                        oSBC.BatchSize = 100;
                        oSBC.DestinationTableName = "dbo.TCNMPdtTmp_L";
                        try
                        {
                            oSBC.WriteToServer(oDR2);
                        }
                        catch (Exception oEx)
                        {
                            oTns.Rollback();
                            new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData/TCNMPdtTmp_L : " + oEx.Message, true);
                            return false;
                        }
                    }

                    //Bulk Tmp บาร์โค้ด
                    cDataReaderAdapter<cmlTCNMPdtBarTmp> oDR3 = new cDataReaderAdapter<cmlTCNMPdtBarTmp>(paoData.raPdtBarInfo);
                    
                    // Same copy pattern for the barcode rows.
                    using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTns))
                    {
                        foreach (var tColumn in oDR3.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);

                        }
                        oSBC.BatchSize = 100;
                        oSBC.DestinationTableName = "dbo.TCNMPdtBarTmp";
                        try
                        {
                            oSBC.WriteToServer(oDR3);
                        }
                        catch (Exception oEx)
                        {
                            oTns.Rollback();
                            new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData/TCNMPdtBarTmp : " + oEx.Message, true);
                            return false;
                        }
                    }

                    //Bulk Tmp อัตราส่วนสินค้า
                    cDataReaderAdapter<cmlTCNMPdtPackSizeTmp> oDR4 = new cDataReaderAdapter<cmlTCNMPdtPackSizeTmp>(paoData.raPdtPackInfo);

                    // Same copy pattern for the pack size rows.
                    using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTns))
                    {
                        foreach (var tColumn in oDR4.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);

                        }
                        oSBC.BatchSize = 100;
                        oSBC.DestinationTableName = "dbo.TCNMPdtPackSizeTmp";
                        try
                        {
                            oSBC.WriteToServer(oDR4);
                        }
                        catch (Exception oEx)
                        {
                            oTns.Rollback();
                            new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData/TCNMPdtPackSizeTmp : " + oEx.Message, true);
                            return false;
                        }
                    }

                    //Bulk Tmp หน่วยสินค้า
                    cDataReaderAdapter<cmlTCNMPdtUnitTmp_L> oDR5 = new cDataReaderAdapter<cmlTCNMPdtUnitTmp_L>(paoData.raPdtUnitLngInfo);

                    // Same copy pattern for the unit name rows. The copy order differs from the
                    // table creation order above, but all copies share one transaction, so order
                    // changes nothing on commit.
                    using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTns))
                    {
                        foreach (var tColumn in oDR5.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);

                        }
                        oSBC.BatchSize = 100;
                        oSBC.DestinationTableName = "dbo.TCNMPdtUnitTmp_L";
                        try
                        {
                            oSBC.WriteToServer(oDR5);
                        }
                        catch (Exception oEx)
                        {
                            oTns.Rollback();
                            new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData/TCNMPdtUnitTmp_L : " + oEx.Message, true);
                            return false;
                        }
                    }

                    //Bulk Tmp ต้นทุน
                    cDataReaderAdapter<cmlTCNMPdtCostAvgTmp> oDR6 = new cDataReaderAdapter<cmlTCNMPdtCostAvgTmp>(paoData.raPdtCostAvgInfo);

                    // Same copy pattern for the average cost rows.
                    using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTns))
                    {
                        foreach (var tColumn in oDR6.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);

                        }
                        oSBC.BatchSize = 100;
                        oSBC.DestinationTableName = "dbo.TCNMPdtCostAvgTmp";
                        try
                        {
                            oSBC.WriteToServer(oDR6);
                        }
                        catch (Exception oEx)
                        {
                            oTns.Rollback();
                            new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData/TCNMPdtCostAvgTmp : " + oEx.Message, true);
                            return false;
                        }
                    }

                    //Bulk Tmp ทะเบียนประเภทสินค้า
                    cDataReaderAdapter<cmlTCNMPdtTouchGrpTmp_L> oDR7 = new cDataReaderAdapter<cmlTCNMPdtTouchGrpTmp_L>(paoData.raPdtTcgLngInfo);

                    // Same copy pattern for the touch group name rows.
                    using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTns))
                    {
                        foreach (var tColumn in oDR7.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);

                        }
                        oSBC.BatchSize = 100;
                        oSBC.DestinationTableName = "dbo.TCNMPdtTouchGrpTmp_L";
                        try
                        {
                            oSBC.WriteToServer(oDR7);
                        }
                        catch (Exception oEx)
                        {
                            oTns.Rollback();
                            new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData/TCNMPdtTouchGrpTmp_L : " + oEx.Message, true);
                            return false;
                        }
                    }

                    //Bulk Tmp ราคาสินค้าตามราคาจาก SCD 
                    cDataReaderAdapter<cmlTCNTPdtPrice4PDTTmp> oDR8 = new cDataReaderAdapter<cmlTCNTPdtPrice4PDTTmp>(paoData.raPdtPriceInfo);

                    // Same copy pattern for the price rows, the last of the eight.
                    using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTns))
                    {
                        foreach (var tColumn in oDR8.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);

                        }
                        oSBC.BatchSize = 100;
                        oSBC.DestinationTableName = "dbo.TCNTPdtPrice4PDTTmp";
                        try
                        {
                            oSBC.WriteToServer(oDR8);
                        }
                        catch (Exception oEx)
                        {
                            oTns.Rollback();
                            new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData/TCNTPdtPrice4PDTTmp : " + oEx.Message, true);
                            return false;
                        }
                    }

                    // Reached only after all eight WriteToServer calls have succeeded.
                    oTns.Commit();
                }
                return true;

            }
            catch (Exception jEx)
            {
                // Catches failures outside the per-copy handlers, such as table creation,
                // BeginTransaction, mapping or Commit. No explicit rollback runs here; disposing
                // an uncommitted SqlTransaction in the finally rolls it back.
                new cLog().C_WRTxLog("wNewPdt", "W_GETxLoadData : " + jEx.Message, true);
                return false;
            }
            finally
            {
                // Runs after commit, after rollback, and on every early return.
                if (oTns != null) oTns.Dispose();
                oTns = null;
            }
        }

        #endregion

        #region Clear Data

        /// <summary>
        /// Returns the form to new-product state. The flag values set here make a later
        /// W_GETxGetDataPdt with nW_PdtID 0 run no query.
        /// </summary>
        private void W_PRCxClearData()
        {
            try
            {
                W_SETxOpenEdit(true);
                W_SETxClearButtonColor();

                nW_FlagEditBar = 1;
                // Edit status 1, online flag "2" and send-centre flag "1" are the values
                // W_GETxGetDataPdt checks when choosing a source.
                nW_FlagEditPdt = 1; //#948043
                tW_FlagChkOnline = "2";
                tW_FlagStaSendCenter = "1";
                tW_PdtCode = "";
                tW_PdtColor = "";
                tW_PunCode = "";
                tW_ImgCode = "";

                // Must run before the defaults below, because it clears tW_PunCode and
                // otbUnitName. Calling it afterwards would wipe the default unit.
                W_SETxClearSetBarcode();
                otbPdtName.Text = "";
                // A new product starts with all four check boxes checked, unlike a loaded row,
                // where only "1" checks them.
                ockStaVat.Checked = true; 
                ockStkControl.Checked = true; 
                ockAlwRfn.Checked = true;
                ockAlwDis.Checked = true;
                otbTcgName.Text = cVB.tVB_TcgNameDef;
                tW_TgcCode = cVB.tVB_TcgCodeDef;
                otbUnitName.Text = cVB.tVB_UnitNameDef;
                tW_PunCode = cVB.tVB_UnitCodeDef;
                olaUpload.Tag = "1"; //#797828 reset olaupload.tag

                // Setting Rows.Count to Rows.Fixed drops every data row and keeps only the fixed
                // header rows. W_SETxColGrid then applies the column setup again.
                ogdBar.Rows.Count = ogdBar.Rows.Fixed;
                W_SETxColGrid(ogdBar);                                
            }
            catch (Exception jEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "W_PRCxClearData : " + jEx.Message, true);
            }
        }

        #endregion

        /// <summary>
        /// Returns a new Bitmap copied from the decoded image, so the MemoryStream can be disposed;
        /// an Image read by Image.FromStream needs its stream for as long as the image lives. Bad
        /// base64 or image data is logged and yields null. An empty string decodes to zero bytes,
        /// fails in FromStream, and also yields null.
        /// </summary>
        public System.Drawing.Image W_PRCoBase64ToImage(string ptBase64String)
        {
            Image oImage = null;

            try
            {
                byte[] oImageBytes = Convert.FromBase64String(ptBase64String);

                using (MemoryStream ms = new MemoryStream(oImageBytes, 0, oImageBytes.Length))
                {
                    // The second argument turns on the image's embedded colour management.
                    using (Image oTmpImage = Image.FromStream(ms, true))
                    {
                        oImage = new Bitmap(oTmpImage);
                    }
                }

            }
            catch (Exception jEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "W_PRCoBase64ToImage : " + jEx.Message, true);
            }

            return oImage;
        }

        /// <summary>
        /// Enables or disables only the product-level inputs: name, touch-group search, the four
        /// flags, the colour swatches and the picture. The barcode inputs are handled by
        /// W_SETxClearSetBarcode.
        /// </summary>
        public void W_SETxOpenEdit(bool pbEnable)
        {
            try
            {
                otbPdtName.Enabled = pbEnable;
                ocmSchTcg.Enabled = pbEnable;
                ockAlwDis.Enabled = pbEnable;
                ockAlwRfn.Enabled = pbEnable;
                ockStaVat.Enabled = pbEnable;
                ockStkControl.Enabled = pbEnable;

                ocmCol1.Enabled = pbEnable;
                ocmCol2.Enabled = pbEnable;
                ocmCol3.Enabled = pbEnable;
                ocmCol4.Enabled = pbEnable;
                ocmColMore.Enabled = pbEnable;

                opbPdtImg.Enabled = pbEnable;
            }
            catch (Exception jEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "W_SETxOpenEdit : " + jEx.Message, true);
            }
        }

        /// <summary>
        /// Resets the barcode entry fields to factor 1.00 and prices 0.00, enables them, puts the
        /// Input_32 image back on the add button, and sets nW_RowSel to 0 and nW_FlagEditBar to 1.
        /// </summary>
        public void W_SETxClearSetBarcode()
        {
            try
            {
                tW_PunCode = "";
                otbBarcode.Text = "";
                otbUnitName.Text = "";
                otbFactor.Text = "1.00";
                otbCostPrice.Text = "0.00";
                otbPrice.Text = "0.00";
                ocmAdd.Image = global::TeldeVan.Properties.Resources.Input_32;
                otbBarcode.Enabled = true;
                ocmSchUnit.Enabled = true;
                otbFactor.Enabled = true;
                otbCostPrice.Enabled = true;
                otbPrice.Enabled = true;
                nW_RowSel = 0;
                nW_FlagEditBar = 1;
            }
            catch (Exception jEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "ogdBar_DoubleClick : " + jEx.Message, true);
            }
        }

        #region Event Handler

        private void wNewPdt_Shown(object sender, EventArgs e)
        {
            try
            {
                // Done in Shown rather than Load, because the form is visible by then and the
                // focus change takes effect.
                this.otbScan.Focus();
            }
            catch (Exception jEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "wNewPdt_Shown : " + jEx.Message, true);
            }
        }

        private void wNewPdt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape and F10 call the back and accept handlers directly with null for e; other
                // keys pass through.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        ocmBack_Click(this.ocmBack, null);
                        break;                   
                    case Keys.F10:
                        ocmAccept_Click(this.ocmAccept, null);
                        break;
                }
            }
            catch (Exception jEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "wNewPdt_KeyDown : " + jEx.Message, true);
            }
        }

        private void ocmClearTcg_Click(object sender, EventArgs e)
        {
            try
            {
                // Text and code are cleared together so the displayed name and the stored code
                // stay in step.
                otbTcgName.Text = "";
                tW_TgcCode = "";
            }
            catch (Exception jEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "ocmClearTcg_Click : " + jEx.Message, true);
            }
        }

        private void otbPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the price box adds the barcode row, as clicking the add button does.
            if (e.KeyData == Keys.Return)
            {
                this.ocmAdd_Click(this.ocmAdd, new EventArgs());
            }
        }

        private void ocmSave_Click(object sender, EventArgs e)
        {
            // Set to false before ocmAccept_Click runs. Accept must run before the clearing below
            // so that it reads the entered values first.
            bIsSaveExit = false;

            this.ocmAccept_Click(this.ocmAccept, new EventArgs());
            
            // The ID and code are reset before W_PRCxClearData so the form is ready for a new
            // product after the save.
            nW_PdtID = 0;
            tW_PdtCode = "";
            W_PRCxClearData();

            //#795911
            olaUpload.Font = oW_FontLabelImg;
            // The label font is restored here because W_PRCxClearData does not reset it, and a
            // loaded image code may have switched it to oW_FontImgCode.
            W_SETxDesign();
            W_SETxText();
            if (nW_PdtID > 0)
            {
                W_GETxGetDataBar();
            }
            // KeyPreview lets the form see Escape and F10 before the focused control does, so
            // wNewPdt_KeyDown receives them.
            KeyPreview = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Standard form disposal: the designer's component container is disposed only for an
            // explicit dispose, then the base Form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
