/*
 * Saves the product being edited in this popup into the TMPM tables, and also provides a
 * quote-escaping helper and a reset for the image area. W_PRCbIns2Tmp branches on nW_PdtID. When
 * it is zero, it builds one T-SQL batch that inserts the header, name, image reference, pack
 * sizes, barcodes and cost row, all keyed by a product id fetched after the header insert. When it
 * is non-zero, it can update the header, name and image, and then deletes and rebuilds barcodes,
 * pack sizes and cost. Pictures are resized, encoded as PNG in base64 and passed to
 * SP_PRCtBase64Image, whose return value is stored in FTImgObj. Each batch runs inside a TRY/CATCH
 * transaction, and any failure shows the tMstSaveUnSuccess message.
 */
using TeldeVan.Class;
using TeldeVan.Models.Webservice.Required.Product;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Popup.wAddPdt
{
    public partial class wNewPdt
    {

        /// <summary>
        /// Returns true only when the executed batch reports a positive result. Every failure shows
        /// the unsuccessful-save message and returns false, and exceptions are logged rather than
        /// rethrown, so callers only need the return value. Input comes from form state: nW_PdtID,
        /// nW_FlagEditPdt, tW_PdtCode, tW_PdtColor, tW_ImgCode, tW_ImgBfnEdit, tW_TgcCode,
        /// tW_FlagChkOnline, the checkboxes, otbPdtName and the ogdBar grid.
        /// </summary>
        public bool W_PRCbIns2Tmp()
        {
            cSP oC_SP = new cSP();
            StringBuilder oSbSql;
            cDatabase oDatabase;
            List<cmlReqPdtUnitInfIns> aoPdtUnit;

            // Each checkbox flag is stored as "1" when ticked and "2" otherwise. The VAT flag is
            // later written to both the buy-VAT and sale-VAT columns.
            string tStaAlwDisc, tStaRefund, tStaVat, tStaControl;
            string tResult = "";
            bool bResult = false;
            string tImgBase64 = "";
            // i is never changed in this method, so it stays 0 and only serves as the suffix of
            // the new image name.
            int i = 0;
            try
            {
                oDatabase = new cDatabase();
                oSbSql = new StringBuilder();

                // ปรับสถานะ ท - จ ของส่วนลด , ท - จ คืน , ท - จ vat ของสินค้า
                tStaAlwDisc = ockAlwDis.Checked == true ? "1" : "2";
                tStaRefund = ockAlwRfn.Checked == true ? "1" : "2";
                tStaVat = ockStaVat.Checked == true ? "1" : "2";
                tStaControl = ockStkControl.Checked == true ? "1" : "2";

                // A zero id means the product is not yet in TMPMPdt, so everything is inserted and
                // a fresh id is taken inside the batch. Any other value updates the existing rows
                // that carry that id.
                if (nW_PdtID == 0)
                {
                    if (opbPdtImg.Image != null)
                    {
                        // The resize and encode work on a clone, so the using blocks dispose the
                        // copy and not the image still shown in opbPdtImg.
                        using (Image oOriImage = (Image)opbPdtImg.Image.Clone())
                        {
                            using (Image oResizeImage = oC_SP.C_PRCoResizeImage(oOriImage))
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    // Convert Image to byte[] 
                                    oResizeImage.Save(ms, ImageFormat.Png);
                                    tImgBase64 = Convert.ToBase64String(ms.ToArray());
                                }
                            }
                        }

                        // Insert Image
                        string tImgName = "IMG" + string.Format("{0: yyyyMMddhhmmss}", DateTime.Now) + "_" + i;
                        // The image name is "IMG", the current time, "_" and i. The upload goes to
                        // the "AddPdt" folder, and whatever SP_PRCtBase64Image returns becomes
                        // tResult, which is written to TMPMImgPdt.FTImgObj below.
                        tResult = oC_SP.SP_PRCtBase64Image(tImgBase64, tImgName, "AddPdt");
                        // Only the file-name part of ImageLocation is used. The delete targets the
                        // file of that name under AdaImage\AddPdt in the parent of the startup
                        // folder, whichever folder the picture was loaded from.
                        if (!string.IsNullOrEmpty(Path.GetFileName(opbPdtImg.ImageLocation)))
                        {
                            var path = Directory.GetParent(Application.StartupPath).ToString() + @"\AdaImage\AddPdt\" + Path.GetFileName(opbPdtImg.ImageLocation);
                            if (File.Exists(path))
                            {
                                File.Delete(path);
                            }
                        }
                    }
                    else if (opbPdtImg.Image == null)
                    {
                        // With no picture, FTImgObj gets tW_PdtColor, followed by ";" and
                        // tW_ImgCode when an image code is set. For example, color "A" and code
                        // "B" give "A;B", and an empty code leaves just "A".
                        tResult = tW_PdtColor; // IMg Pickup or new Image(no Image cust)
                        if (!string.IsNullOrEmpty(tW_ImgCode))
                        {
                            tResult += ";" + tW_ImgCode;
                        }
                    }

                    // List ของหน่วย
                    var aoPunTmp = ogdBar.Rows.Cast<Row>().Where(oRw => Convert.ToString(oRw["otbColPunCode"]) == "").ToList();
                    // Keeps the grid rows whose otbColPunCode is blank, meaning units with no code
                    // yet. The nRow counter then skips the first Rows.Fixed entries of that
                    // filtered list, so the Count test requires at least one entry beyond them.
                    // Example: Fixed = 1 and three blank-code rows means the first is skipped and
                    // two unit requests are built.
                    if (aoPunTmp != null && aoPunTmp.Count > ogdBar.Rows.Fixed)
                    {
                        int nRow = 1;
                        aoPdtUnit = new List<cmlReqPdtUnitInfIns>();
                        foreach (Row oRw in aoPunTmp)
                        {
                            if (nRow > ogdBar.Rows.Fixed)
                            {
                                cmlReqPdtUnitInfIns oInfPdtUnit = new cmlReqPdtUnitInfIns();
                                oInfPdtUnit.ptAgnCode = cVB.tVB_AgnCode;
                                oInfPdtUnit.ptPunName = ogdBar.GetData(oRw.Index, ogdBar.Cols["otbColUnit"].Index).ToString();
                                oInfPdtUnit.pnLngID = cVB.nVB_Language;
                                oInfPdtUnit.ptWhoUpd = cVB.tVB_UsrCode;

                                aoPdtUnit.Add(oInfPdtUnit);
                            }
                            nRow++;
                        }

                        // Add Unit
                        if (aoPdtUnit != null && aoPdtUnit.Count > 0)
                        {
                            // The new unit names are sent before the SQL batch is built. The
                            // barcode loop below then looks up codes for these same names in
                            // TCNMPdtUnit_L.
                            new wNewUnit().W_ADDxAddUnitToServ(aoPdtUnit);
                        }
                    }

                    // Insert Product Local
                    oSbSql.Clear();

                    // The whole create sequence is a single batch. @nPdtID is declared once and
                    // shared by every later insert, and all the statements sit in one transaction,
                    // so an error in any of them rolls back the rest.
                    oSbSql.AppendLine("DECLARE @nPdtID int;");
                    oSbSql.AppendLine("BEGIN TRY");
                    oSbSql.AppendLine("BEGIN TRANSACTION");
                    oSbSql.AppendLine("INSERT INTO TMPMPdt (");
                    oSbSql.AppendLine("     FTPdtCode, FTPdtStkControl, FTPdtGrpControl, FTPdtForSystem, FCPdtQtyOrdBuy");
                    oSbSql.AppendLine("     , FCPdtCostDef, FCPdtCostOth, FCPdtCostStd, FCPdtMin, FCPdtMax");
                    oSbSql.AppendLine("     , FTPdtPoint, FCPdtPointTime, FTPdtType, FTPdtSaleType, FTPdtSetOrSN");
                    oSbSql.AppendLine("     , FTPdtStaSetPri, FTPdtStaSetShwDT, FTPdtStaAlwDis, FTPdtStaAlwReturn, FTPdtStaVatBuy");
                    oSbSql.AppendLine("     , FTPdtStaVat, FTPdtStaActive, FTPdtStaAlwReCalOpt, FTPdtStaCsm, FTTcgCode");
                    oSbSql.AppendLine("     , FTPgpChain, FTPtyCode, FTPbnCode, FTPmoCode, FTVatCode");
                    oSbSql.AppendLine("     , FTEvhCode, FDPdtSaleStart, FDPdtSaleStop, FTPdtCtrlRole, FTPdtStaSetPrcStk");
                    oSbSql.AppendLine("     , FTPdtStaUpd");
                    oSbSql.AppendLine("     , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                    oSbSql.AppendLine(" ) VALUES (");
                    // The VALUES rows must stay aligned position by position with the column list.
                    // The checkbox flags land in FTPdtStkControl, FTPdtStaAlwDis,
                    // FTPdtStaAlwReturn, FTPdtStaVatBuy and FTPdtStaVat; tW_FlagChkOnline goes to
                    // FTPdtStaActive and nW_FlagEditPdt to FTPdtStaUpd.
                    oSbSql.AppendLine("     '" + W_GETtSqlText(tW_PdtCode) + "', '" + tStaControl + "', NULL, '1', 0");
                    oSbSql.AppendLine("     , 0, 0, 0, 0, 0");
                    oSbSql.AppendLine("     , '1', 0, '1', '1', '1'");
                    oSbSql.AppendLine("     , '', '', '" + tStaAlwDisc + "', '" + tStaRefund + "', '" + tStaVat + "'");
                    oSbSql.AppendLine("     , '" + tStaVat + "', '" + W_GETtSqlText(tW_FlagChkOnline) + "', '', '', '" + W_GETtSqlText(tW_TgcCode) + "'");
                    oSbSql.AppendLine("     , '', '', '', '', '" + cVB.tVB_VatCode + "'");
                    oSbSql.AppendLine("     , '', NULL, NULL, '', ''");
                    oSbSql.AppendLine("     , '" + nW_FlagEditPdt.ToString() + "'");
                    oSbSql.AppendLine("     , GETDATE(), '" + cVB.tVB_UsrCode + "', GETDATE(), '" + cVB.tVB_UsrCode + "'");
                    oSbSql.AppendLine(" )");
                    oSbSql.AppendLine("");
                    // @nPdtID is read as the highest FNPdtID in TMPMPdt, taken as the row just
                    // inserted, so this statement must follow the header insert directly. The
                    // name, image, pack size, barcode and cost inserts all use it as their product
                    // key.
                    oSbSql.AppendLine("set @nPdtID = (select top 1 FNPdtID from TMPMPdt WITH(NOLOCK) order by FNPdtID desc)");

                    // Insert Language
                    oSbSql.AppendLine("");
                    oSbSql.AppendLine("INSERT INTO TMPMPdt_L (FNPdtID, FTPdtCode, FNLngID, FTPdtName, FTPdtNameOth, FTPdtNameABB, FTPdtRmk )");
                    // The name is written as an N'' literal so Unicode text is kept, with its
                    // single quotes doubled.
                    oSbSql.AppendLine("VALUES (@nPdtID, '" + W_GETtSqlText(tW_PdtCode) + "', '" + cVB.nVB_Language + "', N'" + otbPdtName.Text.Replace("'", "''") + "', '', '', '') ");

                    // Insert Img
                    oSbSql.AppendLine("");
                    oSbSql.AppendLine("INSERT INTO TMPMImgPdt (FTImgRefID, FNImgSeq, FTImgTable, FTImgKey");
                    oSbSql.AppendLine("     , FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                    oSbSql.AppendLine(") VALUES (");
                    // The single image row uses sequence 1, table TCNMPdt and key master, and
                    // links to the product through FTImgRefID = @nPdtID.
                    oSbSql.AppendLine("     @nPdtID, '1', 'TCNMPdt', 'master'");
                    oSbSql.AppendLine("     , '" + W_GETtSqlText(tResult) + "', GETDATE(), '" + cVB.tVB_UsrCode + "', GETDATE(), '" + cVB.tVB_UsrCode + "' )");

                    // Insert Bar, Price
                    oSbSql.AppendLine("");

                    // When tW_FlagChkOnline is "1", existing pack sizes of the code are copied
                    // only for units that also appear in TCNMPdtPackSizeTmp. Otherwise every
                    // TCNMPdtPackSize row for the code is copied. Both variants mark copied rows
                    // with FTPszStaUpd '2', and the edit path's delete, which removes only '1'
                    // rows, leaves them in place.
                    if(tW_FlagChkOnline == "1")
                    {
                        oSbSql.AppendLine("INSERT INTO TMPMPdtPackSize (FNPdtID, FTPszStaUpd, FTPdtCode, FTPunCode, FCPdtUnitFact, FCPdtPriceRET, FCPdtWeight ");
                        oSbSql.AppendLine("     , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy )");
                        oSbSql.AppendLine("SELECT @nPdtID AS FNPdtID, '2' AS FTPszStaUpd, PPS.FTPdtCode, PPS.FTPunCode, PPS.FCPdtUnitFact, PPS.FCPdtPriceRET, PPS.FCPdtWeight ");
                        oSbSql.AppendLine("     , GETDATE() AS FDLastUpdOn, '" + cVB.tVB_UsrCode + "' AS FTLastUpdBy, GETDATE() AS FDCreateOn, '" + cVB.tVB_UsrCode + "' AS FTCreateBy ");
                        oSbSql.AppendLine("FROM TCNMPdtPackSizeTmp Tmp WITH(NOLOCK)");
                        oSbSql.AppendLine("INNER JOIN TCNMPdtPackSize PPS WITH(NOLOCK) ON Tmp.FTPdtCode = PPS.FTPdtCode AND Tmp.FTPunCode = PPS.FTPunCode ");
                        oSbSql.AppendLine("WHERE PPS.FTPdtCode = '" + W_GETtSqlText(tW_PdtCode) + "' ");
                    }
                    else
                    {
                        oSbSql.AppendLine("INSERT INTO TMPMPdtPackSize (FNPdtID, FTPszStaUpd, FTPdtCode, FTPunCode, FCPdtUnitFact, FCPdtPriceRET, FCPdtWeight ");
                        oSbSql.AppendLine("     , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                        oSbSql.AppendLine("SELECT @nPdtID AS FNPdtID, '2' AS FTPszStaUpd, FTPdtCode, FTPunCode, FCPdtUnitFact, FCPdtPriceRET, FCPdtWeight ");
                        oSbSql.AppendLine("     , GETDATE() AS FDLastUpdOn, '" + cVB.tVB_UsrCode + "' AS FTLastUpdBy, GETDATE() AS FDCreateOn, '" + cVB.tVB_UsrCode + "' AS FTCreateBy");
                        oSbSql.AppendLine("FROM TCNMPdtPackSize WITH(NOLOCK) ");
                        oSbSql.AppendLine("WHERE FTPdtCode = '" + W_GETtSqlText(tW_PdtCode) + "' ");
                    }
                    
                    // Each grid row past the fixed rows adds one barcode row and one pack-size
                    // insert-or-update. The decimal casts need the cells to hold decimals; any
                    // other value throws before the batch is executed, so the database is
                    // untouched, although the image upload and unit request above have already
                    // run.
                    for (int nRwIndex = ogdBar.Rows.Fixed; nRwIndex < ogdBar.Rows.Count; nRwIndex++)
                    {
                        string tPdtBarCode = ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColBarcode"].Index).ToString();
                        string tPdtPunCode = ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColPunCode"].Index).ToString();
                        decimal tUnitFactor = (decimal)ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColUnitFactor"].Index);
                        decimal tPdtPrice = (decimal)ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColPrice"].Index);
                        string tPdtStaUpd = ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColFlag"].Index).ToString();
                        decimal tPdtCostAVG = (decimal)ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColCostPrice"].Index);
                        // A row with a blank unit code gets its code by exact name match in
                        // TCNMPdtUnit_L for the current language. nW_PdtID is always 0 in this
                        // branch, so only the blank-code test decides.
                        if (nW_PdtID == 0 && string.IsNullOrEmpty(tPdtPunCode))
                        {
                            StringBuilder oSbSqlPun = new StringBuilder();
                            oSbSqlPun.AppendLine("SELECT FTPunCode FROM TCNMPdtUnit_L WITH(NOLOCK)");
                            oSbSqlPun.AppendLine("WHERE FTPunName = '" + ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColUnit"].Index).ToString().Replace("'", "''") + "'");
                            oSbSqlPun.AppendLine("AND FNLngID = '" + cVB.nVB_Language + "'");
                            tPdtPunCode = oDatabase.C_GEToDataQuery<string>(oSbSqlPun.ToString());
                        }

                        // Every barcode is stored as in use and saleable, and its FTBarStaUpd
                        // comes from the row's otbColFlag cell.
                        oSbSql.AppendLine("INSERT INTO TMPMPdtBar (FNPdtID, FTPdtCode, FTBarCode, FTPunCode, FTBarStaUse, FTBarStaAlwSale ");
                        oSbSql.AppendLine("     , FTBarStaByGen, FTPlcCode, FNPldSeq, FTBarStaUpd");
                        oSbSql.AppendLine("     ,  FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                        oSbSql.AppendLine(") VALUES ( ");
                        oSbSql.AppendLine("     @nPdtID, '" + W_GETtSqlText(tW_PdtCode) + "', '" + tPdtBarCode.Replace("'", "''") + "', '" + W_GETtSqlText(tPdtPunCode) + "', '1', '1' ");
                        oSbSql.AppendLine("     , NULL, '', 0, '" + W_GETtSqlText(tPdtStaUpd) + "' ");
                        oSbSql.AppendLine("     , GETDATE(), '" + cVB.tVB_UsrCode + "', GETDATE(), '" + cVB.tVB_UsrCode + "'");
                        oSbSql.AppendLine(") ");
                        oSbSql.AppendLine(" ");
                        // Add Price
                        oSbSql.AppendLine("IF NOT EXISTS(SELECT FTPunCode FROM TMPMPdtPackSize WHERE FNPdtID = @nPdtID AND FTPunCode = '" + W_GETtSqlText(tPdtPunCode) + "') BEGIN");
                        oSbSql.AppendLine("INSERT INTO TMPMPdtPackSize (FNPdtID, FTPdtCode, FTPunCode, FCPdtUnitFact, FCPdtPriceRET, FCPdtPriceWHS ");
                        oSbSql.AppendLine("     , FCPdtPriceNET, FTPdtGrade, FCPdtWeight, FTClrCode, FTPszCode ");
                        oSbSql.AppendLine("     , FTPdtUnitDim, FTPdtPkgDim, FTPdtStaAlwPick, FTPdtStaAlwPoHQ, FTPdtStaAlwBuy ");
                        oSbSql.AppendLine("     , FTPdtStaAlwSale, FTPszStaUpd ");
                        oSbSql.AppendLine("     , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                        oSbSql.AppendLine(") VALUES ( ");
                        // New pack rows get the grid's unit factor, retail price and cost, leave
                        // the other price and dimension columns NULL, and use FTPszStaUpd '1'. The
                        // edit path later deletes exactly these '1' rows.
                        oSbSql.AppendLine("     @nPdtID, '" + W_GETtSqlText(tW_PdtCode) + "', '" + W_GETtSqlText(tPdtPunCode) + "', '" + tUnitFactor.ToString() + "', '" + tPdtPrice.ToString() + "', NULL ");
                        oSbSql.AppendLine("     , NULL, NULL, '" + tPdtCostAVG.ToString() + "', NULL, NULL ");
                        oSbSql.AppendLine("     , NULL, NULL, NULL, NULL, NULL ");
                        oSbSql.AppendLine("     , '1', '1' ");
                        oSbSql.AppendLine("     , GETDATE(), '" + cVB.tVB_UsrCode + "', GETDATE(), '" + cVB.tVB_UsrCode + "'");
                        oSbSql.AppendLine(") ");
                        oSbSql.AppendLine("END ");
                        oSbSql.AppendLine("ELSE BEGIN ");
                        oSbSql.AppendLine("UPDATE TMPMPdtPackSize WITH(ROWLOCK) SET ");
                        oSbSql.AppendLine("FCPdtPriceRET = '" + tPdtPrice.ToString() + "' ");
                        oSbSql.AppendLine(", FCPdtWeight = '" + tPdtCostAVG.ToString() + "' ");
                        oSbSql.AppendLine(", FDLastUpdOn = GETDATE() ");
                        oSbSql.AppendLine(", FTLastUpdBy = '" + cVB.tVB_UsrCode + "'");
                        oSbSql.AppendLine("WHERE FNPdtID = @nPdtID AND FTPunCode = '" + W_GETtSqlText(tPdtPunCode) + "'");
                        oSbSql.AppendLine("END ");
                        oSbSql.AppendLine(" ");
                    }

                    // The cost row copies FCPdtWeight from the pack size with the smallest unit
                    // factor, or 0 when that value is NULL. Example: factors 1 with cost 5 and 12
                    // with cost 60 give 5. With no pack rows, the SELECT inserts nothing.
                    oSbSql.AppendLine("INSERT INTO TMPMPdtCostAvg (FNPdtID, FTPdtCode, FCPdtCostEx, FCPdtCostIn");
                    oSbSql.AppendLine("     , FCPdtQtyBal, FCPdtCostAmt, FCPdtCostLast, FDLastUpdOn)");
                    oSbSql.AppendLine("SELECT TOP 1 @nPdtID AS FNPdtID, '" + W_GETtSqlText(tW_PdtCode) + "', NULL AS FCPdtCostEx, NULL AS FCPdtCostIn");
                    oSbSql.AppendLine("     , NULL AS FCPdtQtyBal, NULL AS FCPdtCostAmt, ISNULL(FCPdtWeight,0) AS FCPdtCostLast, GETDATE() AS FDLastUpdOn");
                    oSbSql.AppendLine("FROM TMPMPdtPackSize PPS WITH(NOLOCK)");
                    oSbSql.AppendLine("WHERE FNPdtID = @nPdtID");
                    oSbSql.AppendLine("ORDER BY FCPdtUnitFact ASC");
                    oSbSql.AppendLine();
                    // CATCH rolls back the open transaction and THROW re-raises the error, so the
                    // database call fails and control reaches the C# catch below.
                    oSbSql.AppendLine("COMMIT TRANSACTION");
                    oSbSql.AppendLine("END TRY");
                    oSbSql.AppendLine("BEGIN CATCH");
                    oSbSql.AppendLine("    IF(@@TRANCOUNT > 0)");
                    oSbSql.AppendLine("        ROLLBACK TRAN;");
                    oSbSql.AppendLine("    THROW;");
                    oSbSql.AppendLine("END CATCH");
                    

                    // The batch runs with the configured command timeout, and only a positive
                    // return value counts as success.
                    int nResut = oDatabase.C_SETnDataQuery(oSbSql.ToString(), pnTimeOut: cVB.nVB_CmdTimeout);
                    if (nResut > 0)
                    {
                        bResult = true;
                    }
                }
                else
                {
                    // The edit path uses the same TRY/transaction wrapper, but it writes nW_PdtID
                    // as a literal instead of using a SQL variable.
                    oSbSql.Clear();
                    oSbSql.AppendLine("BEGIN TRY");
                    oSbSql.AppendLine("    BEGIN TRANSACTION");

                    // The header, name and image are updated only when nW_FlagEditPdt is 1.
                    // Otherwise only barcodes, pack sizes and the cost row are rebuilt.
                    if (nW_FlagEditPdt == 1)
                    {
                        if (opbPdtImg.Image != null)
                        {
                            // The picture is re-uploaded only when its location differs from
                            // tW_ImgBfnEdit, the one recorded before editing, and the old file at
                            // that path is then deleted. An unchanged picture keeps tW_ImgBfnEdit
                            // as the FTImgObj value.
                            if (tW_ImgBfnEdit != opbPdtImg.ImageLocation.ToString())
                            {
                                using (Image oOriImage = opbPdtImg.Image)
                                {
                                    using (Image oResizeImage = oC_SP.C_PRCoResizeImage(oOriImage))
                                    {
                                        using (MemoryStream ms = new MemoryStream())
                                        {
                                            // Convert Image to byte[] 
                                            oResizeImage.Save(ms, ImageFormat.Png);
                                            tImgBase64 = Convert.ToBase64String(ms.ToArray());
                                        }
                                    }
                                }
                                // Insert Image
                                string tImgName = "IMG" + string.Format("{0: yyyyMMddhhmm}", DateTime.Now) + "_" + nW_PdtID;
                                tResult = oC_SP.SP_PRCtBase64Image(tImgBase64, tImgName, "AddPdt");

                                if (!string.IsNullOrEmpty(tW_ImgBfnEdit) && File.Exists(tW_ImgBfnEdit))
                                {
                                    File.Delete(tW_ImgBfnEdit);
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(tW_ImgBfnEdit))
                                {
                                    tResult = tW_ImgBfnEdit;
                                }
                            }
                        }
                        else if (opbPdtImg.Image == null)
                        {
                            // Anything after the first ";" in tW_PdtColor is dropped before the
                            // current image code is appended, so the suffix is never doubled.
                            // Example: "A;B" with code "C" gives "A;C", and "A;B" with no code
                            // gives "A". The earlier image file is then deleted because no picture
                            // remains.
                            if (tW_PdtColor.Contains(";"))
                            {
                                tResult = tW_PdtColor.Split(';')[0];
                            }
                            else
                            {
                                tResult = tW_PdtColor;
                            }
                            if (!string.IsNullOrEmpty(tW_ImgCode))
                            {
                                tResult += ";" + tW_ImgCode;
                            }
                            if (!string.IsNullOrEmpty(tW_ImgBfnEdit) && File.Exists(tW_ImgBfnEdit))
                            {
                                File.Delete(tW_ImgBfnEdit);
                            }
                        }

                        // Update Pdt Local
                        oSbSql.AppendLine("UPDATE TMPMPdt WITH(ROWLOCK) SET");
                        oSbSql.AppendLine("     FTPdtStkControl = '" + tStaControl + "'");
                        oSbSql.AppendLine("     , FTPdtStaAlwDis = '" + tStaAlwDisc + "'");
                        oSbSql.AppendLine("     , FTPdtStaAlwReturn = '" + tStaRefund + "'");
                        oSbSql.AppendLine("     , FTPdtStaVatBuy = '" + tStaVat + "' ");
                        oSbSql.AppendLine("     , FTPdtStaVat = '" + tStaVat + "' ");
                        oSbSql.AppendLine("     , FTTcgCode = '" + W_GETtSqlText(tW_TgcCode) + "' ");
                        oSbSql.AppendLine("     , FDLastUpdOn = GETDATE() ");
                        oSbSql.AppendLine("     , FTLastUpdBy = '" + cVB.tVB_UsrCode + "' ");
                        oSbSql.AppendLine("WHERE FNPdtID = '" + nW_PdtID.ToString() + "'");

                        //Update Lang
                        oSbSql.AppendLine("");
                        oSbSql.AppendLine("UPDATE TMPMPdt_L WITH(ROWLOCK) SET");
                        oSbSql.AppendLine("     FTPdtName = N'" + otbPdtName.Text.Replace("'", "''") + "' ");
                        oSbSql.AppendLine("WHERE FNPdtID = '" + nW_PdtID.ToString() + "'");

                        // Update Img
                        oSbSql.AppendLine("");
                        oSbSql.AppendLine("UPDATE  TMPMImgPdt WITH(ROWLOCK) SET");
                        oSbSql.AppendLine("     FTImgObj = '" + W_GETtSqlText(tResult) + "' ");
                        oSbSql.AppendLine("     , FDLastUpdOn = GETDATE() ");
                        oSbSql.AppendLine("     , FTLastUpdBy = '" + cVB.tVB_UsrCode + "' ");
                        // The image row is found by FTImgRefID, which holds the product id,
                        // matching how the create path linked it.
                        oSbSql.AppendLine("WHERE FTImgRefID = '" + nW_PdtID.ToString() + "'");
                        oSbSql.AppendLine("");
                    }

                    // Delete Tmp Bar, Pack Size, Cost Avg
                    oSbSql.AppendLine("DELETE FROM TMPMPdtPackSize WITH(ROWLOCK) WHERE FNPdtID = '" + nW_PdtID.ToString() + "' AND FTPszStaUpd = '1'");
                    oSbSql.AppendLine("DELETE FROM TMPMPdtCostAvg WITH(ROWLOCK) WHERE FNPdtID = '" + nW_PdtID.ToString() + "'");
                    oSbSql.AppendLine("DELETE FROM TMPMPdtBar WITH(ROWLOCK) WHERE FNPdtID = '" + nW_PdtID.ToString() + "' ");

                    // Insert Bar, Price
                    for (int nRwIndex = ogdBar.Rows.Fixed; nRwIndex < ogdBar.Rows.Count; nRwIndex++)
                    {
                        string tPdtBarCode = ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColBarcode"].Index).ToString();
                        string tPdtPunCode = ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColPunCode"].Index).ToString();
                        decimal tUnitFactor = (decimal)ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColUnitFactor"].Index);
                        decimal tPdtPrice = (decimal)ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColPrice"].Index);
                        string tPdtStaUpd = ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColFlag"].Index).ToString();
                        decimal tPdtCostAVG = (decimal)ogdBar.GetData(nRwIndex, ogdBar.Cols["otbColCostPrice"].Index);

                        oSbSql.AppendLine("INSERT INTO TMPMPdtBar (FNPdtID, FTPdtCode, FTBarCode, FTPunCode, FTBarStaUse, FTBarStaAlwSale ");
                        oSbSql.AppendLine("     , FTBarStaByGen, FTPlcCode, FNPldSeq, FTBarStaUpd");
                        oSbSql.AppendLine("     ,  FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                        oSbSql.AppendLine(") VALUES ( ");
                        oSbSql.AppendLine("     '" + nW_PdtID.ToString() + "', '" + W_GETtSqlText(tW_PdtCode) + "', '" + tPdtBarCode.Replace("'", "''") + "', '" + W_GETtSqlText(tPdtPunCode) + "', '1', '1' ");
                        oSbSql.AppendLine("     , NULL, '', 0, '" + W_GETtSqlText(tPdtStaUpd) + "' ");
                        oSbSql.AppendLine("     , GETDATE(), '" + cVB.tVB_UsrCode + "', GETDATE(), '" + cVB.tVB_UsrCode + "'");
                        oSbSql.AppendLine(") ");
                        oSbSql.AppendLine(" ");

                        // Add Price
                        oSbSql.AppendLine("IF NOT EXISTS(SELECT FTPunCode FROM TMPMPdtPackSize WHERE FNPdtID = '" + nW_PdtID.ToString() + "' AND FTPunCode = '" + W_GETtSqlText(tPdtPunCode) + "') BEGIN");
                        oSbSql.AppendLine("INSERT INTO TMPMPdtPackSize (FNPdtID, FTPdtCode, FTPunCode, FCPdtUnitFact, FCPdtPriceRET, FCPdtPriceWHS ");
                        oSbSql.AppendLine("     , FCPdtPriceNET, FTPdtGrade, FCPdtWeight, FTClrCode, FTPszCode ");
                        oSbSql.AppendLine("     , FTPdtUnitDim, FTPdtPkgDim, FTPdtStaAlwPick, FTPdtStaAlwPoHQ, FTPdtStaAlwBuy ");
                        oSbSql.AppendLine("     , FTPdtStaAlwSale, FTPszStaUpd ");
                        oSbSql.AppendLine("     , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                        oSbSql.AppendLine(") VALUES ( ");
                        oSbSql.AppendLine("     '" + nW_PdtID.ToString() + "', '" + W_GETtSqlText(tW_PdtCode) + "', '" + W_GETtSqlText(tPdtPunCode) + "', '" + tUnitFactor.ToString() + "', '" + tPdtPrice.ToString() + "', NULL ");
                        oSbSql.AppendLine("     , NULL, NULL, '" + tPdtCostAVG.ToString() + "', NULL, NULL ");
                        oSbSql.AppendLine("     , NULL, NULL, NULL, NULL, NULL ");
                        oSbSql.AppendLine("     , NULL, '1' ");
                        oSbSql.AppendLine("     , GETDATE(), '" + cVB.tVB_UsrCode + "', GETDATE(), '" + cVB.tVB_UsrCode + "'");
                        oSbSql.AppendLine(") ");
                        oSbSql.AppendLine("END ");
                        oSbSql.AppendLine("ELSE BEGIN ");
                        oSbSql.AppendLine("UPDATE TMPMPdtPackSize WITH(ROWLOCK) SET ");
                        oSbSql.AppendLine("FCPdtPriceRET = '" + tPdtPrice.ToString() + "' ");
                        oSbSql.AppendLine(", FCPdtWeight = '" + tPdtCostAVG.ToString() + "' ");
                        oSbSql.AppendLine(", FDLastUpdOn = GETDATE() ");
                        oSbSql.AppendLine(", FTLastUpdBy = '" + cVB.tVB_UsrCode + "'");
                        oSbSql.AppendLine("WHERE FNPdtID = '" + nW_PdtID.ToString() + "' AND FTPunCode = '" + W_GETtSqlText(tPdtPunCode) + "'");
                        oSbSql.AppendLine("END ");
                        oSbSql.AppendLine(" ");
                    }

                    // The cost row is recomputed from the pack size with the smallest unit factor,
                    // as on creation, after the old row was deleted above.
                    oSbSql.AppendLine("INSERT INTO TMPMPdtCostAvg (FNPdtID, FTPdtCode, FCPdtCostEx, FCPdtCostIn");
                    oSbSql.AppendLine("     , FCPdtQtyBal, FCPdtCostAmt, FCPdtCostLast, FDLastUpdOn)");
                    oSbSql.AppendLine("SELECT TOP 1 '" + nW_PdtID.ToString() + "' AS FNPdtID, '" + W_GETtSqlText(tW_PdtCode) + "', NULL AS FCPdtCostEx, NULL AS FCPdtCostIn");
                    oSbSql.AppendLine("     , NULL AS FCPdtQtyBal, NULL AS FCPdtCostAmt, ISNULL(FCPdtWeight,0) AS FCPdtCostLast, GETDATE() AS FDLastUpdOn");
                    oSbSql.AppendLine("FROM TMPMPdtPackSize PPS WITH(NOLOCK)");
                    oSbSql.AppendLine("WHERE FNPdtID = '" + nW_PdtID.ToString() + "'");
                    oSbSql.AppendLine("ORDER BY FCPdtUnitFact ASC");
                    oSbSql.AppendLine();
                    oSbSql.AppendLine("COMMIT TRANSACTION");
                    oSbSql.AppendLine("END TRY");
                    oSbSql.AppendLine("BEGIN CATCH");
                    oSbSql.AppendLine("    IF(@@TRANCOUNT > 0)");
                    oSbSql.AppendLine("        ROLLBACK TRAN;");
                    oSbSql.AppendLine("    THROW;");
                    oSbSql.AppendLine("END CATCH");

                    // Success is judged the same way as on creation: a positive return value from
                    // the batch.
                    int nResut = oDatabase.C_SETnDataQuery(oSbSql.ToString(), pnTimeOut: cVB.nVB_CmdTimeout);
                    if (nResut > 0)
                    {
                        bResult = true;
                    }
                }

                // This covers a batch that ran without an exception but returned zero or less.
                if (bResult == false)
                {
                    oC_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMstSaveUnSuccess"), 2, null, "");
                }
            }
            catch (Exception oEx)
            {
                // Exceptions are reported with the same message and logged under the
                // "ocmAccept_Click" tag, and they are not rethrown, so bResult stays false.
                oC_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMstSaveUnSuccess"), 2, null, "");
                new cLog().C_WRTxLog("wNewPdt", "ocmAccept_Click : " + oEx.Message, true);
            }
            finally
            {
                // The references are cleared on every exit path. Nothing here is disposed, because
                // the images and streams were already handled by their using blocks.
                oSbSql = null;
                oDatabase = null;
                aoPdtUnit = null;
                oC_SP = null;
            }
            return bResult;
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a '...' SQL literal. For example,
        /// O'Neil becomes O''Neil. A null input returns null, which C# concatenation turns into an
        /// empty string, so the SQL gets ''.
        /// </summary>
        private static string W_GETtSqlText(string ptText)
        {
            return ptText == null ? null : ptText.Replace("'", "''");
        }

        /// <summary>
        /// Resets the picture area: clears the images of the four color buttons and the product
        /// picture, turns the picture background and the upload label Gainsboro, and shows the
        /// label again. Errors are only logged.
        /// </summary>
        private void W_SETxClearButtonColor()
        {
            try
            {
                ocmCol1.Image = null;
                ocmCol2.Image = null;
                ocmCol3.Image = null;
                ocmCol4.Image = null;

                opbPdtImg.Image = null;
                opbPdtImg.BackColor = Color.Gainsboro;
                olaUpload.Visible = true;
                olaUpload.BackColor = Color.Gainsboro;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "ocmColMore_Click : " + oEx.Message, true);
            }
        }
    }
}
