/*
 * Downloads deposit-receipt documents from the AR document API into three working tables.
 * C_DWNtRcvDeposit posts the request and reads the reply. It then empties the detail, customer and
 * header tables and passes each returned list to C_INSxTmp. C_INSxTmp builds one parameterized
 * INSERT from the item type's properties, using C_GETtColName to map each property name to a
 * column, and runs that INSERT once per row. A failure at any step is logged, and the method
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using Dapper;
using Newtonsoft.Json;
using TeldeVan.Models.Webservice.Required.RevDeposit;
using TeldeVan.Models.Webservice.Respond.Base;
using TeldeVan.Models.Webservice.Respond.RcvDeposit;

namespace TeldeVan.Class
{
    /// <summary>
    /// Downloads documents of the back office into the working (Tmp) tables of this POS.
    /// </summary>
    public partial class cSyncDoc
    {
        /// <summary>
        /// Function: ดาวน์โหลดเอกสารรับมัดจำ ลงตาราง TARTRcvDepositHDTmp, TARTRcvDepositHDCstTmp, TARTRcvDepositDTTmp
        /// </summary>
        /// <param name="poReq">เงื่อนไข (ลูกค้า, เอกสาร, วันที่, สถานะการชำระ)</param>
        /// <returns>รหัสผลลัพธ์ของ API, null = ไม่สำเร็จ</returns>
        public string C_DWNtRcvDeposit(cmlReqRcvDeposit poReq)
        {
            try
            {
                if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
                {
                    throw new Exception("URL API2ARDoc is null or empty ...");
                }
                // A null request becomes an empty one, and a missing branch defaults to this
                // terminal's branch before the request is serialized.
                if (poReq == null) poReq = new cmlReqRcvDeposit();
                if (string.IsNullOrEmpty(poReq.ptBchCode)) poReq.ptBchCode = cVB.tVB_BchCode;

                cClientService oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResult = oService.C_POSToInvoke(cVB.tVB_API2ARDoc + "/RcvDeposit/Download", JsonConvert.SerializeObject(poReq), 50);
                // A null response or any status other than 200 is turned into an exception, so it
                // is logged and the method returns null.
                if (oResult == null || oResult.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception("Response /RcvDeposit/Download Status Code : " + (oResult == null ? "null" : oResult.StatusCode.ToString()));
                }

                cmlResItem<cmlResTARTRcvDepositDwn> oRes = JsonConvert.DeserializeObject<cmlResItem<cmlResTARTRcvDepositDwn>>(oResult.Content.ReadAsStringAsync().Result);
                oService.C_PRCxCloseConn();
                if (oRes == null)
                {
                    throw new Exception("Response /RcvDeposit/Download is null");
                }

                // The Tmp tables hold only the last download.
                cDatabase oDatabase = new cDatabase();
                // The tables are emptied before roItem is checked, so a reply without items leaves
                // all three tables empty.
                oDatabase.C_SETnDataQueryPrm("DELETE FROM TARTRcvDepositDTTmp DELETE FROM TARTRcvDepositHDCstTmp DELETE FROM TARTRcvDepositHDTmp", null, cVB.nVB_CmdTimeout);

                if (oRes.roItem != null)
                {
                    C_INSxTmp(oDatabase, "TARTRcvDepositHDTmp", oRes.roItem.aoTARTRcvDepositHD);
                    C_INSxTmp(oDatabase, "TARTRcvDepositHDCstTmp", oRes.roItem.aoTARTRcvDepositHDCst);
                    C_INSxTmp(oDatabase, "TARTRcvDepositDTTmp", oRes.roItem.aoTARTRcvDepositDT);
                }
                // A missing rtCode becomes an empty string, so null is returned only on failure.
                return oRes.rtCode ?? "";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncDoc", "C_DWNtRcvDeposit : " + oEx.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Insert the rows of a response list into a table: each property rtX / rcX / rnX / rdX
        /// goes to column FTX / FCX / FNX / FDX, values as parameters.
        /// </summary>
        /// <param name="poDatabase">database</param>
        /// <param name="ptTable">table</param>
        /// <param name="paoItems">rows</param>
        private static void C_INSxTmp<T>(cDatabase poDatabase, string ptTable, List<T> paoItems)
        {
            // A null or empty list builds no SQL and inserts nothing.
            if (paoItems == null || paoItems.Count == 0) return;

            // Only properties named 'r' plus at least two more characters qualify, which
            // guarantees that C_GETtColName has a type letter at index 1 and a non-empty
            // remainder.
            PropertyInfo[] aoProp = typeof(T).GetProperties().Where(oProp => oProp.Name.Length > 2 && oProp.Name[0] == 'r').ToArray();
            StringBuilder oSql = new StringBuilder();
            oSql.Append("INSERT INTO " + ptTable + " (");
            // The column list and the parameter list below come from the same aoProp array, so
            // each column lines up with its parameter.
            oSql.Append(string.Join(",", aoProp.Select(oProp => C_GETtColName(oProp.Name))));
            oSql.Append(") VALUES (");
            oSql.Append(string.Join(",", aoProp.Select(oProp => "@" + oProp.Name)));
            oSql.Append(")");

            // The same SQL text is reused for every row, and only the parameter values change.
            foreach (T oItem in paoItems)
            {
                DynamicParameters oPrm = new DynamicParameters();
                foreach (PropertyInfo oProp in aoProp)
                {
                    oPrm.Add(oProp.Name, oProp.GetValue(oItem));
                }
                // A result below zero raises an exception, which leaves the remaining rows
                // unwritten and reaches the caller's catch.
                if (poDatabase.C_SETnDataQueryPrm(oSql.ToString(), oPrm, cVB.nVB_CmdTimeout) < 0)
                {
                    throw new Exception("Insert " + ptTable + " fail");
                }
            }
        }

        /// <summary>
        /// Column of a response property: rtXshDocNo => FTXshDocNo, rcXshGrand => FCXshGrand
        /// </summary>
        private static string C_GETtColName(string ptProp)
        {
            // For example, rnXsdSeqNo gives "F" + 'N' + "XsdSeqNo" = FNXsdSeqNo.
            return "F" + char.ToUpperInvariant(ptProp[1]) + ptProp.Substring(2);
        }
    }
}
