using System;
using System.Data;
using Newtonsoft.Json.Linq;
using TeldeVan.Class;
using TeldeVan.Models.RabbitMQ;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Log upload: process logs kept in TCNSLogClient and sent to the head office log
    /// queue, their sync state, manual re-sync, TeldeVanTool logs
    /// </summary>
    public class LogPrcTests : IDisposable
    {
        // the log queue of the start's settings (TSysConfig)
        private static string tC_Queue => cVB.tVB_QueueLog;
        // the shift of the login
        private readonly string tC_Shf;

        public LogPrcTests()
        {
            // the log settings as the login loads them: 1 = each log is published as it is written
            cTestUI.C_PRCoLogin("T04");
            tC_Shf = cVB.tVB_ShfCode;
            cTestMQ.C_SETxHQAndBranch();
            cTestMQ.C_DELxQueue(tC_Queue);
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
            cTestMQ.C_DELxQueue(tC_Queue);
            new cDatabase().C_SETnDataQueryPrm("DELETE FROM TCNSLogClient WHERE FTShfCode = @ptShf", new { ptShf = tC_Shf });
        }

        private static cmlReqLogPrc C_GEToLog(string ptDesc)
        {
            return new cmlReqLogPrc
            {
                ptMnuCodeRef = "SAL001",
                ptMnuName = "Sale",
                ptPrcCodeRef = "C_PRCxVoid",
                ptPrcName = "Void bill",
                ptLogType = "INFO",
                ptLogLevel = "1",
                pnLogRefCode = 7,
                ptLogDescription = ptDesc
            };
        }

        private DataTable C_GEToRows()
        {
            return new cDatabase().C_GEToDataTablePrm("SELECT FNLogCode, FTLogDescription, FDLogDate, FTLogStaSync FROM TCNSLogClient WHERE FTShfCode = @ptShf ORDER BY FNLogCode", new { ptShf = tC_Shf });
        }

        /// <summary>
        /// A sale log is sent to the log queue and kept as sent ('2'); the answer of head
        /// office then marks it synced ('1')
        /// </summary>
        [Fact]
        public void SyncLog_PublishesAndKeepsRow_ThenSyncStateSet()
        {
            Assert.True(new cLogPrc().C_PRCbSyncLog(C_GEToLog("Void of bill 'B1'")));

            DataTable oRows = C_GEToRows();
            Assert.Single(oRows.Rows);
            Assert.Equal("2", oRows.Rows[0]["FTLogStaSync"]);
            Assert.Equal("Void of bill 'B1'", oRows.Rows[0]["FTLogDescription"]);

            JObject oMsg = JObject.Parse(cTestMQ.C_GETtMessage(tC_Queue));
            Assert.Equal("INFO", (string)oMsg["ptFunction"]);
            Assert.Equal(tC_Queue, (string)oMsg["ptDest"]);
            JObject oData = JObject.Parse((string)oMsg["ptData"]);
            Assert.Equal(tC_Shf, (string)oData["ptShfCode"]);
            Assert.Equal(cTestUI.tC_Agn, (string)oData["ptAgnCode"]);
            Assert.Equal("Void of bill 'B1'", (string)oData["ptLogDesc"]);

            string tDate = Convert.ToDateTime(oRows.Rows[0]["FDLogDate"]).ToString("yyyy-MM-dd HH:mm:ss");
            Assert.True(new cLogPrc().C_PRCbUpdateStaSyncLog(1, tC_Shf, tDate));
            Assert.Equal("1", C_GEToRows().Rows[0]["FTLogStaSync"]);
        }

        /// <summary>
        /// Queue down: the log is still kept, unsent (''), and the call says it failed; the manual
        /// re-sync sends it once the queue is back and marks it '2'
        /// </summary>
        [Fact]
        public void SyncLog_QueueDown_RowKeptUnsent_ManualSyncSendsIt()
        {
            cVB.tVB_HQMQHost = "";
            Assert.False(new cLogPrc().C_PRCbSyncLog(C_GEToLog("Drawer opened")));
            DataTable oRows = C_GEToRows();
            Assert.Equal("", oRows.Rows[0]["FTLogStaSync"]);
            Assert.Null(cTestMQ.C_GETtMessage(tC_Queue, 300));

            cTestMQ.C_SETxHQAndBranch();
            string tDate = Convert.ToDateTime(oRows.Rows[0]["FDLogDate"]).ToString("yyyy-MM-dd HH:mm:ss");
            Assert.True(new cLogPrc().C_PRCbManualSyncLog(1, tC_Shf, tDate));

            Assert.Equal("2", C_GEToRows().Rows[0]["FTLogStaSync"]);
            JObject oData = JObject.Parse((string)JObject.Parse(cTestMQ.C_GETtMessage(tC_Queue))["ptData"]);
            Assert.Equal("Drawer opened", (string)oData["ptLogDesc"]);
            Assert.Equal(tDate, (string)oData["ptLogDate"]);
        }

        /// <summary>
        /// Mode 2 (not real time): the log is written unsent and nothing is published
        /// </summary>
        [Fact]
        public void SyncLog_NotRealtime_WritesUnsentWithoutPublishing()
        {
            cVB.nVB_NotRealtimeLog = 2;
            cVB.nVB_OptionSyncLog = 2;
            Assert.False(new cLogPrc().C_PRCbSyncLog(C_GEToLog("Price changed")));
            Assert.Equal("", C_GEToRows().Rows[0]["FTLogStaSync"]);
            Assert.Null(cTestMQ.C_GETtMessage(tC_Queue, 300));
        }

        /// <summary>
        /// The option set to real time (1) while the not-real-time value is 2: the log is still
        /// published and kept as sent
        /// </summary>
        [Fact]
        public void SyncLog_OptionRealtime_IsPublished()
        {
            cVB.nVB_NotRealtimeLog = 2;
            cVB.nVB_OptionSyncLog = 1;
            Assert.True(new cLogPrc().C_PRCbSyncLog(C_GEToLog("Till counted")));
            Assert.Equal("2", C_GEToRows().Rows[0]["FTLogStaSync"]);
            Assert.NotNull(cTestMQ.C_GETtMessage(tC_Queue));
        }

        /// <summary>
        /// Nothing kept for the shift and date: the sync state update reports failure so the
        /// caller checks again
        /// </summary>
        [Fact]
        public void UpdateStaSyncLog_NoRowForShiftAndDate_IsFalse()
        {
            Assert.False(new cLogPrc().C_PRCbUpdateStaSyncLog(1, tC_Shf, "2001-02-03 04:05:06"));
        }

        /// <summary>
        /// A TeldeVanTool log for this terminal's own queue with function 011 is published there;
        /// any other function is not
        /// </summary>
        [Fact]
        public void SyncTeldeVanTool_OwnQueueFunction011_IsPublishedOthersNot()
        {
            string tPosQ = "PS_QPos" + cVB.tVB_BchCode + cVB.tVB_PosCode;
            cTestMQ.C_DELxQueue(tPosQ);
            try
            {
                Assert.True(new cLogPrc().C_PRCbSyncTeldeVanTool(new cmlReqSyncTeldeVanTool { ptFunction = "012", ptResQ = tPosQ, ptData = "skip" }));
                Assert.True(new cLogPrc().C_PRCbSyncTeldeVanTool(new cmlReqSyncTeldeVanTool { ptFunction = "011", ptResQ = tPosQ, ptData = "show" }));

                JObject oMsg = JObject.Parse(cTestMQ.C_GETtMessage(tPosQ));
                Assert.Equal("show", (string)oMsg["ptData"]);
                Assert.Null(cTestMQ.C_GETtMessage(tPosQ, 300));
            }
            finally
            {
                cTestMQ.C_DELxQueue(tPosQ);
            }
        }
    }
}
