/*
 * Records process log entries for the POS, serializing each one to JSON inside a sync envelope,
 * publishing it to a RabbitMQ log queue when realtime logging is set, and writing it to the local
 * TCNSLogClient table. FTLogStaSync records the outcome: '2' when the publish succeeded and ''
 * when it did not. C_PRCbManualSyncLog later re-reads the rows of a shift and date, publishes them
 * and sets each sent row to '2', while C_PRCbUpdateStaSyncLog sets every row of a shift and date
 * to '1'. Branch, POS, shift and user values come from static fields on cVB. Caller-supplied text
 * goes through C_SQLtEscape before it is concatenated into SQL, and the catch blocks log errors
 * through cLog instead of rethrowing them.
 */
using TeldeVan.Models.RabbitMQ;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Class สำหรับการทำ Log PRC
    /// </summary>
    public class cLogPrc
    {
        public cLogPrc()
        {
        }

        /// <summary>
        /// Function: บันทึก Log PRC
        /// Parameter:  cmlReqLogPrc poData              - ข้อมูล
        ///             bool pbDefOption                 - หักล้างการ Config SyncLog
        /// Return: bool                                 - สถานะการทำงาน
        /// Comment: ต้อง Add Reference TeldeVan.Models และ Newtonsoft.Json เพื่อใช้G งาน
        /// </summary>
        public bool C_PRCbSyncLog(cmlReqLogPrc poData, bool pbDefOption = false)
        {
            // Returns true when the entry is published and stored, and also when the mode is
            // neither 1 nor 2. Returns false when an insert affects no rows, and also on every
            // path where the row was stored without a successful publish.
            try
            {
                string tJson;
                string tData;
                int nChk;
                int nSyncLog;

                // After this block nSyncLog holds either 1 or the value of cVB.nVB_NotRealtimeLog,
                // so any other configured option falls back to non-realtime. pbDefOption then
                // forces the non-realtime value even when the option is 1.
                if (cVB.nVB_OptionSyncLog == cVB.nVB_NotRealtimeLog)
                {
                    nSyncLog = cVB.nVB_OptionSyncLog;
                }
                else if (cVB.nVB_OptionSyncLog == 1)
                {
                    nSyncLog = cVB.nVB_OptionSyncLog;
                }
                else
                {
                    nSyncLog = cVB.nVB_NotRealtimeLog;
                }

                //OveRide Option
                if (pbDefOption == true) nSyncLog = cVB.nVB_NotRealtimeLog;


                // oSyncLogPrc is the envelope sent to the queue. Its ptData carries poData as a
                // JSON string.
                cmlReqSyncLogPrc oSyncLogPrc = new cmlReqSyncLogPrc();
                StringBuilder oSql = new StringBuilder();

                cDatabase oDatabase = new cDatabase();
                // These assignments overwrite whatever the caller put in the session fields, so
                // the stored and published entry always reflects the current cVB branch, POS,
                // shift and user.
                poData.ptShfCode = cVB.tVB_ShfCode;
                poData.ptAgnCode = cVB.tVB_AgnCode;
                poData.ptBchCode = cVB.tVB_BchCode;
                poData.ptPosCode = cVB.tVB_PosCode;
                // Example: 5 March 2024 at 14:07:09 becomes "2024-03-05 14:07:09". The SQL below
                // passes this text straight into CONVERT(DATETIME, ...).
                poData.ptLogDate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
                poData.ptUsrApvCode = cVB.tVB_UsrCode;
                // The serialized copy always carries an empty sync status. The table row gets its
                // own status literal in each branch below.
                poData.ptLogStaSync = "";
                poData.ptUsrCode = cVB.tVB_UsrCode;
                poData.ptUsrApvCode = cVB.tVB_UsrBchCode;
                poData.ptAppCode = "PS";
                // The ptObj/ptMnu/ptLogDesc/ptLogCode fields duplicate existing values under the
                // names carried in the JSON. C_PRCbManualSyncLog fills the same duplicates when it
                // rebuilds entries from the table.
                poData.ptObjCode = poData.ptPrcCodeRef;
                poData.ptObjName = poData.ptPrcName;
                poData.ptMnuCode = poData.ptMnuCodeRef;
                poData.ptLogDesc = poData.ptLogDescription;
                poData.ptLogCode = Convert.ToString(poData.pnLogRefCode);
                // ptApvCode copies ptUsrApvCode as it stands here. That value is tVB_UsrBchCode,
                // because the later assignment replaced the user code.
                poData.ptApvCode = poData.ptUsrApvCode;

                DataTable oDbTbl;
                // Each value is escaped once here and reused by all three INSERT variants below.
                // For example, a description containing It's is stored through the literal
                // 'It''s'.
                string ptAgnCode = C_SQLtEscape(cVB.tVB_AgnCode);
                string ptBchCode = C_SQLtEscape(cVB.tVB_BchCode);
                string ptPosCode = C_SQLtEscape(cVB.tVB_PosCode);
                string ptShfCode = C_SQLtEscape(cVB.tVB_ShfCode);
                string ptAppCode = C_SQLtEscape(poData.ptAppCode);
                string ptMnuCodeRef = C_SQLtEscape(poData.ptMnuCodeRef);
                string ptMnuName = C_SQLtEscape(poData.ptMnuName);
                string ptPrcCodeRef = C_SQLtEscape(poData.ptPrcCodeRef);
                string ptPrcName = C_SQLtEscape(poData.ptPrcName);
                string ptLogType = C_SQLtEscape(poData.ptLogType);
                string ptLogLevel = C_SQLtEscape(poData.ptLogLevel);
                string ptLogDescription = C_SQLtEscape(poData.ptLogDescription);
                string ptUsrCode = C_SQLtEscape(poData.ptUsrCode);
                string ptUsrApvCode = C_SQLtEscape(poData.ptUsrApvCode);
                string ptLogStaSync = poData.ptLogStaSync;
                int nLogCode = Convert.ToInt32(poData.pnLogCode);
                int nLogRefCode = Convert.ToInt32(poData.pnLogRefCode);
                string ptLogDate = poData.ptLogDate;
                // Serialization must come after all the field assignments above, or the queued
                // JSON would miss the session values and the aliases.
                tData = JsonConvert.SerializeObject(poData);
                oSyncLogPrc.ptFunction = poData.ptLogType;
                oSyncLogPrc.ptSource = "NorleVel";
                oSyncLogPrc.ptDest = cVB.tVB_QueueLog;
                oSyncLogPrc.ptData = tData;
                oSyncLogPrc.ptConnStr = "";
                // tJson holds the envelope, with poData's JSON nested as an escaped string inside
                // ptData, not as a nested object.
                tJson = JsonConvert.SerializeObject(oSyncLogPrc);

                // Mode 1 publishes first and then writes the row either way. Only the status
                // literal and the return value depend on whether the publish succeeded.
                if (nSyncLog == 1)
                {
                    // The queue name comes from cVB.tVB_QueueLog both as the call argument and as
                    // the envelope's ptDest.
                    if (cRabbitMQ.C_PRCbPubLogQueue(tJson, cVB.tVB_QueueLog, true) == true)
                    {
                        oSql.Clear();
                        // FNLogCode is chosen as the current maximum plus one, so the code
                        // computes the key rather than the database.
                        oSql.AppendLine("SELECT MAX(FNLogCode) AS nCont FROM TCNSLogClient");
                        oDbTbl = oDatabase.C_GEToDataQuery(oSql.ToString());

                        // An empty table makes MAX return one row holding NULL, which ToString
                        // renders as "", so the first entry gets 1. With an existing maximum of
                        // 41, the new row gets 42.
                        if (oDbTbl.Rows.Count == 0 || oDbTbl.Rows[0]["nCont"].ToString() == "") nChk = 1;
                        else
                        {
                            nChk = Convert.ToInt32(oDbTbl.Rows[0]["nCont"].ToString());
                            nChk++;
                        }

                        oSql.Clear();
                        // SET IDENTITY_INSERT ON lets SQL Server accept the explicit FNLogCode for
                        // this insert. The closing OFF is part of the same batch.
                        oSql.AppendLine("SET IDENTITY_INSERT TCNSLogClient ON");
                        oSql.AppendLine("INSERT INTO");
                        oSql.AppendLine("TCNSLogClient");
                        oSql.AppendLine("(");
                        oSql.AppendLine("FNLogCode, FTAgnCode, FTBchCode, FTPosCode, FTShfCode,");
                        oSql.AppendLine("FTAppCode, FTMnuCodeRef, FTMnuName, FTPrcCodeRef,");
                        oSql.AppendLine("FTPrcName, FTLogType, FTLogLevel, FNLogRefCode,");
                        oSql.AppendLine("FTLogDescription, FDLogDate, FTUsrCode, FTUsrApvCode,");
                        oSql.AppendLine("FTLogStaSync");
                        oSql.AppendLine(")");
                        oSql.AppendLine("VALUES");
                        oSql.AppendLine("(");
                        oSql.AppendLine("" + nChk + ", '" + ptAgnCode + "', '" + ptBchCode + "', '" + ptPosCode + "', '" + ptShfCode + "',");
                        oSql.AppendLine("'" + ptAppCode + "', '" + ptMnuCodeRef + "', '" + ptMnuName + "', '" + ptPrcCodeRef + "',");
                        oSql.AppendLine("'" + ptPrcName + "', '" + ptLogType + "', '" + ptLogLevel + "', " + nLogRefCode + ",");
                        oSql.AppendLine("'" + ptLogDescription + "', CONVERT(DATETIME,'" + ptLogDate + "'), '" + ptUsrCode + "', '" + ptUsrApvCode + "',");
                        // '2' marks the row as already published, the same value
                        // C_PRCbManualSyncLog writes after a successful resend.
                        oSql.AppendLine("'2'");
                        oSql.AppendLine(")");
                        oSql.AppendLine("SET IDENTITY_INSERT TCNSLogClient OFF");

                        // Zero affected rows is treated as a failed write. It is logged and
                        // reported as false even though the queue already has the entry.
                        if (oDatabase.C_SETnDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout) == 0)
                        {
                            new cLog().C_WRTxLog("cLogPrc", "C_PRCbSyncLog : Insert Database TCNSLogClient Fail", true);
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        // The publish failed, so the same key computation and insert run, but with
                        // an empty sync status. That leaves the row for a later resend through
                        // C_PRCbManualSyncLog.
                        oSql.Clear();
                        oSql.AppendLine("SELECT MAX(FNLogCode) AS nCont FROM TCNSLogClient");
                        oDbTbl = oDatabase.C_GEToDataQuery(oSql.ToString());

                        if (oDbTbl.Rows.Count == 0 || oDbTbl.Rows[0]["nCont"].ToString() == "") nChk = 1;
                        else
                        {
                            nChk = Convert.ToInt32(oDbTbl.Rows[0]["nCont"].ToString());
                            nChk++;
                        }

                        oSql.Clear();
                        oSql.AppendLine("SET IDENTITY_INSERT TCNSLogClient ON");
                        oSql.AppendLine("INSERT INTO");
                        oSql.AppendLine("TCNSLogClient");
                        oSql.AppendLine("(");
                        oSql.AppendLine("FNLogCode, FTAgnCode, FTBchCode, FTPosCode, FTShfCode,");
                        oSql.AppendLine("FTAppCode, FTMnuCodeRef, FTMnuName, FTPrcCodeRef,");
                        oSql.AppendLine("FTPrcName, FTLogType, FTLogLevel, FNLogRefCode,");
                        oSql.AppendLine("FTLogDescription, FDLogDate, FTUsrCode, FTUsrApvCode,");
                        oSql.AppendLine("FTLogStaSync");
                        oSql.AppendLine(")");
                        oSql.AppendLine("VALUES");
                        oSql.AppendLine("(");
                        oSql.AppendLine("" + nChk + ", '" + ptAgnCode + "', '" + ptBchCode + "', '" + ptPosCode + "', '" + ptShfCode + "',");
                        oSql.AppendLine("'" + ptAppCode + "', '" + ptMnuCodeRef + "', '" + ptMnuName + "', '" + ptPrcCodeRef + "',");
                        oSql.AppendLine("'" + ptPrcName + "', '" + ptLogType + "', '" + ptLogLevel + "', " + nLogRefCode + ",");
                        oSql.AppendLine("'" + ptLogDescription + "', CONVERT(DATETIME,'" + ptLogDate + "'), '" + ptUsrCode + "', '" + ptUsrApvCode + "',");
                        oSql.AppendLine("''");
                        oSql.AppendLine(")");
                        oSql.AppendLine("SET IDENTITY_INSERT TCNSLogClient OFF");

                        if (oDatabase.C_SETnDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout) == 0)
                        {
                            new cLog().C_WRTxLog("cLogPrc", "C_PRCbSyncLog : Insert Database TCNSLogClient Fail", true);
                            return false;
                        }

                        // Even when the row is stored, the caller gets false here, so false from
                        // mode 1 can mean either a failed publish or a failed insert.
                        new cLog().C_WRTxLog("cLogPrc", "C_PRCbSyncLog : Data Log Send MQ Unsuccessful...", true);
                        return false;
                    }
                }
                else if (nSyncLog == 2)
                {
                    // Mode 2 never contacts the queue and stores the row with an empty sync
                    // status.
                    oSql.Clear();
                    oSql.AppendLine("SELECT MAX(FNLogCode) AS nCont FROM TCNSLogClient");
                    oDbTbl = oDatabase.C_GEToDataQuery(oSql.ToString());

                    if (oDbTbl.Rows.Count == 0 || oDbTbl.Rows[0]["nCont"].ToString() == "") nChk = 1;
                    else
                    {
                        nChk = Convert.ToInt32(oDbTbl.Rows[0]["nCont"].ToString());
                        nChk++;
                    }

                    oSql.Clear();
                    oSql.AppendLine("SET IDENTITY_INSERT TCNSLogClient ON");
                    oSql.AppendLine("INSERT INTO");
                    oSql.AppendLine("TCNSLogClient");
                    oSql.AppendLine("(");
                    oSql.AppendLine("FNLogCode, FTAgnCode, FTBchCode, FTPosCode, FTShfCode,");
                    oSql.AppendLine("FTAppCode, FTMnuCodeRef, FTMnuName, FTPrcCodeRef,");
                    oSql.AppendLine("FTPrcName, FTLogType, FTLogLevel, FNLogRefCode,");
                    oSql.AppendLine("FTLogDescription, FDLogDate, FTUsrCode, FTUsrApvCode,");
                    oSql.AppendLine("FTLogStaSync");
                    oSql.AppendLine(")");
                    oSql.AppendLine("VALUES");
                    oSql.AppendLine("(");
                    oSql.AppendLine("" + nChk + ", '" + ptAgnCode + "', '" + ptBchCode + "', '" + ptPosCode + "', '" + ptShfCode + "',");
                    oSql.AppendLine("'" + ptAppCode + "', '" + ptMnuCodeRef + "', '" + ptMnuName + "', '" + ptPrcCodeRef + "',");
                    oSql.AppendLine("'" + ptPrcName + "', '" + ptLogType + "', '" + ptLogLevel + "', " + nLogRefCode + ",");
                    oSql.AppendLine("'" + ptLogDescription + "', CONVERT(DATETIME,'" + ptLogDate + "'), '" + ptUsrCode + "', '" + ptUsrApvCode + "',");
                    oSql.AppendLine("''");
                    oSql.AppendLine(")");
                    oSql.AppendLine("SET IDENTITY_INSERT TCNSLogClient OFF");

                    if (oDatabase.C_SETnDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout) == 0)
                    {
                        new cLog().C_WRTxLog("cLogPrc", "C_PRCbSyncLog : Insert Database TCNSLogClient Fail", true);
                        return false;
                    }

                    // This path writes the MQ message and returns false even after a successful
                    // insert. A mode-2 call therefore never returns true.
                    new cLog().C_WRTxLog("cLogPrc", "C_PRCbSyncLog : Data Log Send MQ Unsuccessful...", true);
                    return false;
                }
                // Reached when nSyncLog is neither 1 nor 2: nothing is published or stored.
                return true;

            }
            catch (Exception oEx)
            {
                // Any exception, from serialization, the queue or the database, is only logged,
                // and execution falls through to return true.
                new cLog().C_WRTxLog("cLogPrc", "C_PRCbSyncLog " + oEx.Message, true);
            }
            return true;
        }

        /// <summary>
        /// Function: บันทึก Log TeldeVanTool
        /// Parameter:  cmlReqSyncTeldeVanTool poData      - ข้อมูล
        /// Return: bool                                 - สถานะการทำงาน
        /// Comment: ต้อง Add Reference TeldeVan.Models และ Newtonsoft.Json เพื่อใช้ G งาน
        /// </summary>
        public bool C_PRCbSyncTeldeVanTool(cmlReqSyncTeldeVanTool poData)
        {
            try
            {
                string tPosQ = "";

                // Builds this POS's own queue name. For example, branch "00001" and POS "01" give
                // "PS_QPos0000101".
                tPosQ = "PS_QPos" + cVB.tVB_BchCode + cVB.tVB_PosCode;

                // ถ้าหากเป็น PosTool ที่ส่งไปหาเครื่องตัวเอง ให้ยิง MQ เพื่อแสดงผล
                if (poData.ptResQ == tPosQ && poData.ptFunction == "011")
                {
                    // Publishes only when the message is addressed to this same POS with function
                    // "011". The publish result is ignored.
                    cRabbitMQ.C_PRCbPubPosToolQueue(JsonConvert.SerializeObject(poData), poData.ptResQ, true);
                }

                // True both when the message was forwarded and when it was skipped, so true does
                // not show that anything was sent.
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLogPrc", "C_PRCbSyncTeldeVanTool " + oEx.Message, true);
                // Unlike C_PRCbSyncLog, an exception here is reported as false.
                return false;
            }
        }

        /// <summary>
        /// Function: อัพเดทสถานะการซิงค์ เป็น Sync
        /// Parameter: int pnItem,                       - Item
        ///            string ptDocNo,                   - เลขที่ Shift
        ///            string ptDate                     - วันที่และเวลา
        /// Return: bool                                 - สถานะการทำงาน
        /// Comment: ต้อง Add Reference TeldeVan.Models, Dapper, System.Data เพื่อใช้ G งาน
        /// </summary>
        public bool C_PRCbUpdateStaSyncLog(int pnItem, string ptDocNo, string ptDate)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // pnItem is used only in this guard: 0 rejects the call, and any other value has
                // no further effect.
                if (pnItem == 0 || ptDate == null)
                {
                    return false;
                }

                oSql.Clear();
                oSql.AppendLine("UPDATE TCNSLogClient");
                oSql.AppendLine("SET FTLogStaSync = '1'");
                // A null ptDocNo escapes to null, and string concatenation turns that into an
                // empty literal, matching only rows with an empty shift code.
                oSql.AppendLine("WHERE FTShfCode = '" + C_SQLtEscape(ptDocNo) + "'");
                oSql.AppendLine("AND FDLogDate = '" + C_SQLtEscape(ptDate) + "'");

                // ถ้าหากว่าไม่มีการอัพเดท ให้รีเทิร์น false ให้ทำการเช็คใหม่
                if (oDatabase.C_SETnDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout) <= 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLogPrc", "C_PRCbUpdateStaSyncLog " + oEx.Message, true);
            }
            // Reached only after an exception, which is logged.
            return false;
        }

        /// <summary>
        /// Function: บันทึก Log PRC แบบ ManualSync
        /// Parameter: int pnItem,                       - Item
        ///            string ptDocNo,                   - เลขที่ Shift
        ///            string ptDate                     - วันที่และเวลา
        /// Return: bool                                 - สถานะการทำงาน
        /// Comment: ต้อง Add Reference TeldeVan.Models, Dapper, System.Data เพื่อใช้ G งาน
        /// </summary>
        public bool C_PRCbManualSyncLog(int pnItem, string ptDocNo, string ptDate)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();
                // This empty table is replaced by the query result below.
                DataTable oDbTable = new DataTable();

                // A single oLogPrc and a single oSyncLogPrc are reused for every row. Each loop
                // pass reassigns the fields it sends before serializing.
                cmlReqLogPrc oLogPrc = new cmlReqLogPrc();
                cmlReqSyncLogPrc oSyncLogPrc = new cmlReqSyncLogPrc();

                // Same guard as C_PRCbUpdateStaSyncLog. pnItem matters only when it is 0.
                if (pnItem == 0 || ptDate == null)
                {
                    return false;
                }

                oSql.Clear();
                oSql.AppendLine("SELECT");
                oSql.AppendLine("FNLogCode, FTAgnCode, FTBchCode, FTPosCode, FTShfCode,");
                oSql.AppendLine("FTAppCode, FTMnuCodeRef, FTMnuName, FTPrcCodeRef, FTPrcName,");
                oSql.AppendLine("FTLogType, FTLogLevel, FNLogRefCode, FTLogDescription, FDLogDate,");
                oSql.AppendLine("FTUsrCode, FTUsrApvCode, FTLogStaSync");
                oSql.AppendLine("FROM TCNSLogClient");
                oSql.AppendLine("WHERE FTShfCode = '" + C_SQLtEscape(ptDocNo) + "'");
                // ptDate is compared as text against the datetime column, so it should match the
                // stored value, such as "2024-03-05 14:07:09" from C_PRCbSyncLog.
                oSql.AppendLine("AND FDLogDate = '" + C_SQLtEscape(ptDate) + "'");

                oDbTable = oDatabase.C_GEToDataQuery(oSql.ToString());

                if (oDbTable.Rows.Count > 0)
                {
                    // Rows are sent one at a time. The first failed publish or update returns
                    // false at once, and rows already sent keep their '2' status.
                    for (int i = 0; i < oDbTable.Rows.Count; i++)
                    {
                        oLogPrc.ptAgnCode       = oDbTable.Rows[i]["FTAgnCode"].ToString();
                        oLogPrc.ptBchCode       = oDbTable.Rows[i]["FTBchCode"].ToString();
                        oLogPrc.ptPosCode       = oDbTable.Rows[i]["FTPosCode"].ToString();
                        oLogPrc.ptShfCode       = oDbTable.Rows[i]["FTShfCode"].ToString();
                        oLogPrc.ptAppCode       = oDbTable.Rows[i]["FTAppCode"].ToString();
                        oLogPrc.ptMnuCodeRef    = oDbTable.Rows[i]["FTMnuCodeRef"].ToString();
                        oLogPrc.ptMnuName       = oDbTable.Rows[i]["FTMnuName"].ToString();
                        oLogPrc.ptPrcCodeRef    = oDbTable.Rows[i]["FTPrcCodeRef"].ToString();
                        oLogPrc.ptPrcName       = oDbTable.Rows[i]["FTPrcName"].ToString();
                        oLogPrc.ptLogType       = oDbTable.Rows[i]["FTLogType"].ToString();
                        oLogPrc.ptLogLevel      = oDbTable.Rows[i]["FTLogLevel"].ToString();
                        // Convert.ToInt32 on the column text throws for an empty or non-numeric
                        // value. The catch below then logs it and returns false.
                        oLogPrc.pnLogRefCode    = Convert.ToInt32(oDbTable.Rows[i]["FNLogRefCode"].ToString());
                        oLogPrc.ptLogDescription= oDbTable.Rows[i]["FTLogDescription"].ToString();
                        // The stored datetime is parsed and reformatted so the resent JSON uses
                        // the same "yyyy-MM-dd HH:mm:ss" shape that C_PRCbSyncLog publishes.
                        DateTime dLogDate       = Convert.ToDateTime(oDbTable.Rows[i]["FDLogDate"].ToString());
                        oLogPrc.ptLogDate       = dLogDate.ToString("yyyy-MM-dd HH:mm:ss");
                        oLogPrc.ptUsrCode       = oDbTable.Rows[i]["FTUsrCode"].ToString();
                        oLogPrc.ptUsrApvCode    = oDbTable.Rows[i]["FTUsrApvCode"].ToString();
                        oLogPrc.ptLogStaSync    = oDbTable.Rows[i]["FTLogStaSync"].ToString();

                        // These alias fields mirror the assignments in C_PRCbSyncLog, so a resent
                        // entry has the same JSON fields as one sent live.
                        oLogPrc.ptObjCode       = oLogPrc.ptPrcCodeRef;
                        oLogPrc.ptObjName       = oLogPrc.ptPrcName;
                        oLogPrc.ptMnuCode       = oLogPrc.ptMnuCodeRef;
                        oLogPrc.ptLogDesc       = oLogPrc.ptLogDescription;
                        oLogPrc.ptLogCode       = Convert.ToString(oLogPrc.pnLogRefCode);
                        oLogPrc.ptApvCode       = oLogPrc.ptUsrApvCode;

                        var tJson               = JsonConvert.SerializeObject(oLogPrc);
                        // As in C_PRCbSyncLog, the log type doubles as the envelope's function
                        // name.
                        oSyncLogPrc.ptFunction  = oDbTable.Rows[i]["FTLogType"].ToString();
                        oSyncLogPrc.ptSource    = "NorleVel";
                        oSyncLogPrc.ptDest      = cVB.tVB_QueueLog;
                        oSyncLogPrc.ptData      = tJson;
                        oSyncLogPrc.ptConnStr   = "";

                        // The rows are sent whatever their current FTLogStaSync value, so rows
                        // already marked '1' or '2' are published again.
                        if (cRabbitMQ.C_PRCbPubLogQueue(JsonConvert.SerializeObject(oSyncLogPrc), cVB.tVB_QueueLog, true) == true)
                        {
                            // The update marks only the current row of the shift and date,
                            // so it runs once for each row published.
                            oSql.Clear();
                            oSql.AppendLine("UPDATE TCNSLogClient");
                            oSql.AppendLine("SET FTLogStaSync = '2'");
                            oSql.AppendLine("WHERE FTShfCode = '" + C_SQLtEscape(ptDocNo) + "'");
                            oSql.AppendLine("AND FDLogDate =  '" + C_SQLtEscape(ptDate) + "'");
                            // FNLogCode narrows the update to the row just sent. It is passed as a
                            // parameter, not concatenated.
                            oSql.AppendLine("AND FNLogCode = @pnLogCode");

                            // The row's FNLogCode text is converted to an int for the pnLogCode
                            // property of the parameter object. A result of zero or fewer affected
                            // rows stops the loop with false.
                            if (oDatabase.C_SETnDataQueryPrm(oSql.ToString(), new { pnLogCode = Convert.ToInt32(oDbTable.Rows[i]["FNLogCode"].ToString()) }, cVB.nVB_CmdTimeout) <= 0)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // A failed publish returns false without changing this row's status.
                            return false;
                        }
                    }
                }
                // Also reached when no rows match the shift and date: true then means there was
                // nothing to send.
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLogPrc", "C_PRCbManualSyncLog " + oEx.Message, true);
            }
            // Reached only after an exception, which has already been logged.
            return false;
        }

        /// <summary>
        /// Function: แปลงข้อความให้ใช้ใน SQL ได้อย่างปลอดภัย
        /// Parameter: string ptValue                    - ข้อความ
        /// Return: string                               - ข้อความที่ Escape แล้ว
        /// </summary>
        private static string C_SQLtEscape(string ptValue)
        {
            // Null passes through unchanged. Any other value has each single quote doubled, so
            // "O'Neil" becomes "O''Neil" and stays inside its quoted SQL literal.
            if (ptValue == null) return null;
            return ptValue.Replace("'", "''");
        }
    }
}
