/*
 * Downloads and imports master data packages for this POS. Package URLs come from hook content or
 * from the CheckMasterUpdate service. For each URL, the zip is downloaded with retries into a temp
 * folder under the working directory and extracted. Its FileControl JSON is read and reported back
 * with status 2, the files are imported, and the download is then reported as finished through
 * UpdateUrlDownload. Each step logs through cLog and turns failures into null, false or an empty
 * result, so one bad package does not stop the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond.DownloadMaster;
using Newtonsoft.Json;
namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        public void C_PRCxSyncDataDwnMaster(string ptHookContentData = "")
        {
            // Read once before the loop and passed to every import.
            List<cmlTSysSyncData> poDataMstList = new List<cmlTSysSyncData>();
            List<cmlResDwnUrl> paoDwnMaster = new List<cmlResDwnUrl>();
            string ptPathDir = "";

            try
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": (Hook)Sync data master start.", cVB.bVB_AlwPrnLog);
                // Get StopWatch
                DateTime dStartTime = DateTime.Now;

                //STEP 1. C_GETaTableDwnMaster()
                poDataMstList = C_GETaTableDwnMaster();
                //END STEP 1.C_GETaTableDwnMaster()

                //STEP 2. Read download master list from hook content
                if (!string.IsNullOrEmpty(ptHookContentData))
                {
                    // The hook content must be a JSON array of download items. Invalid JSON throws
                    // and ends the whole run in the catch below, before any download starts.
                    paoDwnMaster = JsonConvert.DeserializeObject<List<cmlResDwnUrl>>(ptHookContentData);
                }
                else
                {
                    // Empty hook content means there is nothing to do; C_GEToDwnMasterUrl is not
                    // called here.
                    paoDwnMaster = null;
                }
                //END STEP 2. Read download master list from hook content

                //STEP 3.ForEach DownloadMasterUrl
                if (paoDwnMaster != null && paoDwnMaster.Count > 0)
                {
                    // Items run one after another; a failed download or a missing control file
                    // only logs and moves on to the next item.
                    foreach (cmlResDwnUrl oDwnMaster in paoDwnMaster)
                    {
                        new cLog().C_WRTxLog(this.GetType().Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + ": Download FileID = " + oDwnMaster.rnDwnID,
                            cVB.bVB_AlwPrnLog);
                        new cLog().C_WRTxLog(this.GetType().Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + ": URL Download File = " + oDwnMaster.rtDwnUrl,
                            cVB.bVB_AlwPrnLog);

                        //STEP 4.C_GETtDownloadAndExtract()
                        new cLog().C_WRTxLog(this.GetType().Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + ": C_GETtDownloadAndExtract -> Download & Extract File.",
                          cVB.bVB_AlwPrnLog);

                        // Null on any failure, otherwise the relative extraction folder under
                        // temp.
                        ptPathDir = C_GETtDownloadAndExtract(oDwnMaster.rtDwnUrl);

                        //STEP 5 .Check Download File Success
                        if (!string.IsNullOrEmpty(ptPathDir))
                        {
                            //STEP 6. C_PRCoReadFileControl()
                            new cLog().C_WRTxLog(this.GetType().Name,
                                System.Reflection.MethodBase.GetCurrentMethod().Name + ": C_PRCoReadFileControl -> Get FileControl & Send Update Log Download = 2: Download File Success..",
                                cVB.bVB_AlwPrnLog);

                            string ptFileControlName;
                            // Before returning, this also reports each listed file to the server
                            // as downloaded (status 2).
                            List<cmlFileTLGTDownload> paoFileTLGTDownload = C_PRCoReadFileControl(ptPathDir, out ptFileControlName);

                            // A null result (empty folder or error) and an empty list (no
                            // FileControl file) both end up here as "File Control not found".
                            if (paoFileTLGTDownload != null && paoFileTLGTDownload.Count > 0)
                            {

                                //STEP 7. C_PRCbSyncDwnMaster
                                new cLog().C_WRTxLog(this.GetType().Name,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name + ": C_PRCbSyncDwnMaster -> Process import master start.",
                                        cVB.bVB_AlwPrnLog);

                                // The downloaded item's id is passed on as a long; the result only
                                // decides which message is logged.
                                if (C_PRCbSyncDwnMaster(2, ptPathDir, poDataMstList, paoFileTLGTDownload, (long)oDwnMaster.rnDwnID))
                                {
                                    new cLog().C_WRTxLog(this.GetType().Name,
                                         System.Reflection.MethodBase.GetCurrentMethod().Name + ": Import master success.",
                                        cVB.bVB_AlwPrnLog);
                                }
                                else
                                {

                                    new cLog().C_WRTxLog(this.GetType().Name,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name + ": Import master false.",
                                          cVB.bVB_AlwPrnLog);
                                }

                                new cLog().C_WRTxLog(this.GetType().Name,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name + ": C_PRCbSyncDwnMaster -> Process import master end.",
                                        cVB.bVB_AlwPrnLog);


                                //STEP 8. C_PRCxUpdateStatusDownloadLog 


                                new cLog().C_WRTxLog(this.GetType().Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name + ": C_PRCxUpdateStatusDownloadLog -> Send Update TCNMDwnMaster End Process.",
                                      cVB.bVB_AlwPrnLog);
                                // The finished download is reported with only its id and no file
                                // list, whether or not the import succeeded.
                                C_PRCxUpdateStatusDownloadLog(null, (long)oDwnMaster.rnDwnID);
                            }
                            else
                            {
                                new cLog().C_WRTxLog(this.GetType().Name,
                                        System.Reflection.MethodBase.GetCurrentMethod().Name + ": File Control not found.",
                                        cVB.bVB_AlwPrnLog);
                            }
                        }
                        else
                        {
                            new cLog().C_WRTxLog(this.GetType().Name,
                                     System.Reflection.MethodBase.GetCurrentMethod().Name + ": File not found.",
                                     cVB.bVB_AlwPrnLog);
                        }
                    }
                }
                else
                {
                    new cLog().C_WRTxLog(this.GetType().Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + ": Data Download not found.",
                        cVB.bVB_AlwPrnLog);
                }

                TimeSpan dResultTime = DateTime.Now.Subtract(dStartTime);
                // Only the milliseconds are padded, so 65.042 seconds prints as 0:1:5.042.
                string ptResultTimeText = dResultTime.Hours + ":" + dResultTime.Minutes + ":" + dResultTime.Seconds + "." + dResultTime.Milliseconds.ToString("000");

                new cLog().C_WRTxLog(this.GetType().Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + ": Total Time Process = " + ptResultTimeText,
                        cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                // Any exception here, including bad hook JSON, ends the run, and items not yet
                // handled are skipped.
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + oEx.Message, true);
            }
            finally
            {
                poDataMstList = null;
                paoDwnMaster = null;
                // The end line is written on every path, including after a failure.
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": (Hook) Sync data master end.", cVB.bVB_AlwPrnLog);
            }
        }

        /// <summary>
        /// Asks the CheckMasterUpdate service which master packages this agency, branch and POS
        /// should download. Returns the items when the reply is HTTP 200 with rtCode "1", and null
        /// for any other status, code or error.
        /// </summary>
        public List<cmlResDwnUrl> C_GEToDwnMasterUrl()
        {
            List<cmlTSysSyncData> poDataMstList = new List<cmlTSysSyncData>();
            HttpResponseMessage oResHTTP = null;
            Class.cClientService oClnS;
            TeldeVan.Models.Webservice.Respond.Base.cmlResList<cmlResDwnUrl> oRes;
            List<cmlResDwnUrl> paoDwnMaster = new List<cmlResDwnUrl>();
            string ptResponse;
            string ptRequest;

            try
            {
                new cLog().C_WRTxLog("cSyncData", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Start.", cVB.bVB_AlwPrnLog);

                // The API header and agency key from cVB go on every request sent by this client.
                oClnS = new TeldeVan.Class.cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                oResHTTP = new HttpResponseMessage();
                string ptURL = cVB.tVB_API2PSMaster + @"/UrlService/CheckMasterUpdate";
                new cLog().C_WRTxLog("cSyncData", "C_GETtDwnMasterUrl : URL = " + ptURL, cVB.bVB_AlwPrnLog);

                ptRequest = JsonConvert.SerializeObject(new TeldeVan.Models.Webservice.Required.DownloadMaster.cmlReqDwnMaster()
                {
                    ptAgnCode = cVB.tVB_AgnCode,
                    ptBchCode = cVB.tVB_BchCode,
                    ptPosCode = cVB.tVB_PosCode,
                });
                new cLog().C_WRTxLog("cSyncData", "C_GETtDwnMasterUrl : JSON Request = " + ptRequest, cVB.bVB_AlwPrnLog);

                //Call API
                try
                {
                    new cLog().C_WRTxLog("cSyncData", "C_GETtDwnMasterUrl : Call API Start.", cVB.bVB_AlwPrnLog);

                    // Posts with a 50-second timeout and blocks until the reply arrives.
                    oResHTTP = oClnS.C_POSToInvoke(ptURL, ptRequest, 50);

                    new cLog().C_WRTxLog("cSyncData", "C_GETtDwnMasterUrl : Call API End.", cVB.bVB_AlwPrnLog);
                }
                catch (Exception oEx)
                {
                    // Re-thrown with a prefix, so the outer catch logs where the call failed and
                    // returns null.
                    throw new Exception("Call API Error./" + oEx.Message);
                }

                //Check OK
                if (oResHTTP.StatusCode == HttpStatusCode.OK)
                {
                    ptResponse = oResHTTP.Content.ReadAsStringAsync().Result;
                    new cLog().C_WRTxLog("cSyncData", "C_GETtDwnMasterUrl : JSON Response = " + ptResponse, cVB.bVB_AlwPrnLog);

                    // A body that does not parse, or that parses to null, throws on the next line
                    // and lands in the outer catch, giving null.
                    oRes = JsonConvert.DeserializeObject<TeldeVan.Models.Webservice.Respond.Base.cmlResList<cmlResDwnUrl>>(ptResponse);

                    if (oRes.rtCode == "1")
                    {
                        paoDwnMaster = oRes.raItems;
                    }
                    else
                    {
                        paoDwnMaster = null;
                    }
                }
                else
                {
                    paoDwnMaster = null;
                }
            }
            catch (Exception oEx)
            {
                paoDwnMaster = null;
                new cLog().C_WRTxLog("cSyncData", "C_GETtDwnMasterUrl : " + oEx.Message, true);
            }
            finally
            {
                // The HTTP response is disposed on every path.
                if (oResHTTP != null)
                {
                    oResHTTP.Dispose();
                }
                oResHTTP = null;
                oClnS = null;
                oRes = null;
                ptResponse = null;
                ptRequest = null;
            }

            return paoDwnMaster;
        }

        /// <summary>
        /// Reads the control list of an extracted package. The first file in ptDirPath whose name
        /// contains FileControl (case-sensitive) is parsed as a JSON list, every entry is marked as
        /// downloaded, and the list is sent to the server. Returns null when the folder has no
        /// files or on error, and an empty list when there is no control file.
        /// </summary>
        public List<cmlFileTLGTDownload> C_PRCoReadFileControl(string ptDirPath, out string ptFileControlName)
        {
            List<FileInfo> oFileNameList;
            List<cmlFileTLGTDownload> paoTLGTDownloadInfo;

            try
            {
                // Assigned first, so the out value is set even when no control file is found.
                ptFileControlName = "";

                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": Start.", cVB.bVB_AlwPrnLog);

                //STEP 1.Get file all directory 
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": Get file all.", cVB.bVB_AlwPrnLog);
                DirectoryInfo oDir = new DirectoryInfo(ptDirPath);
                oFileNameList = oDir.GetFiles().ToList();
                paoTLGTDownloadInfo = new List<cmlFileTLGTDownload>();
                //END STEP 1.Get file all directory 

                //STEP 2. Get file control 
                if (oFileNameList != null && oFileNameList.Count > 0)
                {
                    new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": Fillter file control.", cVB.bVB_AlwPrnLog);

                    //STEP 3.Read file control.json
                    List<FileInfo> oFCList = oFileNameList.Where((file) => file.Name.Contains("FileControl")).ToList();

                    if (oFCList != null && oFCList.Count > 0)
                    {
                        new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": File control total = " + oFCList.Count.ToString() + " file", cVB.bVB_AlwPrnLog);

                        // Only the first match is read. GetFiles gives no set order, so with
                        // several matching files it is not fixed which one is used.
                        ptFileControlName = oFCList[0].Name;
                        paoTLGTDownloadInfo = new List<cmlFileTLGTDownload>();
                        // The file content must be a JSON array; a literal null makes the loop
                        // below throw, and the method then returns null.
                        paoTLGTDownloadInfo = JsonConvert.DeserializeObject<List<cmlFileTLGTDownload>>(File.ReadAllText(oFCList[0].FullName));

                        foreach (var oLogDwnMaster in paoTLGTDownloadInfo)
                        {
                            oLogDwnMaster.rtLogStatus = "2"; // 2 : Download File Success
                            oLogDwnMaster.rtLogErrCode = "";
                            oLogDwnMaster.rtLogErrDesc = "Download File Success.";
                            oLogDwnMaster.rdLastUpdOn = DateTime.Now;
                            // Entries are stamped with the current user code, or with a fixed
                            // fallback name when no user code is set.
                            oLogDwnMaster.rtLastUpdBy = !string.IsNullOrEmpty(cVB.tVB_UsrCode) ? cVB.tVB_UsrCode : "NorleVel";
                        }

                        //STEP 4. Send Update TLGTDownload status = 2: Download File Success
                        new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": C_PRCxUpdateStatusDownloadLog -> Sent Update TLGTDownload status = 2: Download File Success.", cVB.bVB_AlwPrnLog);
                        // Id 0 sends only the file list, without the download master part.
                        C_PRCxUpdateStatusDownloadLog(paoTLGTDownloadInfo, 0);
                        //END STEP 4.Send Update TLGTDownload status

                    }
                }
                else
                {
                    paoTLGTDownloadInfo = null;
                }
                //END STEP 2. Get file control 
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + oEx.Message, true);
                // Both outputs are reset on error, so the caller sees no list and no file name.
                paoTLGTDownloadInfo = null;
                ptFileControlName = "";
            }
            finally
            {
                oFileNameList = null;
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": End.", cVB.bVB_AlwPrnLog);
            }

            return paoTLGTDownloadInfo;
        }

        /// <summary>
        /// Create & Update Log Fileload New 06/07/2021.
        /// Date 06/07/2021.
        /// </summary>
        /// <param name="paoFileTLGTDownload"></param>
        public void C_PRCxUpdateStatusDownloadLog(List<cmlFileTLGTDownload> paoFileTLGTDownload, long pnDwmID = 0)
        {
            Class.cClientService oClnS;
            HttpResponseMessage oResHTTP;
            string ptURL = "";
            try
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": Start.", cVB.bVB_AlwPrnLog);

                var oReq = new TeldeVan.Models.Webservice.Required.DownloadMaster.cmlReqUpdateLogDwn();

                // A null or empty list leaves paoTLGTDownloadInfo unset in the request.
                if (paoFileTLGTDownload != null && paoFileTLGTDownload.Count > 0)
                {
                    oReq.paoTLGTDownloadInfo = new List<TeldeVan.Models.Webservice.Required.DownloadMaster.cmlReqTLGTDownload>();
                    foreach (var oData in paoFileTLGTDownload)
                    {
                        var oReqTLGTDwn = new TeldeVan.Models.Webservice.Required.DownloadMaster.cmlReqTLGTDownload();
                        oReqTLGTDwn.ptAgnCode = oData.rtAgnCode;
                        oReqTLGTDwn.ptBchCode = oData.rtBchCode;
                        oReqTLGTDwn.ptPosCode = oData.rtPosCode;
                        oReqTLGTDwn.ptLogFileName = oData.rtLogFileName;
                        oReqTLGTDwn.pnLogType = oData.rnLogType;
                        oReqTLGTDwn.ptLogStatus = oData.rtLogStatus;
                        oReqTLGTDwn.pnLogData = oData.rnLogData;
                        oReqTLGTDwn.pnLogDone = oData.rnLogDone;
                        oReqTLGTDwn.ptLogErrCode = oData.rtLogErrCode;
                        // Single quotes in the error text are doubled before sending. A null
                        // rtLogErrDesc throws and ends the call in the catch, with nothing sent.
                        oReqTLGTDwn.ptLogErrDesc = oData.rtLogErrDesc.Replace("'", "''");
                        oReqTLGTDwn.pdLastUpdOn = oData.rdLastUpdOn;
                        oReqTLGTDwn.ptLastUpdBy = oData.rtLastUpdBy;
                        oReqTLGTDwn.pdCreateOn = oData.rdCreateOn;
                        oReqTLGTDwn.ptCreateBy = oData.rtCreateBy;
                        oReqTLGTDwn.pnLogDataClient = oData.rnLogDataClient;
                        oReq.paoTLGTDownloadInfo.Add(oReqTLGTDwn);
                    }
                }

                // Only a positive id adds the download master part; 0, the default, sends the file
                // list alone.
                if (pnDwmID > 0)
                {
                    var oReqDwnMas = new TeldeVan.Models.Webservice.Required.DownloadMaster.cmlDwnMasterInfo();
                    oReqDwnMas.pnDwnID = Convert.ToInt64(pnDwmID);
                    oReqDwnMas.ptLastUpdBy = (string.IsNullOrEmpty(cVB.tVB_UsrCode) ? "NorleVel" : cVB.tVB_UsrCode);

                    oReq.poDwnMasterInfo = oReqDwnMas;
                }

                // The whole request is serialized, so parts left unset go out as null fields.
                string ptRequest = JsonConvert.SerializeObject(oReq);
                new cLog().C_WRTxLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": JSON Request = " + ptRequest, cVB.bVB_AlwPrnLog);

                oClnS = new TeldeVan.Class.cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                oResHTTP = new HttpResponseMessage();
                try
                {
                    ptURL = cVB.tVB_API2PSMaster + @"/UrlService/UpdateUrlDownload";
                    // Uses the same 50-second timeout as the URL check. An exception here is
                    // logged, and the code then goes on to the status check.
                    oResHTTP = oClnS.C_POSToInvoke(ptURL, ptRequest, 50);
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
                }

                //Check
                if (oResHTTP.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string ptResponse = oResHTTP.Content.ReadAsStringAsync().Result;
                    new cLog().C_WRTxLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": JSON Response = " + ptResponse, cVB.bVB_AlwPrnLog);

                    var oRes = Newtonsoft.Json.JsonConvert.DeserializeObject<TeldeVan.Models.Webservice.Respond.cmlResResult>(ptResponse);
                    // Only rtCode "1" counts as success; any other code logs the server's rtDesc
                    // as an error.
                    if (oRes.rtCode == "1")
                    {
                        new cLog().C_WRTxLog("cSyncData", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Success " + ptRequest, cVB.bVB_AlwPrnLog);
                    }
                    else
                    {
                        new cLog().C_WRTxLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + oRes.rtDesc, true);
                    }
                }

                oResHTTP.Dispose();
                // Disposes this call's HttpClient; a new client service is created for every
                // update.
                oClnS.C_PRCxCloseConn();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + oEx.Message, true);
            }
            finally
            {
                oClnS = null;
                oResHTTP = null;
                new cLog().C_WRTxLog(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": End.", cVB.bVB_AlwPrnLog);
            }
        }

        /// <summary>
        /// Get Download Folder & Extract File (New).
        /// Create 26/09/2020
        /// </summary>
        public string C_GETtDownloadAndExtract(string ptDownloadlink)
        {
            // Read buffer of 1 MiB per chunk for C_PRCbDownloadFile.
            int chunkSize = 1048576;
            string TempFolder = "temp";
            // "/" marks that no zip path has been chosen yet, so the finally block deletes
            // nothing.
            string ptFileName = "/";
            string ptFolderName = "/";
            int limit = 31;
            int limitfolder = 4;
            // Number of retries after the first try; the loop below makes up to attempt + 1
            // downloads.
            int attempt = 3;

            try
            {
                new cLog().C_WRTxLog("cSyncData", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Start ", cVB.bVB_AlwPrnLog);

                // Check if directory exists
                if (!System.IO.Directory.Exists(TempFolder))
                {
                    new cLog().C_WRTxLog("cSyncData", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Create Folder Temp", cVB.bVB_AlwPrnLog);
                    // A relative path, so the folder sits in the process's current working
                    // directory.
                    System.IO.Directory.CreateDirectory(TempFolder);
                }

                // Both names come from the URL's last 31 characters; the folder uses the first 27
                // of them, dropping the last 4. A URL shorter than 31 characters makes Substring
                // throw, and the method returns null.
                string tFileName = "/" + ptDownloadlink.Substring(ptDownloadlink.Length - limit, limit);
                string tFolderName = "/" + ptDownloadlink.Substring(ptDownloadlink.Length - limit, limit - limitfolder);

                // Both paths must resolve to somewhere strictly inside temp, so segments such as
                // .. or separators at the end of the URL cannot place the files elsewhere.
                if (!C_CHKbInsideFolder(TempFolder, TempFolder + tFileName) || !C_CHKbInsideFolder(TempFolder, TempFolder + tFolderName))
                {
                    new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": Invalid download file name " + tFileName, true);
                    return null;
                }

                // Set only after the check, so the finally block deletes only a path that passed
                // it.
                ptFileName = tFileName;
                ptFolderName = tFolderName;

                new cLog().C_WRTxLog("cSyncData", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Zip File Name " + ptFileName, cVB.bVB_AlwPrnLog);
                new cLog().C_WRTxLog("cSyncData", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Extract Folder " + ptFolderName, cVB.bVB_AlwPrnLog);

                int nCountAttempt = 0;
                bool result = false;
                // With attempt = 3 the counter runs from 0 to 3, so at most 4 downloads are tried;
                // the loop stops at the first success.
                do
                {
                    new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + string.Format(": Attempt {0} Download", nCountAttempt + 1), cVB.bVB_AlwPrnLog);
                    // Every try writes to the same zip path, replacing whatever the previous try
                    // left.
                    result = this.C_PRCbDownloadFile(ptDownloadlink, TempFolder + ptFileName, chunkSize);
                    ++nCountAttempt;
                }
                while (nCountAttempt <= attempt && !result);

                if (!result)
                {
                    new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": Download Unsuccessful", cVB.bVB_AlwPrnLog);
                    return null;
                }

                // If have old file, delete all old file in directory extract and delete directory
                if (System.IO.Directory.Exists(TempFolder + ptFolderName))
                {
                    //Delete Directory
                    DirectoryInfo directoryUniv = new DirectoryInfo(TempFolder + ptFolderName);
                    // An old extraction folder is emptied and removed first, since
                    // ExtractToDirectory fails when a file it would write already exists.
                    foreach (System.IO.FileInfo file in directoryUniv.GetFiles())
                    {
                        new cLog().C_WRTxLog("cSyncData", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Delete File in Directory " + TempFolder + ptFolderName, cVB.bVB_AlwPrnLog);
                        file.Delete();
                    }

                    // Deleting without recursion needs an empty folder, so any subfolder left in
                    // it makes this throw and the method return null.
                    System.IO.Directory.Delete(TempFolder + ptFolderName);
                }

                new cLog().C_WRTxLog("cSyncData", System.Reflection.MethodBase.GetCurrentMethod().Name + " : Extract File " + ptFileName + " to Directory " + TempFolder + ptFolderName, cVB.bVB_AlwPrnLog);
                // If the zip is missing, nothing is extracted, but the folder path is still
                // returned.
                if (System.IO.File.Exists(TempFolder + ptFileName))
                {
                    System.IO.Compression.ZipFile.ExtractToDirectory(TempFolder + ptFileName, TempFolder + ptFolderName);
                }

                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": Download File Extracted", cVB.bVB_AlwPrnLog);
                // The returned path is relative, temp plus the folder name, and it is the path
                // that C_PRCoReadFileControl then reads.
                return TempFolder + ptFolderName;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + oEx.Message, true);
                return null;
            }
            finally
            {
                //Delete ไฟล์ Zip ภายหลังการทำงานเสร็จ
                if (ptFileName != "/")
                {
                    // Runs after a return as well, so the zip is removed after both success and
                    // failure.
                    System.IO.File.Delete(TempFolder + ptFileName);
                }
            }
        }

        /// <summary>
        /// Makes both paths absolute and compares them as text, ignoring case. For example, base
        /// temp becomes &lt;cwd&gt;/temp/ and temp/../x becomes &lt;cwd&gt;/x, which fails. The
        /// path must also be longer than the base, so temp itself fails.
        /// </summary>
        private static bool C_CHKbInsideFolder(string ptBaseDir, string ptPath)
        {
            // The trailing separator is added so a sibling folder such as temp2 does not pass as
            // being inside temp.
            string tBase = Path.GetFullPath(ptBaseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string tFull = Path.GetFullPath(ptPath);
            return tFull.StartsWith(tBase, StringComparison.OrdinalIgnoreCase) && tFull.Length > tBase.Length;
        }

        /// <summary>
        /// Streams the response of a GET on ptUrl into ptFilePath in chunks of pnChunkSize bytes.
        /// Returns true when the whole body was written, and false with a log entry on any
        /// exception, including an error HTTP status, which HttpWebRequest raises as a
        /// WebException.
        /// </summary>
        public bool C_PRCbDownloadFile(string ptUrl, string ptFilePath, int pnChunkSize)
        {
            try
            {
                System.Net.HttpWebRequest oHWR = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(ptUrl);
                oHWR.Method = "GET";

                // These settings are process-wide and apply to every later HTTP connection in the
                // application, not only to this request.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol =
                    System.Net.SecurityProtocolType.Ssl3 |
                    System.Net.SecurityProtocolType.Tls |
                    System.Net.SecurityProtocolType.Tls11 |
                    System.Net.SecurityProtocolType.Tls12;

                using (var oRes = (System.Net.HttpWebResponse)oHWR.GetResponse())
                {
                    int nSize;
                    long nStep = 0;
                    byte[] oBytes = new byte[pnChunkSize];
                    using (System.IO.Stream oStream = oRes.GetResponseStream())
                    {
                        // FileMode.Create replaces any file left by an earlier failed attempt.
                        using (System.IO.FileStream oFile = new System.IO.FileStream(ptFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                        {
                            // Read returns 0 only at the end of the body; each pass writes just
                            // the bytes read, which can be fewer than the buffer holds.
                            while ((nSize = oStream.Read(oBytes, 0, oBytes.Length)) > 0)
                            {
                                oFile.Write(oBytes, 0, nSize);
                                nStep += nSize;
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + oEx.Message, true);
                return false;
            }

            return true;
        }
    }
}
