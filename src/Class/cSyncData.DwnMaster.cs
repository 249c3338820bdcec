/*
 * Imports downloaded master-data JSON files into the local database and reports each file's
 * outcome. For each control record the file is read from the given folder and deserialized
 * according to its log type (37, 49, 73, 103 or 134). The model is wrapped in a response envelope,
 * re-serialized, and handed with its sync task and a random seed to C_PRCbInsertJSONintoTable.
 * Status, counts and message are written into each record in place and sent as one batch through
 * C_PRCxUpdateStatusDownloadLog after the loop. In mode 2, sequence numbers of successful imports
 * are then written once each to TPSTTmpPrcDwn by C_INSxInsertLogNotiDwnMaster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond.DownloadMaster;
using TeldeVan.Models.Webservice.Respond.Product;
using TeldeVan.Models.Webservice.Respond.ProductPrice;
using TeldeVan.Models.Webservice.Respond.ProductPromotion;
using TeldeVan.Models.Webservice.Respond.Coupon;
using TeldeVan.Models.Webservice.Respond.AdjustPrice;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region New Download Master
        /// <summary>
        /// Returns true whenever no exception escapes, including when the control list is null or
        /// empty or when some files fail to import. It returns false only when an exception reaches
        /// the catch, and in that case the batch status update and notify rows are skipped. Only
        /// pnMode 2 changes behaviour here, by enabling the notify rows.
        /// </summary>
        public bool C_PRCbSyncDwnMaster(int pnMode, string ptDirPath, List<cmlTSysSyncData> paoTasks, List<cmlFileTLGTDownload> paoFileTLGTDownload,long pnDwnID)
        {
            bool bReturn = false;
            cmlTSysSyncData oSync;
            List<cmlFileTLGTDownload> roFileTLGTDownloadUpd;
            // Rebuilt for every file and passed to the insert as its seed.
            string tSeeds = "";
            const string chars = "abcdefghijklmnopqrstuvwxyz";
            Random oRandom = new Random();
            DateTime oStartSrv = DateTime.Now;
            int nDoneDatabaseClient = 0;
            // Set once to 1900-01-01 below and passed unchanged to every count check.
            DateTime dSysyncdata;
            // Sequence numbers collected in mode 2; may hold duplicates until the Distinct below.
            List<int> aoLogNitiDwn;
            try
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: Start. ", cVB.bVB_AlwPrnLog);

                if (paoFileTLGTDownload != null && paoFileTLGTDownload.Count > 0)
                {
                    int nTotalTables = 0;
                    string tJSONData = "";
                    string tResult = "";
                    roFileTLGTDownloadUpd = new List<cmlFileTLGTDownload>();
                    // Fixed baseline date handed to the C_CHKn... count methods after each
                    // successful insert.
                    dSysyncdata = DateTime.Parse("1900-01-01");
                    aoLogNitiDwn = new List<int>();

                    foreach (cmlFileTLGTDownload oFileTLGTDownload in paoFileTLGTDownload)
                    {
                        new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] start.", cVB.bVB_AlwPrnLog);

                        // Per-file values are reset so a file whose type is not handled, or whose
                        // model is empty, cannot reuse the previous file's JSON and ends in the
                        // "Data not found." branch.
                        oStartSrv = DateTime.Now;
                        nTotalTables = 0;
                        tJSONData = "";
                        tResult = "";
                        oSync = new cmlTSysSyncData();

                        #region Create Seeds GUID
                        // Builds a 5-character prefix and appends the current time. Positions 0
                        // and 1 are lowercase letters and positions 2 to 4 are digits from Next(0,
                        // 9), which gives 0 to 8. A prefix looks like "kq507".
                        tSeeds = "";
                        for (int i = 0; i < 5; i++)
                        {
                            if (i > 1)
                            {
                                tSeeds += oRandom.Next(0, 9).ToString();
                            }
                            else
                            {
                                tSeeds += chars[oRandom.Next(chars.Length)];
                            }
                        }
                        tSeeds += DateTime.Now.ToString("HHmmsss");
                        #endregion Create Seeds GUID

                        #region Select SyncData
                        // Picks the task whose FNSynSeqNo equals the file's log type. The result
                        // is null when none matches, and it is passed on as is.
                        oSync = paoTasks.Where(oTask => oTask.FNSynSeqNo == oFileTLGTDownload.rnLogType).FirstOrDefault();
                        #endregion Select SyncData
                        #region Load JSON to class
                        // The log type selects the model to deserialize. Any other value matches
                        // no case, leaves tJSONData empty, and the file is marked as data not
                        // found.
                        switch (oFileTLGTDownload.rnLogType)
                        {
                            case 37: //product
                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON product master to model start.", cVB.bVB_AlwPrnLog);

                                // The path is the folder, a backslash, the log file name and
                                // ".json". A read or parse exception leaves the loop through the
                                // outer catch, so later files are not processed and no status
                                // batch is sent.
                                cmlResPdtItemDwn oTmpChkPdt = JsonConvert.DeserializeObject<cmlResPdtItemDwn>(File.ReadAllText(ptDirPath + "\\" + oFileTLGTDownload.rtLogFileName + ".json"));
                                // For products, both the root object and raPdt are checked for
                                // null before Count is read.
                                if (oTmpChkPdt != null && oTmpChkPdt.raPdt != null)
                                {
                                    // An empty raPdt list still produces JSON and goes on to the
                                    // insert, with a total of 0.
                                    nTotalTables = oTmpChkPdt.raPdt.Count;
                                    new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Total = " + nTotalTables.ToString() + " Items.", cVB.bVB_AlwPrnLog);

                                    //---Deserial JSON to class > New Standard---
                                    cmlResItemOfcmlResPdtItemDwn oJson = new cmlResItemOfcmlResPdtItemDwn();
                                    oJson.roItem = new cmlResPdtItemDwn();
                                    oJson.roItem = oTmpChkPdt;
                                    // The insert receives the model wrapped under roItem rather
                                    // than the raw file shape.
                                    tJSONData = JsonConvert.SerializeObject(oJson);
                                }
                                // Drops the reference to the deserialized model before the next
                                // file.
                                oTmpChkPdt = null;

                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON product master to model end.", cVB.bVB_AlwPrnLog);

                                break;
                            case 49: //promotion
                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON promotion document to model start.", cVB.bVB_AlwPrnLog);

                                cmlResPdtPmtDwn oTmpChkPmt = JsonConvert.DeserializeObject<cmlResPdtPmtDwn>(File.ReadAllText(ptDirPath + "\\" + oFileTLGTDownload.rtLogFileName + ".json"));
                                // Promotions are counted by their header list raPdtPmtHD.
                                if (oTmpChkPmt != null && oTmpChkPmt.raPdtPmtHD != null)
                                {
                                    nTotalTables = oTmpChkPmt.raPdtPmtHD.Count;
                                    new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Total = " + nTotalTables.ToString() + " Items.", cVB.bVB_AlwPrnLog);

                                    //---Deserial JSON to class > New Standard---
                                    cmlResItemOfcmlResPdtPmtDwn oJson = new cmlResItemOfcmlResPdtPmtDwn();
                                    oJson.roItem = new cmlResPdtPmtDwn();
                                    oJson.roItem = oTmpChkPmt;
                                    tJSONData = JsonConvert.SerializeObject(oJson);
                                }
                                oTmpChkPmt = null;

                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON promotion document to model end.", cVB.bVB_AlwPrnLog);

                                break;
                            case 73: //price
                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON product price to model start.", cVB.bVB_AlwPrnLog);

                                List<cmlResInfoPdtApv4Pdt> oPdtPriceAll = new List<cmlResInfoPdtApv4Pdt>();
                                // Prices are stored in the file as a bare JSON array, not as an
                                // object.
                                oPdtPriceAll = JsonConvert.DeserializeObject<List<cmlResInfoPdtApv4Pdt>>(File.ReadAllText(ptDirPath + "\\" + oFileTLGTDownload.rtLogFileName + ".json"));
                                // Unlike the other types, an empty price array is treated as no
                                // data and never reaches the insert.
                                if (oPdtPriceAll != null && oPdtPriceAll.Count > 0)
                                {
                                    nTotalTables = oPdtPriceAll.Count;
                                    new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Total = " + nTotalTables.ToString() + " Items.", cVB.bVB_AlwPrnLog);

                                    //---Deserial JSON to class > New Standard---
                                    cmlResListOfcmlResInfoPdtApv4Pdt oJson = new cmlResListOfcmlResInfoPdtApv4Pdt();
                                    oJson.raItems = new List<cmlResInfoPdtApv4Pdt>();
                                    oJson.raItems = oPdtPriceAll;
                                    // List data is wrapped under raItems, whereas the
                                    // single-object types use roItem.
                                    tJSONData = JsonConvert.SerializeObject(oJson);
                                }
                                oPdtPriceAll = null;

                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON product price to model end.", cVB.bVB_AlwPrnLog);

                                break;
                            case 103: //coupon
                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON coupon document to model start.", cVB.bVB_AlwPrnLog);

                                cmlResSolvenixDwn oTmpChkSolvenix = JsonConvert.DeserializeObject<cmlResSolvenixDwn>(File.ReadAllText(ptDirPath + "\\" + oFileTLGTDownload.rtLogFileName + ".json"));
                                // Coupons are counted by the header list raSolvenixHD.
                                if (oTmpChkSolvenix != null && oTmpChkSolvenix.raSolvenixHD != null)
                                {
                                    nTotalTables = oTmpChkSolvenix.raSolvenixHD.Count;
                                    new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Total = " + nTotalTables.ToString() + " Items.", cVB.bVB_AlwPrnLog);

                                    //---Deserial JSON to class > New Standard---
                                    cmlResItemOfcmlResSolvenixDwn oJson = new cmlResItemOfcmlResSolvenixDwn();
                                    oJson.roItem = new cmlResSolvenixDwn();
                                    oJson.roItem = oTmpChkSolvenix;
                                    tJSONData = JsonConvert.SerializeObject(oJson);
                                }
                                oTmpChkSolvenix = null;

                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON coupon document to model end.", cVB.bVB_AlwPrnLog);

                                break;
                            case 134: //adjust price
                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON adjust price document to model start.", cVB.bVB_AlwPrnLog);

                                cmlResAdjPriceDwn oTmpAdjPrice = JsonConvert.DeserializeObject<cmlResAdjPriceDwn>(File.ReadAllText(ptDirPath + "\\" + oFileTLGTDownload.rtLogFileName + ".json"));
                                // Adjust-price documents are counted by the header list
                                // raAdjPriHD.
                                if (oTmpAdjPrice != null && oTmpAdjPrice.raAdjPriHD != null)
                                {
                                    nTotalTables = oTmpAdjPrice.raAdjPriHD.Count;
                                    new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Total = " + nTotalTables.ToString() + " Items.", cVB.bVB_AlwPrnLog);

                                    //---Deserial JSON to class > New Standard---
                                    cmlResItemOfcmlResAdjPriDwn oJson = new cmlResItemOfcmlResAdjPriDwn();
                                    oJson.roItem = new cmlResAdjPriceDwn();
                                    oJson.roItem = oTmpAdjPrice;
                                    tJSONData = JsonConvert.SerializeObject(oJson);
                                }
                                oTmpAdjPrice = null;

                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Load file JSON adjust price document to model end.", cVB.bVB_AlwPrnLog);
                                break;
                        }
                        #endregion Load JSON to class

                        #region Insert To Database
                        // tJSONData is empty when the log type was not handled, the deserialized
                        // root or list was null, or the price array was empty.
                        if (!string.IsNullOrEmpty(tJSONData))
                        {
                            // The shared counter is zeroed before each insert, and its value
                            // afterwards is stored as the record's done count.
                            nC_ImpDone = 0;
                            new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Insert to database start.", cVB.bVB_AlwPrnLog);

                            // On failure, tResult carries the message that is stored as the
                            // record's error description.
                            if (this.C_PRCbInsertJSONintoTable(oSync, tJSONData, out tResult, tSeeds))
                            {

                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Insert to database success.", cVB.bVB_AlwPrnLog);
                                // Notify rows are queued only for successful imports in mode 2;
                                // they are written after the loop.
                                if (pnMode == 2)
                                {
                                    new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] C_INSxInsertLogNotiDwnMaster -> Insert log notify download master.", cVB.bVB_AlwPrnLog);
                                    aoLogNitiDwn.Add(oSync.FNSynSeqNo);
                                }

                                // Reads the client-side row count for the imported type. Product
                                // passes an extra empty string, and adjust price passes only the
                                // baseline date.
                                switch (oFileTLGTDownload.rnLogType)
                                {
                                    case 37:
                                        nDoneDatabaseClient = C_CHKnCheckPdtTotal(dSysyncdata, cVB.tVB_BchCode, cVB.tVB_AgnCode, "");
                                        break;
                                    case 49:
                                        nDoneDatabaseClient = C_CHKnCheckPmtTotal(dSysyncdata, cVB.tVB_BchCode, cVB.tVB_AgnCode);
                                        break;
                                    case 73:
                                        nDoneDatabaseClient = C_CHKnCheckPriceTotal(dSysyncdata, cVB.tVB_BchCode, cVB.tVB_AgnCode);
                                        break;
                                    case 103:
                                        nDoneDatabaseClient = C_CHKnCheckSolvenixTotal(dSysyncdata, cVB.tVB_BchCode, cVB.tVB_AgnCode);
                                        break;
                                    case 134:
                                        nDoneDatabaseClient = C_CHKnCheckAdjPriceTotal(dSysyncdata);
                                        break;
                                }

                                // Status "3" marks success here, and "4" marks both insert failure
                                // and missing data.
                                oFileTLGTDownload.rtLogStatus = "3";
                                oFileTLGTDownload.rnLogDone = nC_ImpDone;
                                oFileTLGTDownload.rtLogErrCode = "";
                                oFileTLGTDownload.rtLogErrDesc = "Import data success.";
                                oFileTLGTDownload.rdLastUpdOn = DateTime.Now;
                                // Falls back to a fixed name when no user code is set.
                                oFileTLGTDownload.rtLastUpdBy = string.IsNullOrEmpty(cVB.tVB_UsrCode) ? "NorleVel" : cVB.tVB_UsrCode;
                                oFileTLGTDownload.rnLogDataClient = nDoneDatabaseClient;
                            }
                            else
                            {
                                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Insert to database error./" + tResult, cVB.bVB_AlwPrnLog);

                                oFileTLGTDownload.rtLogStatus = "4";
                                oFileTLGTDownload.rnLogDone = 0;
                                oFileTLGTDownload.rtLogErrCode = "";
                                oFileTLGTDownload.rtLogErrDesc = tResult;
                                oFileTLGTDownload.rdLastUpdOn = DateTime.Now;
                                oFileTLGTDownload.rtLastUpdBy = string.IsNullOrEmpty(cVB.tVB_UsrCode) ? "NorleVel" : cVB.tVB_UsrCode;
                                // nDoneDatabaseClient is method-wide and is set only on success. A
                                // failure therefore records the count from the last successful
                                // file in this call, or 0 if none succeeded yet.
                                oFileTLGTDownload.rnLogDataClient = nDoneDatabaseClient;
                            }
                            new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Insert to database end.", cVB.bVB_AlwPrnLog);
                        }
                        else
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] JSON not found.", cVB.bVB_AlwPrnLog);

                            oFileTLGTDownload.rtLogStatus = "4";
                            oFileTLGTDownload.rnLogDone = 0;
                            oFileTLGTDownload.rtLogErrCode = "";
                            oFileTLGTDownload.rtLogErrDesc = "Data not found.";
                            oFileTLGTDownload.rdLastUpdOn = DateTime.Now;
                            oFileTLGTDownload.rtLastUpdBy = string.IsNullOrEmpty(cVB.tVB_UsrCode) ? "NorleVel" : cVB.tVB_UsrCode;
                            oFileTLGTDownload.rnLogDataClient = nDoneDatabaseClient;
                        }
                        #endregion Insert To Database

                        #region Call Service Update Status

                        // Every record is queued whatever its outcome. These are the caller's own
                        // objects, changed in place.
                        roFileTLGTDownloadUpd.Add(oFileTLGTDownload);

                        #endregion Call Service Update Status

                        DateTime dEndSrv = DateTime.Now;
                        TimeSpan times = dEndSrv.Subtract(oStartSrv);
                        // Hours, minutes and seconds are not zero-padded, and milliseconds use
                        // three digits. For example, 65.042 seconds is logged as "0:1:5.042".
                        string tSumTimes = times.Hours.ToString() + ":" + times.Minutes.ToString() + ":" + times.Seconds.ToString() + "." + times.Milliseconds.ToString("000");
                        new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] Total Time Process = " + tSumTimes, cVB.bVB_AlwPrnLog);

                        new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: [" + oFileTLGTDownload.rtLogFileName + "] End.", cVB.bVB_AlwPrnLog);
                    }

                    #region Call Service Update Status Known

                    // All statuses are sent in one call after every file is processed, with 0 as
                    // the second argument.
                    if (roFileTLGTDownloadUpd != null && roFileTLGTDownloadUpd.Count > 0)
                    {
                        new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: > C_PRCxUpdateStatusDownloadLog -> Send update status download start.", cVB.bVB_AlwPrnLog);
                        C_PRCxUpdateStatusDownloadLog(roFileTLGTDownloadUpd, 0);
                        new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: > C_PRCxUpdateStatusDownloadLog -> Send update status download end.", cVB.bVB_AlwPrnLog);
                    }

                    #endregion Call Service Update Status Known

                    #region Update Log Notify Download Master

                    if (aoLogNitiDwn != null && aoLogNitiDwn.Count > 0)
                    {
                        // Several files of the same type give one row each. For example, [37, 37,
                        // 73] becomes [37, 73].
                        aoLogNitiDwn = aoLogNitiDwn.Distinct().ToList();

                        foreach (int nNotiSeqNo in aoLogNitiDwn)
                        {
                            // Runs after the status batch. Each insert logs and swallows its own
                            // errors, so one failure does not stop the rest.
                            C_INSxInsertLogNotiDwnMaster(nNotiSeqNo);
                        }
                    }

                    #endregion Update Log Notify Download Master
                }
                else
                {
                    // A null or empty control list is only logged and still returns true.
                    new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: Not found file control.", cVB.bVB_AlwPrnLog);
                }
                bReturn = true;
            }
            catch (Exception oEx)
            {
                // Logged with a forced true flag, so the error is written regardless of
                // cVB.bVB_AlwPrnLog.
                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster:" + oEx.Message, true);
            }
            finally
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCbSyncDwnMaster: End.", cVB.bVB_AlwPrnLog);

                // Releases the working lists whether or not an exception occurred.
                roFileTLGTDownloadUpd = null;
                aoLogNitiDwn = null;
            }
            return bReturn;
        }

        /// <summary>
        /// Adds one row holding the given sync sequence number to TPSTTmpPrcDwn.
        /// C_PRCbSyncDwnMaster calls it once per distinct number in mode 2.
        /// </summary>
        private void C_INSxInsertLogNotiDwnMaster(int pnSynSeqNo)
        {
            StringBuilder oSql = new StringBuilder();
            cDatabase oDatabase = new cDatabase();

            try
            {
                new cLog().C_WRTxLog("cSyncData", "C_INSxInsertLogNotiDwnMaster: Start.", cVB.bVB_AlwPrnLog);

                oSql.Clear();

                oSql.AppendLine("INSERT INTO TPSTTmpPrcDwn(FNSynSeqNo) ");
                // The value comes from an int, so the SQL text contains only digits and an
                // optional minus sign.
                oSql.AppendLine("VALUES(" + pnSynSeqNo.ToString() + ")");

                // Runs with the configured command timeout. Any exception is caught below and only
                // logged, so the caller is never told the insert failed.
                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Forced logging, as in the caller, so insert errors are recorded regardless of
                // the print flag.
                new cLog().C_WRTxLog("cSyncData", "C_INSxInsertLogNotiDwnMaster:" + oEx.Message, true);
            }
            finally
            {
                oSql = null;
                oDatabase = null;
                new cLog().C_WRTxLog("cSyncData", "C_INSxInsertLogNotiDwnMaster: End.", cVB.bVB_AlwPrnLog);
            }
        }

        #endregion New Download Master

    }
}
