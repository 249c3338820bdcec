/*
 * Looks up the documents a short-form tax credit note refers to: the original sale receipt and the
 * full tax invoice. Each lookup runs against the permanent transaction tables and also against the
 * Tmp tables that API downloads use, in a fixed order. The sale lookups write the table names they
 * searched into the tC_Ref_* fields, so after C_GEToABB those fields name the last table set it
 * tried, not always the set where the document was found. The static helpers return one string
 * each (reference number, receipt, product or user name, company phone, image path), mostly with a
 * second-language fallback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Required.SaleDocRefer;
using TeldeVan.Models.Webservice.Respond.SaleDocRefer;
using Newtonsoft.Json;

namespace TeldeVan.Class
{
    /// <summary>
    /// Tax Creit Note from ABB
    /// ใบลดหนี้ ภาษีอย่างย่อ
    /// </summary>
    public class cTaxCn
    {
        /// <summary>
        ///  ใช้ในการเลือก  Table ของระบบว่าจะเอา จาก Memory หรือ File.db
        /// </summary>
        public string tC_Ref_TblSalHD, tC_Ref_TblSalHDDis, tC_Ref_TblSalHDCst, tC_Ref_TblSalDT, tC_Ref_TblSalDTDis, tC_Ref_TblSalPD, tC_Ref_TblSalRC, tC_Ref_TblSalHDDocRef;
        /// <summary>
        /// Per-POS table names for the short-form tax tables, set only by the constructor from
        /// cVB.tVB_PosCode; for example, POS code 01 gives TSTaxHD01 and TSTaxRC01.
        /// </summary>
        public string tC_ABB_TblSalHD, tC_ABB_TblSalHDDis, tC_ABB_TblSalHDCst, tC_ABB_TblSalDT, tC_ABB_TblSalDTDis, tC_ABB_TblSalRC;

        /// <summary>
        /// ข้อมูลบิลหลัก
        /// </summary>
        public cmlTPSTTaxHD oC_TaxHD;

        /// <summary>
        /// ข้อมูลลูกค้า
        /// </summary>
        public cmlTPSTTaxHDCst oC_TaxHDCst;

        /// <summary>
        /// ข้อมูลรายการ
        /// </summary>
        public List<cmlTPSTTaxDT> aoC_TaxDT;

        /// <summary>
        ///  ข้อมูลการชำระเงิน
        /// </summary>
        public List<cmlTPSTTaxRC> aoC_TaxRC;

        /// <summary>
        /// Construction
        /// </summary>
        public cTaxCn()
        {
            // The names are built once, at construction, so a later change to cVB.tVB_PosCode does
            // not reach an existing instance. Errors are logged under the "cTax" source rather
            // than "cTaxCn".
            try
            {

                tC_ABB_TblSalHD = "TSTaxHD" + cVB.tVB_PosCode;
                tC_ABB_TblSalHDDis = "TSTaxHDDis" + cVB.tVB_PosCode;
                tC_ABB_TblSalHDCst = "TSTaxHDCst" + cVB.tVB_PosCode;
                tC_ABB_TblSalDT = "TSTaxDT" + cVB.tVB_PosCode;
                tC_ABB_TblSalDTDis = "TSTaxDTDis" + cVB.tVB_PosCode;
                tC_ABB_TblSalRC = "TSTaxRC" + cVB.tVB_PosCode;

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTax", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Escape a value for use inside a SQL string literal
        /// </summary>
        private static string C_PRCtEscSql(string ptValue)
        {
            // Doubles each single quote so the value cannot close the literal early; for example,
            // O'Neil becomes O''Neil. A null stays null, and concatenating null into the query
            // adds nothing, so the WHERE clause compares against an empty string.
            return ptValue == null ? null : ptValue.Replace("'", "''");
        }

        /// <summary>
        /// ค้นหา ข้อมูลใบ ABB From TBTran
        /// </summary>
        /// <param name="ptCnABBNo"></param>
        public DataTable C_GEToABB(string ptCnABBNo)
        {
            // Tries the local permanent sale tables first and downloads through the API only when
            // that returns no rows. Because each lookup overwrites the tC_Ref_* fields, reaching
            // the API step leaves them pointing at the Tmp tables even when the API also finds
            // nothing.
            try
            {
                var tableNames = C_GEToSalDocFrmTrans(ptCnABBNo);
                if (tableNames != null && tableNames.Rows.Count > 0) return tableNames;

                tableNames = C_GEToSalDocFrmAPI(ptCnABBNo);
                if (tableNames != null && tableNames.Rows.Count > 0) return tableNames;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            // Reached when both lookups return no rows or an exception was logged, so callers
            // always get a table (possibly empty) and never null.
            return new DataTable();

        }

        /// <summary>
        /// Get Doc Sale From TSHD
        ///  อันที่นำมาใช้
        /// </summary>
        /// <param name="ptDocNo"></param>
        /// <returns>
        /// FTXshDocNo, FTXshDocVatFull, FTXshRefInt
        /// </returns>
        public DataTable C_GEToSalDocFrmTmp(string ptDocNo)
        {
            StringBuilder oSql;
            cDatabase oDatabase;
            try
            {
                oSql = new StringBuilder();
                oDatabase = new cDatabase();

                // Points the reference fields at the per-POS working tables, e.g. TSHD01 for POS
                // 01, before querying.
                tC_Ref_TblSalHD = "TSHD" + cVB.tVB_PosCode;
                tC_Ref_TblSalHDDis = "TSHDDis" + cVB.tVB_PosCode;
                tC_Ref_TblSalHDCst = "TSHDCst" + cVB.tVB_PosCode;
                tC_Ref_TblSalDT = "TSDT" + cVB.tVB_PosCode;
                tC_Ref_TblSalDTDis = "TSDTDis" + cVB.tVB_PosCode;
                tC_Ref_TblSalRC = "TSRC" + cVB.tVB_PosCode;
                tC_Ref_TblSalHDDocRef = "TSHDDoc" + cVB.tVB_PosCode;

                oSql.Clear();
                // The per-POS table may not exist on this machine, so the select runs only inside
                // the OBJECT_ID check. When the table is missing, the batch yields no result set
                // instead of an invalid-object error.
                oSql.AppendLine("IF OBJECT_ID('" + tC_Ref_TblSalHD + "', 'U') IS NOT NULL BEGIN ");
                oSql.AppendLine("  SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull ,FTXshRefInt");
                oSql.AppendLine("  FROM " + tC_Ref_TblSalHD + " WITH(NOLOCK) ");
                // Restricts to the current branch and to documents with FTXshStaDoc '1'. The other
                // sale lookups in this class use the same status filter.
                oSql.AppendLine("  WHERE FTBchCode = '" + cVB.tVB_BchCode + "' AND FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "' ");
                oSql.AppendLine("      AND FTXshStaDoc = '1' ");
                oSql.AppendLine("END ");

                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Get Doc Sale From TPSTSalHD
        ///  อันที่นำมาใช้
        /// </summary>
        /// <param name="ptDocNo"></param>
        /// <returns>
        /// FTXshDocNo, FTXshDocVatFull, FTXshRefInt
        /// </returns>
        public DataTable C_GEToSalDocFrmTrans(string ptDocNo)
        {
            StringBuilder oSql;
            cDatabase oDatabase;
            try
            {
                oSql = new StringBuilder();
                oDatabase = new cDatabase();

                // Points the reference fields at the permanent sale tables, so later code reads
                // lines, payments and references from the same set the header came from.
                tC_Ref_TblSalHD = "TPSTSalHD";
                tC_Ref_TblSalHDDis = "TPSTSalHDDis";
                tC_Ref_TblSalHDCst = "TPSTSalHDCst";
                tC_Ref_TblSalDT = "TPSTSalDT";
                tC_Ref_TblSalDTDis = "TPSTSalDTDis";
                tC_Ref_TblSalRC = "TPSTSalRC";
                tC_Ref_TblSalHDDocRef = "TPSTSalHDDocRef";

                oSql.Clear();
                // Returns the same three columns as the per-POS and API lookups, so callers can
                // treat the results of all three alike.
                oSql.AppendLine("SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull ,FTxshRefInt");
                oSql.AppendLine("FROM " + tC_Ref_TblSalHD + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' AND FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "' ");
                oSql.AppendLine("  AND FTXshStaDoc = '1' ");
                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Get Doc Sale From API
        ///    FTXshDocNo, FTXshDocVatFull, FTXshRefInt
        /// </summary>
        /// <param name="ptDocNo"></param>
        public DataTable C_GEToSalDocFrmAPI(string ptDocNo)
        {
            StringBuilder oSql;
            DataTable tConsCn = null;
            try
            {
                oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Points the reference fields at the Tmp tables. This is the only method here that
                // also sets tC_Ref_TblSalPD.
                tC_Ref_TblSalHD = "TPSTSalHDTmp";
                tC_Ref_TblSalHDDis = "TPSTSalHDDisTmp";
                tC_Ref_TblSalHDCst = "TPSTSalHDCstTmp";
                tC_Ref_TblSalDT = "TPSTSalDTTmp";
                tC_Ref_TblSalDTDis = "TPSTSalDTDisTmp";
                tC_Ref_TblSalPD = "TPSTSalPDTmp";
                tC_Ref_TblSalRC = "TPSTSalRCTmp";
                tC_Ref_TblSalHDDocRef = "TPSTSalHDDocRefTmp";

                // Call API
                cmlResInfoSalHD HD = C_DWNtSalDocAPI(ptDocNo).roItem.aoTPSTSalHD
                    .Where(oItem => (oItem.rtXshDocNo == ptDocNo && oItem.rtXshStaDoc == "1" ))
                    .FirstOrDefault();

                // HD, built above, is the first downloaded header whose number matches ptDocNo
                // exactly and whose FTXshStaDoc is '1'. If the download returned null, reading
                // roItem throws, the catch logs it and an empty table is returned.
                oSql.Clear();

                // TOP 0 returns no rows, only the three-column schema of the Tmp header table.
                // This lets the downloaded header be added in memory with the same shape as the
                // other lookups. Nothing is written to the database here.
                oSql.AppendLine("SELECT TOP 0 FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull ,FTxshRefInt");
                oSql.AppendLine("FROM " + tC_Ref_TblSalHD + " WITH(NOLOCK) ");
                tConsCn = oDatabase.C_GEToDataQuery(oSql.ToString());
                if (HD != null)
                {
                    // Values are added in column order: document number, full-tax number, internal
                    // reference. When HD is null the table is returned with zero rows, so
                    // C_GEToABB treats it as not found.
                    tConsCn.Rows.Add(HD.rtXshDocNo, HD.rtXshDocVatFull,HD.rtXshRefInt);
                }

                return tConsCn;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Call API System 5
        /// </summary>
        /// <param name="ptDocNo"></param>
        public cmlResItemSaleDwn C_DWNtSalDocAPI(string ptDocNo)
        {
            try
            {

                // A missing base URL throws into the catch below, so the method logs the error and
                // returns null instead of calling out.
                if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
                    throw new Exception("URL API2ARDoc is null or empty ...");

                cDatabase oDatabase = new cDatabase();
                StringBuilder oSQL = new StringBuilder();

                cmlReqSaleDwn oRequest = new cmlReqSaleDwn();
                HttpResponseMessage oResult = new HttpResponseMessage();

                cmlResItemSaleDwn oResItem = new cmlResItemSaleDwn();

                cClientService oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);

                string tResult = "";

                // The endpoint is the configured base URL with /SaleDocRefer/Data appended.
                string tUrl = cVB.tVB_API2ARDoc + "/SaleDocRefer/Data";

                oRequest.ptBchCode = cVB.tVB_BchCode;
                oRequest.ptDocNo = ptDocNo;
                oRequest.ptMerCode = cVB.tVB_Merchart;
                oRequest.ptAgnCode = cVB.tVB_AgnCode;
                // The document type comes from the first character of the number. For example,
                // "R0001" sends 9 and "S0001" sends 1. The comparison is case-sensitive, so a
                // lower-case "r" also sends 1.
                oRequest.pnDoctype = ptDocNo.StartsWith("R") ? 9 : 1;

                string ptJSonData = JsonConvert.SerializeObject(oRequest);

                // Sends the request body as JSON through cClientService, built with the API header
                // and agency key from cVB.
                oResult = oService.C_POSToInvoke(tUrl, ptJSonData, 50);

                //Result invoke
                if (oResult != null)
                {
                    if (oResult.StatusCode == HttpStatusCode.OK)
                    {
                        // Blocks on the asynchronous read with .Result, so the calling thread
                        // waits for the whole response body.
                        tResult = oResult.Content.ReadAsStringAsync().Result;
                        oResItem = JsonConvert.DeserializeObject<cmlResItemSaleDwn>(tResult);
                        if (oResItem == null)
                        {
                            // A body that deserializes to null is treated as a failure, like a
                            // non-OK status, so a returned object is never null.
                            throw new Exception("Response /SaleDocRefer/Data is null");
                        }
                    }
                    else
                    {
                        throw new Exception("Response /SaleDocRefer/Data Status Code : " + oResult.StatusCode.ToString());
                    }

                    // Reached only with an OK status and a non-null body. A null response skips
                    // this block and ends at return null, just like the failure cases that pass
                    // through the catch.
                    return oResItem;
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            return null;
        }



        /// <summary>
        /// ค้นหา ข้อมูลใบกำกับภาษีเต็มรูป
        /// </summary>
        /// <param name="ptFullTaxNo"></param>
        public DataTable C_GEToFullTax(string ptFullTaxNo)
        {
            // Checks the API first and the permanent tables second, the reverse of C_GEToABB. So a
            // document present in both is taken from the Tmp tables once the download has stored
            // it there.
            try
            {
                var tableNames = C_GEToTaxDocFrmAPI(ptFullTaxNo);
                if (tableNames != null && tableNames.Rows.Count > 0) return tableNames;

                tableNames = C_GEToTaxDocFrmTrans(ptFullTaxNo);
                if (tableNames != null && tableNames.Rows.Count > 0) return tableNames;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            // An empty table signals "not found" or a logged error, never null.
            return new DataTable();

        }

        /// <summary>
        /// Reads a full tax invoice from the permanent tables by document number alone, with no
        /// branch filter, unlike the sale lookups. The inner joins mean a header lacking its
        /// customer or address row returns nothing. TOP 1 keeps a single row even if several
        /// branches share the number.
        /// </summary>
        public DataTable C_GEToTaxDocFrmTrans(string ptDocNo)
        {
            StringBuilder oSql;
            cDatabase oDatabase;
            try
            {
                oSql = new StringBuilder();
                oDatabase = new cDatabase();
                oSql.Clear();
                oSql.AppendLine("SELECT TOP 1");
                oSql.AppendLine("HD.FTXshDocNo");
                oSql.AppendLine(", HD.FTCstCode");
                oSql.AppendLine(", HD.FCXshGrand");
                oSql.AppendLine(", CST.FTXshCardID");
                oSql.AppendLine(", CST.FTXshCstName");
                oSql.AppendLine(", CST.FTXshAddrTax");
                oSql.AppendLine(", ADDR.FTAddTaxNo, ADDR.FTAddName, ADDR.FTAddRmk ");
                oSql.AppendLine(", ADDR.FTAddCountry, ADDR.FTAreCode, ADDR.FTZneCode, ADDR.FTAddVersion, ADDR.FTAddV1No ");
                oSql.AppendLine(", ADDR.FTAddV1Soi, ADDR.FTAddV1Village, ADDR.FTAddV1Road, ADDR.FTAddV1SubDist, ADDR.FTAddV1DstCode ");
                oSql.AppendLine(", ADDR.FTAddV1PvnCode, ADDR.FTAddV1PostCode, ADDR.FTAddV2Desc1, ADDR.FTAddV2Desc2, ADDR.FTAddWebsite ");
                oSql.AppendLine(", ADDR.FTAddLongitude, ADDR.FTAddLatitude, ADDR.FTAddStaBusiness, ADDR.FTAddStaHQ, ADDR.FTAddStaBchCode ");
                oSql.AppendLine(", ADDR.FTAddTel, ADDR.FTAddFax, ADDR.FTAddRefNo, ADDR.FTAddPostCode, ADDR.FTAddEmail");
                oSql.AppendLine("FROM TPSTTaxHD HD WITH(NOLOCK)");
                oSql.AppendLine("INNER JOIN TPSTTaxHDCst CST WITH(NOLOCK) ON ");
                oSql.AppendLine("    HD.FTBchCode = CST.FTBchCode AND HD.FTXshDocNo = CST.FTXshDocNo ");
                oSql.AppendLine("INNER JOIN TPSTTaxHDAddress ADDR WITH(NOLOCK) ON ");
                oSql.AppendLine("    HD.FTBchCode = ADDR.FTBchCode AND HD.FTXshDocNo = ADDR.FTXshDocNo ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "'");
                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            return new DataTable();

        }

        /// <summary>
        /// Runs the tax download through cSyncDoc, then reads the result from the Tmp tables with
        /// the same columns and joins as C_GEToTaxDocFrmTrans. It returns a row only if the Tmp
        /// tables hold the document by the time the query runs.
        /// </summary>
        public DataTable C_GEToTaxDocFrmAPI(string ptDocNo)
        {

            StringBuilder oSql;
            cDatabase oDatabase;
            try
            {
                oSql = new StringBuilder();
                oDatabase = new cDatabase();

                cSyncDoc oSync = new cSyncDoc();
                Models.Webservice.Required.Tax.cmlReqTax oRequest = new Models.Webservice.Required.Tax.cmlReqTax();

                // Sends the document number with the current customer, branch and agency, and
                // cVB.nVB_MaxData as the row limit.
                oRequest.ptXshDocNo = ptDocNo;
                oRequest.ptCstCode = cVB.tVB_CstCode;
                oRequest.ptBchCode = cVB.tVB_BchCode;
                oRequest.ptAgnCode = cVB.tVB_AgnCode;
                oRequest.pnLimit = cVB.nVB_MaxData;
                oSync.C_DWNtTax(oRequest);

                oSql.Clear();

                oSql.AppendLine("SELECT TOP 1");
                oSql.AppendLine("HD.FTXshDocNo");
                oSql.AppendLine(", HD.FTCstCode");
                oSql.AppendLine(", HD.FCXshGrand");
                oSql.AppendLine(", CST.FTXshCardID");
                oSql.AppendLine(", CST.FTXshCstName");
                oSql.AppendLine(", CST.FTXshAddrTax");
                oSql.AppendLine(", ADDR.FTAddTaxNo, ADDR.FTAddName, ADDR.FTAddRmk ");
                oSql.AppendLine(", ADDR.FTAddCountry, ADDR.FTAreCode, ADDR.FTZneCode, ADDR.FTAddVersion, ADDR.FTAddV1No ");
                oSql.AppendLine(", ADDR.FTAddV1Soi, ADDR.FTAddV1Village, ADDR.FTAddV1Road, ADDR.FTAddV1SubDist, ADDR.FTAddV1DstCode ");
                oSql.AppendLine(", ADDR.FTAddV1PvnCode, ADDR.FTAddV1PostCode, ADDR.FTAddV2Desc1, ADDR.FTAddV2Desc2, ADDR.FTAddWebsite ");
                oSql.AppendLine(", ADDR.FTAddLongitude, ADDR.FTAddLatitude, ADDR.FTAddStaBusiness, ADDR.FTAddStaHQ, ADDR.FTAddStaBchCode ");
                oSql.AppendLine(", ADDR.FTAddTel, ADDR.FTAddFax, ADDR.FTAddRefNo, ADDR.FTAddPostCode, ADDR.FTAddEmail");
                // The Tmp tables are read without the NOLOCK hint used on the permanent tables.
                // The joins still require all three parts of the invoice.
                oSql.AppendLine("FROM TPSTTaxHDTmp HD");
                oSql.AppendLine("INNER JOIN TPSTTaxHDCstTmp CST ON ");
                oSql.AppendLine("    HD.FTBchCode = CST.FTBchCode AND HD.FTXshDocNo = CST.FTXshDocNo ");
                oSql.AppendLine("INNER JOIN TPSTTaxHDAddressTmp ADDR ON ");
                oSql.AppendLine("    HD.FTBchCode = ADDR.FTBchCode AND HD.FTXshDocNo = ADDR.FTXshDocNo ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "'");

                return oDatabase.C_GEToDataQuery(oSql.ToString());


            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Posts only the document number to /Tax/Download and returns the parsed response. It
        /// follows the same contract as C_DWNtSalDocAPI: null on a missing URL, a null response, a
        /// non-OK status, an empty body or any exception.
        /// </summary>
        public Models.Webservice.Respond.Base.cmlResItem<Models.Webservice.Respond.Tax.cmlResTPSTTaxDwn> C_DWNtTaxDocAPI(string ptDocNo)
        {
            try
            {

                if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
                    throw new Exception("URL API2ARDoc is null or empty ...");

                cDatabase oDatabase = new cDatabase();
                StringBuilder oSQL = new StringBuilder();

                Models.Webservice.Required.Tax.cmlReqTax oRequest = new Models.Webservice.Required.Tax.cmlReqTax();
                HttpResponseMessage oResult = new HttpResponseMessage();

                Models.Webservice.Respond.Base.cmlResItem<Models.Webservice.Respond.Tax.cmlResTPSTTaxDwn> oResItem = new Models.Webservice.Respond.Base.cmlResItem<Models.Webservice.Respond.Tax.cmlResTPSTTaxDwn>();

                cClientService oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);

                string tResult = "";

                string tUrl = cVB.tVB_API2ARDoc + "/Tax/Download";

                // Unlike C_GEToTaxDocFrmAPI, only ptXshDocNo is filled; branch, customer, agency
                // and limit keep their default values.
                oRequest.ptXshDocNo = ptDocNo;

                string ptJSonData = JsonConvert.SerializeObject(oRequest);

                oResult = oService.C_POSToInvoke(tUrl, ptJSonData, 50);

                //Result invoke
                if (oResult != null)
                {
                    if (oResult.StatusCode == HttpStatusCode.OK)
                    {
                        tResult = oResult.Content.ReadAsStringAsync().Result;
                        oResItem = JsonConvert.DeserializeObject<Models.Webservice.Respond.Base.cmlResItem<Models.Webservice.Respond.Tax.cmlResTPSTTaxDwn>>(tResult);
                        if (oResItem == null)
                        {
                            throw new Exception("Response /SaleDocRefer/Data is null");
                        }
                    }
                    else
                    {
                        throw new Exception("Response /SaleDocRefer/Data Status Code : " + oResult.StatusCode.ToString());

                    }

                    // Reached only with an OK status and a non-null body; every other path ends at
                    // return null.
                    return oResItem;
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cTaxCn", System.Reflection.MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            return null;
        }


        /// <summary>
        /// ค้นหา เลขที่เอกสารอ้างอิง
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>
        /// FTXshRefDocNo
        /// </returns>
        public static string W_PRCtGetDocRefNumber(string ptDocNo)
        {
            // Returns "" when the query throws, because tResult keeps its initial value.
            string tResult = "";
            cDatabase oDb = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                oSql.Clear();
                oSql.AppendLine("DECLARE @tDocRef VARCHAR(50)");
                // Takes the ABBFULLTAX reference first. A row whose reference is NULL gives '-'.
                // If no ABBFULLTAX row exists, the variable stays NULL. The scalar subquery raises
                // an error if more than one ABBFULLTAX row matches; that error is logged and "" is
                // returned.
                oSql.AppendLine("SET @tDocRef = (SELECT ISNULL(FTXshRefDocNo, '-') FROM TPSTTaxHDDocRef WITH(NOLOCK) WHERE FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "' AND FTXshRefKey = 'ABBFULLTAX')");
                // NULL != '' is not true in SQL, so both "no ABBFULLTAX row" and an empty
                // reference fall through to the ABB lookup below.
                oSql.AppendLine("IF @tDocRef != ''");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT @tDocRef AS FTXshRefDocNo");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                // Fallback to the ABB reference, with '-' for a NULL value. If no ABB row exists
                // either, this select returns no rows.
                oSql.AppendLine("    SELECT ISNULL(FTXshRefDocNo, '-') AS FTXshRefDocNo FROM TPSTTaxHDDocRef WITH(NOLOCK) WHERE FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "' AND FTXshRefKey = 'ABB'");
                oSql.AppendLine("END");

                tResult = oDb.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                // The static helpers log under the "wFullTax" source, so their errors appear there
                // rather than under cTaxCn.
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetDocRefNumber : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
            }

            return tResult;
        }

        public static string W_PRCtGetRcvName(string ptRcvCode)
        {
            string tResult = "";
            cDatabase oDb = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                oSql.Clear();
                oSql.AppendLine("DECLARE @tRcvName VARCHAR(50)");
                // First tries the receipt name in the display language cVB.nVB_Language, using TOP
                // 1 so the scalar subquery never sees two rows. A NULL name becomes '-'. No
                // matching row leaves the variable NULL, which sends control to the ELSE branch.
                oSql.AppendLine($"SET @tRcvName = (SELECT TOP 1 ISNULL(FTRcvName, '-') FROM TFNMRcv_L WITH(NOLOCK) WHERE FTRcvCode = '{C_PRCtEscSql(ptRcvCode)}' AND FNLngID = {cVB.nVB_Language})");
                oSql.AppendLine("IF @tRcvName != ''");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT @tRcvName AS FTRcvName");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                // Fallback to the local language cVB.nVB_LanguageLocal. For example, if no row
                // exists for the display language but one exists for the local language, this
                // branch returns that name.
                oSql.AppendLine($"    SELECT TOP 1 ISNULL(FTRcvName, '-') AS FTRcvName FROM TFNMRcv_L WITH(NOLOCK) WHERE FTRcvCode = '{C_PRCtEscSql(ptRcvCode)}' AND FNLngID = {cVB.nVB_LanguageLocal}");
                oSql.AppendLine("END");

                tResult = oDb.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetRcvName : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
            }

            return tResult;
        }

        public static string W_PRCtGetPdtName(string ptPdtCode)
        {
            string tResult = "";
            cDatabase oDb = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                oSql.Clear();
                oSql.AppendLine("DECLARE @tPdtName VARCHAR(100)");
                // Same two-step language lookup as W_PRCtGetRcvName, applied to product names,
                // with a 100-character variable.
                oSql.AppendLine($"SET @tPdtName = (SELECT TOP 1 ISNULL(FTPdtName, '-') FROM TCNMPdt_L WITH(NOLOCK) WHERE FTPdtCode = '{C_PRCtEscSql(ptPdtCode)}' AND FNLngID = {cVB.nVB_Language})");
                oSql.AppendLine("IF @tPdtName != ''");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT @tPdtName AS FTPdtName");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                // Local-language fallback for the product name; '-' when that row's name is NULL.
                oSql.AppendLine($"    SELECT TOP 1 ISNULL(FTPdtName, '-') AS FTPdtName FROM TCNMPdt_L WITH(NOLOCK) WHERE FTPdtCode = '{C_PRCtEscSql(ptPdtCode)}' AND FNLngID = {cVB.nVB_LanguageLocal}");
                oSql.AppendLine("END");

                tResult = oDb.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetPdtName : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
            }

            return tResult;
        }

        public static string W_PRCtGetUsrName(string ptUsrCode)
        {
            string tResult = "";
            cDatabase oDb = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                oSql.Clear();
                oSql.AppendLine("DECLARE @tUsrName VARCHAR(100)");
                // Same two-step language lookup, applied to user names by user code.
                oSql.AppendLine($"SET @tUsrName = (SELECT TOP 1 ISNULL(FTUsrName, '-') FROM TCNMUser_L WITH(NOLOCK) WHERE FTUsrCode = '{C_PRCtEscSql(ptUsrCode)}' AND FNLngID = {cVB.nVB_Language})");
                oSql.AppendLine("IF @tUsrName != ''");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT @tUsrName AS FTUsrName");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                // Local-language fallback for the user name; '-' when that row's name is NULL.
                oSql.AppendLine($"    SELECT TOP 1 ISNULL(FTUsrName, '-') AS FTUsrName FROM TCNMUser_L WITH(NOLOCK) WHERE FTUsrCode = '{C_PRCtEscSql(ptUsrCode)}' AND FNLngID = {cVB.nVB_LanguageLocal}");
                oSql.AppendLine("END");

                tResult = oDb.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetUsrName : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
            }

            return tResult;
        }

        public static string W_PRCtGetCompanyTel(string ptBchCode)
        {
            string tResult = "";
            cDatabase oDb = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                oSql.Clear();
                // Reads the company phone by branch code, with '-' when the column is NULL. There
                // is no language step and no TOP clause here.
                oSql.AppendLine("SELECT ISNULL(FTCmpTel, '-') FROM TCNMComp WITH(NOLOCK) WHERE FTBchCode = '" + C_PRCtEscSql(ptBchCode) + "'");

                tResult = oDb.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetCompanyTel : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
            }

            return tResult;
        }

        public static string W_PRCtGetCompanyImgPath(string ptSmgCode)
        {
            string tResult = "";
            cDatabase oDb = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                oSql.Clear();
                // Takes the image with FNImgSeq 1 for the given reference ID; a NULL path becomes
                // an empty string.
                oSql.AppendLine("SELECT ISNULL(FTImgObj, '') FROM TCNMImgObj WITH(NOLOCK) WHERE FTImgRefID = '" + C_PRCtEscSql(ptSmgCode) + "' AND FNImgSeq = 1");

                tResult = oDb.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetCompanyImgPath : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
            }

            return tResult;
        }

        public static bool W_PRCbCheckDocRefABBFullTax(string ptDocNo)
        {
            string tResult = "";
            cDatabase oDb = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                oSql.Clear();
                oSql.AppendLine("DECLARE @tRefKey VARCHAR(50)");
                // The subquery filters on the ABBFULLTAX key itself, so the variable is either
                // that key or NULL when no such row exists.
                oSql.AppendLine("SET @tRefKey = (SELECT FTXshRefKey FROM TPSTTaxHDDocRef WITH(NOLOCK) WHERE FTXshDocNo = '" + C_PRCtEscSql(ptDocNo) + "' AND FTXshRefKey = 'ABBFULLTAX')");
                // ISNULL turns a missing row into '', so the C# side only has to test for an empty
                // string.
                oSql.AppendLine("SELECT ISNULL(@tRefKey, '') AS FTXshRefKey");

                tResult = oDb.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCbCheckDocRefABBFullTax : " + oEx.Message, true);
            }
            finally
            {
                oDb = null;
                oSql = null;
            }

            // True only when an ABBFULLTAX reference row exists for the document. A query error
            // leaves tResult empty and also returns false.
            return !string.IsNullOrEmpty(tResult);
        }

    }
}
