/*
 * Calls the AR document service's sale-order endpoints to list a customer's orders, load one order
 * into shared state, and reserve or cancel an order. Each public method first checks that
 * cVB.tVB_API2ARDoc is set, and most then probe the service through C_CHKbUrl. It serialises a
 * request carrying branch and agency codes from cVB, POSTs it, and branches on the reply's rtCode:
 * "001" is success, "800" is no data or refusal, and anything else is logged. User messages use
 * the shared cSP instance with text from cVB.oVB_GBResource; C_GETxOrdersByDoc reports through
 * cVB.oVB_ReferSO and cVB.tVB_RefDocNo.
 */
using TeldeVan.Models.Webservice.Required.SaleOrder;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.SaleOrder;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Class
{
    public class cReferSO
    {
        /// <summary>
        /// Shared by the public methods for on-screen messages; C_CHKbUrl creates its own cSP
        /// instead.
        /// </summary>
        private cSP oW_SP = new cSP();
        public static string tC_TblSOHD;

        /// <summary>
        /// Date : 2021-06-07
        /// Function : เรียกดูรายการเอกสารจ่ายเงินมัดจำ
        /// </summary>
        /// <returns>List of orders</returns>
        public List<cmlDataOrdersByList> C_GETaOrdersByList(string ptCstCode = "", string ptDocNo = "", string ptDate = "")
        {
            // Returns null when the URL is unset, the probe fails or a call throws. It returns an
            // empty list for a non-200 reply, for code 800, or for code 001 with no items, so
            // callers must tell null apart from empty.
            try
            {
                List<cmlDataOrdersByList> aoResult = new List<cmlDataOrdersByList>();
                cmlDataOrdersByList oOrdersByList = new cmlDataOrdersByList();
                cmlReqOrdersByList pI = new cmlReqOrdersByList();
                cmlResOrdersByList oRes = new cmlResOrdersByList();

                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();
                DataTable aoTemp = new DataTable();

                // Stops before any network call when no AR URL is configured and tells the user
                // through the resource text.
                if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgUrlARDocNotDefine"), 3);
                    return null;
                }

                // C_CHKbUrl already shows its own message on failure, so none is shown here.
                if (!C_CHKbUrl()) return null;

                pI.ptBchCode = cVB.tVB_BchCode;
                pI.ptCstCode = ptCstCode;
                pI.ptAgnCode = cVB.tVB_AgnCode; // AR API to filter data by AgnCode
                string tSendData = JsonConvert.SerializeObject(pI);
                string tURL;
                tURL = cVB.tVB_API2ARDoc;
                cClientService oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oHttpResponse = new HttpResponseMessage();
                try
                {
                    // A transport failure is logged and returns null without any user message.
                    oHttpResponse = oClientService.C_POSToInvoke(tURL + "/SaleOrder/OrdersByList", tSendData, 50);
                }
                catch(Exception oEx)
                {
                    new cLog().C_WRTxLog("cReferSO", "C_GETaOrdersByList : " + oEx.Message);
                    return null;
                }
                
                if (oHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    // .Result reads the body synchronously and blocks the calling thread until the
                    // content arrives.
                    oRes = JsonConvert.DeserializeObject<cmlResOrdersByList>(oHttpResponse.Content.ReadAsStringAsync().Result);
                    switch (oRes.rtCode)
                    {
                        case "001":
                            // Only a non-empty item list replaces the empty default list.
                            if (oRes.raItems.Count > 0)
                            {
                                aoResult = oRes.raItems;
                            }
                            break;
                        // Code 800 means no orders: the user is told there is no data, and an
                        // empty list is returned.
                        case "800":
                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNoData"));
                            new cLog().C_WRTxLog("cReferSO", "C_GETaOrdersByList : " + oRes.rtDesc);
                            break;
                        default:
                            new cLog().C_WRTxLog("cReferSO", "C_GETaOrdersByList : " + oRes.rtDesc);
                            break;
                    }
                }
                oClientService.C_PRCxCloseConn();
                return aoResult;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cReferSO", "C_GETaOrdersByList : " + oEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Probes the IsOnline endpoint with a client built without the API header and agency key;
        /// only rtCode "001" counts as online.
        /// </summary>
        private bool C_CHKbUrl()
        {
            cClientService oClientService = new cClientService();
            HttpResponseMessage oHttpResponse = new HttpResponseMessage();
            cmlResIsOnline oRes = new cmlResIsOnline();
            try
            {
                string tRet = oClientService.C_GETtInvoke(cVB.tVB_API2ARDoc + "/CheckOnline/IsOnline", 120);
                oRes = JsonConvert.DeserializeObject<cmlResIsOnline>(tRet);
                // Any reply other than "001", or any exception, shows the not-connected message,
                // so callers need not show their own.
                if (oRes.rtCode == "001")
                {
                    return true;
                }
                else
                {
                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNotConnUrl"), 1);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cReferSO", "W_CHKxUrl : " + oEx.Message);
                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNotConnUrl"), 1);
            }
            finally
            {
                // Runs on every path, success included, so the probe's connection is always
                // closed.
                oClientService.C_PRCxCloseConn();
            }
            return false;
        }

        public void C_GETxOrdersByDoc(string ptDocNo)
        {
            try
            {
                // Unlike the other public methods, no online probe runs here; an unreachable
                // service shows up only as a logged exception, with no user message.
                if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgUrlARDocNotDefine"), 3);
                    return;
                }

                cmlReqOrdersByDoc pI = new cmlReqOrdersByDoc
                {
                    ptBchCode = cVB.tVB_BchCode,
                    ptDocNo = ptDocNo,
                    ptAgnCode = cVB.tVB_AgnCode // AR API to filter data by AgnCode
                };
                string tSendData = JsonConvert.SerializeObject(pI);
                string tURL;
                tURL = cVB.tVB_API2ARDoc;
                cClientService oClientService = new cClientService();
                // Replaces the client created on the line above with one that carries the API
                // header and agency key.
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oHttpResponse = new HttpResponseMessage();
                try
                {
                    oHttpResponse = oClientService.C_POSToInvoke(tURL + "/SaleOrder/OrdersByDoc", tSendData, 50);
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("cReferSO", "C_GETxOrdersByDoc : " + oEx.Message);
                    return;
                }
                if (oHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    cmlResOrdersByDoc oRes = JsonConvert.DeserializeObject<cmlResOrdersByDoc>(oHttpResponse.Content.ReadAsStringAsync().Result);
                    switch (oRes.rtCode)
                    {
                        // On success the whole order goes to cVB.oVB_ReferSO, and its document
                        // number, taken from the first header row, goes to cVB.tVB_RefDocNo. An
                        // empty header list throws into the outer handler after oVB_ReferSO has
                        // already been replaced, leaving tVB_RefDocNo unchanged.
                        case "001":
                            cVB.oVB_ReferSO = new cmlDataOrdersByDoc();
                            cVB.oVB_ReferSO = oRes.roItem;
                            cVB.tVB_RefDocNo = oRes.roItem.aoTARTSoHD[0].rtXshDocNo;
                            break;
                        case "800":
                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgNoData"));
                            new cLog().C_WRTxLog("cReferSO", "C_GETxOrdersByDoc : " + oRes.rtDesc);
                            break;
                        default:
                            new cLog().C_WRTxLog("cReferSO", "C_GETxOrdersByDoc : " + oRes.rtDesc);
                            break;
                    }
                    // Restores the default cursor only after a 200 reply; other statuses leave the
                    // cursor as the caller set it.
                    Cursor.Current = Cursors.Default;
                }
                oClientService.C_PRCxCloseConn();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cReferSO", "C_GETxOrdersByDoc : " + oEx.Message);
            }
        }

        public bool C_PRCbOrdersReserve(string ptDocNo = "")
        {
            // Sends the document number with the branch and agency codes and returns true only for
            // rtCode "001"; every other outcome returns false, and code 800 also shows a failure
            // message.
            try
            {
                cmlReqOrdersByDoc pI = new cmlReqOrdersByDoc();
                pI.ptDocNo = ptDocNo;

                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();
                DataTable aoTemp = new DataTable();

                cmlResOrdersByList oRes = new cmlResOrdersByList();

                if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgUrlARDocNotDefine"), 3);
                    return false;
                }

                if (!C_CHKbUrl()) return false;

                pI.ptBchCode = cVB.tVB_BchCode;
                pI.ptAgnCode = cVB.tVB_AgnCode; // AR API to filter data by AgnCode
                string tSendData = JsonConvert.SerializeObject(pI);
                string tURL;
                tURL = cVB.tVB_API2ARDoc;
                cClientService oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oHttpResponse = new HttpResponseMessage();
                try
                {
                    oHttpResponse = oClientService.C_POSToInvoke(tURL + "/SaleOrder/OrdersReserve", tSendData, 50);
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("cReferSO", "C_PRCbOrdersReserve : " + oEx.Message);
                    return false;
                }

                if (oHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    // The reply is read as the order-list model, and only its rtCode and rtDesc
                    // are used.
                    oRes = JsonConvert.DeserializeObject<cmlResOrdersByList>(oHttpResponse.Content.ReadAsStringAsync().Result);
                    switch (oRes.rtCode)
                    {
                        case "001":
                            return true;
                        case "800":
                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tStaFailure"), 1);
                            new cLog().C_WRTxLog("cReferSO", "C_PRCbOrdersReserve : " + oRes.rtDesc);
                            break;
                        default:
                            new cLog().C_WRTxLog("cReferSO", "C_PRCbOrdersReserve : " + oRes.rtDesc);
                            break;
                    }
                }
                oClientService.C_PRCxCloseConn();
                return false;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cReferSO", "C_PRCbOrdersReserve : " + oEx.Message);
            }
            return false;
        }

        public bool C_PRCbOrdersCancel(string ptDocNo = "")
        {
            // Follows the same steps as C_PRCbOrdersReserve against the OrdersCancel endpoint, but
            // here code 800 fails quietly and only other codes show the failure message.
            try
            {
                cmlReqOrdersByDoc pI = new cmlReqOrdersByDoc();
                pI.ptDocNo = ptDocNo;

                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();
                DataTable aoTemp = new DataTable();

                cmlResOrdersByList oRes = new cmlResOrdersByList();

                if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgUrlARDocNotDefine"), 3);
                    return false;
                }

                if (!C_CHKbUrl()) return false;

                pI.ptBchCode = cVB.tVB_BchCode;
                pI.ptAgnCode = cVB.tVB_AgnCode; // AR API to filter data by AgnCode
                string tSendData = JsonConvert.SerializeObject(pI);
                string tURL;
                tURL = cVB.tVB_API2ARDoc;
                cClientService oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oHttpResponse = new HttpResponseMessage();
                try
                {
                    oHttpResponse = oClientService.C_POSToInvoke(tURL + "/SaleOrder/OrdersCancel", tSendData, 50);
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("cReferSO", "C_PRCbOrdersCancel : " + oEx.Message);
                    return false;
                }

                if (oHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    oRes = JsonConvert.DeserializeObject<cmlResOrdersByList>(oHttpResponse.Content.ReadAsStringAsync().Result);
                    switch (oRes.rtCode)
                    {
                        case "001":
                            return true;
                        // Code 800 returns false with no message and no log entry.
                        case "800":
                            break;
                        default:
                            oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tStaFailure"), 1);
                            new cLog().C_WRTxLog("cReferSO", "C_PRCbOrdersCancel : " + oRes.rtDesc);
                            break;
                    }
                }
                oClientService.C_PRCxCloseConn();
                return false;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cReferSO", "C_PRCbOrdersCancel : " + oEx.Message);
            }
            return false;
        }
    }
}
