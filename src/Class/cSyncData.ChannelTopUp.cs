/*
 * Downloads channel and limit-role master data into the POS database and uploads card top-up
 * documents to a web API. For the downloads, the API response lists are mapped to temp-table rows,
 * bulk-copied into temp tables under one transaction on the shared connection cVB.oVB_ConnDB, and
 * then merged into the live tables by one T-SQL batch that deletes matching keys and re-inserts.
 * Both downloads store the newest FDLastUpdOn of the temp rows in cVB.dVB_MaxDateDwn. The top-up
 * upload is driven by TCNTTmpLogChg rows of type 111, whose FTLogStaPrc moves from blank to '1'
 * when picked, then to '2' when the API accepts the document, or back to blank when it rejects it.
 * C_PRCxCrdTopUp keeps picking rows and calling C_SYNbCrdTopUp until nothing is left or a sync
 * pass returns false.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Other;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.Channel;
using TeldeVan.Models.Webservice.Respond.LimitRole;
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;


namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Channel
        /// </summary>
        public Boolean C_DWNboChannel(cmlResItemOfcmlResChnDwn poChannel)
        {
            // Returns false if any bulk copy fails, in which case the whole temp-table transaction
            // is rolled back. It also returns false on any other exception, which is logged.
            // Otherwise it returns the result of the merge batch. The merge only runs after the
            // temp rows are committed, so the live tables are touched only when all three temp
            // loads succeeded.
            StringBuilder loSql;
            cDatabase loDB;
            SqlTransaction loDBTran = null;
            cDataReaderAdapter<cmlTCNMChannelTmp> loTbl;
            cDataReaderAdapter<cmlTCNMChannelTmp_L> loTblL;
            cDataReaderAdapter<cmlTCNMChannelSpcTmp> loTbls;
            try
            {
                loSql = new StringBuilder();
                // loDB is kept for the final merge batch. The temp tables below are prepared
                // through separate cDatabase instances before the transaction is opened, so that
                // preparation is not part of the rollback.
                loDB = new cDatabase(); 

                //Create temp tables
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMChannel", "TCNMChannelTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMChannel_L", "TCNMChannelTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMChannelSpc", "TCNMChannelSpcTmp");

                //SQL Transaction
                loDBTran = cVB.oVB_ConnDB.BeginTransaction();

                //1. TCNMChannelTmp
                //-------------------------------------------------------------
                loTbl = new cDataReaderAdapter<cmlTCNMChannelTmp>(C_PRCaListChannel(poChannel.roItem.raChannel));

                //Insert
                using (SqlBulkCopy bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loDBTran))
                {
                    //Mapping table
                    foreach (var item in loTbl.ColumnNames)
                    {
                        // Each column is mapped to the destination column with the same name, so
                        // the row model's property names must match the temp table's column names.
                        bulk.ColumnMappings.Add(item, item);
                    }

                    //Mapping database
                    bulk.BatchSize = 100;
                    // BatchSize 100 sends rows to the server in groups of 100. All the groups
                    // still belong to loDBTran, so a later failure undoes the earlier groups too.
                    bulk.DestinationTableName = "dbo.TCNMChannelTmp";
                    //Mapping

                    try
                    {
                        // If the channel list mapping failed or was empty, the adapter holds no
                        // rows and nothing is written.
                        bulk.WriteToServer(loTbl);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here also discards nothing from earlier tables, because
                        // this is the first copy. In the later copies, the same rollback undoes
                        // the temp tables already filled.
                        loDBTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNboChannel/TCNMChannelTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //--------------------------------------------------------------------------
                // 2.TCNMChannelTmp_L
                //--------------------------------------------------------------------------
                loTblL = new cDataReaderAdapter<cmlTCNMChannelTmp_L>(C_PRCaListChannelLng(poChannel.roItem.raChannelLng));

                //Insert
                using (SqlBulkCopy bulk1 = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loDBTran))
                {
                    //Mapping table
                    foreach (var item in loTblL.ColumnNames)
                    {
                        bulk1.ColumnMappings.Add(item, item);
                    }

                    //Mapping database
                    bulk1.BatchSize = 100;
                    bulk1.DestinationTableName = "dbo.TCNMChannelTmp_L";
                    //Mapping

                    try
                    {
                        // Runs inside the same loDBTran as the channel copy, so channel and
                        // language rows reach the temp tables together or not at all.
                        bulk1.WriteToServer(loTblL);
                    }
                    catch (Exception oEx)
                    {
                        // This rollback also undoes the TCNMChannelTmp rows written by the first
                        // bulk copy.
                        loDBTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNboChannel/TCNMChannelTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                //3. TCNMChannelSpcTmp
                //--------------------------------------------------------------------------
                loTbls = new cDataReaderAdapter<cmlTCNMChannelSpcTmp>(C_PRCaListChannelSpc(poChannel.roItem.raChannelSpc));

                //Insert
                using (SqlBulkCopy bulks = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loDBTran))
                {
                    //Mapping table
                    foreach (var item in loTbls.ColumnNames)
                    {
                        bulks.ColumnMappings.Add(item, item);
                    }

                    //Mapping database
                    bulks.BatchSize = 100;
                    bulks.DestinationTableName = "dbo.TCNMChannelSpcTmp";
                    //Mapping

                    try
                    {
                        // This is the last write under loDBTran. A failure here rolls back all
                        // three temp tables.
                        bulks.WriteToServer(loTbls);
                    }
                    catch (Exception oEx)
                    {
                        loDBTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNboChannel/TCNMChannelSpcTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // SQL Commit
                loDBTran.Commit();

                // Check Max Data
                loSql = new StringBuilder();
                // The maximum is taken from TCNMChannelTmp only, not from the language or Spc temp
                // tables.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMChannelTmp WITH(NOLOCK) ");
                // This is shared state that other code can read as the newest change time of this
                // download.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());


                //Update / Delete / Insert
                loSql.Clear();
                // Wrapping the batch in TRY/CATCH with its own transaction makes the three
                // delete-and-insert pairs all-or-nothing. THROW re-raises the error so that
                // C_SETbDataQuery sees the failure.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine();
                // Deleting the live rows whose FTChnCode appears in the temp table first, and then
                // inserting every temp row, turns the download into an upsert keyed by channel
                // code. Channel codes absent from the download are left untouched.
                loSql.AppendLine("DELETE CHN ");
                loSql.AppendLine("FROM TCNMChannel CHN WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMChannelTmp CHNTmp WITH(NOLOCK) ON CHN.FTChnCode = CHNTmp.FTChnCode");
                loSql.AppendLine();


                // INSERT without a column list relies on TCNMChannelTmp having the same column
                // order as TCNMChannel.
                loSql.AppendLine("INSERT INTO TCNMChannel");
                loSql.AppendLine("SELECT * FROM TCNMChannelTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                // Language rows are replaced per FTChnCode. All language rows of a downloaded
                // channel are removed, including languages not present in the download.
                loSql.AppendLine("DELETE CHNL ");
                loSql.AppendLine("FROM TCNMChannel_L CHNL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMChannelTmp_L CHNLTmp WITH(NOLOCK) ON CHNL.FTChnCode = CHNLTmp.FTChnCode ");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMChannel_L");
                loSql.AppendLine("SELECT * FROM TCNMChannelTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                // Spc rows are removed for every channel code in TCNMChannelTmp, which is the
                // channel temp table, and then all TCNMChannelSpcTmp rows are inserted.
                loSql.AppendLine("DELETE SPC ");
                loSql.AppendLine("FROM TCNMChannelSpc SPC WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMChannelTmp CHNTmp WITH(NOLOCK) ON SPC.FTChnCode = CHNTmp.FTChnCode ");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMChannelSpc");
                loSql.AppendLine("SELECT * FROM TCNMChannelSpcTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // C_SETbDataQuery runs the batch with the shared command timeout, and its boolean
                // becomes this method's result.
                return loDB.C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // This also catches a null roItem or null list reached while building the
                // adapters. A transaction still open at that point is left for the finally block.
                new cLog().C_WRTxLog("cSyncData", "C_DWNboChannel : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a SqlTransaction that was neither committed nor rolled back rolls it
                // back. Disposing after Commit or Rollback has no further effect.
                if (loDBTran != null) loDBTran.Dispose();
                loSql = null;
                loDB = null;
                poChannel = null;
                loTbl = null;
                loTblL = null;
            }
        }

        /// <summary>
        /// Copies each response channel field by field into a temp-table row. If the input is null,
        /// Select throws, the error is logged and the empty list created up front is returned. For
        /// example, a null raChannel gives zero rows, so the bulk copy writes nothing and the merge
        /// deletes and inserts nothing.
        /// </summary>
        private List<cmlTCNMChannelTmp> C_PRCaListChannel(List<cmlResInfoChannel> paoChannel)
        {
            List<cmlTCNMChannelTmp> aoList = new List<cmlTCNMChannelTmp>();
            try
            {
                aoList = paoChannel.Select(oItem => new cmlTCNMChannelTmp
                {
                    FTChnCode = oItem.rtChnCode,
                    FTAppCode = oItem.rtAppCode,
                    FNChnSeq = oItem.rnChnSeq,
                    FTChnStaUse = oItem.rtChnStaUse,
                    FTChnRefCode = oItem.rtChnRefCode,
                    FTPplCode = oItem.rtPplCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTWahCode = oItem.rtWahCode,
                    FTChnAppDef = oItem.rtChnAppDef,
                    FTChnGroup = oItem.rtChnGroup
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListChannel : " + ex.Message, true);
            }
            finally
            {
                paoChannel = null;
            }

            return aoList;
        }

        /// <summary>
        /// Maps each language entry to a TCNMChannelTmp_L row. As in C_PRCaListChannel, a null
        /// input or a failure while mapping is logged and yields an empty list rather than an
        /// exception.
        /// </summary>
        private List<cmlTCNMChannelTmp_L> C_PRCaListChannelLng(List<cmlResInfoChannelLng> paoChannelLng)
        {
            List<cmlTCNMChannelTmp_L> aoList = new List<cmlTCNMChannelTmp_L>();
            try
            {
                aoList = paoChannelLng.Select(oItem => new cmlTCNMChannelTmp_L
                {
                    FTChnCode = oItem.rtChnCode,
                    FNLngID = oItem.rnLngID,
                    FTChnName = oItem.rtChnName,
                    FTChnRmk = oItem.rtChnRmk,

                }).ToList();

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListChannelLng : " + ex.Message, true);
            }
            return aoList;
        }

        /// <summary>
        /// Maps each Spc entry to a TCNMChannelSpcTmp row, keeping the channel, app and sequence
        /// keys and the agency, merchant, shop, branch and POS codes. A failure is logged and
        /// yields an empty list.
        /// </summary>
        private List<cmlTCNMChannelSpcTmp> C_PRCaListChannelSpc(List<cmlResInfoChannelSpc> paoChannelSpc)
        {
            List<cmlTCNMChannelSpcTmp> aoList = new List<cmlTCNMChannelSpcTmp>();
            try
            {
                aoList = paoChannelSpc.Select(oItem => new cmlTCNMChannelSpcTmp
                {
                    FTChnCode = oItem.rtChnCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FTAppCode = oItem.rtAppCode,
                    FNChnSeq = oItem.rnChnSeq,
                    FTMerCode = oItem.rtMerCode,
                    FTShpCode = oItem.rtShpCode,
                    FTBchCode = oItem.rtBchCode,
                    FTPosCode = oItem.rtPosCode,
                }).ToList();

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListChannelSpc : " + ex.Message, true);
            }
            return aoList;

        }

        /// <summary>
        /// Prepares a value for splicing inside a single-quoted T-SQL literal: null becomes an
        /// empty string and each quote is doubled, so O'Neil becomes O''Neil.
        /// </summary>
        private static string C_PRCtSqlLiteral(string ptValue)
        {
            return (ptValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Uploads pending top-ups one log row at a time. Each pass reads the type 111 log rows
        /// with FTLogStaPrc '1' or blank that join to a header for this branch and POS, returns
        /// when there are none, and otherwise calls C_SYNbCrdTopUp. For example, with three blank
        /// rows the first pass marks one row '1' and syncs it, and success sets it to '2'. Later
        /// passes handle the remaining two, and the fourth pass finds none and returns.
        /// </summary>
        public void C_PRCxCrdTopUp(cmlTSysSyncData poSync, Boolean pbUpdTblTopUpTmp = false)
        {
            cDatabase loDB = new cDatabase();
            StringBuilder loSql = new StringBuilder();
            DataTable dtCrdTopUp = new DataTable();


            try
            {
                // The loop only ends when the query finds no rows, when C_SYNbCrdTopUp returns
                // false, or when an exception is logged.
                while (true)
                {
                    string tTableTopUp;
                    // When pbUpdTblTopUpTmp is set, the per-POS table named TTopUpHD plus the POS
                    // code replaces TFNTCrdTopUpHD. C_SYNbCrdTopUp uses the same flag to pick its
                    // tables.
                    if (pbUpdTblTopUpTmp) tTableTopUp = "TTopUpHD" + cVB.tVB_PosCode;
                    else tTableTopUp = "TFNTCrdTopUpHD";

                    loSql.Clear();
                    loSql.AppendLine("SELECT FTLogDocNo,ISNULL(FTLogStaPrc,'') AS FTLogStaPrc");
                    loSql.AppendLine("FROM TCNTTmpLogChg TMP with(nolock)");
                    // Branch and POS codes are spliced in as quoted literals through
                    // C_PRCtSqlLiteral. The join also requires the log code to equal the header's
                    // shift code and the log document number to equal the header's document
                    // number.
                    loSql.AppendLine("INNER JOIN " + tTableTopUp + " HD ON HD.FTBchCode='" + C_PRCtSqlLiteral(cVB.tVB_BchCode) + "' AND HD.FTPosCode='" + C_PRCtSqlLiteral(cVB.tVB_PosCode) + "'");
                    loSql.AppendLine("AND TMP.FTLogCode=HD.FTShfCode AND TMP.FTLogDocNo=HD.FTXshDocNo");
                    loSql.AppendLine("WHERE FNLogType = 111 AND (ISNULL(FTLogStaPrc,'') = '1' OR ISNULL(FTLogStaPrc,'') = '') ");
                    dtCrdTopUp = loDB.C_GEToDataQuery(loSql.ToString());


                    // Nothing pending, or only log rows without a matching header, ends the whole
                    // upload.
                    if (dtCrdTopUp.Rows.Count == 0) return;

                    // A row already at '1' is synced again before any blank row is marked, so a
                    // document left in progress by an earlier pass is retried first.
                    if (dtCrdTopUp.Select("FTLogStaPrc = '1'").Length > 0)
                    {
                        // A false result ends the loop, leaving any remaining rows for the next
                        // call of this method.
                        if (!C_SYNbCrdTopUp(poSync, pbUpdTblTopUpTmp))
                        {
                            break;
                        }

                    }

                    else
                    {
                        loSql.Clear();
                        // Only one blank log row is moved to '1' per pass. There is no ORDER BY,
                        // so the server chooses which one, and the choice is not limited to rows
                        // that joined to a header in the query above.
                        loSql.AppendLine("UPDATE TOP(1) TCNTTmpLogChg with(rowlock)");
                        loSql.AppendLine("SET FTLogStaPrc = '1'");
                        loSql.AppendLine("WHERE FNLogType = 111 AND ISNULL(FTLogStaPrc,'') = '' ");
                        loDB.C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                        // C_SYNbCrdTopUp then uploads every header whose log row is '1', including
                        // the row just marked.
                        if (!C_SYNbCrdTopUp(poSync, pbUpdTblTopUpTmp))
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from queries or from C_SYNbCrdTopUp end the loop here and are only
                // logged.
                new cLog().C_WRTxLog("cSyncData", "C_PRCxCrdTopUp : " + ex.Message, true);
            }
            finally
            {
                loDB = null;
                loSql = null;
                dtCrdTopUp = null;
            }
        }


        /// <summary>
        /// Builds one JSON payload per header whose log row is at '1' for this branch, and posts it
        /// to the API. A header is skipped, with its log row left at '1', when it has no DT, RC or
        /// main transaction rows. PD rows may be empty. The result is the pbSync value set by the
        /// last header that changed it, so an earlier success can be followed by a false. A non-OK
        /// HTTP status does not change pbSync.
        /// </summary>
        public bool C_SYNbCrdTopUp(cmlTSysSyncData poSync, Boolean pbUpdTblTopUpTmp = false)
        {
            string tTableHD = "TFNTCrdTopUpHD";
            string tTableDT = "TFNTCrdTopUpDT";
            string tTableRC = "TFNTCrdTopUpRC";
            string tTableMain = "TFNTCrdTopUp";
            cDatabase loDB = new cDatabase();
            StringBuilder loSql = new StringBuilder();
            cmlTFNTCrdTopUp paoTFNTCrdTopUp = new cmlTFNTCrdTopUp();
            bool pbSync = false;

            try
            {
                // These per-POS names mirror the table choice in C_PRCxCrdTopUp. The PD query
                // below always reads TFNTCrdTopUpPD whatever the flag is.
                if (pbUpdTblTopUpTmp)
                {
                    tTableHD = "TTopUpHD" + cVB.tVB_PosCode;
                    tTableDT = "TTopUpDT" + cVB.tVB_PosCode;
                    tTableRC = "TTopUpRC" + cVB.tVB_PosCode;
                    tTableMain = "TTopUp" + cVB.tVB_PosCode;
                }

                loSql.Clear();
                loSql.AppendLine("SELECT HD.FTBchCode, HD.FTXshDocNo, HD.FNXshDocType, HD.FDXshDocDate, HD.FTShpCode ");
                loSql.AppendLine(", HD.FTPosCode, HD.FTShfCode, HD.FNSdtSeqNo, HD.FTUsrCode, HD.FTSpnCode ");
                loSql.AppendLine(", HD.FTXshApvCode, HD.FTXshRefInt, HD.FDXshRefIntDate, HD.FNXshDocPrint, HD.FCXshTotal ");
                loSql.AppendLine(", HD.FCXshToalPmt, HD.FTXshStaDoc, HD.FTXshStaApv, HD.FNXshStaDocAct, HD.FNXshStaRef ");
                loSql.AppendLine(", HD.FTXshRmk, HD.FTRsnCode, HD.FTXshAppVer, HD.FDLastUpdOn, HD.FTLastUpdBy ");
                loSql.AppendLine(", HD.FDCreateOn, HD.FTCreateBy,HD.FNXshCardQty,HD.FTXshStaPrcDoc ");
                loSql.AppendLine("FROM " + tTableHD + " HD  with(nolock)");
                // Unlike C_PRCxCrdTopUp, this join filters by branch only, through the @tBchCode
                // parameter, and not by POS.
                loSql.AppendLine("INNER JOIN TCNTTmpLogChg TLC with(nolock) ON HD.FTShfCode = TLC.FTLogCode AND HD.FTXshDocNo = TLC.FTLogDocNo AND TLC.FNLogType = 111 AND ISNULL(TLC.FTLogStaPrc,'') = '1' AND HD.FTBchCode= @tBchCode");

                // Dapper queries run on their own connection from cVB.oVB_Config, which is outside
                // the shared cVB.oVB_ConnDB. The using block closes it after all headers are
                // processed, or on return.
                using (SqlConnection loConn = new cDatabase().C_CONoDatabase(cVB.oVB_Config))
                {
                    // A null branch code is sent as an empty string, which matches no header
                    // branch unless such rows exist.
                    paoTFNTCrdTopUp.aoTFNTCrdTopUpHD = loConn.Query<cmlTFNTCrdTopUpHD>(loSql.ToString(), new { tBchCode = cVB.tVB_BchCode ?? "" }).ToList();
                    // Each header gets its own payload object, so a document's DT, RC, PD and main
                    // rows are never mixed with another header's rows.
                    foreach (cmlTFNTCrdTopUpHD item in paoTFNTCrdTopUp.aoTFNTCrdTopUpHD)
                    {
                        cmlTFNTCrdTopUp oTFNTCrdTopUp = new cmlTFNTCrdTopUp();
                        oTFNTCrdTopUp.aoTFNTCrdTopUpHD = new List<cmlTFNTCrdTopUpHD>();
                        oTFNTCrdTopUp.aoTFNTCrdTopUpHD.Add(item);

                        loSql = new StringBuilder();
                        // DISTINCT drops exact duplicate detail rows before they are serialized.
                        loSql.AppendLine("SELECT DISTINCT DT.FTBchCode, DT.FTXshDocNo,\tDT.FNXsdSeqNo, DT.FTCrdCode, DT.FCXsdAmt");
                        loSql.AppendLine(", DT.FCXsdAmtPmt, DT.FTPmhDocNo, DT.FTXsdStaPrc, DT.FTXsdRmk, DT.FDLastUpdOn");
                        loSql.AppendLine(", DT.FTLastUpdBy, DT.FDCreateOn, DT.FTCreateBy ");
                        loSql.AppendLine("FROM " + tTableDT + " DT with(nolock) ");
                        loSql.AppendLine("WHERE DT.FTBchCode = @FTBchCode AND DT.FTXshDocNo = @FTXshDocNo");
                        oTFNTCrdTopUp.aoTFNTCrdTopUpDT = loConn.Query<cmlTFNTCrdTopUpDT>(loSql.ToString(), new { item.FTBchCode, item.FTXshDocNo }).ToList();

                        // A header without detail rows is not sent. Its log row stays at '1', so
                        // C_PRCxCrdTopUp will pick it again on its next pass.
                        if (oTFNTCrdTopUp.aoTFNTCrdTopUpDT.Count == 0)
                        {
                            pbSync = false;
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxCrdTopUp : " + string.Format("{0} TFNTCrdTopUpDT.Count = {1}", item.FTXshDocNo, oTFNTCrdTopUp.aoTFNTCrdTopUpDT.Count), true);
                            continue;
                        }

                        //HD RC
                        loSql = new StringBuilder();
                        loSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FNXrcSeqNo, FTRcvCode, FTRcvName, ");
                        loSql.AppendLine("FTXrcRefNo1, FTXrcRefNo2, FDXrcRefDate, FTXrcRefDesc, FTBnkCode, ");
                        loSql.AppendLine("FTRteCode, FCXrcRteFac, FCXrcFrmLeftAmt, FCXrcUsrPayAmt, FCXrcNet, ");
                        loSql.AppendLine("FCXrcChg, FTXrcRmk, FTPhwCode, FTXrcRetDocRef, FTXrcStaPayOffline, ");
                        loSql.AppendLine("FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                        loSql.AppendLine("FROM " + tTableRC + " RC with(nolock)");
                        loSql.AppendLine("WHERE RC.FTBchCode = @FTBchCode AND RC.FTXshDocNo = @FTXshDocNo");
                        oTFNTCrdTopUp.aoTFNTCrdTopUpRC = loConn.Query<cmlTFNTCrdTopUpRC>(loSql.ToString(), new { item.FTBchCode, item.FTXshDocNo }).ToList();
                        // A header without receipt rows is likewise skipped and left at '1'.
                        if (oTFNTCrdTopUp.aoTFNTCrdTopUpRC.Count == 0)
                        {
                            pbSync = false;
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxCrdTopUp : " + string.Format("{0} TFNTCrdTopUpRC.Count = {1}", item.FTXshDocNo, oTFNTCrdTopUp.aoTFNTCrdTopUpRC.Count), true);
                            continue;
                        }

                        //Payment
                        loSql = new StringBuilder();
                        loSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FTPmhDocNo, FNXsdSeqNo, FTCrdCode,");
                        loSql.AppendLine("FCXpdAmtPay, FCXpdAmtGet, FTXpdRef1, FTXpdRef2,FNXpdQty");
                        // Payment rows are optional. An empty list is still serialized and sent.
                        loSql.AppendLine("FROM TFNTCrdTopUpPD with(nolock)");
                        loSql.AppendLine("WHERE FTBchCode = @FTBchCode AND FTXshDocNo = @FTXshDocNo");
                        oTFNTCrdTopUp.aoTFNTCrdTopUpPD = loConn.Query<cmlTFNTCrdTopUpPD>(loSql.ToString(), new { item.FTBchCode, item.FTXshDocNo }).ToList();

                        //TFNTCrdTopUp

                        loSql = new StringBuilder();
                        loSql.AppendLine("SELECT FNTxnID ,FTTxnDocType ,FDTxnDocDate ,FTBchCode");
                        loSql.AppendLine(",FTTxnDocNoRef ,FTCrdCode ,FTShpCode ,FTTxnPosCode");
                        loSql.AppendLine(",FCTxnCrdValue ,FCTxnValue ,FCTxnPmt ,FCTxnNoRfn ");
                        loSql.AppendLine(",FNTxnIDRef ,FTTxnStaPrc ,FTTxnStaCancel ,FTUsrCode ");
                        loSql.AppendLine("FROM " + tTableMain  + " with(nolock) ");
                        // Main rows are linked to the header through FTTxnDocNoRef rather than a
                        // document-number column.
                        loSql.AppendLine("WHERE FTBchCode = @FTBchCode AND FTTxnDocNoRef = @FTXshDocNo");

                        oTFNTCrdTopUp.aoTFNTCrdTopUp = loConn.Query<cmlTFNTCrdTopUp_>(loSql.ToString(), new { item.FTBchCode, item.FTXshDocNo }).ToList();

                        //Return False
                        if (oTFNTCrdTopUp.aoTFNTCrdTopUp.Count == 0)
                        {
                            pbSync = false;
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxCrdTopUp : " + string.Format("{0} TFNTCrdTopUp.Count = {1}", item.FTXshDocNo, oTFNTCrdTopUp.aoTFNTCrdTopUp.Count), true);
                            continue;
                        }


                        // The payload holds exactly one header plus its DT, RC, PD and main lists,
                        // serialized with Newtonsoft's default settings.
                        string tJSON = JsonConvert.SerializeObject(oTFNTCrdTopUp);

                        //Request API

                        cClientService poClient = new cClientService();
                        poClient = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);


                        HttpResponseMessage poResponse = new HttpResponseMessage();
                        try
                        {
                            // The URL is the sale API base plus the upload path from poSync, and
                            // the 50 is passed straight to C_POSToInvoke.
                            poResponse = poClient.C_POSToInvoke(cVB.tVB_API2PSSale + poSync.FTSynUriUld, tJSON, 50);
                        }
                        catch (Exception oEx)
                        {
                            // A failed call stops the whole pass at once with false. Headers not
                            // yet sent keep their log rows at '1'.
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxCrdTopUp : " + oEx.Message, true);
                            return false;
                        }

                        if (poResponse.StatusCode == HttpStatusCode.OK)
                        {
                            // The response body is read synchronously through .Result. An rtCode
                            // of "001" counts as success, and any other code as a rejection.
                            cmlResResult poRes = JsonConvert.DeserializeObject<cmlResResult>(poResponse.Content.ReadAsStringAsync().Result);
                            //Result OK
                            if (poRes.rtCode == "001")
                            {
                                //Update  TFNTTmpLogChg
                                loSql = new StringBuilder();
                                // Moving the row from '1' to '2' removes it from both queries,
                                // which is what lets the loop in C_PRCxCrdTopUp reach its
                                // empty-result return.
                                loSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                loSql.AppendLine("SET FTLogStaPrc = '2'");
                                loSql.AppendLine(",FDLastUpdOn = GETDATE()");
                                loSql.AppendLine("WHERE FNLogType = 111 AND ISNULL(FTLogStaPrc,'') = '1'");
                                loSql.AppendLine("AND FTLogDocNo='" + C_PRCtSqlLiteral(item.FTXshDocNo) + "'");
                                loSql.AppendLine("AND FTLogCode= '" + C_PRCtSqlLiteral(item.FTShfCode) + "'");
                                loDB.C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                                pbSync = true;
                            }

                            //Result False
                            else
                            {
                                //Update Flag Tmp
                                loSql = new StringBuilder();
                                // A rejected document is reset to blank, so C_PRCxCrdTopUp must
                                // mark it '1' again before it is resent. The false result stops
                                // that loop for now.
                                loSql.AppendLine("UPDATE TCNTTmpLogChg with(rowlock)");
                                loSql.AppendLine("SET FTLogStaPrc = ''");
                                loSql.AppendLine(",FDLastUpdOn = GETDATE()");
                                loSql.AppendLine("WHERE FNLogType = 111 AND ISNULL(FTLogStaPrc,'') = '1'");
                                loSql.AppendLine("AND FTLogDocNo='" + C_PRCtSqlLiteral(item.FTXshDocNo) + "'");
                                loSql.AppendLine("AND FTLogCode= '" + C_PRCtSqlLiteral(item.FTShfCode) + "'");
                                loDB.C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                                new cLog().C_WRTxLog("cSyncData", "C_SYNxCrdTopUp : " + poRes.rtMsg, true);
                                pbSync = false;
                            }
                        }
                        else
                        {
                            // A non-OK status only logs. The log row stays at '1' and pbSync keeps
                            // its previous value.
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxCrdTopUp : " + poResponse.StatusCode.ToString(), true);
                        }

                        // The response is disposed and the client connection closed per header,
                        // before the next document is sent.
                        poResponse.Dispose();
                        poClient.C_PRCxCloseConn();
                    }
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_SYNxCrdTopUp : " + ex.Message, true);
            }
            finally
            {
                loDB = null;
                loSql = null;
            }

            // pbSync stays false when no header matched or an exception was logged.
            return pbSync;
        }
      
        /// <summary>
        /// SP_LimitRole
        /// </summary>
        private Boolean C_DWNbLimitRole(cmlResItemOfcmlResLimitRoleDwn poLimitRole)
        {
            // Returns false and logs when the bulk copy or any other step throws. Otherwise it
            // returns the result of the merge batch, which replaces live limit-role rows with the
            // downloaded ones.
            StringBuilder loSql;
            cDatabase loDB;
            SqlTransaction loDBTran = null;
            try
            {
                loSql = new StringBuilder();
                loDB = new cDatabase();

                // The temp table is prepared before the transaction is opened on the shared
                // connection.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMLimitRole", "TCNMLimitRoleTmp");

                //SQL TRAN
                loDBTran = cVB.oVB_ConnDB.BeginTransaction();

                //1. TCNMLimitRoleTmp
                //-------------------------------------------------------------
                cDataReaderAdapter<cmlTCNMLimitRoleTmp> loTbl;
                // C_PRCaListLimitRole turns the response list into rows whose property names are
                // used below as column mappings.
                loTbl = new cDataReaderAdapter<cmlTCNMLimitRoleTmp>(C_PRCaListLimitRole(poLimitRole.roItem.raLimRole));

                //Insert
                using (SqlBulkCopy bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loDBTran))
                {
                    //Mapping table
                    foreach (var item in loTbl.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(item, item);
                    }

                    //Mapping database
                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMLimitRoleTmp";
                    //Mapping

                    try
                    {
                        bulk.WriteToServer(loTbl);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back discards the partial temp rows. The finally block still
                        // disposes the transaction.
                        loDBTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbLimitRole : " + oEx.Message, true);
                        return false;
                    }
                }

                //SQL Commit
                loDBTran.Commit();

                // Check Max Data
                loSql = new StringBuilder();
                // The newest FDLastUpdOn of the downloaded limit-role rows overwrites the shared
                // cVB.dVB_MaxDateDwn, as in C_DWNboChannel.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMLimitRoleTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());


                //Update / Delete / Insert
                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine();
                // Live rows are matched on the composite key FTLhdCode, FTRolCode and FNLimSeq.
                // Only rows with all three values in the download are replaced, and any others are
                // kept.
                loSql.AppendLine("DELETE LMR ");
                loSql.AppendLine("FROM TCNMLimitRole LMR WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMLimitRoleTmp LMRTmp WITH(NOLOCK) ");
                loSql.AppendLine("   ON LMR.FTLhdCode = LMRTmp.FTLhdCode ");
                loSql.AppendLine("  AND LMR.FTRolCode = LMRTmp.FTRolCode");
                loSql.AppendLine("  AND LMR.FNLimSeq = LMRTmp.FNLimSeq");
                loSql.AppendLine();

                // INSERT with SELECT * relies on TCNMLimitRoleTmp having the same column order as
                // TCNMLimitRole.
                loSql.AppendLine("INSERT INTO TCNMLimitRole");
                loSql.AppendLine("SELECT * FROM TCNMLimitRoleTmp WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // The TRY/CATCH makes the delete and insert all-or-nothing, and THROW passes the
                // error on to C_SETbDataQuery.
                return loDB.C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbLimitRole : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing rolls back the transaction if an exception skipped both Commit and
                // Rollback.
                if (loDBTran != null) loDBTran.Dispose();
                loDB = null;
                loSql = null;
                poLimitRole = null;
            }
        }
    }
}
