using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeVan.Models.Webservice.Required.Sale;
using TeldeVan.Models.Webservice.Required.Tax;

namespace TeldeVan.Class
{
    /// <summary>
    /// Downloads sale documents (short receipts) and tax documents of the back office into the
    /// back-office copy tables of this POS (TPSTSal*Tmp, TPSTTax*Tmp).
    /// </summary>
    public partial class cSyncDoc
    {
        /// <summary>
        /// Function: ดาวน์โหลดบิลขาย (/SaleDocRefer/Data) ลงตาราง TPSTSalHDTmp, TPSTSalDTTmp ...
        /// </summary>
        /// <param name="poReq">เงื่อนไข (สาขา, เลขที่, วันที่, ลูกค้า, สถานะชำระ)</param>
        /// <returns>รหัสผลลัพธ์ของ API ("1" พบ, "800" ไม่พบ), null = ไม่สำเร็จ</returns>
        public string C_DWNtSale(cmlReqSaleDwn poReq)
        {
            if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
            {
                new cLog().C_WRTxLog("cSyncDoc", "C_DWNtSale : URL API2ARDoc is null or empty ...", true);
                return null;
            }
            return C_DWNtDoc(cVB.tVB_API2ARDoc + "/SaleDocRefer/Data", JsonConvert.SerializeObject(poReq ?? new cmlReqSaleDwn()), "TPSTSal", "C_DWNtSale");
        }

        /// <summary>
        /// Function: ดาวน์โหลดเอกสารภาษี (/Tax/Download) ลงตาราง TPSTTaxHDTmp, TPSTTaxDTTmp ...
        /// </summary>
        /// <param name="poReq">เงื่อนไข (สาขา, เลขที่, วันที่, ประเภท, ลูกค้า)</param>
        /// <returns>รหัสผลลัพธ์ของ API ("1" พบ, "800" ไม่พบ), null = ไม่สำเร็จ</returns>
        public string C_DWNtTax(cmlReqTax poReq)
        {
            if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
            {
                new cLog().C_WRTxLog("cSyncDoc", "C_DWNtTax : URL API2ARDoc is null or empty ...", true);
                return null;
            }
            return C_DWNtDoc(cVB.tVB_API2ARDoc + "/Tax/Download", JsonConvert.SerializeObject(poReq ?? new cmlReqTax()), "TPSTTax", "C_DWNtTax");
        }

        /// <summary>
        /// Post a request and put the answer's lists into the copy tables: list aoTPSTSalDT goes
        /// to TPSTSalDTTmp, its item rtXshDocNo to column FTXshDocNo (only columns the table has).
        /// The copy tables of the family are emptied first, so they hold the last download only.
        /// </summary>
        private string C_DWNtDoc(string ptUrl, string ptJson, string ptFamily, string ptFunc)
        {
            try
            {
                cClientService oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResult = oService.C_POSToInvoke(ptUrl, ptJson, 50);
                if (oResult == null || oResult.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception("Response " + ptUrl + " Status Code : " + (oResult == null ? "null" : oResult.StatusCode.ToString()));
                }
                JObject oRes = JObject.Parse(oResult.Content.ReadAsStringAsync().Result);
                oService.C_PRCxCloseConn();

                cDatabase oDatabase = new cDatabase();
                List<string> atTable = oDatabase.C_GETaDataQueryPrm<string>(
                    "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME LIKE @ptLike", new { ptLike = ptFamily + "%Tmp" }, cVB.nVB_CmdTimeout);
                foreach (string tTable in atTable.Where(tName => tName.EndsWith("Tmp")))
                {
                    oDatabase.C_SETnDataQueryPrm("DELETE FROM " + tTable, null, cVB.nVB_CmdTimeout);
                }

                JObject oItem = oRes["roItem"] as JObject;
                if (oItem != null)
                {
                    foreach (JProperty oList in oItem.Properties())
                    {
                        JArray aoRow = oList.Value as JArray;
                        if (aoRow == null || aoRow.Count == 0 || !oList.Name.StartsWith("ao")) continue;
                        string tTable = oList.Name.Substring(2) + "Tmp";
                        if (!atTable.Any(tName => string.Equals(tName, tTable, StringComparison.OrdinalIgnoreCase))) continue;
                        C_INSxJsonTmp(oDatabase, tTable, aoRow);
                    }
                }
                return (string)oRes["rtCode"] ?? "";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncDoc", ptFunc + " : " + oEx.Message, true);
            }
            return null;
        }

        /// <summary>Insert JSON rows into a table: rtX / rcX / rnX / rdX go to FTX / FCX / FNX / FDX.</summary>
        private static void C_INSxJsonTmp(cDatabase poDatabase, string ptTable, JArray paoRow)
        {
            HashSet<string> atCol = new HashSet<string>(poDatabase.C_GETaDataQueryPrm<string>(
                "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @ptTable", new { ptTable }, cVB.nVB_CmdTimeout), StringComparer.OrdinalIgnoreCase);
            foreach (JObject oRow in paoRow.OfType<JObject>())
            {
                DynamicParameters oPrm = new DynamicParameters();
                List<string> atName = new List<string>();
                foreach (JProperty oProp in oRow.Properties())
                {
                    if (oProp.Name.Length < 3 || oProp.Name[0] != 'r') continue;
                    string tCol = C_GETtColName(oProp.Name);
                    if (!atCol.Contains(tCol) || atName.Contains(tCol)) continue;
                    atName.Add(tCol);
                    JValue oVal = oProp.Value as JValue;
                    oPrm.Add(tCol, oVal?.Value);
                }
                if (atName.Count == 0) continue;
                if (poDatabase.C_SETnDataQueryPrm("INSERT INTO " + ptTable + " (" + string.Join(",", atName) + ") VALUES (" + string.Join(",", atName.Select(tCol => "@" + tCol)) + ")", oPrm, cVB.nVB_CmdTimeout) < 0)
                {
                    throw new Exception("Insert " + ptTable + " fail");
                }
            }
        }
    }
}
