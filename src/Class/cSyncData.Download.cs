/*
 * Downloads one configured sync table from the master-data web API, stores the result locally and
 * records a bilingual success or failure reminder. C_SYNxDownload first fills placeholders in the
 * entry's download URL, then branches on the entry's sequence number. The product entry without a
 * query string (37) and the adjust-price entry (134) make a count call, post paged requests and
 * return from their own branch. The product GET, promotion (50) and all other entries fetch one
 * response that flows into the shared handling at the end, which clears old rows when allowed and
 * either inserts the JSON through C_PRCbInsertJSONintoTable or writes a reminder. Progress is
 * reported by incrementing the shared counter cVB.nVB_SyncSuccess, and oC_SP and the resource
 * managers are class fields reused across calls.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.Other;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.AdjustPrice;
using TeldeVan.Models.Webservice.Respond.Product;
using TeldeVan.Resources_String.Local;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Resources;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// poSync must carry FTSynUriDwn, FTSynTable and FNSynSeqNo. ptDate is inserted as text
        /// into GET URLs, but the POST bodies parse it with Convert.ToDateTime, and a parse failure
        /// is only caught and logged. The method returns no status, so callers can only observe the
        /// log, the reminders, cVB.nVB_SyncSuccess and what the called insert and clear methods
        /// write. Any exception thrown inside the try block, including a failed request, parse or
        /// null dereference, ends in the catch below.
        /// </summary>
        public async void C_SYNxDownload(cmlTSysSyncData poSync, string ptDate)
        {
            cClientService oClient;
            cmlResResult oResResult;
            cMsgRemind oMsgRemind;
            cmlMsgLng oMsgLng;
            cmlTCNTMsgRemind oMsgRemindAdd;
            // tRespond starts empty, so a branch that never receives a body, such as a failed GET
            // or a non-OK promotion response, reaches the empty-response branch of the shared
            // handling.
            string tRespond = "";
            string tValue = "";
            string tUrl;
            // In the adjust-price loop this flag marks whether the current page was stored.
            bool bComplete = false;

            try
            {
                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: Request Sync data task (" + poSync.FNSynSeqNo + ")" + poSync.FTSynName, cVB.bVB_AlwPrnLog);

                // This client serves the count call or the single request; the paged loops create
                // a new client for each page and close it after that page.
                oClient = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);

                // oC_SP and the two resource managers are created only on first use and are then
                // reused by later calls on the same instance.
                if (oC_SP == null)
                {
                    oC_SP = new cSP();
                }

                //resource for get message remind
                if (oC_ResourceEN == null)
                {
                    oC_ResourceEN = new ResourceManager(typeof(resMsgRemind_EN));
                }

                //resource for set message remind
                if (oC_ResourceTH == null)
                {
                    oC_ResourceTH = new ResourceManager(typeof(resMsgRemind_TH));
                }

                // Placeholders are expanded only when the template has a query string; a template
                // without '?' is sent exactly as stored.
                if (poSync.FTSynUriDwn.Contains("?"))
                {
                    // {pdDate} is replaced without a check, and Replace leaves tUrl unchanged when
                    // the template has no such placeholder.
                    tUrl = poSync.FTSynUriDwn.Replace("{pdDate}", ptDate);
                    if (poSync.FTSynUriDwn.Contains("{ptBchCode}"))
                    {
                        tUrl = tUrl.Replace("{ptBchCode}", cVB.tVB_BchCode);
                    }
                    if (poSync.FTSynUriDwn.Contains("{ptAgnCode}"))
                    {
                        if (!string.IsNullOrEmpty(cVB.tVB_AgnCode))
                        {
                            tUrl = tUrl.Replace("{ptAgnCode}", cVB.tVB_AgnCode);
                        }
                        else
                        {
                            // With no agency code, the whole query parameter is removed rather
                            // than sent empty. The pattern includes the leading '&', so it matches
                            // only when the parameter follows another one. Example:
                            // "/x?pdDate={pdDate}&ptAgnCode={ptAgnCode}" becomes "/x?pdDate="
                            // followed by ptDate.
                            tUrl = tUrl.Replace("&ptAgnCode={ptAgnCode}", "");

                        }
                    }
                    if (poSync.FTSynUriDwn.Contains("{ptPosCode}"))
                    {
                        if (!string.IsNullOrEmpty(cVB.tVB_PosCode))
                        {
                            tUrl = tUrl.Replace("{ptPosCode}", cVB.tVB_PosCode);
                        }
                        else
                        {
                            // This uses the same rule as the agency code: an empty POS code drops
                            // "&ptPosCode={ptPosCode}" from the URL.
                            tUrl = tUrl.Replace("&ptPosCode={ptPosCode}", "");
                        }
                    }
                    if (poSync.FTSynUriDwn.Contains("{ptCstKey}"))
                    {
                        // The customer key is substituted without an emptiness check, unlike the
                        // agency and POS codes.
                        tUrl = tUrl.Replace("{ptCstKey}", cVB.tVB_CstKey);
                    }
                }
                else
                {
                    tUrl = poSync.FTSynUriDwn;
                }

                // The reminder record is prepared before the switch, so each outcome branch only
                // sets FNMsgType and the text. Its sequence number is one past the maximum
                // returned by C_GETnMaxSeq.
                oMsgRemind = new cMsgRemind();
                oMsgRemindAdd = new cmlTCNTMsgRemind();
                oMsgLng = new cmlMsgLng();

                oMsgRemindAdd.FDCreateOn = DateTime.Now;
                oMsgRemindAdd.FNMsgSeq = (oMsgRemind.C_GETnMaxSeq() + 1);
                oMsgRemindAdd.FTMsgGroup = poSync.FTSynTable;
                oMsgRemindAdd.FTCreateBy = cVB.tVB_UsrCode;
                // The sequence number selects the download strategy; numbers not listed take the
                // default single GET.
                switch (poSync.FNSynSeqNo)
                {
                    case 37: //product
                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " Start.", cVB.bVB_AlwPrnLog);

                        //product
                        if (poSync.FTSynUriDwn.Contains("?"))
                        {
                            // A product template with '?' is fetched with one GET, and its body
                            // falls through to the shared handling after the switch.
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " Download สินค้าแบบ GET.", cVB.bVB_AlwPrnLog);
                            tRespond = "";
                            try
                            {
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster Start.", cVB.bVB_AlwPrnLog);
                                // This GET uses a fixed iTimeOut of 120 rather than
                                // cVB.nVB_ApiResTimeout. On exception tRespond stays empty, and
                                // the shared handling then records a failure.
                                tRespond = oClient.C_GETtInvoke(cVB.tVB_API2PSMaster + tUrl, iTimeOut: 120);
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster End.", cVB.bVB_AlwPrnLog);
                            }
                            catch (Exception oGExc)
                            {
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster Error = " + oGExc.Message, cVB.bVB_AlwPrnLog);
                            }
                            // The connection is closed whether or not the call succeeded, because
                            // the exception is caught above.
                            oClient.C_PRCxCloseConn();

                        }
                        else
                        {
                            // Without a query string, the product table is downloaded in pages
                            // with POST, and this branch returns before the shared handling.
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " Download สินค้าแบบ POST.", cVB.bVB_AlwPrnLog);

                            #region Check Pdt
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " Check total product for download.", cVB.bVB_AlwPrnLog);
                            // The count request sends the branch code, the agency code and the
                            // parsed date with an empty warehouse code.
                            tValue = JsonConvert.SerializeObject(new TeldeVan.Models.Webservice.Required.Product.cmlReqPdtItemDwn
                            {
                                ptBchCode = cVB.tVB_BchCode,
                                ptAgnCode = cVB.tVB_AgnCode,
                                ptWahCode = "",
                                pdDate = Convert.ToDateTime(ptDate)
                            });

                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " Check total product for download / Json Request = " + tValue, cVB.bVB_AlwPrnLog);
                            // The count call has no try of its own, so a failed request or
                            // unreadable body goes to the outer catch and no reminder is written.
                            tRespond = oClient.C_POSToInvoke(cVB.tVB_API2PSMaster + "/Product/Check", tValue, cVB.nVB_ApiResTimeout).Content.ReadAsStringAsync().Result;
                            cmlResChkPdt poRes = JsonConvert.DeserializeObject<cmlResChkPdt>(tRespond);

                            oClient.C_PRCxCloseConn();

                            // The reminder objects are rebuilt after the count call, so the
                            // sequence number is read again from C_GETnMaxSeq at this point.
                            oMsgRemind = new cMsgRemind();
                            oMsgRemindAdd = new cmlTCNTMsgRemind();
                            oMsgLng = new cmlMsgLng();

                            oMsgRemindAdd.FDCreateOn = DateTime.Now;
                            oMsgRemindAdd.FNMsgSeq = (oMsgRemind.C_GETnMaxSeq() + 1);
                            oMsgRemindAdd.FTMsgGroup = poSync.FTSynTable;
                            oMsgRemindAdd.FTCreateBy = cVB.tVB_UsrCode;

                            // Old rows are cleared only when the count answer is 1 or 800 and
                            // cVB.bVB_StaDeleteSync is set. This runs before any page is fetched.
                            if (poRes.rtCode == "1" || poRes.rtCode == "800")
                            {
                                if (cVB.bVB_StaDeleteSync)
                                {
                                    new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " request clear old data.", cVB.bVB_AlwPrnLog);
                                    C_PRCxClearData(poSync);
                                }
                            }

                            // Code 1 means there are rows to page through. 800 is counted as a
                            // success without downloading or writing a reminder. Any other code is
                            // logged and writes a failure reminder.
                            switch (poRes.rtCode)
                            {
                                case "1":
                                    int nNumPage = 1; //default 1 page.
                                    // rnCount is nullable; a code 1 answer without a count throws
                                    // here and ends in the outer catch.
                                    int rnCount = poRes.rnCount.Value;

                                    new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " total product for download = " + rnCount, cVB.bVB_AlwPrnLog);

                                    new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " Split download " + cVB.nVB_PdtRow + "/page.", cVB.bVB_AlwPrnLog);
                                    // Example: 250 rows with cVB.nVB_PdtRow = 100 gives
                                    // Ceiling(2.5) = 3 pages. A count at or below the page size,
                                    // including 0, still requests one page.
                                    if (rnCount > cVB.nVB_PdtRow)
                                    {
                                        nNumPage = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(rnCount) / Convert.ToDecimal(cVB.nVB_PdtRow)));
                                    }
                                    new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " Split download = " + nNumPage + " page.", cVB.bVB_AlwPrnLog);


                                    // nTotalDone counts the pages whose data was stored; the table
                                    // is reported complete only when it equals the page count.
                                    int nTotalDone = 0;

                                    for (int n = 1; n <= nNumPage; n++)
                                    {
                                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " Start download page " + n, cVB.bVB_AlwPrnLog);

                                        #region Download Pdt
                                        // The page body uses cmlResPdtSplitItemDwn and adds pnRow
                                        // and pnStartRow to the count fields. The start row works
                                        // out to (n - 1) times the page size for every n, so page
                                        // 3 with 100 rows starts at 200.
                                        tValue = JsonConvert.SerializeObject(new TeldeVan.Models.Webservice.Respond.Product.cmlResPdtSplitItemDwn
                                        {
                                            ptBchCode = cVB.tVB_BchCode,
                                            ptAgnCode = cVB.tVB_AgnCode,
                                            ptWahCode = "",
                                            pdDate = Convert.ToDateTime(ptDate),
                                            pnRow = cVB.nVB_PdtRow,
                                            pnStartRow = (n == 1) ? 0 : ((n - 1) * cVB.nVB_PdtRow)
                                        });

                                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + "download page " + n + " Json Request = " + tValue, cVB.bVB_AlwPrnLog);
                                        // Each page gets its own client, closed at the end of the
                                        // iteration.
                                        oClient = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                                        HttpResponseMessage oRespond = new HttpResponseMessage();
                                        // Pages are posted to the entry's own URL, not to the
                                        // /Product/Check path used for the count.
                                        oRespond = oClient.C_POSToInvoke(cVB.tVB_API2PSMaster + tUrl, tValue, cVB.nVB_ApiResTimeout);
                                        tRespond = oRespond.Content.ReadAsStringAsync().Result;
                                        // The body is first read only for its code and
                                        // description, then parsed again into the product item
                                        // model when the code is 1. A failed page does not stop
                                        // the loop, so the later pages are still requested.
                                        cmlResResult oResult = JsonConvert.DeserializeObject<cmlResResult>(tRespond);

                                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " call api download page " + n + "(" + oResult.rtCode + ":" + oResult.rtDesc + ")", cVB.bVB_AlwPrnLog);
                                        if (oResult.rtCode == "1")
                                        {
                                            cmlResItemOfcmlResPdtItemDwn oRecive = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtItemDwn>(tRespond);

                                            // The boolean result of C_DWNbProduct alone decides
                                            // whether the page counts as done.
                                            if (C_DWNbProduct(oRecive))
                                            {
                                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " End download page " + n + " success.", cVB.bVB_AlwPrnLog);
                                                nTotalDone = nTotalDone + 1;
                                            }
                                            else
                                            {
                                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " End download page " + n + " not success.", cVB.bVB_AlwPrnLog);
                                            }
                                            oRecive = null;
                                        }
                                        else
                                        {
                                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " End download page " + n + " not success.", cVB.bVB_AlwPrnLog);
                                        }
                                        oClient.C_PRCxCloseConn();
                                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : Sync Table " + poSync.FTSynTable + " End download page " + n, cVB.bVB_AlwPrnLog);

                                        #endregion
                                    }

                                    // Example: with 3 pages and one failure, nTotalDone is 2, so
                                    // the failure reminder is written even though two pages were
                                    // stored.
                                    if (nNumPage == nTotalDone)
                                    {
                                        // The manual flag is cleared whether or not it was set
                                        // (no sale data to prepare again: nothing reads it).
                                        cVB.bVB_ManualSync = false;
                                        // A fully successful product download adds one to the
                                        // counter for the whole table and calls C_UPDxSyncLast
                                        // with the entry's sequence number.
                                        cVB.nVB_SyncSuccess++;
                                        C_UPDxSyncLast(poSync.FNSynSeqNo);

                                        //for message
                                        oMsgRemindAdd.FNMsgType = 1;
                                        // The text keeps a literal "{0}" between the localized
                                        // words; it is not formatted here.
                                        oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tSuccess");
                                        oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tSuccess");
                                    }
                                    else
                                    {
                                        bComplete = false;

                                        //for message
                                        oMsgRemindAdd.FNMsgType = 6;
                                        oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tMsgFail");
                                        oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tMsgFail");
                                    }
                                    // One reminder is written for either outcome of the code 1
                                    // path.
                                    oMsgRemind.C_INSxMsgRemind(oMsgRemindAdd, oMsgLng);
                                    break;
                                case "800":
                                    new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : " + poSync.FTSynTable + " (" + poRes.rtCode + ":" + poRes.rtDesc + ")", cVB.bVB_AlwPrnLog);
                                    cVB.nVB_SyncSuccess++;
                                    break;
                                default:
                                    // This log passes true in place of cVB.bVB_AlwPrnLog.
                                    new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : " + poSync.FTSynTable + " (" + poRes.rtCode + ":" + poRes.rtDesc + ")", true);

                                    //for message
                                    oMsgRemindAdd.FNMsgType = 6;
                                    oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tMsgFail");
                                    oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tMsgFail");
                                    oMsgRemind.C_INSxMsgRemind(oMsgRemindAdd, oMsgLng);
                                    break;
                            }

                            #endregion
                            // Returning here skips the shared handling and the final "End." log,
                            // while the finally block still runs.
                            return;
                        }
                        // Only the GET variant reaches this break; its body is handled after the
                        // switch.
                        break;

                    case 50: //PrmNSet
                        #region Check Pdt

                        // The promotion entry posts the same body model as the product count
                        // request to its own URL and receives the whole response in one call.
                        tValue = JsonConvert.SerializeObject(new TeldeVan.Models.Webservice.Required.Product.cmlReqPdtItemDwn
                        {
                            ptBchCode = cVB.tVB_BchCode,
                            ptAgnCode = cVB.tVB_AgnCode,
                            ptWahCode = "",
                            pdDate = Convert.ToDateTime(ptDate)
                        });
                        HttpResponseMessage oGetPromotion = new HttpResponseMessage();

                        try
                        {
                            //call api
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster Start.", cVB.bVB_AlwPrnLog);
                            oGetPromotion = oClient.C_POSToInvoke(cVB.tVB_API2PSMaster + tUrl, tValue, cVB.nVB_ApiResTimeout);
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster End.", cVB.bVB_AlwPrnLog);
                        }
                        catch (Exception oGExc)
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster Error = " + oGExc.Message, cVB.bVB_AlwPrnLog);
                        }

                        oClient.C_PRCxCloseConn();

                        if (oGetPromotion != null)
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") API2PSMaster response StatusCode = " + oGetPromotion.StatusCode, cVB.bVB_AlwPrnLog);
                            // Only a 200 response is read into tRespond for the shared handling;
                            // any other status writes a failure reminder here.
                            if (oGetPromotion.StatusCode == HttpStatusCode.OK)
                            {
                                tRespond = oGetPromotion.Content.ReadAsStringAsync().Result;
                            }
                            else
                            {
                                //for message
                                oMsgRemindAdd.FNMsgType = 6;
                                oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tMsgFail");
                                oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tMsgFail");
                                oMsgRemind.C_INSxMsgRemind(oMsgRemindAdd, oMsgLng);
                            }
                        }
                        else
                        {
                            //for message
                            oMsgRemindAdd.FNMsgType = 6;
                            oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tMsgFail");
                            oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tMsgFail");
                            oMsgRemind.C_INSxMsgRemind(oMsgRemindAdd, oMsgLng);
                        }
                        #endregion
                        break;

                    // The adjust-price entry first posts for a row count, clears old data on code
                    // 1 or 800, then downloads in pages and returns without reaching the shared
                    // handling.
                    case 134:
                        //get count row for prepare data
                        tValue = JsonConvert.SerializeObject(new TeldeVan.Models.Webservice.Required.AdjustPrice.cmlReqAdjPriItemDwn
                        {
                            ptBchCode = cVB.tVB_BchCode,
                            ptAgnCode = cVB.tVB_AgnCode,
                            ptWahCode = "",
                            pdDate = Convert.ToDateTime(ptDate)
                        });
                        // These calls have no try of their own, so a failed request or parse goes
                        // to the outer catch.
                        HttpResponseMessage oGetAdjPri = oClient.C_POSToInvoke(cVB.tVB_API2PSMaster + tUrl, tValue, cVB.nVB_ApiResTimeout);
                        tRespond = oGetAdjPri.Content.ReadAsStringAsync().Result;
                        cmlResResult poGetAdjPriCount = JsonConvert.DeserializeObject<cmlResResult>(tRespond);
                        oClient.C_PRCxCloseConn();

                        //clear product
                        if (poGetAdjPriCount.rtCode == "1" || poGetAdjPriCount.rtCode == "800")
                        {
                            if (cVB.bVB_StaDeleteSync)
                            {
                                C_PRCxClearData(poSync);
                            }
                        }

                        //adjust product
                        if (poGetAdjPriCount.rtCode == "1")
                        {
                            // nC_AdjPriAll is a class field holding the total row count of this
                            // download. It is reset to 0 before being set from rnCount.
                            nC_AdjPriAll = 0;
                            if (poSync.FNSynSeqNo == 134)
                            {

                                int nCount = 1;
                                nC_AdjPriAll = poGetAdjPriCount.rnCount;
                                // The positive page-size check guards the division below. With
                                // cVB.nVB_PdtRow at 0 or less, no page is requested and nothing is
                                // counted.
                                if (cVB.nVB_PdtRow > 0)
                                {
                                    if (nC_AdjPriAll > cVB.nVB_PdtRow)
                                    {
                                        // Example: 45 rows with a page size of 20 gives
                                        // Ceiling(2.25) = 3 pages, with start rows 0, 20 and 40.
                                        nCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(nC_AdjPriAll) / Convert.ToDecimal(cVB.nVB_PdtRow)));
                                    }
                                    else
                                    {
                                        nCount = 1;
                                    }

                                    for (int nPage = 0; nPage < nCount; nPage++)
                                    {
                                        bComplete = false;
                                        // Each page gets its own client, closed at the end of the
                                        // iteration.
                                        oClient = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                                        tValue = JsonConvert.SerializeObject(new TeldeVan.Models.Webservice.Required.AdjustPrice.cmlReqAdjPriItemDwn
                                        {
                                            ptBchCode = cVB.tVB_BchCode,
                                            ptAgnCode = cVB.tVB_AgnCode,
                                            ptWahCode = "",
                                            pdDate = Convert.ToDateTime(ptDate),
                                            pnRow = cVB.nVB_PdtRow,
                                            pnStartRow = (nPage == 0) ? 0 : (nPage * cVB.nVB_PdtRow)
                                        });

                                        //call api
                                        tRespond = oClient.C_POSToInvoke(cVB.tVB_API2PSMaster + tUrl, tValue, cVB.nVB_ApiResTimeout).Content.ReadAsStringAsync().Result;
                                        cmlResResult oResult = JsonConvert.DeserializeObject<cmlResResult>(tRespond);
                                        // Code 1 stores the page through C_DWNbAdjustPrice. 800
                                        // leaves the page uncounted. Other codes are logged with a
                                        // 1-based page number.
                                        switch (oResult.rtCode)
                                        {
                                            case "1":
                                                cmlResItemOfcmlResAdjPriDwn oRecive = JsonConvert.DeserializeObject<cmlResItemOfcmlResAdjPriDwn>(tRespond);
                                                int nC_AdjPriHD = oRecive.roItem.raAdjPriHD.Count;

                                                if (C_DWNbAdjustPrice(oRecive))
                                                {
                                                    // bComplete is reset at the start of each page, so
                                                    // only pages that succeed add to the success count.
                                                    bComplete = true;
                                                }
                                                break;
                                            case "800":
                                                break;
                                            default:
                                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : " + poSync.FTSynTable + " PAGE " + (nPage + 1) + "(" + oResult.rtCode + ":" + oResult.rtDesc + ")", true);
                                                break;
                                        }

                                        // Here the counter grows once per stored page, unlike the
                                        // product branch, which adds one for the whole table.
                                        // Example: 3 stored pages add 3.
                                        if (bComplete)
                                        {
                                            cVB.nVB_SyncSuccess++;
                                        }

                                        // cVB.nVB_StartRowPdt is shared state advanced by one page
                                        // size per page whatever the page's result; this loop
                                        // computes its own start row instead.
                                        cVB.nVB_StartRowPdt = cVB.nVB_StartRowPdt + cVB.nVB_PdtRow;

                                        oClient.C_PRCxCloseConn();
                                    }
                                }
                            }
                        }
                        else if (poGetAdjPriCount.rtCode == "800")
                        {
                            // A count answer of 800 is counted as one success with nothing
                            // downloaded; this branch itself writes no reminder.
                            cVB.nVB_SyncSuccess++;
                        }
                        // Returning skips the shared handling and the final "End." log.
                        return;
                    default:
                        // Every other entry is fetched with one GET against the expanded URL. On
                        // exception tRespond stays empty, and the shared handling records a
                        // failure.
                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Request API2PSMaster for dowload.", cVB.bVB_AlwPrnLog);
                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") URL Request = " + cVB.tVB_API2PSMaster + tUrl, cVB.bVB_AlwPrnLog);
                        tRespond = "";
                        try
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster Start.", cVB.bVB_AlwPrnLog);
                            tRespond = oClient.C_GETtInvoke(cVB.tVB_API2PSMaster + tUrl, iTimeOut: 120);
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster End.", cVB.bVB_AlwPrnLog);
                        }
                        catch (Exception oGExc)
                        {
                            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Call API2PSMaster Error = " + oGExc.Message, cVB.bVB_AlwPrnLog);
                        }
                        oClient.C_PRCxCloseConn();
                        break;
                }

                // The shared handling reads the body as a generic result to choose the outcome.
                // Example: a body with rtCode "800" is counted and gets a success reminder, but no
                // rows are inserted.
                if (!string.IsNullOrEmpty(tRespond))
                {
                    oResResult = JsonConvert.DeserializeObject<cmlResResult>(tRespond);
                    if (oResResult != null)
                    {
                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Response Code = " + oResResult.rtCode + ", Description = " + oResResult.rtDesc, cVB.bVB_AlwPrnLog);

                        // As in the paged branches, old data is cleared only on 1 or 800, and
                        // before the new JSON is inserted.
                        if (oResResult.rtCode == "1" || oResResult.rtCode == "800")
                        {
                            if (cVB.bVB_StaDeleteSync)
                            {
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Request clear data.", cVB.bVB_AlwPrnLog);
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") > C_PRCxClearData -> clear data start.", cVB.bVB_AlwPrnLog);
                                C_PRCxClearData(poSync);
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") > C_PRCxClearData -> clear data end.", cVB.bVB_AlwPrnLog);
                            }
                            else
                            {
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") No request clear data.", cVB.bVB_AlwPrnLog);
                            }
                        }
                        switch (oResResult.rtCode)
                        {
                            case "1":
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") C_PRCbInsertJSONintoTable Start.", cVB.bVB_AlwPrnLog);
                                // The insert method receives the full raw body. This path neither
                                // increments the counter nor writes a reminder itself.
                                C_PRCbInsertJSONintoTable(poSync, tRespond, out string tAdjDocRef);
                                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") C_PRCbInsertJSONintoTable End.", cVB.bVB_AlwPrnLog);
                                break;

                            case "800":
                                cVB.nVB_SyncSuccess++;

                                //for message
                                oMsgRemindAdd.FNMsgType = 1;
                                oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tSuccess");
                                oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tSuccess");
                                oMsgRemind.C_INSxMsgRemind(oMsgRemindAdd, oMsgLng);
                                break;

                            default:
                                //for message
                                oMsgRemindAdd.FNMsgType = 6;
                                oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tMsgFail");
                                oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tMsgFail");
                                oMsgRemind.C_INSxMsgRemind(oMsgRemindAdd, oMsgLng);
                                break;
                        }
                    }
                    else
                    {
                        // This branch is reached when the body is not empty but deserializes to
                        // null.
                        new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") Load data json to madel not success.", cVB.bVB_AlwPrnLog);
                        //for message
                        oMsgRemindAdd.FNMsgType = 6;
                        oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tMsgFail");
                        oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tMsgFail");
                        oMsgRemind.C_INSxMsgRemind(oMsgRemindAdd, oMsgLng);
                    }
                }
                else
                {
                    // An empty body comes from a failed GET, a non-OK promotion response or an
                    // empty answer from the server.
                    new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: (SyncTask " + poSync.FNSynSeqNo + ") API2PSMaster not response data json.", cVB.bVB_AlwPrnLog);
                    //for message
                    oMsgRemindAdd.FNMsgType = 6;
                    oMsgLng.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tMsgFail");
                    oMsgLng.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tMsgFail");
                    oMsgRemind.C_INSxMsgRemind(oMsgRemindAdd, oMsgLng);
                }
            }
            catch (Exception oEx)
            {
                // Any exception in the steps above ends here without a reminder, so a thrown error
                // leaves only this log entry.
                new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload : " + poSync.FTSynTable + " | " + oEx.Message, true);
            }
            finally
            {
                // Setting these locals and parameters to null does not change the caller's own
                // poSync reference.
                oClient = null;
                tRespond = null;
                poSync = null;
                oResResult = null;
                oMsgRemind = null;
                oMsgLng = null;
                oMsgRemindAdd = null;
                tUrl = null;
                ptDate = null;
            }

            // This runs only when no branch returned early, which includes runs where an exception
            // was caught. The product POST and adjust-price branches never write it.
            new cLog().C_WRTxLog("cSyncData", "C_SYNxDownload: End.", cVB.bVB_AlwPrnLog);
        }
    }
}
