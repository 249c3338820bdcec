/*
 * Downloads sync data for this terminal from a remote master service and records failures as
 * English and Thai reminder messages. C_PRCxSyncDwn runs C_PRCxDownload on a BackgroundWorker.
 * That method checks that the service is online, walks the sync rows in order, picks a start date
 * for each row from the caller or from the row's last-sync time, and hands each row to
 * C_SYNxDownload before reloading local settings. The rows come from SQL built in
 * C_GETaTableSyncDB or C_GETaTableDwnMaster, or from the service through C_GETaTableSync. When a
 * hook address is configured, a fixed set of sequence numbers is kept out of the general query and
 * is sent as one request through C_SYNxDownloadHook. The resource managers, the helper in oC_SP
 * and tC_Date are instance state shared by these calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Resources;
using Newtonsoft.Json;
using TeldeVan.Resources_String.Local;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// English and Thai resource sets. Every reminder is built twice, once from each set, so
        /// both language texts are stored together.
        /// </summary>
        ResourceManager oC_ResourceEN;
        ResourceManager oC_ResourceTH;
        /// <summary>
        /// Helper used for the connectivity check in C_PRCxDownload. It is set to null when a
        /// download finishes, and DoWork in C_PRCxSyncDwn builds a fresh one before each run, so
        /// code that uses it outside that path must recreate it first.
        /// </summary>
        cSP oC_SP;

        /// <summary>
        /// Builds the same three helpers that DoWork in C_PRCxSyncDwn rebuilds, so methods called
        /// directly after construction have them ready.
        /// </summary>
        public cSyncData()
        {
            oC_SP = new cSP();
            oC_ResourceEN = new ResourceManager(typeof(resMsgRemind_EN));
            oC_ResourceTH = new ResourceManager(typeof(resMsgRemind_TH));
        }

        /// <summary>
        /// Caller-supplied start date for the current download run; null or empty means each row's
        /// own last-sync time is used. It is written in DoWork and cleared in C_PRCxDownload's
        /// finally, so it only holds a value during one run on this instance.
        /// </summary>
        private string tC_Date;
        private int nC_AdjPriAll = 0;
        /// <summary>
        /// Starts the download on a new BackgroundWorker and returns at once, and the caller's
        /// handlers receive the progress and completion events. C_PRCxDownload contains no await,
        /// so its whole body runs inside DoWork and poProgressComplete fires only after every row
        /// has been handled.
        /// </summary>
        public void C_PRCxSyncDwn(List<Models.Database.cmlTSysSyncData> paoSync, string ptDate, ProgressChangedEventHandler poProgressChange, RunWorkerCompletedEventHandler poProgressComplete)
        {
            BackgroundWorker oBGWorker;
            try
            {
                ManualResetEvent nEventSignal = new ManualResetEvent(false);
                oBGWorker = new BackgroundWorker();
                oBGWorker.DoWork += (s, ex) =>
                {
                    try
                    {
                        // Recreated here because the previous run's finally set oC_SP to null; the
                        // resource managers are renewed at the same time.
                        oC_SP = new cSP();
                        oC_ResourceEN = new ResourceManager(typeof(resMsgRemind_EN));
                        oC_ResourceTH = new ResourceManager(typeof(resMsgRemind_TH));
                        tC_Date = ptDate;
                        C_PRCxDownload(paoSync, oBGWorker);
                    }
                    catch { }
                };
                // Progress values reported by C_PRCxDownload are sync sequence numbers, not
                // percentages, so a handler reading ProgressPercentage gets the number of the row
                // being processed.
                oBGWorker.ProgressChanged += poProgressChange;
                // Must be set before RunWorkerAsync, since ReportProgress throws
                // InvalidOperationException on a worker that does not report progress.
                oBGWorker.WorkerReportsProgress = true;
                oBGWorker.WorkerSupportsCancellation = true;
                oBGWorker.RunWorkerCompleted += poProgressComplete;
                // Returns immediately; everything after this point happens on the worker thread.
                oBGWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // Only setup failures reach this catch; errors inside the worker are handled
                // within C_PRCxDownload.
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCxSyncDwn : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Runs on the worker thread. One reminder template is built up front and filled in only on
        /// a failure path, so at most one reminder is written per run; exceptions are logged
        /// instead.
        /// </summary>
        private async void C_PRCxDownload(List<Models.Database.cmlTSysSyncData> paoSync, BackgroundWorker poBGWorker)
        {
            int nCount;
            cMsgRemind oMsgRemind = null;
            Models.Other.cmlMsgLng oMsgLng = null;
            Models.Database.cmlTCNTMsgRemind oMsg = null;
            DateTime? dDate;
            string tDate;
            try
            {
                oMsgRemind = new cMsgRemind();
                oMsg = new Models.Database.cmlTCNTMsgRemind();
                oMsgLng = new Models.Other.cmlMsgLng();
                oMsg.FDCreateOn = DateTime.Now;
                // The next message number is one above the current maximum, e.g. a maximum of 41
                // gives 42.
                oMsg.FNMsgSeq = oMsgRemind.C_GETnMaxSeq() + 1;
                oMsg.FTMsgGroup = "Download";
                oMsg.FTCreateBy = cVB.tVB_UsrCode;
                // With no master address configured, nothing is requested: a reminder is stored
                // and the finally block still reports final progress.
                if (string.IsNullOrEmpty(cVB.tVB_API2PSMaster))
                {
                    oMsg.FNMsgType = 6;
                    oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " " + oC_ResourceEN.GetString("tMsgNotWebService");
                    oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " " + oC_ResourceTH.GetString("tMsgNotWebService");
                    oMsgRemind.C_INSxMsgRemind(oMsg, oMsgLng);
                    return;
                }

                // Connectivity is checked once per run, before the first row, and not again inside
                // the loop.
                if (oC_SP.SP_CHKbConnection(cVB.tVB_API2PSMaster + "/CheckOnline/IsOnline"))
                {
                    // Reports 0 before the first row and then each row's sequence number as the
                    // row starts. For example, rows numbered 5 and 12 produce 0, 5, 12, and then
                    // 12 twice more from the line after the loop and from the finally block.
                    poBGWorker.ReportProgress(0);
                    for (nCount = 0; nCount < paoSync.Count; nCount++)
                    {
                        poBGWorker.ReportProgress(paoSync[nCount].FNSynSeqNo);

                        // A date from the caller overrides the date for every row; only when there
                        // is none is each row's own last-sync time looked up.
                        if (string.IsNullOrEmpty(tC_Date))
                        {
                            // Finds the row again by its sequence number, so with duplicate
                            // numbers the first matching row's FDSynLast is used, even for later
                            // rows.
                            dDate = paoSync.Select(x => x).Where(oSync => oSync.FNSynSeqNo == paoSync[nCount].FNSynSeqNo).Select(oSync => (DateTime?)oSync.FDSynLast).FirstOrDefault();
                            if (!dDate.HasValue)
                            {
                                // With no stored date, the earliest DateTime is used in a
                                // date-only format, without the time part that the other branch
                                // includes.
                                tDate = DateTime.MinValue.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                tDate = dDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        else
                        {
                            tDate = tC_Date;
                        }
                        // Rows are handed to C_SYNxDownload one at a time, in list order.
                        C_SYNxDownload(paoSync[nCount], tDate);
                    }
                    // On an empty list LastOrDefault returns null, so this line throws; the catch
                    // logs the error and the reloads below are skipped.
                    poBGWorker.ReportProgress(paoSync.LastOrDefault().FNSynSeqNo);

                    // Runs once after all rows, reloading settings, company, config and slip
                    // messages through their own loaders.
                    new cSetting().C_GETxCfgSetting();
                    new cPos();
                    new cCompany().C_GETxCompany();
                    new cConfig().C_GETxConfig();
                    cSlipMsg.C_GETxSlipMsg();
                    //Download_Second_State -> Update Image + Media
                    if (cVB.oVB_CstScreen != null)
                    {
                        // Runs only when a customer screen object exists; ad messages are assigned
                        // before W_SETxMedia is called.
                        cVB.oVB_CstScreen.aoW_AdMsg = cCstScreen.C_GETaListAdMsg();
                        cVB.oVB_CstScreen.W_SETxMedia();
                    }
                }
                else
                {
                    // When the master service is offline, a single reminder covers the whole run
                    // and no row is attempted.
                    oMsg.FNMsgType = 6;
                    oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " " + oC_ResourceEN.GetString("tMsgErrConn");
                    oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " " + oC_ResourceTH.GetString("tMsgErrConn");
                    oMsgRemind.C_INSxMsgRemind(oMsg, oMsgLng);
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_PRCxDownload : " + ex.Message, true);
            }
            finally
            {
                // This runs on every path, including the early return when no web service is
                // configured, and LastOrDefault() on an empty list yields null, so an empty
                // paoSync reports 0 here.
                poBGWorker.ReportProgress(paoSync.LastOrDefault()?.FNSynSeqNo ?? 0);

                // Clears the shared fields as well, so tC_Date and oC_SP are null after every run
                // on this instance until DoWork sets them again.
                oMsgRemind = null;
                oMsg = null;
                oMsgLng = null;
                paoSync = null;
                dDate = null;
                tDate = null;
                paoSync = null;
                tC_Date = null;
                oC_SP = null;
            }
        }

        /// <summary>
        /// Asks the master service which of the given sync rows have work to download, and returns
        /// the service's copy of those rows, keeping only those whose FTSynTable_L is API2PSMaster.
        /// The result is never null: after any failure, a non-OK status or an rtCode other than 1,
        /// it is the initial empty list.
        /// </summary>
        public List<Models.Database.cmlTSysSyncData> C_GETaTableSync(List<Models.Database.cmlTSysSyncData> paoTable)
        {
            List<Models.Database.cmlTSysSyncData> oItemRet = new List<Models.Database.cmlTSysSyncData>();
            HttpResponseMessage oRes = null;

            try
            {
                cClientService oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                oRes = new HttpResponseMessage();
                cMsgRemind oMsgRemind;
                Models.Other.cmlMsgLng oMsgLng;
                Models.Database.cmlTCNTMsgRemind oMsg;

                oMsgRemind = new cMsgRemind();
                oMsg = new Models.Database.cmlTCNTMsgRemind();
                oMsgLng = new Models.Other.cmlMsgLng();
                oMsg.FDCreateOn = DateTime.Now;
                oMsg.FNMsgSeq = oMsgRemind.C_GETnMaxSeq() + 1;
                oMsg.FTMsgGroup = "Download";
                oMsg.FTCreateBy = cVB.tVB_UsrCode;

                try
                {
                    // Each request item carries the row's last-sync time, sequence number and
                    // table name, plus the agency code shared by all items.
                    var ItemReq = paoTable.Select(oItem => new Models.Webservice.Required.cmlReqSyncData()
                    {
                        pdSynLast = oItem.FDSynLast,
                        pnSynSeqNo = oItem.FNSynSeqNo,
                        ptSynTable = oItem.FTSynTable,
                        ptAgnCode = cVB.tVB_AgnCode
                    }).ToList();
                    string tJson = JsonConvert.SerializeObject(ItemReq);
                    // Synchronous POST with a timeout argument of 50; the response body below is
                    // read by blocking on Result.
                    oRes = oClientService.C_POSToInvoke(cVB.tVB_API2PSMaster + "/Service/CheckTaskDownload", tJson, 50);

                    if (oRes.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        Models.Webservice.Respond.Download.cmlResItemOfcmlResSyncDataDwn cmlRes = JsonConvert.DeserializeObject<Models.Webservice.Respond.Download.cmlResItemOfcmlResSyncDataDwn>(oRes.Content.ReadAsStringAsync().Result);

                        // Any rtCode other than 1 returns the empty list without storing a
                        // reminder.
                        if (cmlRes.rtCode == "1")
                        {
                            // Response rows are mapped back by sequence number to take the name
                            // from the matching input row. A sequence number missing from paoTable
                            // makes FirstOrDefault return null and throw, which lands in the inner
                            // catch and leaves oItemRet empty.
                            oItemRet = cmlRes.roItem.raSyncData.Select(oItem => new Models.Database.cmlTSysSyncData
                            {
                              
                                FDSynLast = oItem.rdSynLast,
                                FNSynSchedule = oItem.rnSynSchedule,
                                FNSynSeqNo = oItem.rnSynSeqNo,
                                FTSynName = paoTable.Where(oSync => oSync.FNSynSeqNo == oItem.rnSynSeqNo).FirstOrDefault().FTSynName,
                                FTSynGroup = oItem.rtSynGroup,
                                FTSynStaUse = oItem.rtSynStaUse,
                                FTSynTable = oItem.rtSynTable,
                                FTSynTable_L = oItem.rtSynTable_L,
                                FTSynType = oItem.rtSynType,
                                FTSynUriDwn = oItem.rtSynUriDwn,
                                FTSynUriUld = oItem.rtSynUriUld

                            }).ToList();

                            // The comparison is exact and case-sensitive: only rows whose
                            // FTSynTable_L equals API2PSMaster are returned.
                            oItemRet = oItemRet.Where(a => a.FTSynTable_L == "API2PSMaster").ToList();
                        }
                    }
                    else
                    {
                        // A non-OK status and an exception during the call, handled in the catch
                        // below, store the same reminder text.
                        oMsg.FNMsgType = 6;
                        oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " " + oC_ResourceEN.GetString("tMsgNotWebService");
                        oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " " + oC_ResourceTH.GetString("tMsgNotWebService");
                        oMsgRemind.C_INSxMsgRemind(oMsg, oMsgLng);
                    }
                }
                catch (Exception oEx)
                {
                    oMsg.FNMsgType = 6;
                    oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " " + oC_ResourceEN.GetString("tMsgNotWebService");
                    oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " " + oC_ResourceTH.GetString("tMsgNotWebService");
                    oMsgRemind.C_INSxMsgRemind(oMsg, oMsgLng);
                }
            }
            catch (Exception ex)
            {
                // Reached only when building the reminder itself fails, for example when
                // C_GETnMaxSeq throws before the inner try.
                new cLog().C_WRTxLog(this.GetType().Name, "C_GETaTableSync : " + ex.Message, true);
            }
            finally
            {
                if (oRes != null)
                {
                    // Disposed on every path, including the placeholder response created before
                    // the call when the call itself throws.
                    oRes.Dispose();
                }

                oRes = null;
            }

            return oItemRet;
        }

        /// <summary>
        /// Runs after login or a user switch. Only when a hook address is configured and
        /// bVB_StaReqDwnMaster is set does it read the fixed-set rows and send them through
        /// C_SYNxDownloadHook with an empty date, so ptDateLast goes out empty. Every other branch
        /// only writes a log line.
        /// </summary>
        public void C_SYNxLoginReqDwnMaster()
        {
            List<Models.Database.cmlTSysSyncData> aoSync;
            try
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxLoginReqDwnMaster: Start.", cVB.bVB_AlwPrnLog);
                    if(!string.IsNullOrEmpty(cVB.tVB_API2PSHook))
                    {
                    if (cVB.bVB_StaReqDwnMaster)    //request manual download หลัง Login/Switch user
                    {
                        new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxLoginReqDwnMaster: Request manual download หลัง Login/Switch user", cVB.bVB_AlwPrnLog);
                            aoSync = C_GETaTableDwnMaster();

                            // An empty result, which is also what a query error in
                            // C_GETaTableDwnMaster returns, sends nothing.
                            if (aoSync != null && aoSync.Count > 0)
                            {
                                new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxLoginReqDwnMaster: Send request Download.", cVB.bVB_AlwPrnLog);
                                C_SYNxDownloadHook(aoSync, "");
                            }
                            else
                            {
                                new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxLoginReqDwnMaster: ไม่พบ Task Download", cVB.bVB_AlwPrnLog);
                            }
                        }
                    else
                    {
                        new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxLoginReqDwnMaster: ไม่ต้อง request manual download หลัง Login/Switch user", cVB.bVB_AlwPrnLog);
                    }
                }
                    else
                    {
                    new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxLoginReqDwnMaster: ไม่ได้กำหนด API2PSHook --> ใช้การ Download แบบเดิม", cVB.bVB_AlwPrnLog);
                }
               
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxLoginReqDwnMaster : " + ex.Message, true);
            }
            finally
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxLoginReqDwnMaster: Start.", cVB.bVB_AlwPrnLog);
                aoSync = null;
            }
        }
        /// <summary>
        /// Sends one request asking the service to prepare the given rows for download, then either
        /// clears local data for each row or stores one failure reminder per row. It contains no
        /// await, so it completes before returning to the caller even though it is async void;
        /// exceptions are logged, not rethrown.
        /// </summary>
        public async void C_SYNxDownloadHook(List<Models.Database.cmlTSysSyncData> paoSync, string ptDate)
        {
            cClientService oClientService = null;
            Models.Webservice.Respond.cmlResResult oResRet = null;
            string tJsonResult = "";
            var oRes = new HttpResponseMessage();
            string tJson = "";
            cMsgRemind oMsgRemind;
            Models.Other.cmlMsgLng oMsgLng;
            Models.Database.cmlTCNTMsgRemind oMsg;
            string tSyncTask = "";
            try
            {
                if (paoSync != null && paoSync.Count >0 )
                {
                    // Sequence numbers are joined with a pipe, e.g. rows 5, 12 and 20 give
                    // 5|12|20. This one string is the whole task list in the request.
                    tSyncTask = string.Join("|", paoSync.Select(x => x.FNSynSeqNo));
                }
                else
                {
                    return;
                }

                new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask "+ tSyncTask + "), ptDate : " + ptDate + " Request background process prepare file for download.", cVB.bVB_AlwPrnLog);
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                bool bIsSuccess = false;
                TeldeVan.Models.Webservice.Required.DownloadMaster.cmlReqDwnMaster pro = new Models.Webservice.Required.DownloadMaster.cmlReqDwnMaster();
                pro.ptBchCode = cVB.tVB_BchCode;
                pro.ptAgnCode = cVB.tVB_AgnCode;
                pro.ptPosCode = cVB.tVB_PosCode;
                // Null and empty both become an empty string, so the JSON always carries a string
                // here rather than null.
                if (string.IsNullOrEmpty(ptDate))
                {
                    pro.ptDateLast = "";
                }
                else
                {
                    pro.ptDateLast = ptDate;
                }

                // The codes are concatenated with no separator, e.g. agency A1, branch 001 and POS
                // 02 give POS_MasterA100102.
                pro.ptNotiChannel = "POS_Master" + cVB.tVB_AgnCode + cVB.tVB_BchCode + cVB.tVB_PosCode;
                pro.ptTask = tSyncTask;

                try
                {
                    tJson = JsonConvert.SerializeObject(pro);
                    new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + tSyncTask + ") Json Request = " + tJson, cVB.bVB_AlwPrnLog);
                    // The timeout comes from nVB_ApiResTimeout, unlike the fixed value used in
                    // C_GETaTableSync.
                    oRes = oClientService.C_POSToInvoke(cVB.tVB_API2PSMaster + "/UrlService/TaskUrlDownload", tJson, cVB.nVB_ApiResTimeout);

                }
                catch (Exception ex)
                {
                    new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownloadHook: (SyncTask " + tSyncTask + ") Call API Error. = " + ex.Message, cVB.bVB_AlwPrnLog);

                    // A failed call stores one reminder per row, grouped by the row's table name,
                    // and returns without looking at any response.
                    foreach (var oItem in paoSync)
                    {
                        new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + oItem.FNSynSeqNo + ") > C_INSxMsgRemind Error Start.", cVB.bVB_AlwPrnLog);

                        oMsgRemind = new cMsgRemind();
                        oMsg = new Models.Database.cmlTCNTMsgRemind();
                        oMsgLng = new Models.Other.cmlMsgLng();
                        oMsg.FDCreateOn = DateTime.Now;
                        oMsg.FNMsgSeq = oMsgRemind.C_GETnMaxSeq() + 1;
                        oMsg.FTMsgGroup = oItem.FTSynTable;
                        oMsg.FTCreateBy = cVB.tVB_UsrCode;
                        oMsg.FNMsgType = 6;
                        oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + oC_ResourceEN.GetString("tMsgFail");
                        oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + oC_ResourceTH.GetString("tMsgFail");
                        oMsgRemind.C_INSxMsgRemind(oMsg, oMsgLng);

                        new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + oItem.FNSynSeqNo + ") > C_INSxMsgRemind Error Start.", cVB.bVB_AlwPrnLog);
                    }

                    return;

                }

                // Success needs all three: HTTP OK, a non-empty body that deserializes, and an
                // rtCode of 1. Anything else falls through to the per-row reminders below.
                if (oRes.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    tJsonResult = oRes.Content.ReadAsStringAsync().Result;

                    new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + tSyncTask + ") Json Response = " + tJsonResult, cVB.bVB_AlwPrnLog);

                    if (!string.IsNullOrEmpty(tJsonResult))
                    {
                        oResRet = JsonConvert.DeserializeObject<Models.Webservice.Respond.cmlResResult>(tJsonResult);
                        if (oResRet != null)
                        {
                            if (oResRet.rtCode == "1")
                            {
                                // Adds the number of rows sent, not a count returned by the
                                // service, so three rows add 3.
                                cVB.nVB_SyncSuccess += paoSync.Count();
                                bIsSuccess = true;
                            }
                            
                        }
                    }
                }

                // On success, nothing more happens locally unless bVB_StaDeleteSync is set; when
                // it is, each row goes through C_PRCxClearData in list order.
                if (bIsSuccess)
                {
                    //delete data
                    if (cVB.bVB_StaDeleteSync)
                    {
                        foreach (var oItem in paoSync)
                        {
                            new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + oItem.FNSynSeqNo + ") Request clear data.", cVB.bVB_AlwPrnLog);

                            new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + oItem.FNSynSeqNo + ") > C_PRCxClearData -> clear data start.", cVB.bVB_AlwPrnLog);
                            C_PRCxClearData(oItem);
                            new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + oItem.FNSynSeqNo + ") > C_PRCxClearData -> clear data end.", cVB.bVB_AlwPrnLog);
                        }
                        
                    }
                    
                }
                else
                {
                    foreach (var oItem in paoSync)
                    {
                        new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + oItem.FNSynSeqNo + ") > C_INSxMsgRemind Start.", cVB.bVB_AlwPrnLog);

                        oMsgRemind = new cMsgRemind();
                        oMsg = new Models.Database.cmlTCNTMsgRemind();
                        oMsgLng = new Models.Other.cmlMsgLng();
                        oMsg.FDCreateOn = DateTime.Now;
                        oMsg.FNMsgSeq = oMsgRemind.C_GETnMaxSeq() + 1;
                        oMsg.FTMsgGroup = oItem.FTSynTable;
                        oMsg.FTCreateBy = cVB.tVB_UsrCode;
                        oMsg.FNMsgType = 6;
                        oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + oC_ResourceEN.GetString("tMsgFail");
                        oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + oC_ResourceTH.GetString("tMsgFail");
                        oMsgRemind.C_INSxMsgRemind(oMsg, oMsgLng);

                        new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: (SyncTask " + oItem.FNSynSeqNo + ") > C_INSxMsgRemind End.", cVB.bVB_AlwPrnLog);
                    }
                }

                oClientService.C_PRCxCloseConn();

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload : "+ tSyncTask + " Error/ "+ ex.Message, true);
            }
            finally
            {
                oClientService = null;
                tJsonResult = "";
                paoSync = null;
                oResRet = null;
                oMsgRemind = null;
                oMsgLng = null;
                oMsg = null;
                ptDate = null;

            }

            // Written after the finally block, so it appears on normal completion and after a
            // logged exception, but not after the early returns.
            new cLog().C_WRTxLog(this.GetType().Name, "C_SYNxDownload: End.", cVB.bVB_AlwPrnLog);

        }

        /// <summary>
        /// Builds the list of active sync rows for this app code, where a tVB_PosType of 2 selects
        /// FC and anything else selects PS. With a hook address, mode 1 returns the fixed set of
        /// sequence numbers first and then all other rows, while mode 0 returns only the other
        /// rows. Without a hook address, both modes return every active row.
        /// </summary>
        public List<Models.Database.cmlTSysSyncData> C_GETaTableSyncDB(int pnMode = 0)
        {
            List<Models.Database.cmlTSysSyncData> aoData = new List<Models.Database.cmlTSysSyncData>();
            StringBuilder oSql;
            try
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " : Start.", cVB.bVB_AlwPrnLog);
                oSql = new StringBuilder();

                if(!string.IsNullOrEmpty(cVB.tVB_API2PSHook) && pnMode == 1)
                {
                    // Selects the same seven columns in the same order as the query after UNION
                    // ALL, which the union requires. This part has no name fallback, so names here
                    // can be null.
                    oSql.AppendLine("SELECT SYN.FNSynSeqNo, SYN.FTSynTable,SYNL.FTSynName, SYN.FDSynLast, SYN.FTSynTable_L, SYN.FTSynUriDwn, SYN.FTSynUriUld");
                    oSql.AppendLine("FROM TSysSyncModule APP with(nolock)");
                    oSql.AppendLine("INNER JOIN TSysSyncData SYN  with(nolock) ON APP.FNSynSeqNo = SYN.FNSynSeqNo");
                    oSql.AppendLine("LEFT JOIN TSysSyncData_L SYNL with(nolock) ON SYN.FNSynSeqNo = SYNL.FNSynSeqNo AND SYNL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                    oSql.AppendLine("WHERE APP.FTAppCode = '" + (cVB.tVB_PosType == "2" ? "FC" : "PS") + "'");
                    oSql.AppendLine("AND SYN.FTSynStaUse = '1'");
                    oSql.AppendLine("AND SYN.FNSynSeqNo IN (37,73,103,49,134)");
                    oSql.AppendLine("UNION ALL");
                }

                // When no name exists in the current language, the first name found in
                // nVB_LanguageLocal is used instead.
                oSql.AppendLine("SELECT SYN.FNSynSeqNo, SYN.FTSynTable, ISNULL(SYNL.FTSynName, (SELECT TOP 1 FTSynName FROM TSysSyncData_L WITH(NOLOCK) WHERE FNSynSeqNo = SYN.FNSynSeqNo AND FNLngID = " + cVB.nVB_LanguageLocal + ")) AS FTSynName,");
                oSql.AppendLine("SYN.FDSynLast, SYN.FTSynTable_L, SYN.FTSynUriDwn, SYN.FTSynUriUld");
                    oSql.AppendLine("FROM TSysSyncModule APP with(nolock)");
                    oSql.AppendLine("INNER JOIN TSysSyncData SYN  with(nolock) ON APP.FNSynSeqNo = SYN.FNSynSeqNo");
                    oSql.AppendLine("LEFT JOIN TSysSyncData_L SYNL with(nolock) ON SYN.FNSynSeqNo = SYNL.FNSynSeqNo AND SYNL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                    oSql.AppendLine("WHERE APP.FTAppCode = '" + (cVB.tVB_PosType == "2" ? "FC" : "PS") + "'");
                    oSql.AppendLine("AND SYN.FTSynStaUse = '1' ");
                //#e.g use API2PSHook
                    if(!string.IsNullOrEmpty(cVB.tVB_API2PSHook))
                    {
                        oSql.AppendLine("AND SYN.FNSynSeqNo NOT IN (37,73,103,49,134)");
                    }
                
            // On a query error, the catch leaves aoData as the initial empty list.
            aoData = new cDatabase().C_GETaDataQuery<Models.Database.cmlTSysSyncData>(oSql.ToString(), cVB.nVB_CmdTimeout);


            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_GETaTableSyncDB : " + ex.Message, true);
            }
            finally
            {
                oSql = null;
            }

            new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);

            return aoData;
        }
        /// <summary>
        /// Returns only the active rows in the fixed set of sequence numbers, with no name
        /// fallback; C_SYNxLoginReqDwnMaster uses it. Returns an empty list on error.
        /// </summary>
        public List<Models.Database.cmlTSysSyncData> C_GETaTableDwnMaster()
        {
            List<Models.Database.cmlTSysSyncData> aoData = new List<Models.Database.cmlTSysSyncData>();
            StringBuilder oSql;
            try
            {
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT SYN.FNSynSeqNo, SYN.FTSynTable,SYNL.FTSynName, SYN.FDSynLast, SYN.FTSynTable_L, SYN.FTSynUriDwn, SYN.FTSynUriUld");
                oSql.AppendLine("FROM TSysSyncModule APP with(nolock)");
                oSql.AppendLine("INNER JOIN TSysSyncData SYN  with(nolock) ON APP.FNSynSeqNo = SYN.FNSynSeqNo");
                oSql.AppendLine("LEFT JOIN TSysSyncData_L SYNL with(nolock) ON SYN.FNSynSeqNo = SYNL.FNSynSeqNo AND SYNL.FNLngID = '" + cVB.nVB_Language.ToString() + "' ");
                oSql.AppendLine("WHERE APP.FTAppCode = '" + (cVB.tVB_PosType == "2" ? "FC" : "PS") + "'");
                oSql.AppendLine("AND SYN.FTSynStaUse = '1'");
                oSql.AppendLine("AND SYN.FNSynSeqNo IN (37,73,103,49,134)");
                  
                aoData = new cDatabase().C_GETaDataQuery<Models.Database.cmlTSysSyncData>(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_GETaTableSyncDB : " + ex.Message, true);
            }
            finally
            {
                oSql = null;
            }
            return aoData;
        }

        /// <summary>
        /// Stamps FDSynLast for one sequence number with cVB.dVB_MaxDateDwn. C_GETaTableSyncDB
        /// reads this column back, and C_PRCxDownload turns it into the next start date. The format
        /// puts a colon before the milliseconds, e.g. 13:45:10:250. Errors are only logged.
        /// </summary>
        private void C_UPDxSyncLast(int pnSynSeqNo)
        {
            StringBuilder oSql;
            try
            {
                DateTime oDate = cVB.dVB_MaxDateDwn;
                oSql = new StringBuilder();
                oSql.AppendLine("UPDATE TSysSyncData ");
                oSql.AppendLine("SET FDSynLast = '" + oDate.ToString("yyyy-MM-dd HH:mm:ss:fff") + "' ");
                oSql.AppendLine("WHERE FNSynSeqNo = " + pnSynSeqNo);

                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, "C_UPDxSyncLast : " + ex.Message, true);
            }
            finally
            {
                oSql = null;
            }
        }
    }
}
