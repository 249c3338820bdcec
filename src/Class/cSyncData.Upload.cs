/*
 * Moves data between webservice responses, local SQL Server tables and the upload API. Response
 * items are mapped into temp-table models, and SysRcvConfig rows are bulk-copied into a staging
 * table and then merged into the live table. An upload run is started on a background worker,
 * which sets the shared oC_SP and resource-manager fields before C_PRCxUpload reads them.
 * C_PRCxUpload checks the API is reachable and dispatches each API2PSSale sync entry by its
 * sequence number. Attachment and type-122 batches move TCNTTmpLogChg rows through status ''
 * (pending), '1' (in the current batch) and '2' (sent).
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Other;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.System;
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Resources;
using System.Text;
using System.Threading;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region Function PRC

        /// <summary>
        /// ผูกข้อมูล PosAds
        /// </summary>
        /// <returns></returns>
        private List<cmlTCNMPosAdsTmp> C_PRCaListPosAds(List<cmlTCNMPosAds> paoPosAds)
        {
            // The list starts empty so that a failed mapping is logged and still returns an empty
            // list, not null. A null input makes Select throw, so it lands here.
            List<cmlTCNMPosAdsTmp> aoResult = new List<cmlTCNMPosAdsTmp>();

            try
            {
                // Each r-prefixed response field is copied as is into the matching F-prefixed
                // column property. Nothing is filtered or converted, so the output has one item
                // per input item, in the same order.
                aoResult = paoPosAds.Select(oItem => new cmlTCNMPosAdsTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTShpCode = oItem.rtShpCode,
                    FTPosCode = oItem.rtPosCode,
                    FNPsdSeq = oItem.rnPsdSeq,
                    FTPsdPosition = oItem.rtPsdPosition,
                    FTAdvCode = oItem.rtAdvCode,
                    FNPsdWide = oItem.rnPsdWide,
                    FNPsdHigh = oItem.rnPsdHigh,
                    FDPsdStart = oItem.rdPsdStart,
                    FDPsdStop = oItem.rdPsdStop,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy

                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPosAds : " + oEx.Message, true);
            }
            finally
            {
                // This only clears the local parameter; the caller's list is not changed.
                paoPosAds = null;
            }

            return aoResult;
        }

        /// <summary>
        /// ผูกข้อมูล SysRcvConfig
        /// </summary>
        private bool C_DWNbSysRcvConfig(cmlResListOfcmlTSysRcvConfig poSysRcvConfig)
        {
            StringBuilder oSql;
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTSysRcvConfigTmp> oData;

            try
            {
                oSql = new StringBuilder();

                // The batch creates TSysRcvConfigTmp as an empty copy of TSysRcvConfig's columns
                // when it is missing. When it exists, only the two column counts are compared; on
                // a mismatch the table is dropped and rebuilt, and a table with the same count is
                // reused as is. This keeps the later SELECT * insert lined up column for column.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysRcvConfigTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TSysRcvConfigTmp FROM TSysRcvConfig with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysRcvConfigTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysRcvConfig' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TSysRcvConfigTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TSysRcvConfigTmp FROM TSysRcvConfig with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // The truncate runs on both branches, so the staging table holds only the rows of
                // this call.
                oSql.AppendLine("TRUNCATE TABLE TSysRcvConfigTmp");

                // The DDL and truncate run through cDatabase before the transaction below begins,
                // so a failed bulk copy does not undo them.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                #region BULK INSERT

                List<cmlTSysRcvConfigTmp> aoSysRcvConfig = C_PRCaListSysRcvConfig(poSysRcvConfig.raItems);
                // This transaction is opened on the shared connection cVB.oVB_ConnDB and covers
                // only the bulk copy. It is committed before the merge, which runs separately with
                // its own T-SQL transaction.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();
                oData = new cDataReaderAdapter<cmlTSysRcvConfigTmp>(aoSysRcvConfig);

                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    // Each column name the adapter exposes is mapped to the destination column of
                    // the same name. The temp model's property names must therefore match
                    // TSysRcvConfigTmp's columns.
                    foreach (string tValue in oData.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(tValue, tValue);
                    }

                    // Rows go to the server 100 at a time. For example, 250 items are written as
                    // batches of 100, 100 and 50, all inside the one transaction.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TSysRcvConfigTmp";

                    try
                    {
                        bulkCopy.WriteToServer(oData);
                    }
                    catch (Exception oEx)
                    {
                        // A failed copy rolls back every staged row and returns false without
                        // merging. The finally block then disposes the transaction.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysRcvConfig/TSysRcvConfigTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                oTransaction.Commit();

                #endregion

                #region Merge

                // The merge replaces whole format codes, not single rows. Every live row whose
                // FTFmtCode appears in staging is deleted, then all staging rows are inserted. For
                // example, 3 staged rows for code A remove all 5 live A rows and leave those 3.
                // SELECT * lines up because the staging table was built from the live table with
                // SELECT INTO.
                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("   BEGIN TRANSACTION");
                oSql.AppendLine("   DELETE SRC ");
                oSql.AppendLine("   FROM TSysRcvConfig SRC WITH(ROWLOCK)");
                oSql.AppendLine("   INNER JOIN TSysRcvConfigTmp SRCT WITH(NOLOCK) ON SRC.FTFmtCode = SRCT.FTFmtCode ");
                oSql.AppendLine();
                oSql.AppendLine("   INSERT INTO TSysRcvConfig");
                oSql.AppendLine("   SELECT * FROM TSysRcvConfigTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("   COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");

                // If the delete or insert fails, any open transaction is rolled back, so the live
                // table is not left half replaced. THROW then passes the error back to the caller
                // of the batch.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                #endregion

                cVB.dVB_MaxDateDwn = DateTime.Now;
                // The method's result is whatever the merge execution reports.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysRcvConfig : " + oEx.Message, true);
            }
            finally
            {
                if (oTransaction != null) oTransaction.Dispose();
                poSysRcvConfig = null;
                oSql = null;
                oTransaction = null;
                oData = null;
            }

            // This is reached only after an exception was caught and logged.
            return false;
        }

        /// <summary>
        /// ผูกข้อมูล SysRcvConfig
        /// </summary>
        /// <returns></returns>
        private List<cmlTSysRcvConfigTmp> C_PRCaListSysRcvConfig(List<cmlTSysRcvConfig> paoSysRcvConfig)
        {
            List<cmlTSysRcvConfigTmp> aoResult = new List<cmlTSysRcvConfigTmp>();

            try
            {
                // The same one-to-one mapping as for PosAds, six fields per item, in input order.
                aoResult = paoSysRcvConfig.Select(oItem => new cmlTSysRcvConfigTmp
                {
                    FTFmtCode = oItem.rtFmtCode,
                    FNSysSeq = oItem.rnSysSeq,
                    FTSysKey = oItem.rtSysKey,
                    FTSysStaUsrValue = oItem.rtSysStaUsrValue,
                    FTSysStaUsrRef = oItem.rtSysStaUsrRef,
                    FTBchCode = oItem.rtBchCode

                }).ToList();

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysRcvConfig : " + oEx.Message, true);
            }
            finally
            {
                paoSysRcvConfig = null;
            }

            return aoResult;
        }

        /// <summary>
        /// การอัพโหลดข้อมูล
        /// </summary>
        public void C_PRCxSyncUld(bool pbUpdTblSalTmp = false)
        {
            BackgroundWorker oBGWorker;
            ManualResetEvent oManualThread;

            try
            {
                oManualThread = new ManualResetEvent(false);
                oBGWorker = new BackgroundWorker();
                // The upload runs on a BackgroundWorker thread, so this method returns as soon as
                // RunWorkerAsync is called. Callers do not wait for the upload, and errors inside
                // it are only logged.
                oBGWorker.DoWork += (s, e) =>
                {
                    try
                    {
                        // These shared fields are assigned before C_PRCxUpload reads them. Calling
                        // C_PRCxUpload directly needs them already set.
                        oC_SP = new cSP();
                        oC_ResourceEN = new ResourceManager(typeof(Resources_String.Local.resMsgRemind_EN));
                        oC_ResourceTH = new ResourceManager(typeof(Resources_String.Local.resMsgRemind_TH));

                        C_PRCxUpload(pbUpdTblSalTmp);
                    }
                    catch (Exception oEx)
                    {
                        new cLog().C_WRTxLog("cSyncData", "C_PRCxSyncUld/oBGWorker : " + oEx.Message, true);
                    }
                    finally
                    {
                        oBGWorker = null;
                        oManualThread = null;
                    }
                };
                oBGWorker.WorkerReportsProgress = true;
                oBGWorker.WorkerSupportsCancellation = true;
                oBGWorker.RunWorkerAsync();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCxSyncUld : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// อัพโหลดข้อมูล
        /// </summary>
        public void C_PRCxUpload(bool pbUpdTblSalTmp = false)
        {
            cMsgRemind oMsg;
            cmlMsgLng oMsgLng;
            cmlTCNTMsgRemind oMsgRemind;

            try
            {
                oMsg = new cMsgRemind();
                oMsgRemind = new cmlTCNTMsgRemind();
                oMsgLng = new cmlMsgLng();

                // One reminder record is prepared here, but it is only written when the API URL is
                // empty or the online check fails.
                oMsgRemind.FDCreateOn = DateTime.Now;
                // The sequence number is read just before the insert as the current maximum plus
                // one. For example, a maximum of 41 gives 42.
                oMsgRemind.FNMsgSeq = oMsg.C_GETnMaxSeq() + 1;
                oMsgRemind.FTMsgGroup = "Upload";
                oMsgRemind.FTCreateBy = cVB.tVB_UsrCode;

                // With no API base URL configured, nothing is uploaded. A type-6 reminder is
                // written in English and Thai, combining the "upload" text with the "no web
                // service" text, and the same text is logged.
                if (System.String.IsNullOrEmpty(cVB.tVB_API2PSSale))
                {
                    oMsgRemind.FNMsgType = 6;
                    oMsgLng.ptNameEN = oC_ResourceEN.GetString("tUpload") + " " + oC_ResourceEN.GetString("tMsgNotWebService");
                    oMsgLng.ptNameTH = oC_ResourceTH.GetString("tUpload") + " " + oC_ResourceTH.GetString("tMsgNotWebService");

                    oMsg.C_INSxMsgRemind(oMsgRemind, oMsgLng);
                    new cLog().C_WRTxLog("cSyncData", "C_PRCxUpload : " + oC_ResourceEN.GetString("tUpload") + " " + oC_ResourceEN.GetString("tMsgNotWebService") + "/" + cVB.tVB_API2PSSale, true);
                }
                else
                {
                    // The CheckOnline/IsOnline endpoint under the base URL is probed before any
                    // upload. If the probe fails, only a connection-error reminder is written.
                    if (oC_SP.SP_CHKbConnection(cVB.tVB_API2PSSale + "/CheckOnline/IsOnline"))
                    {
                        // Only sync entries whose FTSynTable_L is "API2PSSale" are processed, in
                        // the order C_GETaTableSyncDB(0) returns them.
                        List<cmlTSysSyncData> aoSyncUpload = new List<cmlTSysSyncData>(C_GETaTableSyncDB(0).Where(c => c.FTSynTable_L == "API2PSSale").ToList());
                        foreach (cmlTSysSyncData oSync in aoSyncUpload)
                        {
                            // FNSynSeqNo picks the job: 80 sale (which gets pbUpdTblSalTmp), 81
                            // shift, 82 void, 90 tax, 111 card top-up with false, 121 attachments,
                            // 122 C_PRCxWhTax and 133 receive payment. Any other number is
                            // skipped.
                            switch (oSync.FNSynSeqNo)
                            {
                                case 80:
                                    C_PRCxSale(oSync, pbUpdTblSalTmp);
                                    break;
                                case 81:
                                    C_PRCxShift(oSync);
                                    break;
                                case 82:
                                    C_PRCxVoid(oSync);
                                    break;
                                case 90:
                                    C_PRCxTax(oSync);
                                    break;
                                case 111:
                                    C_PRCxCrdTopUp(oSync, false);
                                    break;
                                case 121:
                                    C_PRCxFileAttach(oSync);
                                    break;
                                case 122:
                                    C_PRCxWhTax(oSync);
                                    break;
                                case 133:
                                    C_PRCxRcvPayment(oSync);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        oMsgRemind.FNMsgType = 6;
                        oMsgLng.ptNameEN = oC_ResourceEN.GetString("tUpload") + " " + oC_ResourceEN.GetString("tMsgErrConn");
                        oMsgLng.ptNameTH = oC_ResourceTH.GetString("tUpload") + " " + oC_ResourceTH.GetString("tMsgErrConn");

                        oMsg.C_INSxMsgRemind(oMsgRemind, oMsgLng);
                    }
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCxUpload : " + oEx.Message, true);
            }
            finally
            {
                oMsg = null;
                oMsgLng = null;
                oMsgRemind = null;
            }
        }

        /// <summary>
        /// ส่งไฟล์แนบ
        /// </summary>
        public void C_PRCxFileAttach(cmlTSysSyncData poSync)
        {
            cDatabase oDb;
            StringBuilder oSql;
            DataTable oDataTable;
            try
            {
                oDb = new cDatabase();
                oSql = new StringBuilder();
                oDataTable = new DataTable();

                // Type-121 log rows are sent batch by batch. The loop ends when no '' or '1' rows
                // remain, or when a send returns false. The failed rows stay at '1' for the next
                // call.
                while (true)
                {
                    oSql.Clear();
                    oSql.AppendLine("SELECT FTLogDocNo,ISNULL(FTLogStaPrc,'') AS FTLogStaPrc");
                    oSql.AppendLine("FROM TCNTTmpLogChg with(nolock)");
                    oSql.AppendLine("WHERE FNLogType = 121 AND (ISNULL(FTLogStaPrc,'') = '1' OR ISNULL(FTLogStaPrc,'') = '') ");
                    oDataTable = oDb.C_GEToDataQuery(oSql.ToString());
                    if (oDataTable.Rows.Count == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Rows already at '1' are sent first, without marking a new row. These are
                        // left over from an earlier attempt.
                        if (oDataTable.Select("FTLogStaPrc = '1'").Length > 0)
                        {
                            if (!C_SYNbFileAttach(poSync))
                                break;
                        }
                        else
                        {
                            // Otherwise one pending row, whichever SQL Server picks for TOP(1), is
                            // marked '1' and then sent. For example, with 3 pending rows and every
                            // send succeeding, there are 3 passes and a fourth query that finds
                            // nothing.
                            oSql.Clear();
                            oSql.AppendLine("UPDATE TOP(1) TCNTTmpLogChg with(rowlock)");
                            oSql.AppendLine("SET FTLogStaPrc = '1'");
                            oSql.AppendLine("WHERE FNLogType = 121 AND ISNULL(FTLogStaPrc,'') = '' ");
                            oDb.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                            
                            if (!C_SYNbFileAttach(poSync))
                                break;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCxFileAttach : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
                oDataTable = null;
            }
        }

        /// <summary>
        /// Builds one payload from the attachment rows tied to type-121 log rows at '1'. Local
        /// files are uploaded first and their stored paths replaced. On success every such log row
        /// is set to '2'. Returns true only when the API answers HTTP 200 with rtCode "001".
        /// </summary>
        private bool C_SYNbFileAttach(cmlTSysSyncData poSync)
        {
            cDatabase oDb;
            StringBuilder oSql;
            cmlFileObj oFile;
            bool bResult;

            oDb = new cDatabase();
            oSql = new StringBuilder();
            oFile = new cmlFileObj();
            bResult = false;

            try
            {
                oSql.Clear();
                // File rows are matched to log rows by FTFleRefID1 to FTLogCode and FTFleRefID2 to
                // FTLogDocNo. DISTINCT keeps a file once even when several log rows match it.
                oSql.AppendLine("SELECT DISTINCT HD.FNFleID, HD.FTFleRefTable, HD.FTFleRefID1, HD.FTFleRefID2, HD.FNFleSeq ");
                oSql.AppendLine(", HD.FTFleType, HD.FTFleObj, HD.FTFleName ");
                oSql.AppendLine(", HD.FDLastUpdOn, HD.FTLastUpdBy, HD.FDCreateOn, HD.FTCreateBy ");
                oSql.AppendLine("FROM TCNMFleObj HD WITH(NOLOCK) ");
                oSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC WITH(NOLOCK) ON ");
                oSql.AppendLine("    HD.FTFleRefID1 = TLC.FTLogCode AND HD.FTFleRefID2 = TLC.FTLogDocNo AND TLC.FNLogType = 121 AND ISNULL(TLC.FTLogStaPrc,'') = '1'");

                // A separate connection is opened and disposed by the using block. The query and
                // the path updates below both run on it.
                using (SqlConnection oConn = new cDatabase().C_CONoDatabase(cVB.oVB_Config))
                {
                    oFile.aoTCNMFleObj = oConn.Query<cmlTCNMFleObj>(oSql.ToString(), 60).ToList();

                    // With no matching file rows nothing is posted and false is returned, so the
                    // log rows stay at '1' and the caller's loop stops.
                    if (oFile.aoTCNMFleObj.Count > 0)
                    {
                        foreach (cmlTCNMFleObj oItem in oFile.aoTCNMFleObj)
                        {
                            // Only non-empty values that do not start with "http" are treated as
                            // local paths to upload. Other values go into the payload unchanged.
                            if (!string.IsNullOrEmpty(oItem.FTFleObj) && !oItem.FTFleObj.StartsWith("http"))
                            {
                                // When no agency code is set, the upload goes under "Center".
                                string FTAgnCode = string.IsNullOrEmpty(cVB.tVB_AgnCode) ? "Center" : cVB.tVB_AgnCode;
                                string FTFleObj = new cSP().SP_PRCtUploadFile(FTAgnCode, oItem.FTFleRefID1, oItem.FTFleObj, "");

                                // When the upload of a file still on disk returns no path, the
                                // batch is not sent, so it stays at '1' for the next retry. A file
                                // no longer on disk keeps its local value in the payload.
                                if (string.IsNullOrEmpty(FTFleObj) && System.IO.File.Exists(oItem.FTFleObj))
                                {
                                    new cLog().C_WRTxLog("cSyncData", "C_SYNbFileAttach : upload returned no path for " + oItem.FTFleRefID1, true);
                                    return false;
                                }

                                // A returned path replaces the local one in the payload and in
                                // TCNMFleObj. The row is matched on all six of its identifying
                                // columns. A later retry of this batch then reads the returned
                                // path instead of the local one.
                                if (!string.IsNullOrEmpty(FTFleObj))
                                {
                                    oItem.FTFleObj = FTFleObj;

                                    // Update Attachment Path
                                    oSql.Clear();
                                    oSql.AppendLine("UPDATE TCNMFleObj SET FTFleObj = @FTFleObj ");
                                    oSql.AppendLine("WHERE");
                                    oSql.AppendLine("FNFleID = @FNFleID");
                                    oSql.AppendLine("AND FTFleRefTable = @FTFleRefTable");
                                    oSql.AppendLine("AND FTFleRefID1 = @FTFleRefID1");
                                    oSql.AppendLine("AND FTFleRefID2 = @FTFleRefID2");
                                    oSql.AppendLine("AND FNFleSeq = @FNFleSeq");
                                    oSql.AppendLine("AND FTFleType = @FTFleType");
                                    oConn.Execute(oSql.ToString(), new
                                    {
                                        FTFleObj,
                                        oItem.FNFleID,
                                        oItem.FTFleRefTable,
                                        oItem.FTFleRefID1,
                                        oItem.FTFleRefID2,
                                        oItem.FNFleSeq,
                                        oItem.FTFleType
                                    });
                                }
                            }
                        }      
                        
                        // All file rows go in a single JSON body, so the batch succeeds or fails
                        // as a whole.
                        var tSend = JsonConvert.SerializeObject(oFile);

                        // TeldeVanSale Api
                        cClientService oAPI = new cClientService();
                        // The client carries the API header and agency key. The post URL is the
                        // base URL plus the entry's FTSynUriUld.
                        oAPI = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);

                        HttpResponseMessage oRespond = new HttpResponseMessage();

                        try
                        {
                            // ส่งข้อมูล
                            oRespond = oAPI.C_POSToInvoke(cVB.tVB_API2PSSale + poSync.FTSynUriUld, tSend, 50);
                        }
                        catch (Exception oEx)
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_SYNbFileAttach : " + oEx.Message, true);
                            return false;
                        }                      

                        // A status other than 200 is not logged and leaves the result false. A 200
                        // response is read and deserialized into cmlResResult.
                        if (oRespond.StatusCode == HttpStatusCode.OK)
                        {
                            cmlResResult oConvert = JsonConvert.DeserializeObject<cmlResResult>(oRespond.Content.ReadAsStringAsync().Result);

                            // rtCode "001" means success. Every type-121 log row at '1' is then
                            // set to '2' with the current time, which covers the whole batch just
                            // sent.
                            if (oConvert.rtCode == "001")
                            {
                                oSql = new StringBuilder();
                                oSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                oSql.AppendLine("SET FTLogStaPrc = '2'");
                                oSql.AppendLine(",FDLastUpdOn = GETDATE()");
                                oSql.AppendLine("WHERE FNLogType = 121 AND ISNULL(FTLogStaPrc,'') = '1'");
                                oDb.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                                bResult = true;
                            }
                            else
                            {
                                // Any other code logs rtMsg and leaves the result false, so the
                                // caller's loop stops.
                                new cLog().C_WRTxLog("cSyncData", "C_SYNbFileAttach : " + oConvert.rtMsg, true);
                            }                            
                        }

                        // The response and client connection are released only on the path that
                        // got a response. An early return skips them.
                        oRespond.Dispose();
                        oAPI.C_PRCxCloseConn();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_SYNbFileAttach : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
            }

            return bResult;
        }

        /// <summary>
        /// ส่งผลลัพธ์ใบเสร็จ
        /// </summary>
        public void C_PRCxWhTax(cmlTSysSyncData poSync)
        {
            cDatabase oDb;
            StringBuilder oSql;
            DataTable oDataTable;
            try
            {
                oDb = new cDatabase();
                oSql = new StringBuilder();
                oDataTable = new DataTable();

                // The same status loop as for attachments, for log type 122. It continues while
                // C_SYNbWhTax returns true and ends on false or when no '' or '1' rows remain.
                while (true)
                {
                    oSql.Clear();
                    oSql.AppendLine("SELECT FTLogDocNo,ISNULL(FTLogStaPrc,'') AS FTLogStaPrc");
                    oSql.AppendLine("FROM TCNTTmpLogChg with(nolock)");
                    oSql.AppendLine("WHERE FNLogType = 122 AND (ISNULL(FTLogStaPrc,'') = '1' OR ISNULL(FTLogStaPrc,'') = '') ");
                    oDataTable = oDb.C_GEToDataQuery(oSql.ToString());
                    if (oDataTable.Rows.Count == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (oDataTable.Select("FTLogStaPrc = '1'").Length > 0)
                        {
                            if (!C_SYNbWhTax(poSync))
                                break;
                        }
                        else
                        {
                            oSql.Clear();
                            // When no row is at '1', one pending type-122 row is marked '1' before
                            // C_SYNbWhTax is called.
                            oSql.AppendLine("UPDATE TOP(1) TCNTTmpLogChg with(rowlock)");
                            oSql.AppendLine("SET FTLogStaPrc = '1'");
                            oSql.AppendLine("WHERE FNLogType = 122 AND ISNULL(FTLogStaPrc,'') = '' ");
                            oDb.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                            if (!C_SYNbWhTax(poSync))
                                break;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCxWhTax : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
                oDataTable = null;
            }
        }

        #endregion
    }
}
