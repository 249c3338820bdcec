/*
 * Turns web-service download payloads for slip messages and function menus into temp-table rows
 * and merges them into the main tables. C_DWNbSlipMsg and C_DWNbFunction follow the same path.
 * Each prepares its temp tables and maps the response lists to temp models with the C_PRCaList
 * helpers. It then bulk-copies every list inside one SqlTransaction on the shared cVB.oVB_ConnDB
 * connection, commits, and stores the newest FDLastUpdOn in cVB.dVB_MaxDateDwn. Finally it sends
 * one T-SQL batch that deletes matching main rows and inserts the temp rows. The bulk copy and the
 * merge are separate transactions, so a failed merge rolls back only the main-table changes and
 * leaves the committed temp rows as they are.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.Branch;
using TeldeVan.Models.Webservice.Respond.Function;
using TeldeVan.Models.Webservice.Respond.SlipMsg;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region BranchAotConfiguration_PointOfSale
        /// <summary>
        /// Maps each AOT point-of-sale config response item one-to-one onto a temp row, copying
        /// agency, branch and POS codes plus the connection values field by field. If the input is
        /// null or mapping throws, the error is logged and the empty list created first is
        /// returned, because the failed assignment never replaces it.
        /// </summary>
        private List<cmlTCNMPosAotConfigTmp> C_PRCaListPosAotConfig(List<cmlResInfoPosAotConfig> paoAotPos)
        {
            List<cmlTCNMPosAotConfigTmp> aoItem = new List<cmlTCNMPosAotConfigTmp>();
            try
            {
                aoItem = paoAotPos.Select(oItem => new cmlTCNMPosAotConfigTmp
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FTBchCode = oItem.rtBchCode,
                    FTPosCode = oItem.rtPosCode,
                    FTAotRcPosIp = oItem.rtAotRcPosIp,
                    FTAotRcClientId = oItem.rtAotRcClientId,
                    FTAotRcClientSecret = oItem.rtAotRcClientSecret,
                    FTAotMacAddress = oItem.rtAotMacAddress,
                    FTAotCpuSerialNo = oItem.rtAotCpuSerialNo
                }).ToList();
            }
            catch (Exception ex)
            {
                // MethodBase.GetCurrentMethod() puts the method signature into the log text. The
                // catch does not rethrow, so a caller cannot tell a failed mapping from an empty
                // input.
                new cLog().C_WRTxLog(GetType().Name, $"{MethodBase.GetCurrentMethod()} : " + ex.Message, true);
            }
            finally { paoAotPos = null; }

            return aoItem;
        }
        #endregion BranchAotConfiguration_PointOfSale

        /// <summary>
        /// Downloads slip-message headers, detail lines and their images into TCNMSlipMsgHD_L,
        /// TCNMSlipMsgDT_L and TCNMImgObj by way of matching Tmp tables. It returns false after
        /// logging when any bulk copy or outer step throws; otherwise it returns the result of the
        /// merge batch.
        /// </summary>
        private Boolean C_DWNbSlipMsg(cmlResItemOfcmlResSlipMsgDwn poSlipMsg)
        {
            StringBuilder loSql;
            SqlTransaction loTnx = null;
            cDataReaderAdapter<cmlTCNMSlipMsgHDTmp_L> loSlipMsgHD;
            cDataReaderAdapter<cmlTCNMSlipMsgDTTmp_L> loSlipMsgDT;
            cDataReaderAdapter<cmlTCNMImgObjTmp> poImgObj;
            try
            {
                loSql = new StringBuilder();

                // The three temp tables are prepared from their main-table names before any rows
                // are written. The bulk copies below target the Tmp names, and the merge SQL joins
                // those Tmp tables back to these main tables.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMSlipMsgHD_L", "TCNMSlipMsgHDTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMSlipMsgDT_L", "TCNMSlipMsgDTTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMImgObj", "TCNMImgObjTmp");

                //เอา List ข้อมูล Slip Message Header
                List<cmlTCNMSlipMsgHDTmp_L> aoSlipMsgHD = C_PRCaListSlipMsgHDLng(poSlipMsg.roItem.raSlipMsgHDLng);

                //เก็บ Slip Message Header ลง Table Temp จากนั้น Insert ข้อมูลลง Table หลัก
                loTnx = cVB.oVB_ConnDB.BeginTransaction();
                // The adapter exposes the header list as a data reader for SqlBulkCopy. Passing
                // loTnx makes this copy and the two that follow one unit, so a rollback in any of
                // their catches also discards the earlier copies.
                loSlipMsgHD = new cDataReaderAdapter<cmlTCNMSlipMsgHDTmp_L>(aoSlipMsgHD);
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    // Each adapter column is mapped to the destination column of the same name.
                    // Property order on the model need not match table order, but every property
                    // must exist as a column, or WriteToServer throws and the transaction is
                    // rolled back.
                    foreach (string memberName in loSlipMsgHD.ColumnNames)
                        bulkCopy.ColumnMappings.Add(memberName, memberName);

                    // Rows are sent 100 at a time, all inside the same transaction. For example,
                    // 250 headers go as batches of 100, 100 and 50.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = $"dbo.TCNMSlipMsgHDTmp_L"; //Init Table
                    try
                    {
                        bulkCopy.WriteToServer(loSlipMsgHD);
                    }
                    catch (Exception ex)
                    {
                        // Rolling back here undoes everything copied so far in loTnx. Returning
                        // false skips the commit and the merge, and the finally block disposes the
                        // transaction.
                        loTnx.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, $"C_DWNbSlipMsg : {ex.Message}", true);
                        return false;
                    }
                }

                // Detail rows are mapped inline and copied into TCNMSlipMsgDTTmp_L under the same
                // transaction as the headers.
                loSlipMsgDT = new cDataReaderAdapter<cmlTCNMSlipMsgDTTmp_L>(C_PRCaListSlipMsgDTLng(poSlipMsg.roItem.raSlipMsgDTLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (string memberName in loSlipMsgDT.ColumnNames)
                        bulkCopy.ColumnMappings.Add(memberName, memberName);

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = $"dbo.TCNMSlipMsgDTTmp_L"; //Init Table
                    try
                    {
                        bulkCopy.WriteToServer(loSlipMsgDT);
                    }
                    catch (Exception ex)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, $"C_DWNbSlipMsg : {ex.Message}", true);
                        return false;
                    }
                }

                //ดาวน์โหลด Image Objects
                poImgObj = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImageObjectSlipMsg(poSlipMsg.roItem.raImage));
                // Images for the slip messages go into TCNMImgObjTmp. A null raImage list reaches
                // the adapter as an empty list, because the mapper logs the error instead of
                // throwing.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (string memberName in poImgObj.ColumnNames)
                        bulkCopy.ColumnMappings.Add(memberName, memberName);

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMImgObjTmp";
                    try
                    {
                        bulkCopy.WriteToServer(poImgObj);
                    }
                    catch (Exception ex)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, $"C_DWNbSlipMsg/TCNMImgObjTmp : {ex.Message}", true);
                        return false;
                    }
                }
                // The commit comes only after all three copies succeed, so the temp tables get
                // either the whole set from this call or none of it. The merge below runs outside
                // loTnx as its own server-side transaction.
                loTnx.Commit();

                //ค้นหา LastDate ของข้อมูลที่ Download
                loSql = new StringBuilder();
                // The newest FDLastUpdOn among the downloaded headers is stored in the shared
                // cVB.dVB_MaxDateDwn. It is read from the temp table before the merge, and only
                // headers count, not details or images.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSlipMsgHDTmp_L WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                //เอาข้อมูลที่ Download จาก Table Tmp ข้อมูลมาใส่ใน Table หลัก
                loSql.Clear();
                // The merge is sent as one batch wrapped in TRY/CATCH. Any error rolls back the
                // open transaction and THROW re-raises it to the client, so the three main tables
                // are updated together or not at all.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");

                // Headers are replaced rather than updated: main rows whose FTSmgCode and FNLngID
                // appear in the temp table are deleted, then every temp row is inserted. For
                // example, code S1 in languages 1 and 2 in the temp table removes both S1 rows in
                // main, while an S1 row for language 3 stays.
                loSql.AppendLine("DELETE SMHD ");
                loSql.AppendLine("FROM TCNMSlipMsgHD_L SMHD WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMSlipMsgHDTmp_L SMHDT WITH(NOLOCK) ON SMHD.FTSmgCode = SMHDT.FTSmgCode");
                loSql.AppendLine("   AND SMHD.FNLngID = SMHDT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMSlipMsgHD_L");
                // SELECT * with no column list relies on the temp table having the same columns,
                // in the same order, as TCNMSlipMsgHD_L.
                loSql.AppendLine("SELECT * FROM TCNMSlipMsgHDTmp_L WITH(NOLOCK) ");

                loSql.AppendLine();
                loSql.AppendLine();
                // Detail rows are also matched on FTSmgType, and FNSmgSeq is not part of the key.
                // Every sequence of a matching code, language and type is deleted, so lines
                // missing from the download do not remain.
                loSql.AppendLine("DELETE SMDT ");
                loSql.AppendLine("FROM TCNMSlipMsgDT_L SMDT WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMSlipMsgDTTmp_L SMDTT WITH(NOLOCK) ON SMDT.FTSmgCode = SMDTT.FTSmgCode");
                loSql.AppendLine("   AND SMDT.FNLngID = SMDTT.FNLngID");
                loSql.AppendLine("   AND SMDT.FTSmgType = SMDTT.FTSmgType");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMSlipMsgDT_L");
                loSql.AppendLine("SELECT * FROM TCNMSlipMsgDTTmp_L WITH(NOLOCK) ");

                loSql.AppendLine();
                // Images are matched on reference ID and table only. Every image sequence for a
                // downloaded reference is deleted before the downloaded sequences are inserted.
                loSql.AppendLine("DELETE IMG ");
                loSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                loSql.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable");

                loSql.AppendLine();
                // The column list leaves out FNImgID even though the mapper fills it, so the main
                // table's own definition decides that column's value.
                loSql.AppendLine("INSERT INTO TCNMImgObj(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                loSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy FROM TCNMImgObjTmp WITH(NOLOCK) ");
                
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // The bool from C_SETbDataQuery becomes this method's result. The command timeout
                // comes from cVB.nVB_CmdTimeout.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Catches failures outside the bulk-copy blocks, for example a null roItem when
                // the lists are read, or errors from the preparation, max-date query or merge
                // call.
                new cLog().C_WRTxLog(GetType().Name, $"C_DWNbSlipMsg : {ex.Message}", true);
                return false;
            }
            finally { poSlipMsg = null; loSql = null; if (loTnx != null) loTnx.Dispose(); loTnx = null; loSlipMsgHD = null; loSlipMsgDT = null; }
        }

        /// <summary>
        /// Maps image response items to temp rows. An empty or null rtImgObj is stored as an empty
        /// string; otherwise the whole response item is passed to cSP().SP_PRCtBase64ImageObj, and
        /// the string it returns is stored. An exception for any item aborts the whole list, and
        /// the empty list is returned after logging.
        /// </summary>
        private List<cmlTCNMImgObjTmp> C_PRCaListImageObjectSlipMsg(List<cmlResInfoImgObj> paoResImgObj)
        {
            List<cmlTCNMImgObjTmp> aoItem = new List<cmlTCNMImgObjTmp>(); ;
            try
            {
                aoItem = paoResImgObj.Select(oItem => new cmlTCNMImgObjTmp
                {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FNImgID = oItem.rnImgID,
                    FNImgSeq = oItem.rnImgSeq,
                    FTImgKey = oItem.rtImgKey,
                    FTImgObj = String.IsNullOrEmpty(oItem.rtImgObj) ? "" : new cSP().SP_PRCtBase64ImageObj(oItem),
                    FTImgRefID = oItem.rtImgRefID,
                    FTImgTable = oItem.rtImgTable,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, $"C_PRCaListImageObjectSlipMsg : {ex.Message}", true);
            }
            finally { paoResImgObj = null; }

            return aoItem;
        }

        /// <summary>
        /// Maps header language rows field by field, including FTFonts. FNLngID and FTSmgCode form
        /// the key the merge deletes on, so the header merge depends on both being filled.
        /// </summary>
        private List<cmlTCNMSlipMsgHDTmp_L> C_PRCaListSlipMsgHDLng(List<cmlResInfoSlipMsgHDLng> paoResSmgHD)
        {
            List<cmlTCNMSlipMsgHDTmp_L> aoItem = new List<cmlTCNMSlipMsgHDTmp_L>();
            try
            {
                aoItem = paoResSmgHD.Select(oItem => new cmlTCNMSlipMsgHDTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTSmgCode = oItem.rtSmgCode,
                    FTSmgTitle = oItem.rtSmgTitle,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTFonts = oItem.rtFonts

                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, $"C_PRCaListSlipMsgHDLng : {ex.Message}", true);
            }
            finally { paoResSmgHD = null; }

            return aoItem;
        }

        /// <summary>
        /// Maps detail language rows. FNSmgSeq is copied but is not part of the merge key, which
        /// uses code, language and type.
        /// </summary>
        private List<cmlTCNMSlipMsgDTTmp_L> C_PRCaListSlipMsgDTLng(List<cmlResInfoSlipMsgDTLng> paoResSmgDT)
        {
            List<cmlTCNMSlipMsgDTTmp_L> aoItem = new List<cmlTCNMSlipMsgDTTmp_L>();
            try
            {
                aoItem = paoResSmgDT.Select(oItem => new cmlTCNMSlipMsgDTTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FNSmgSeq = oItem.rnSmgSeq,
                    FTSmgCode = oItem.rtSmgCode,
                    FTSmgName = oItem.rtSmgName,
                    FTSmgType = oItem.rtSmgType
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, $"C_PRCaListSlipMsgDTLng : {ex.Message}", true);
            }
            finally { paoResSmgDT = null; }

            return aoItem;
        }

        #region Function
        /// <summary>
        /// Downloads function menu headers, details and per-language details with the same flow as
        /// C_DWNbSlipMsg. The difference is that an inline SQL batch checks, rebuilds and truncates
        /// the temp tables, and the copy order is DT, DT language, then HD.
        /// </summary>
        private Boolean C_DWNbFunction(cmlResItemOfcmlResFuncDwn poFunc)
        {
            StringBuilder loSql;
            SqlTransaction loTnx = null;
            cDataReaderAdapter<cmlTPSMFuncDTTmp> loFuncDT;
            cDataReaderAdapter<cmlTPSMFuncDTTmp_L> loFuncDTLng;
            cDataReaderAdapter<cmlTPSMFuncHDTmp> loFuncHD;
            try
            {
                loSql = new StringBuilder();

                //Drop & Create [TPSMFuncDTTmp] Temp Table
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TPSMFuncDTTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TPSMFuncDTTmp FROM TPSMFuncDT with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TPSMFuncDTTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TPSMFuncDT' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TPSMFuncDTTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TPSMFuncDTTmp FROM TPSMFuncDT with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Truncating on every run leaves the temp table holding only this download, and
                // the merge's SELECT * inserts exactly those rows.
                loSql.AppendLine("TRUNCATE TABLE TPSMFuncDTTmp");
                loSql.AppendLine("");


                //Drop & Create [TPSMFuncDTTmp_L] Temp Table
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TPSMFuncDTTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TPSMFuncDTTmp_L FROM TPSMFuncDT_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TPSMFuncDTTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TPSMFuncDT_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TPSMFuncDTTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TPSMFuncDTTmp_L FROM TPSMFuncDT_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TPSMFuncDTTmp_L");
                loSql.AppendLine("");

                //Drop & Create [TPSMFuncHDTmp] Temp Table
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TPSMFuncHDTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TPSMFuncHDTmp FROM TPSMFuncHD with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TPSMFuncHDTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TPSMFuncHD' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TPSMFuncHDTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TPSMFuncHDTmp FROM TPSMFuncHD with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TPSMFuncHDTmp");

                //ยิง SQL ตรวจสอบ, ลบ, สร้าง Table
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                //เอา List ข้อมูล Function DT
                List<cmlTPSMFuncDTTmp> aoFuncDT = C_PRCaListFuncDT(poFunc.roItem.raFuncDT);
                
                //เก็บ Function DT ลง Table Temp จากนั้น Insert ข้อมูลลง Table หลัก
                loTnx = cVB.oVB_ConnDB.BeginTransaction();
                // Function detail rows are copied first under loTnx. The language and header
                // copies below join the same transaction, so a failure in any of them discards all
                // three.
                loFuncDT = new cDataReaderAdapter<cmlTPSMFuncDTTmp>(aoFuncDT);
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    // Columns are mapped by identical name, so every model property must exist in
                    // TPSMFuncDTTmp.
                    foreach (string memberName in loFuncDT.ColumnNames)
                        bulkCopy.ColumnMappings.Add(memberName, memberName);

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = $"dbo.TPSMFuncDTTmp"; //Init Table
                    try
                    {
                        bulkCopy.WriteToServer(loFuncDT);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the copies made so far and returns false; the finally block
                        // disposes the transaction.
                        loTnx.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, $"C_DWNbFunction : {ex.Message}", true);
                        return false;
                    }
                }

                // Per-language function names go into TPSMFuncDTTmp_L under the same transaction.
                loFuncDTLng = new cDataReaderAdapter<cmlTPSMFuncDTTmp_L>(C_PRCaListFuncDTLng(poFunc.roItem.raFuncDTLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (string memberName in loFuncDTLng.ColumnNames)
                        bulkCopy.ColumnMappings.Add(memberName, memberName);

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = $"dbo.TPSMFuncDTTmp_L"; //Init Table
                    try
                    {
                        bulkCopy.WriteToServer(loFuncDTLng);
                    }
                    catch (Exception ex)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, $"C_DWNbFunction : {ex.Message}", true);
                        return false;
                    }
                }

                // Function headers are copied last; their temp table also supplies the max update
                // date below.
                loFuncHD = new cDataReaderAdapter<cmlTPSMFuncHDTmp>(C_PRCaListFuncHD(poFunc.roItem.raFuncHD));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (string memberName in loFuncHD.ColumnNames)
                        bulkCopy.ColumnMappings.Add(memberName, memberName);

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = $"dbo.TPSMFuncHDTmp"; //Init Table
                    try
                    {
                        bulkCopy.WriteToServer(loFuncHD);
                    }
                    catch (Exception ex)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, $"C_DWNbFunction : {ex.Message}", true);
                        return false;
                    }
                }
                // The commit happens only after all three copies succeed; the merge below is a
                // separate transaction.
                loTnx.Commit();

                //ค้นหา LastDate ของข้อมูลที่ Download
                loSql = new StringBuilder();
                // The max date comes from the function headers only and overwrites the shared
                // cVB.dVB_MaxDateDwn, which the slip-message download also sets. The value
                // therefore reflects whichever download ran last.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TPSMFuncHDTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());
                
                //เอาข้อมูลที่ Download จาก Table Tmp ข้อมูลมาใส่ใน Table หลัก
                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                
                // Detail rows are replaced per FTGhdCode and FTSysCode pair. Main rows for other
                // system codes in the same group stay.
                loSql.AppendLine("DELETE FDT ");
                loSql.AppendLine("FROM TPSMFuncDT FDT WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TPSMFuncDTTmp FDTT WITH(NOLOCK) ON FDT.FTGhdCode = FDTT.FTGhdCode");
                loSql.AppendLine("   AND FDT.FTSysCode = FDTT.FTSysCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TPSMFuncDT");
                loSql.AppendLine("SELECT * FROM TPSMFuncDTTmp WITH(NOLOCK) ");
                
                loSql.AppendLine();
                loSql.AppendLine();
                // Language rows add FNLngID to the key, so a download in one language leaves the
                // names in other languages untouched.
                loSql.AppendLine("DELETE FDTL ");
                loSql.AppendLine("FROM TPSMFuncDT_L FDTL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TPSMFuncDTTmp_L FDTLT WITH(NOLOCK) ON FDTL.FTGhdCode = FDTLT.FTGhdCode");
                loSql.AppendLine("   AND  FDTL.FNLngID = FDTLT.FNLngID");
                loSql.AppendLine("   AND  FDTL.FTSysCode = FDTLT.FTSysCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TPSMFuncDT_L");
                loSql.AppendLine("SELECT * FROM TPSMFuncDTTmp_L WITH(NOLOCK) ");
                
                loSql.AppendLine();
                loSql.AppendLine();
                // Headers are keyed on FTGhdCode alone, so a downloaded header replaces the main
                // row for that group code.
                loSql.AppendLine("DELETE FHD ");
                loSql.AppendLine("FROM TPSMFuncHD FHD WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TPSMFuncHDTmp FHDT WITH(NOLOCK) ON FHD.FTGhdCode = FHDT.FTGhdCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TPSMFuncHD");
                loSql.AppendLine("SELECT * FROM TPSMFuncHDTmp WITH(NOLOCK) ");
                
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                
                // The merge result becomes the method's result, run with cVB.nVB_CmdTimeout.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Catches errors from the preparation batch, from mapping with a null roItem, and
                // from the max-date query or merge call.
                new cLog().C_WRTxLog(GetType().Name, $"C_DWNbFunction : {ex.Message}", true);
                return false;
            }
            finally { poFunc = null; loSql = null; if (loTnx != null) loTnx.Dispose(); loTnx = null; loFuncDT = null; loFuncDTLng = null; loFuncHD = null; }
        }

        /// <summary>
        /// Maps function detail rows field by field, covering button size, page, default and user
        /// sequence, status, level and licence values. FTGhdCode and FTSysCode are the merge key.
        /// </summary>
        private List<cmlTPSMFuncDTTmp> C_PRCaListFuncDT(List<cmlResInfoFuncDT> paoResFuncDT)
        {
            List<cmlTPSMFuncDTTmp> aoItem = new List<cmlTPSMFuncDTTmp>();
            try
            {
                aoItem = paoResFuncDT.Select(oItem => new cmlTPSMFuncDTTmp
                {
                    FNGdtBtnSizeX = oItem.rnGdtBtnSizeX,
                    FNGdtBtnSizeY = oItem.rnGdtBtnSizeY,
                    FNGdtDefSeq = oItem.rnGdtDefSeq,
                    FNGdtPage = oItem.rnGdtPage,
                    FNGdtUsrSeq = oItem.rnGdtUsrSeq,
                    FTGdtCallByName = oItem.rtGdtCallByName,
                    FTGdtStaUse = oItem.rtGdtStaUse,
                    FTGhdCode = oItem.rtGhdCode,
                    FTSysCode = oItem.rtSysCode,
                    FNGdtFuncLevel = oItem.rnGdtFuncLevel,
                    FTGdtSysUse = oItem.rtGdtSysUse,
                    FTLicPdtCode = oItem.rtLicPdtCode
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, $"C_PRCaListFuncDT : {ex.Message}", true);
            }
            finally { paoResFuncDT = null; }

            return aoItem;
        }

        /// <summary>
        /// Maps the per-language function names. FNLngID, FTGhdCode and FTSysCode form the key used
        /// when the language table is merged.
        /// </summary>
        private List<cmlTPSMFuncDTTmp_L> C_PRCaListFuncDTLng(List<cmlResInfoFuncDTLng> paoResFuncDTLng)
        {
            List<cmlTPSMFuncDTTmp_L> aoItem = new List<cmlTPSMFuncDTTmp_L>();
            try
            {
                aoItem = paoResFuncDTLng.Select(oItem => new cmlTPSMFuncDTTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTSysCode = oItem.rtSysCode,
                    FTGhdCode = oItem.rtGhdCode,
                    FTGdtName = oItem.rtGdtName
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, $"C_PRCaListFuncDTLng : {ex.Message}", true);
            }
            finally { paoResFuncDTLng = null; }

            return aoItem;
        }
        #endregion Function
    }
}
