/*
 * Downloads function licence and advertising data from web-service responses into SQL Server. Each
 * payload is mapped into staging row objects and bulk-copied into a staging table built from the
 * live table's structure. It is then merged into the live table by deleting rows with matching
 * keys and inserting the staged rows in one server-side transaction. The bulk copies run on the
 * shared cVB.oVB_ConnDB connection inside a client-side transaction, and each download stores the
 * newest staged FDLastUpdOn in cVB.dVB_MaxDateDwn. The licence download also refreshes an
 * encrypted client-expiry entry in TSysSetting. Failures are logged through cLog and reported as
 * false or an empty list.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.AdMsg;
using TeldeVan.Models.Webservice.Respond.Function;
using TeldeVan.Models.Webservice.Respond.Pos;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Linq;
using System.Security.Cryptography;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Maps header function records from the response into cmlTPSMFuncHDTmp staging objects,
        /// one per item, copying each field by name. On a null list or any mapping error the
        /// failure is logged and the empty list created beforehand is returned, so the result is
        /// never null.
        /// </summary>
        private List<cmlTPSMFuncHDTmp> C_PRCaListFuncHD(List<cmlResInfoFuncHD> paoResFuncHD)
        {
            List<cmlTPSMFuncHDTmp> aoResult = new List<cmlTPSMFuncHDTmp>();

            try
            {
                // ToList forces the whole mapping here, so an exception raised while reading any
                // item is caught by this method and not later by the caller.
                aoResult = paoResFuncHD.Select(oItem => new cmlTPSMFuncHDTmp
                {
                    FTGhdCode = oItem.rtGhdCode,
                    FNGhdMaxLayOutX = oItem.rnGhdMaxLayOutX,
                    FNGhdMaxLayOutY = oItem.rnGhdMaxLayOutY,
                    FNGhdMaxPerPage = oItem.rnGhdMaxPerPage,
                    FTGhdApp = oItem.rtGhdApp,
                    FTGhdLayOut = oItem.rtGhdLayOut,
                    FTGhdStaAlwChg = oItem.rtGhdStaAlwChg,
                    FTKbdGrpName = oItem.rtKbdGrpName,
                    FTKbdScreen = oItem.rtKbdScreen,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListFuncHD : " + oEx.Message, true);
            }
            finally
            {
                // Clearing the parameter only drops this method's local reference; the caller's
                // list is not affected.
                paoResFuncHD = null;
            }

            return aoResult;
        }

        /// <summary>
        /// Stages the licence rows of poFunc.raItems, merges them into TRGSFuncDTLic, then
        /// refreshes the encrypted client licence setting. Returns true only when every step
        /// completes. Steps already committed are not undone by a later failure, so false can
        /// follow an updated live table.
        /// </summary>
        private bool C_DWNbFunctionLic(cmlResLicOfcmlResFuncLic poFunc)
        {
            StringBuilder oSql;
            SqlTransaction poTransaction = null;

            try
            {
                oSql = new StringBuilder();
                // Creates the staging table as an empty copy of the live table's columns when it
                // does not exist yet.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TRGSFuncDTLicTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TRGSFuncDTLicTmp FROM TRGSFuncDTLic with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only column counts are compared. When they differ, the staging table is dropped
                // and rebuilt from the live table, so a column added to TRGSFuncDTLic reaches the
                // staging table on the next run.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TRGSFuncDTLicTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TRGSFuncDTLic' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TRGSFuncDTLicTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TRGSFuncDTLicTmp FROM TRGSFuncDTLic with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncating on every run leaves only this download's rows in staging, which the
                // merge below relies on to choose the live rows it replaces.
                oSql.AppendLine("TRUNCATE TABLE TRGSFuncDTLicTmp");
                oSql.AppendLine("");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), 60);

                // Mapping runs before the transaction opens. An empty list, including one caused
                // by a mapping failure, leaves staging empty, so the merge then changes no live
                // rows.
                List<TeldeVan.Models.DatabaseTmp.cmlTRGSFuncDTLicTmp> aoFuncLic = C_PRCaListFuncLic(poFunc.raItems);
                // The transaction is begun on the shared connection, which must already be open.
                // The bulk copy has to be enlisted in this same transaction because it runs on
                // that connection while the transaction is active.
                poTransaction = cVB.oVB_ConnDB.BeginTransaction();
                var oBulkData = new cDataReaderAdapter<TeldeVan.Models.DatabaseTmp.cmlTRGSFuncDTLicTmp>(aoFuncLic);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    // Each column name reported by the adapter is mapped to the same-named
                    // destination column, so the staging model's property names have to match the
                    // table's column names.
                    foreach (string tColumn in oBulkData.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tColumn, tColumn);
                    }
                    // Rows are sent in batches of 100. Because the copy runs inside the external
                    // transaction, a failure in a later batch still lets the earlier batches be
                    // rolled back.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TRGSFuncDTLicTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oBulkData);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back before returning discards any batches already written; the
                        // finally block then disposes the transaction.
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbFunctionLic : " + oEx.Message, true);
                        return false;
                    }
                }

                // The staged rows are committed before the date query and merge below read the
                // staging table.
                poTransaction.Commit();

                oSql = new StringBuilder();
                // Stores the newest FDLastUpdOn among the downloaded licence rows in the shared
                // cVB.dVB_MaxDateDwn.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TRGSFuncDTLicTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                // The merge is one server-side transaction: an error rolls back both the delete
                // and the insert, and THROW then re-raises it to the caller of the batch.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE FDT ");
                oSql.AppendLine("FROM TRGSFuncDTLic FDT WITH(ROWLOCK)");
                // Every live row whose FTLicPdtCode appears in staging is removed, whatever its
                // other values; codes absent from the download stay untouched.
                oSql.AppendLine("INNER JOIN TRGSFuncDTLicTmp FDTT WITH(NOLOCK) ON FDT.FTLicPdtCode = FDTT.FTLicPdtCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TRGSFuncDTLic(FTLicPdtCode,FTLicStartFinish,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy)");
                // DISTINCT collapses staged rows that are identical in all six columns, so an item
                // repeated in the response is inserted once.
                oSql.AppendLine("SELECT DISTINCT FTLicPdtCode,FTLicStartFinish,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy");
                oSql.AppendLine(" FROM TRGSFuncDTLicTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), 60);

                //Set ClientID 
                List<cmlTPSMFunc> aolic = new List<cmlTPSMFunc>();
                oSql.Clear();
                // Reads back every live licence row with product code 'Client' after the merge, so
                // the values just downloaded are included.
                oSql.AppendLine("SELECT FTLicStartFinish FROM TRGSFuncDTLic");
                oSql.AppendLine("WHERE FTLicPdtCode = 'Client'");
                aolic = new cDatabase().C_GETaDataQuery<cmlTPSMFunc>(oSql.ToString(), 60);

                if (aolic.Count > 0)
                {
                    foreach (var oList in aolic)
                    {
                        // FTLicStartFinish is split on ';'. The first part must equal this
                        // device's cVB.tVB_UUID, the second is the client ID and the third the
                        // expiry. For example, 'U1;C7;2030-01-31' on a device with UUID 'U1' gives
                        // client 'C7' and that expiry. When the first part matches but there are
                        // fewer than three parts, an IndexOutOfRangeException ends the method with
                        // false.
                        if (oList.FTLicStartFinish.Split(';')[0] == cVB.tVB_UUID)
                        {
                            string ClientID = oList.FTLicStartFinish.Split(';')[1].ToString();
                            string ExpiredDate = oList.FTLicStartFinish.Split(';')[2].ToString();
                            // Convert.ToDateTime parses with the current culture, so the stored
                            // date must be in a format that culture accepts. Only entries expiring
                            // after the current local time update the setting.
                            if (Convert.ToDateTime(ExpiredDate) > DateTime.Now)
                            {
                                // Only the client ID and expiry are encrypted, joined by ';'. The
                                // UUID is not part of the text; it is passed to C_CALtEncrypt
                                // along with CBC mode and PKCS7 padding.
                                string tEncrypt = new cEncryptDecrypt("1").C_CALtEncrypt(ClientID + ";" + ExpiredDate, cVB.tVB_UUID, 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                                oSql.Clear();
                                oSql.AppendLine("UPDATE TSysSetting");
                                // Single quotes are doubled so the encrypted text stays a single
                                // SQL string literal, and a null result is written as an empty
                                // string.
                                oSql.AppendLine("SET FTSysStaUsrValue = '" + (tEncrypt ?? "").Replace("'", "''") + "'");
                                // When several matching Client rows qualify, each one overwrites
                                // this single setting, so the last qualifying row decides the
                                // stored value.
                                oSql.AppendLine("WHERE FTSysCode = 'tCN_LicExpire'");
                                new cDatabase().C_SETxDataQuery(oSql.ToString(), 60);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure outside the bulk copy, including a malformed Client entry, is logged
                // under the same tag and reported as false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbFunctionLic : " + ex.Message, true);
                return false;
            }
            finally
            {
                // If an exception escapes between BeginTransaction and Commit, disposing rolls the
                // open transaction back; otherwise disposal only releases the object.
                if (poTransaction != null) poTransaction.Dispose();
                poFunc = null;
                oSql = null;
                poTransaction = null;
            }
        }

        /// <summary>
        /// Maps licence items from the response into staging rows field by field. On a null list or
        /// a mapping error the failure is logged and an empty list is returned.
        /// </summary>
        private List<TeldeVan.Models.DatabaseTmp.cmlTRGSFuncDTLicTmp> C_PRCaListFuncLic(List<cmlResFuncLic> paoResFuncLic)
        {
            List<TeldeVan.Models.DatabaseTmp.cmlTRGSFuncDTLicTmp> aoResult = new List<TeldeVan.Models.DatabaseTmp.cmlTRGSFuncDTLicTmp>();
            try
            {
                aoResult = paoResFuncLic.Select(oItem => new TeldeVan.Models.DatabaseTmp.cmlTRGSFuncDTLicTmp
                {
                    FTLicPdtCode = oItem.rtLicPdtCode,
                    FTLicStartFinish = oItem.rtLicStartFinish,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "cmlTRGSFuncDTLicTmp : " + oEx.Message, true);
            }
            finally
            {
                paoResFuncLic = null;
            }

            return aoResult;
        }

        /// <summary>
        /// Loads advertisement headers, per-language texts, media objects and image objects into
        /// four staging tables, then merges them into the live tables in one server-side batch.
        /// Returns the result of C_SETbDataQuery for that batch, or false when preparing or copying
        /// fails.
        /// </summary>
        private bool C_DWNbAdMsg(cmlResItemOfcmlResAdvMsgDwn poAdMsg)
        {
            StringBuilder oSql;
            SqlTransaction poTransaction = null;
            cDataReaderAdapter<TeldeVan.Models.DatabaseTmp.cmlTCNMAdMsgTmp> oBulkAdMsg;
            cDataReaderAdapter<TeldeVan.Models.DatabaseTmp.cmlTCNMAdMsgTmp_L> oBulkAdMsgLng;
            cDataReaderAdapter<TeldeVan.Models.DatabaseTmp.cmlTCNMMediaObjTmp> oBulkMediaObj;
            cDataReaderAdapter<TeldeVan.Models.DatabaseTmp.cmlTCNMImgObjTmp> oBulkImgObj;

            try
            {
                //สร้าง Temp ถ้ายังไม่มี Temp
                oSql = new StringBuilder();
                // All four staging tables are prepared in a single batch, each with the same
                // pattern: create if missing, rebuild if the column count differs, then truncate.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMAdMsgTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMAdMsgTmp FROM TCNMAdMsg with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAdMsgTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAdMsg' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMAdMsgTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMAdMsgTmp FROM TCNMAdMsg with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Building each staging table from its live table with SELECT TOP 0 * keeps the
                // column order identical, which the INSERT ... SELECT * statements in the merge
                // depend on.
                oSql.AppendLine("TRUNCATE TABLE TCNMAdMsgTmp");
                oSql.AppendLine("");

                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMAdMsgTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMAdMsgTmp_L FROM TCNMAdMsg_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAdMsgTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAdMsg_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMAdMsgTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMAdMsgTmp_L FROM TCNMAdMsg_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMAdMsgTmp_L");
                oSql.AppendLine("");

                oSql.AppendLine();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMMediaObjTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNMMediaObjTmp FROM TCNMMediaObj with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMMediaObjTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMMediaObj' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNMMediaObjTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMMediaObjTmp FROM TCNMMediaObj with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMMediaObjTmp");

                oSql.AppendLine();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgObjTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObjTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObj' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNMImgObjTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMImgObjTmp");

                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                //บันทึก Table AdMsg
                List<cmlTCNMAdMsgTmp> aoAdMsg = C_PRCaListAdMsg(poAdMsg.roItem.raAdvMsg);
                // One transaction spans all four bulk copies, so the staging tables are filled
                // together, and a failing copy also rolls back the copies made before it.
                poTransaction = cVB.oVB_ConnDB.BeginTransaction();
                oBulkAdMsg = new cDataReaderAdapter<cmlTCNMAdMsgTmp>(aoAdMsg);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    foreach (string tColumn in oBulkAdMsg.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tColumn, tColumn);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMAdMsgTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oBulkAdMsg);
                    }
                    catch (Exception oEx)
                    {
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAdMsg : " + oEx.Message, true);
                        return false;
                    }
                }

                //บันทึก Table AdMsg_L
                oBulkAdMsgLng = new cDataReaderAdapter<cmlTCNMAdMsgTmp_L>(C_PRCaListAdMsgLng(poAdMsg.roItem.raAdvMsgLng));
                // Reusing poTransaction is required here, since this copy runs on the same
                // connection while the transaction is still open.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    foreach (string tColumn in oBulkAdMsgLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tColumn, tColumn);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMAdMsgTmp_L";
                    try
                    {
                        oBulkCopy.WriteToServer(oBulkAdMsgLng);
                    }
                    catch (Exception oEx)
                    {
                        // Failing here also discards the header rows already copied into
                        // TCNMAdMsgTmp, because the rollback covers the whole transaction.
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAdMsg : " + oEx.Message, true);
                        return false;
                    }
                }

                //บันทึก Table TCNMMediaObjTmp
                oBulkMediaObj = new cDataReaderAdapter<cmlTCNMMediaObjTmp>(C_PRCaListMediaObj(poAdMsg.roItem.raTCNMMediaObj));
                // The media list is built just before this copy, with C_DWNtMediaFile called for
                // each item while the transaction is open.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    foreach (string tColumn in oBulkMediaObj.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tColumn, tColumn);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMMediaObjTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oBulkMediaObj);
                    }
                    catch (Exception oEx)
                    {
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAdMsg/TCNMMediaObjTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //บันทึก Table TCNMImgObjTmp
                oBulkImgObj = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImageObject(poAdMsg.roItem.raTCNMImgObj));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    foreach (string tColumn in oBulkImgObj.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tColumn, tColumn);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMImgObjTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oBulkImgObj);
                    }
                    catch (Exception oEx)
                    {
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAdMsg/TCNMImgObjTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commits all four staging loads together; the live tables have not been changed
                // yet at this point.
                poTransaction.Commit();

                //Set Last DownDate
                oSql = new StringBuilder();
                // The download date comes from the header staging table only, not from the
                // language, media or image rows.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMAdMsgTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                //Insert ของจริง
                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                //AdMsg
                oSql.AppendLine("DELETE ADV ");
                oSql.AppendLine("FROM TCNMAdMsg ADV WITH(ROWLOCK)");
                // Headers are replaced by FTAdvCode: matching live rows are deleted and every
                // staged header is inserted.
                oSql.AppendLine("INNER JOIN TCNMAdMsgTmp ADVT WITH(NOLOCK) ON ADV.FTAdvCode = ADVT.FTAdvCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMAdMsg");
                oSql.AppendLine("SELECT * FROM TCNMAdMsgTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                oSql.AppendLine("DELETE ADVL ");
                oSql.AppendLine("FROM TCNMAdMsg_L ADVL WITH(ROWLOCK)");
                // Language rows are matched on both FTAdvCode and FNLngID, so a language missing
                // from the download keeps its existing live text.
                oSql.AppendLine("INNER JOIN TCNMAdMsgTmp_L ADVLT WITH(NOLOCK) ON ADVL.FTAdvCode = ADVLT.FTAdvCode");
                oSql.AppendLine("   AND ADVL.FNLngID = ADVLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMAdMsg_L");
                oSql.AppendLine("SELECT * FROM TCNMAdMsgTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();

                //TCNMMediaObj
                oSql.AppendLine("DELETE MDO");
                oSql.AppendLine("FROM TCNMMediaObj MDO WITH(ROWLOCK)");
                // Only live 'TCNMAdMsg' media rows whose FTMedRefID appears in the download are
                // deleted, matching the rows that are inserted back.
                oSql.AppendLine("INNER JOIN TCNMMediaObjTmp MDOT WITH(NOLOCK) ON MDO.FTMedRefID = MDOT.FTMedRefID");
                oSql.AppendLine("AND MDO.FTMedTable = MDOT.FTMedTable AND MDOT.FTMedTable = 'TCNMAdMsg'");
                oSql.AppendLine();
                // The column list leaves out FNMedID, so the downloaded value is not written to
                // the live table.
                oSql.AppendLine("INSERT INTO TCNMMediaObj(FTMedRefID,FNMedSeq,FNMedType,FTMedFileType,FTMedTable,FTMedKey,FTMedPath,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy)");
                oSql.AppendLine("SELECT FTMedRefID,FNMedSeq,FNMedType,FTMedFileType,FTMedTable,FTMedKey,FTMedPath,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy");
                oSql.AppendLine("FROM TCNMMediaObjTmp WITH(NOLOCK)");
                // Staged media rows for any other FTMedTable are ignored by both the delete and
                // the insert.
                oSql.AppendLine("WHERE FTMedTable='TCNMAdMsg'");
                oSql.AppendLine();

                //TCNMImgObj
                oSql.AppendLine("DELETE IMG ");
                oSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                // Image rows are matched on reference ID and owning table name.
                oSql.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                oSql.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMImgObj");
                oSql.AppendLine("(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TCNMImgObjTmp WITH(NOLOCK) ");
                // Only staged image rows whose FTImgTable is 'TCNMAdMsg' are inserted.
                oSql.AppendLine("WHERE FTImgTable='TCNMAdMsg'");

                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // On error, any open transaction is rolled back before THROW passes the error on,
                // so the four live tables change together or not at all.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The merge batch's success flag becomes this method's result. cVB.dVB_MaxDateDwn
                // has already been updated even when the merge fails.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Exceptions from table preparation, mapping, the date query or setting up a bulk
                // copy end here as false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbAdMsg : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposal also rolls back a transaction left open by an exception thrown before
                // Commit.
                if (poTransaction != null) poTransaction.Dispose();
                poAdMsg = null;
                oSql = null;
                poTransaction = null;
                oBulkAdMsg = null;
                oBulkAdMsgLng = null;
            }
        }

        /// <summary>
        /// Maps advertisement headers field by field into staging rows. A null list or a mapping
        /// error is logged and yields an empty list, which leaves TCNMAdMsgTmp empty for this run.
        /// </summary>
        private List<cmlTCNMAdMsgTmp> C_PRCaListAdMsg(List<cmlResInfoAdvMsg> paoResAdMsg)
        {
            List<cmlTCNMAdMsgTmp> aoResult = new List<cmlTCNMAdMsgTmp>();
            try
            {
                aoResult = paoResAdMsg.Select(oItem => new cmlTCNMAdMsgTmp
                {
                    FNAdvSeqNo = oItem.rnAdvSeqNo,
                    FTAdvCode = oItem.rtAdvCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FTAdvStaUse = oItem.rtAdvStaUse,
                    FTAdvType = oItem.rtAdvType,
                    FDAdvStart = oItem.rdAdvStart,
                    FDAdvStop = oItem.rdAdvStop,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListAdMsg : " + oEx.Message, true);
            }
            finally
            {
                paoResAdMsg = null;
            }

            return aoResult;
        }

        /// <summary>
        /// Maps per-language advertisement texts. FTAdvCode together with FNLngID forms the key the
        /// merge later matches on.
        /// </summary>
        private List<cmlTCNMAdMsgTmp_L> C_PRCaListAdMsgLng(List<cmlResInfoAdvMsgLng> paoResAdMsgLng)
        {
            List<cmlTCNMAdMsgTmp_L> aoResult = new List<cmlTCNMAdMsgTmp_L>();
            try
            {
                aoResult = paoResAdMsgLng.Select(oItem => new cmlTCNMAdMsgTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTAdvCode = oItem.rtAdvCode,
                    FTAdvMsg = oItem.rtAdvMsg,
                    FTAdvName = oItem.rtAdvName,
                    FTAdvRmk = oItem.rtAdvRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListAdMsgLng : " + oEx.Message, true);
            }
            finally
            {
                paoResAdMsgLng = null;
            }

            return aoResult;
        }

        /// <summary>
        /// Maps media records into staging rows, taking the path from the value C_DWNtMediaFile
        /// returns for each item.
        /// </summary>
        private List<cmlTCNMMediaObjTmp> C_PRCaListMediaObj(List<cmlTCNMMediaObj> paoMediaObj)
        {
            List<cmlTCNMMediaObjTmp> aoResult = new List<cmlTCNMMediaObjTmp>();
            try
            {
                // C_DWNtMediaFile runs once per item as ToList enumerates. If it throws for any
                // item, the whole list is dropped and the empty list is returned.
                aoResult = paoMediaObj.Select(oItem => new cmlTCNMMediaObjTmp
                {
                    FNMedID = oItem.rnMedID,
                    FTMedRefID = oItem.rtMedRefID,
                    FNMedSeq = oItem.rnMedSeq,
                    FNMedType = oItem.rnMedType,
                    FTMedFileType = oItem.rtMedFileType,
                    FTMedTable = oItem.rtMedTable,
                    FTMedKey = oItem.rtMedKey,
                    FTMedPath = C_DWNtMediaFile(oItem),
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListMediaObj : " + oEx.Message, true);
            }
            finally
            {
                paoMediaObj = null;
            }

            // The caller bulk-copies whatever is returned, so an empty list simply loads no media
            // rows.
            return aoResult;
        }
    }
}
