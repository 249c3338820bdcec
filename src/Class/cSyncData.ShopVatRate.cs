/*
 * Downloads shop and VAT-rate master data from web-service responses into local SQL Server tables,
 * and maps branch AOT config rows into staging models. Each download first makes sure there is an
 * empty staging table that mirrors its target table. It then turns the response list into staging
 * models with a C_PRCa mapping method and bulk-copies them into staging inside a client
 * transaction on the shared connection cVB.oVB_ConnDB. Next it stores the latest FDLastUpdOn in
 * the shared cVB.dVB_MaxDateDwn. Finally it runs one server-side transaction that deletes target
 * rows matching staged keys and inserts every staged row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
          #region Config Aot

        /// <summary>
        /// สร้าง List TCNMBchAotConfig
        /// </summary>
        private List<Models.Database.cmlTCNMBchAotConfigTmp> C_PRCaListBchAotConfig(List<Models.Webservice.Respond.Branch.cmlResTCNMBchAotConfig> paoAotBch)
        {
            // Starts as an empty list so that, if the mapping throws, the caller gets zero rows
            // rather than null.
            List<Models.Database.cmlTCNMBchAotConfigTmp> laBchAotConf = new List<Models.Database.cmlTCNMBchAotConfigTmp>();

            try
            {
                // Copies each response item field by field into a staging model, so one input item
                // gives one row in the same order. A null input list makes Select throw, which the
                // catch below logs.
                laBchAotConf = paoAotBch.Select(oItem => new Models.Database.cmlTCNMBchAotConfigTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTBchRCShopCode = oItem.rtBchRCShopCode,
                    FTBchRCCompanyCode = oItem.rtBchRCCompanyCode,
                    FTBchRCRcServerUrl = oItem.rtBchRCRcServerUrl,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTAgnCode = oItem.rtAgnCode
                }).ToList();
            }
            catch (Exception ELog)
            {
                // MethodBase.GetCurrentMethod() formats as this method's signature and becomes the
                // log prefix; the exception is not rethrown, so the empty list is returned.
                new cLog().C_WRTxLog(this.GetType().Name, string.Format("{0} : ", MethodBase.GetCurrentMethod()) + ELog.Message, true);
            }
            finally
            {
                paoAotBch = null;
            }

            return laBchAotConf;
        }

        #endregion


        #region Shop

        private bool C_DWNbShop(Models.Webservice.Respond.Shop.cmlResItemOfcmlResShopDwn poShp)
        {
            StringBuilder loSql;
            // Declared outside the try so the finally block can dispose it on every path,
            // including the early returns from the bulk-copy handlers.
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMShopTmp> loDataShpTmp;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMShopTmp_L> loDataShpLngTmp;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMImgObjTmp> loDataImgTmp;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMAddressTmp_L> loDataAddrLngTmp;

            try
            {
                // Builds one batch that prepares four staging tables: shop, shop language, image
                // and address language. Each block follows the same pattern. It creates the
                // staging table as an empty copy of the target if it does not exist, rebuilds it
                // when its column count differs from the target's, then truncates it so rows from
                // an earlier run never mix into this one.
                loSql = new StringBuilder();
                //Create Table
                //TCNMShopTmp
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMShopTmp'))");
                loSql.AppendLine("   BEGIN");
                // SELECT TOP 0 INTO copies the target's columns and their order with no rows,
                // which is what lets the later INSERT ... SELECT * line up column by column.
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMShopTmp FROM TCNMShop with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // The check compares column counts. For example, if TCNMShop has 20 columns and
                // TCNMShopTmp has 19, the staging table is dropped and recreated from the current
                // target.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMShopTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMShop' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMShopTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMShopTmp FROM TCNMShop with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Runs whether the table was just created, rebuilt or left as is, so every run
                // starts from an empty staging table.
                loSql.AppendLine("TRUNCATE TABLE TCNMShopTmp");
                loSql.AppendLine("");

                //TCNMShopTmp_L
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMShopTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMShopTmp_L FROM TCNMShop_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMShopTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMShop_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMShopTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMShopTmp_L FROM TCNMShop_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMShopTmp_L");
                loSql.AppendLine("");
                //TCNMImgObjTmp
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgObjTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObjTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObj' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMImgObjTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMImgObjTmp");
                loSql.AppendLine("");

                //TCNMAddressTmp_L
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMAddressTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMAddressTmp_L FROM TCNMAddress_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAddressTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAddress_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMAddressTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMAddressTmp_L FROM TCNMAddress_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMAddressTmp_L");
                //--End

                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                //Get List Shop to Import
                List<Models.DatabaseTmp.cmlTCNMShopTmp> loShp = C_PRCaListShop(poShp.roItem.raShop);

                //Insert Data To Temp Table
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                //Insert Shop
                loDataShpTmp = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMShopTmp>(loShp);
                // The staging tables must exist before this point, because SqlBulkCopy writes into
                // an existing table and does not create one. The setup batch ran just above,
                // outside the transaction, so its truncates stay in effect even if this
                // transaction rolls back.
                using (SqlBulkCopy rs = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    // Maps each adapter column to the destination column with the same name, so
                    // the model's property order need not match the table's column order. A name
                    // the table lacks makes WriteToServer fail.
                    foreach (string col in loDataShpTmp.ColumnNames)
                    {
                        rs.ColumnMappings.Add(col, col);
                    }
                    // Rows go to the server in batches of 100; 250 shops are sent as 100, 100 and
                    // 50. All batches belong to loTransaction, so a rollback removes them
                    // together.
                    rs.BatchSize = 100;
                    rs.DestinationTableName = "dbo.TCNMShopTmp";

                    try
                    {
                        rs.WriteToServer(loDataShpTmp);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the staged shop rows and returns before any target table is
                        // touched; the finally block still disposes the transaction.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbShop/TCNMShopTmp : " + ex.Message, true);
                        return false;
                    }
                }

                //Insert Shop Language
                loDataShpLngTmp = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMShopTmp_L>(C_PRCaListShopLng(poShp.roItem.raShopLng));
                // Language rows come from C_PRCaListShopLng. If that mapping failed, it returned
                // an empty list, so zero rows are copied and the merge later deletes and inserts
                // nothing in TCNMShop_L.
                using (SqlBulkCopy rs = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (string col in loDataShpLngTmp.ColumnNames)
                    {
                        rs.ColumnMappings.Add(col, col);
                    }
                    rs.BatchSize = 100;
                    rs.DestinationTableName = "dbo.TCNMShopTmp_L";

                    try
                    {
                        rs.WriteToServer(loDataShpLngTmp);
                    }
                    catch (Exception ex)
                    {
                        // Rolling back here also removes the shop rows copied by the previous bulk
                        // copy, because both share one transaction; both staging tables are then
                        // empty again.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbShop : " + ex.Message, true);
                        return false;
                    }
                }

                //Insert Image
                loDataImgTmp = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMImgObjTmp>(C_PRCaListImageObject(poShp.roItem.raImage));
                // Image rows are mapped from the response's image list by C_PRCaListImageObject
                // and copied with the same name-based column mapping.
                using (SqlBulkCopy rs = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (string col in loDataImgTmp.ColumnNames)
                    {
                        rs.ColumnMappings.Add(col, col);
                    }
                    rs.BatchSize = 100;
                    rs.DestinationTableName = "dbo.TCNMImgObjTmp";

                    try
                    {
                        rs.WriteToServer(loDataImgTmp);
                    }
                    catch (Exception ex)
                    {
                        // A failure here undoes the staged shop and shop language rows as well,
                        // leaving all staging tables empty.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbShop : " + ex.Message, true);
                        return false;
                    }
                }

                //Insert Address Language
                loDataAddrLngTmp = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMAddressTmp_L>(C_PRCaListAddressLng(poShp.roItem.raAddrLng));
                // This is the last staging load. The transaction is committed only after all four
                // copies succeed, so the merge never sees a partial staging set.
                using (SqlBulkCopy rs = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (string col in loDataAddrLngTmp.ColumnNames)
                    {
                        rs.ColumnMappings.Add(col, col);
                    }
                    rs.BatchSize = 100;
                    rs.DestinationTableName = "dbo.TCNMAddressTmp_L";

                    try
                    {
                        rs.WriteToServer(loDataAddrLngTmp);
                    }
                    catch (Exception ex)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbShop : " + ex.Message, true);
                        return false;
                    }
                }

                //Update Table
                loTransaction.Commit();

                //Get Max Date-Time for Update
                loSql = new StringBuilder();
                // Reads the newest FDLastUpdOn among the staged shops only, not the language,
                // image or address rows. The value goes into the shared cVB.dVB_MaxDateDwn, which
                // each download overwrites, so it reflects whichever download ran last.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMShopTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                //Import Data to Origin Table
                loSql.Clear();
                // The merge is one server-side transaction inside TRY/CATCH. On any error the
                // CATCH block rolls back all four replacements, and THROW re-raises the error to
                // the client, so the targets are either all updated or all left as they were.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Replaces by key: target shops whose FTShpCode and FTBchCode match a staged row
                // are deleted, then every staged row is inserted. With target shops S1 and S2 in
                // one branch and staged S1 and S3, S1 is replaced, S3 is added and S2 is kept.
                loSql.AppendLine("DELETE SHP ");
                loSql.AppendLine("FROM TCNMShop SHP WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMShopTmp SHPT WITH(NOLOCK) ON SHP.FTShpCode = SHPT.FTShpCode");
                loSql.AppendLine("   AND SHP.FTBchCode = SHPT.FTBchCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMShop");
                // SELECT * depends on staging having the same columns in the same order as the
                // target, which the setup step's SELECT TOP 0 INTO provides.
                loSql.AppendLine("SELECT * FROM TCNMShopTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                //TCNMShop_L
                loSql.AppendLine("DELETE SHPL ");
                loSql.AppendLine("FROM TCNMShop_L SHPL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMShopTmp_L SHPLT WITH(NOLOCK) ON SHPL.FTShpCode = SHPLT.FTShpCode");
                loSql.AppendLine("   AND SHPL.FNLngID = SHPLT.FNLngID");
                loSql.AppendLine("   AND SHPL.FTBchCode = SHPLT.FTBchCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMShop_L");
                loSql.AppendLine("SELECT * FROM TCNMShopTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                //TCNMImgObj
                loSql.AppendLine("DELETE IMG ");
                loSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                loSql.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable");
                loSql.AppendLine();
                // Image and address inserts list their columns, so a target column not named here
                // gets its default instead of a staged value.
                loSql.AppendLine("INSERT INTO TCNMImgObj(FTImgRefID,FNImgSeq,FTImgTable,FTImgKey,FTImgObj,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy)");
                loSql.AppendLine("SELECT FTImgRefID,FNImgSeq,FTImgTable,FTImgKey,FTImgObj,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy FROM TCNMImgObjTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                //TCNMAddress_L
                loSql.AppendLine("DELETE ADDR ");
                loSql.AppendLine("FROM TCNMAddress_L ADDR WITH(ROWLOCK)");
                // Address rows match on group type, reference code, reference number and language
                // together; a staged row replaces only the one address in that language.
                loSql.AppendLine("INNER JOIN TCNMAddressTmp_L ADDRT WITH(NOLOCK) ON ADDR.FTAddGrpType = ADDRT.FTAddGrpType");
                loSql.AppendLine("   AND ADDR.FTAddRefCode = ADDRT.FTAddRefCode");
                loSql.AppendLine("   AND ADDR.FTAddRefNo = ADDRT.FTAddRefNo");
                loSql.AppendLine("   AND ADDR.FNLngID = ADDRT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMAddress_L(FNLngID,FTAddGrpType,FTAddRefCode,FTAddRefNo,FTAddName,FTAddTaxNo,FTAddRmk,FTAddCountry,FTAddVersion,FTAddV1No,FTAddV1Soi,FTAddV1Village,FTAddV1Road,FTAddV1SubDist,FTAddV1DstCode,FTAddV1PvnCode,FTAddV1PostCode,FTAddV2Desc1,FTAddV2Desc2,FTAddWebsite,FTAddLongitude,FTAddLatitude,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy)");
                loSql.AppendLine("SELECT FNLngID,FTAddGrpType,FTAddRefCode,FTAddRefNo,FTAddName,FTAddTaxNo,FTAddRmk,FTAddCountry,FTAddVersion,FTAddV1No,FTAddV1Soi,FTAddV1Village,FTAddV1Road,FTAddV1SubDist,FTAddV1DstCode,FTAddV1PvnCode,FTAddV1PostCode,FTAddV2Desc1,FTAddV2Desc2,FTAddWebsite,FTAddLongitude,FTAddLatitude,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy FROM TCNMAddressTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // The result of this call is the method's result. The staging tables keep this
                // run's rows until the next run's setup batch truncates them.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Catches anything not handled by the bulk-copy handlers, such as failures in the
                // setup batch, BeginTransaction, Commit or the max-date read. It logs the error
                // and reports false.
                new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbShop : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposing a transaction that is still pending rolls it back, which covers an
                // exception between BeginTransaction and Commit outside the bulk-copy handlers.
                // After a Commit or Rollback, disposing only releases the object.
                if (loTransaction != null) loTransaction.Dispose();
                poShp = null;
                loSql = null;
                loTransaction = null;
                loDataShpTmp = null;
                loDataShpLngTmp = null;
                loDataImgTmp = null;
                loDataAddrLngTmp = null;
            }
        }

        /// <summary>
        /// สร้าง List TCNMShop
        /// </summary>
        private List<Models.DatabaseTmp.cmlTCNMShopTmp> C_PRCaListShop(List<Models.Webservice.Respond.Shop.cmlResInfoShop> paoResShp)
        {
            // Empty default, so a failed mapping yields zero shop rows rather than null; the merge
            // then leaves TCNMShop as it is.
            List<Models.DatabaseTmp.cmlTCNMShopTmp> laShp = new List<Models.DatabaseTmp.cmlTCNMShopTmp>();

            try
            {
                // Builds one staging shop per response shop, copying dates, codes and status flags
                // exactly as received, with no conversion or default values.
                laShp = paoResShp.Select(oItem => new Models.DatabaseTmp.cmlTCNMShopTmp
                {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FDShpSaleStart = oItem.rdShpSaleStart,
                    FDShpSaleStop = oItem.rdShpSaleStop,
                    FDShpStart = oItem.rdShpStart,
                    FDShpStop = oItem.rdShpStop,
                    FTBchCode = oItem.rtBchCode,
                    FTShpCode = oItem.rtShpCode,
                    FTShpRefID = oItem.rtShpRefID,
                    FTShpRegNo = oItem.rtShpRegNo,
                    FTShpStaActive = oItem.rtShpStaActive,
                    FTShpStaClose = oItem.rtShpStaClose,
                    FTShpType = oItem.rtShpType,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTWahCode = oItem.rtWahCode,
                    FTMerCode = oItem.rtMerCode,
                    FTPplCode = oItem.rtPplCode,
                    FTShpStaShwPrice = oItem.rtShpStaShwPrice
                }).ToList();
            }
            catch (Exception ELog)
            {
                // Logs and falls through to return the empty list, so the caller goes ahead with
                // zero shop rows.
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListShop : " + ELog.Message, true);
            }
            finally
            {
                paoResShp = null;
            }

            return laShp;
        }

        /// <summary>
        /// สร้าง List TCNMShop_L
        /// </summary>
        private List<Models.DatabaseTmp.cmlTCNMShopTmp_L> C_PRCaListShopLng(List<Models.Webservice.Respond.Shop.cmlResInfoShopLng> paoResShpLng)
        {
            // Empty default, so a failed mapping returns no language rows instead of null.
            List<Models.DatabaseTmp.cmlTCNMShopTmp_L> laShpLng = new List<Models.DatabaseTmp.cmlTCNMShopTmp_L>();

            try
            {
                // Builds one language row per response item, keyed by language, branch and shop
                // code as the merge expects.
                laShpLng = paoResShpLng.Select(oItem => new Models.DatabaseTmp.cmlTCNMShopTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTBchCode = oItem.rtBchCode,
                    FTShpCode = oItem.rtShpCode,
                    FTShpName = oItem.rtShpName,
                    FTShpRmk = oItem.rtShpRmk
                }).ToList();
            }
            catch (Exception ELog)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListShopLng : " + ELog.Message, true);
            }
            finally
            {
                paoResShpLng = null;
            }

            return laShpLng;
        }

        #endregion Shop

                #region VatRate

        /// <summary>
        /// Download ข้อมูลอัตราภาษี
        /// </summary>
        private bool C_DWNbVatRate(Models.Webservice.Respond.VatRate.cmlResListOfcmlResInfoVatRate poVatRate)
        {
            // Follows the same staging-then-merge flow as the shop download, but for TCNMVatRate
            // alone; it differs in emptying the staging table inside the merge transaction.
            StringBuilder loSql;
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMVatRateTmp> loDataTmp;

            try
            {
                //Create Table
                loSql = new StringBuilder();
                // Ensures TCNMVatRateTmp exists as an empty copy of TCNMVatRate, rebuilding it
                // when the column counts differ and then truncating it.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMVatRateTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMVatRateTmp FROM TCNMVatRate with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMVatRateTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMVatRate' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMVatRateTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMVatRateTmp FROM TCNMVatRate with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMVatRateTmp");
                // Runs the setup on its own, outside any transaction, before the bulk copy, which
                // needs the staging table to exist.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                //Get List VatRate to Import
                List<Models.DatabaseTmp.cmlTCNMVatRateTmp> loVatRate = C_PRCaListVatRate(poVatRate.raItems);

                //Insert Data To Temp Table
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                //Insert VatRate
                loDataTmp = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMVatRateTmp>(loVatRate);
                // Copies the mapped rates into staging in batches of 100 within loTransaction,
                // mapping columns by name.
                using (SqlBulkCopy rs = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (string col in loDataTmp.ColumnNames)
                    {
                        rs.ColumnMappings.Add(col, col);
                    }
                    rs.BatchSize = 100;
                    rs.DestinationTableName = "dbo.TCNMVatRateTmp";

                    try
                    {
                        rs.WriteToServer(loDataTmp);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the staged rates and returns false before the max date or the
                        // target table is touched.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbVatRate : " + ex.Message, true);
                        return false;
                    }
                }

                //Update Table
                loTransaction.Commit();

                //Get Max Date-Time for Update
                loSql = new StringBuilder();
                // Overwrites the shared cVB.dVB_MaxDateDwn with the newest FDLastUpdOn among the
                // staged rates.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMVatRateTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                //Import Data to Origin Table
                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Rates match on code and start date. A staged rate with an existing code and the
                // same FDVatStart replaces that row, while one with a new FDVatStart is added
                // beside the code's earlier periods.
                loSql.AppendLine("DELETE VRT ");
                loSql.AppendLine("FROM TCNMVatRate VRT WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMVatRateTmp VRTT WITH(NOLOCK) ON VRT.FTVatCode = VRTT.FTVatCode");
                loSql.AppendLine("   AND VRT.FDVatStart = VRTT.FDVatStart");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMVatRate");
                // SELECT * relies on the staging table's column order matching TCNMVatRate, as
                // created by SELECT TOP 0 INTO.
                loSql.AppendLine("SELECT * FROM TCNMVatRateTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                //Clear Temp Data
                loSql.AppendLine("TRUNCATE TABLE TCNMVatRateTmp");
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // Returns the outcome of the merge call as the method's result.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Logs any exception from setup, BeginTransaction, Commit, the max-date read or
                // the merge call, and reports false.
                new cLog().C_WRTxLog(this.GetType().Name, "C_DWNbVatRate : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction on every path; a still-pending transaction is rolled
                // back by Dispose.
                if (loTransaction != null) loTransaction.Dispose();
                poVatRate = null;
                loSql = null;
                loTransaction = null;
                loDataTmp = null;
            }
        }

        /// <summary>
        /// สร้าง List TCNMVatRate
        /// </summary>
        private List<Models.DatabaseTmp.cmlTCNMVatRateTmp> C_PRCaListVatRate(List<Models.Webservice.Respond.VatRate.cmlResInfoVatRate> paoResVatRate)
        {
            // Empty default, so a failed mapping yields zero rates and the merge changes nothing.
            List<Models.DatabaseTmp.cmlTCNMVatRateTmp> laVatRate = new List<Models.DatabaseTmp.cmlTCNMVatRateTmp>();

            try
            {
                // Builds one staging rate per response item, copying the rate, its code, start
                // date and audit fields unchanged.
                laVatRate = paoResVatRate.Select(oItem => new Models.DatabaseTmp.cmlTCNMVatRateTmp
                {
                    FCVatRate = oItem.rcVatRate,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FDVatStart = oItem.rdVatStart,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTVatCode = oItem.rtVatCode
                }).ToList();
            }
            catch (Exception ELog)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCaListVatRate : " + ELog.Message, true);
            }
            finally
            {
                paoResVatRate = null;
            }

            return laVatRate;
        }

        #endregion VatRate
    }
}
