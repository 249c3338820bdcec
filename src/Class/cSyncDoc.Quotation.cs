/*
 * Fills the five quotation Tmp tables from one of two sources and returns the number of the first
 * quotation found. The request goes first to the back-office service, and a readable OK reply is
 * written table by table through C_INSxTmp. A failure on that path is only logged. When no reply
 * item is obtained, the same filters run as SQL against the local TARTSq tables and the matching
 * rows are copied across with INSERT ... SELECT. The Tmp tables are prepared at the start so both
 * paths write to the same place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using TeldeVan.Models.Webservice.Required.Quotation;
using TeldeVan.Models.Webservice.Respond.Base;
using TeldeVan.Models.Webservice.Respond.Quotation;

namespace TeldeVan.Class
{
    public partial class cSyncDoc
    {
        /// <summary>
        /// Function: ดาวน์โหลดใบเสนอราคา ลงตาราง TARTSqHDTmp, TARTSqHDCstTmp, TARTSqHDDisTmp,
        /// TARTSqDTTmp, TARTSqDTDisTmp (the Tmp tables hold only the last download). The
        /// quotations come from the back office (API2ARDoc /Quotation/Download); when it cannot
        /// be reached, from the quotations of this branch kept in the database (TARTSqHD ...).
        /// </summary>
        /// <param name="poReq">เงื่อนไข (เอกสาร, ลูกค้า, วันที่, จำนวน, ยังไม่อ้างอิงใบหัก ณ ที่จ่าย)</param>
        /// <returns>เลขที่ใบเสนอราคาแรกที่ได้, "" = ไม่พบ, null = ไม่สำเร็จ</returns>
        public string C_DWNtQuotaion(cmlReqQuotation poReq)
        {
            try
            {
                // A null request becomes an empty one, and a missing branch takes the current
                // branch, because the offline filter HD.FTBchCode = @ptBchCode and the child-table
                // copy both depend on it.
                if (poReq == null) poReq = new cmlReqQuotation();
                if (string.IsNullOrEmpty(poReq.ptBchCode)) poReq.ptBchCode = cVB.tVB_BchCode;
                cDatabase oDatabase = new cDatabase();
                // Each source table gets its Tmp counterpart through C_PRCxCreateDatabaseTmp
                // before any data arrives. The offline copy inserts SELECT * into these tables, so
                // their columns must match the source tables in number and order.
                foreach (string tTbl in new[] { "TARTSqHD", "TARTSqHDCst", "TARTSqHDDis", "TARTSqDT", "TARTSqDTDis" })
                {
                    oDatabase.C_PRCxCreateDatabaseTmp(tTbl, tTbl + "Tmp");
                }

                cmlResItem<cmlResTARTSqDwn> oRes = null;
                // This inner try stops a network or parse failure from ending the method: the
                // error is logged, oRes stays null, and control moves on to the offline query.
                try
                {
                    if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc)) throw new Exception("URL API2ARDoc is null or empty ...");
                    cClientService oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                    // The whole request object is serialized as JSON, so every filter of
                    // cmlReqQuotation reaches the service; the last argument is passed to
                    // C_POSToInvoke as it stands.
                    HttpResponseMessage oResult = oService.C_POSToInvoke(cVB.tVB_API2ARDoc + "/Quotation/Download", JsonConvert.SerializeObject(poReq), 50);
                    // A null response or any status other than 200 leaves oRes null, so the
                    // offline path runs instead.
                    if (oResult != null && oResult.StatusCode == HttpStatusCode.OK)
                    {
                        oRes = JsonConvert.DeserializeObject<cmlResItem<cmlResTARTSqDwn>>(oResult.Content.ReadAsStringAsync().Result);
                    }
                    oService.C_PRCxCloseConn();
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("cSyncDoc", "C_DWNtQuotaion (online) : " + oEx.Message, false);
                }

                // A reply without roItem counts as no reply. With one, all five lists are written
                // even if some are empty, and the result is the number of the first header in the
                // reply, or "" when that list is empty or null.
                if (oRes != null && oRes.roItem != null)
                {
                    C_INSxTmp(oDatabase, "TARTSqHDTmp", oRes.roItem.aoTARTSqHD);
                    C_INSxTmp(oDatabase, "TARTSqHDCstTmp", oRes.roItem.aoTARTSqHDCst);
                    C_INSxTmp(oDatabase, "TARTSqHDDisTmp", oRes.roItem.aoTARTSqHDDis);
                    C_INSxTmp(oDatabase, "TARTSqDTTmp", oRes.roItem.aoTARTSqDT);
                    C_INSxTmp(oDatabase, "TARTSqDTDisTmp", oRes.roItem.aoTARTSqDTDis);
                    return oRes.roItem.aoTARTSqHD?.FirstOrDefault()?.rtXshDocNo ?? "";
                }

                // Offline: the quotations of the branch in the database, the same conditions.
                object oPrm = new
                {
                    ptBchCode = poReq.ptBchCode,
                    ptDocNo = poReq.ptDocNo ?? "",
                    ptCstCode = poReq.ptCstCode ?? "",
                    pdDocDate = poReq.pdDocDate,
                    ptNoRef = poReq.ptStaNoRefWhTax ?? "",
                    pnTop = poReq.pnLimitItems ?? 1000
                };
                // An empty string or a null date turns its filter off. The date filter compares
                // dates only and keeps quotations dated on or before pdDocDate. With ptNoRef "1",
                // a quotation is dropped when a withholding tax document with FTXshStaDoc "1"
                // lists it as a reference under key QUOTATION.
                string tWhere = "HD.FTBchCode = @ptBchCode AND (@ptDocNo = '' OR HD.FTXshDocNo = @ptDocNo) AND (@ptCstCode = '' OR HD.FTCstCode = @ptCstCode)" +
                    " AND (@pdDocDate IS NULL OR CONVERT(DATE, HD.FDXshDocDate) <= CONVERT(DATE, @pdDocDate))" +
                    " AND (@ptNoRef <> '1' OR NOT EXISTS (SELECT 1 FROM TPSTWhTaxHDDocRef R INNER JOIN TPSTWhTaxHD W ON R.FTBchCode = W.FTBchCode AND R.FTXshDocNo = W.FTXshDocNo" +
                    " WHERE R.FTXshRefDocNo = HD.FTXshDocNo AND R.FTXshRefKey = 'QUOTATION' AND W.FTXshStaDoc = '1'))";
                // Sorting by newest date, then by number, makes atDocNo[0] the latest match. pnTop
                // falls back to 1000 rows when pnLimitItems is null.
                List<string> atDocNo = oDatabase.C_GETaDataQueryPrm<string>(
                    "SELECT TOP (@pnTop) HD.FTXshDocNo FROM TARTSqHD HD WHERE " + tWhere + " ORDER BY HD.FDXshDocDate DESC, HD.FTXshDocNo DESC", oPrm, cVB.nVB_CmdTimeout);
                if (atDocNo == null || atDocNo.Count == 0) return "";
                foreach (string tTbl in new[] { "TARTSqHD", "TARTSqHDCst", "TARTSqHDDis", "TARTSqDT", "TARTSqDTDis" })
                {
                    // Every part is filtered by branch and by the numbers found above, so only
                    // those quotations are copied, each with all of its parts.
                    oDatabase.C_SETnDataQueryPrm("INSERT INTO " + tTbl + "Tmp SELECT * FROM " + tTbl + " WHERE FTBchCode = @ptBchCode AND FTXshDocNo IN @atDocNo",
                        new { ptBchCode = poReq.ptBchCode, atDocNo }, cVB.nVB_CmdTimeout);
                }
                return atDocNo[0];
            }
            catch (Exception oEx)
            {
                // Any failure outside the online block, including one in the offline copy, is
                // logged and gives null, which callers can tell apart from the "" that means no
                // match.
                new cLog().C_WRTxLog("cSyncDoc", "C_DWNtQuotaion : " + oEx.Message, true);
            }
            return null;
        }
    }
}
