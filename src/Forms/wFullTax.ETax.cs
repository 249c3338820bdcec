/*
 * Builds one e-tax request for a single tax document and hands it to the shared oW_ETax sender,
 * returning whether that send succeeded. W_PRCbSendData2ETax first checks the e-tax settings in
 * cVB, then configures oW_ETax with the URL, merchant, branch, document and currency. It then
 * reads the document header, seller, line, VAT-summary and payment rows with separate queries and
 * copies them into the cmlReqEtaxData parts: header, buyer, line items, footer and payments. The
 * pbIsCancel flag changes the reference number, the reference type codes and the purpose fields.
 * Most missing optional rows are logged and leave their parts unset rather than stopping the send.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using Stimulsoft.Report;
using Newtonsoft.Json;
using AdaETax.Models.ETax;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        /// <summary>
        /// Sends branch ptBchCode, document ptDocNo; pbIsCancel switches to cancel/replacement
        /// mode. Returns false when configuration is missing, the header row is absent or any
        /// exception occurs; otherwise returns whatever oW_ETax.C_PRCbETax reports.
        /// </summary>
        private bool W_PRCbSendData2ETax(string ptBchCode, string ptDocNo, bool pbIsCancel)
        {
            // Stays false on every exit path except the final C_PRCbETax call, so callers see
            // false both for skipped and for failed sends.
            bool bRet;
            DataTable oDTHD, oDTCmp, oDTSum, oDTVat, oDTRC;
            cDatabase oDatabase;
            StringBuilder oSql;
            cmlReqEtaxData oReqEtaxData;
            // tIsVat is reused: first it holds the reference document number written to the
            // header, later the "True"/"False" allowance-charge flag for lines and footer.
            string tIsVat;
            string tSavePath;
            string tRteCode;
            string tSqlBchCode, tSqlDocNo;

            bRet = false;

            try
            {
                // With no e-tax URL or merchant code configured, nothing is queried and the method
                // returns false without logging.
                if (string.IsNullOrEmpty(cVB.tVB_ETaxUrl) || string.IsNullOrEmpty(cVB.tVB_ETaxCmpCode))
                {
                    return bRet;
                }

                // oW_ETax is a form-level sender object that must be created before this method
                // runs; without it the method returns false.
                if (oW_ETax == null)
                {
                    return bRet;
                }

                oDTHD = new DataTable();
                oDTCmp = new DataTable();
                oDTVat = new DataTable();
                oDTSum = new DataTable();
                oDTRC = new DataTable();
                oDatabase = new cDatabase();
                oSql = new StringBuilder();
                oReqEtaxData = new cmlReqEtaxData();
                // Doubles single quotes (and turns null into empty) so the branch and document
                // codes can be placed inside the quoted SQL literals built below; for example O'K
                // becomes O''K.
                tSqlBchCode = (ptBchCode ?? "").Replace("'", "''");
                tSqlDocNo = (ptDocNo ?? "").Replace("'", "''");
                // The application's startup folder is handed to oW_ETax as its log path; the
                // directory check creates it first if it does not exist.
                tSavePath = Application.StartupPath;
                if (!Directory.Exists(tSavePath))
                {
                    Directory.CreateDirectory(tSavePath);
                }

                oSql.Clear();
                // Picks the currency ISO code from the first rate row flagged both local and in
                // use; the result becomes oW_ETax.tC_CurrencyCode for the whole request.
                oSql.AppendLine("SELECT TOP 1 FTRteIsoCode FROM TFNMRate WITH(NOLOCK) WHERE FTRteStaLocal = '1' AND FTRteStaUse = '1'");
                tRteCode = oDatabase.C_GEToDataQuery<string>(oSql.ToString());
                // Every query in this method is logged with the cVB.bVB_AlwPrnLog flag as the
                // third argument; only the catch block passes true.
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" SQL Query / {0}.", oSql), cVB.bVB_AlwPrnLog);
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " tRteCode = " + tRteCode + ".", cVB.bVB_AlwPrnLog);

                // These sender properties must be set before C_PRCbETax is called at the end,
                // since the request object itself carries no URL, merchant or currency.
                oW_ETax.tC_UrlETax = cVB.tVB_ETaxUrl;
                oW_ETax.tC_MerchantID = cVB.tVB_ETaxCmpCode;
                oW_ETax.tC_BchCode = ptBchCode;
                oW_ETax.tC_DocNo = ptDocNo;
                oW_ETax.tC_CurrencyCode = tRteCode;
                oW_ETax.tC_PathLog = tSavePath;
                oW_ETax.tC_AppName = Assembly.GetExecutingAssembly().GetName().Name;

                oSql.Clear();
                // The header query returns one row for the branch and document, joined to the
                // buyer address, cashier, approver, POS, salesperson and the original document.
                oSql.AppendLine("SELECT TOP 1 HD.FNXshDocType, HD.FTXshDocNo, HD.FDXshDocDate, HD.FTXshRefExt, HD.FDXshRefExtDate, HD.FTXshRmk, HD.FTCstCode,");
                // Names are first joined in cVB.nVB_Language; when that row is missing, the
                // subquery falls back to the local language cVB.nVB_LanguageLocal.
                oSql.AppendLine(string.Format("ISNULL(USR.FTUsrName, (SELECT FTUsrName FROM TCNMUser_L WITH(NOLOCK) WHERE USR.FTUsrCode = FTUsrCode AND FNLngID = {0})) AS FTUsrName,", cVB.nVB_LanguageLocal));
                oSql.AppendLine(string.Format("ISNULL(APV.FTUsrName, (SELECT FTUsrName FROM TCNMUser_L WITH(NOLOCK) WHERE APV.FTUsrCode = FTUsrCode AND FNLngID = {0})) AS FTApvName,", cVB.nVB_LanguageLocal));
                oSql.AppendLine("CST.FTAddName, CST.FTAddTaxNo, CST.FTAddStaBchCode, CST.FTAddTel, CST.FTAddFax, CST.FTAddStaBusiness, (CST.FTAddV2Desc1 + ' ' + CST.FTAddV2Desc2) FTAddress,");
                oSql.AppendLine("HD.FTRteCode, HD.FCXshVat, HD.FCXshVatable, HD.FCXshChg, HD.FCXshDis, HD.FCXshTotal, HD.FCXshGrand, HD.FCXshRnd,");
                oSql.AppendLine(string.Format("POS.FTPosRegNo, HD.FTXshGndText, ISNULL(SPN.FTSpnName, (SELECT FTSpnName FROM TCNMSpn_L WITH(NOLOCK) WHERE SPN.FTSpnCode = FTSpnCode AND FNLngID = {0})) AS FTSpnName,", cVB.nVB_LanguageLocal));
                // FCXGrandORG is the referenced original document's vatable plus non-VAT amount,
                // and FCXGrandDIFF is that minus this document's. For example, original 1000 + 0
                // and this document 800 + 0 give ORG 1000 and DIFF 200.
                oSql.AppendLine("(ISNULL(TAX.FCXshVatable,0)+ISNULL(TAX.FCXshAmtNV,0)) AS FCXGrandORG, ((ISNULL(TAX.FCXshVatable,0)+ISNULL(TAX.FCXshAmtNV,0))-(ISNULL(HD.FCXshVatable,0)+ISNULL(HD.FCXshAmtNV,0))) AS FCXGrandDIFF,");
                oSql.AppendLine("HD.FCXshAmtNV");
                oSql.AppendLine("FROM TPSTTaxHD HD  WITH(NOLOCK)");
                oSql.AppendLine("LEFT JOIN TPSTTaxHDAddress CST WITH(NOLOCK) ON HD.FTXshDocNo = CST.FTXshDocNo");
                oSql.AppendLine(string.Format("LEFT JOIN TCNMUser_L USR WITH(NOLOCK) ON HD.FTUsrCode = USR.FTUsrCode AND USR.FNLngID = {0}", cVB.nVB_Language));
                oSql.AppendLine(string.Format("LEFT JOIN TCNMUser_L APV WITH(NOLOCK) ON HD.FTXshApvCode = APV.FTUsrCode AND APV.FNLngID = {0}", cVB.nVB_Language));
                oSql.AppendLine("LEFT JOIN TCNMPos POS WITH(NOLOCK) ON HD.FTPosCode = POS.FTPosCode");
                oSql.AppendLine(string.Format("LEFT JOIN TCNMSpn_L SPN WITH(NOLOCK) ON HD.FTSpnCode = SPN.FTSpnCode AND SPN.FNLngID = {0}", cVB.nVB_Language));
                oSql.AppendLine("LEFT JOIN TCNMComp COM WITH(NOLOCK) ON HD.FTBchCode = COM.FTBchcode");
                oSql.AppendLine("LEFT JOIN TCNMVatRate RTE WITH(NOLOCK) ON RTE.FTVatCode = COM.FTVatCode");
                // The original document is found through a document-reference row of type '1' with
                // key 'ABBFULLTAX'; without such a row, TAX columns are null and ISNULL turns both
                // totals into 0 - this document's amount.
                oSql.AppendLine("LEFT JOIN TPSTTaxHDDocRef HDR WITH(NOLOCK) ON HD.FTBchCode = HDR.FTBchCode AND HD.FTXshDocNo = HDR.FTXshDocNo AND HDR.FTXshRefType = '1' AND HDR.FTXshRefKey = 'ABBFULLTAX'");
                oSql.AppendLine("LEFT JOIN TPSTTaxHD TAX WITH(NOLOCK) ON TAX.FTXshDocNo = HDR.FTXshRefDocNo");
                oSql.AppendLine("WHERE HD.FTBchCode = '" + tSqlBchCode + "' AND HD.FTXshDocNo = '" + tSqlDocNo + "'");
                oDTHD = oDatabase.C_GEToDataQuery(oSql.ToString());
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" SQL Query / {0}.", oSql), cVB.bVB_AlwPrnLog);

                // All request building happens only when a header row exists; otherwise the method
                // logs and returns false without calling the sender.
                if (oDTHD != null && oDTHD.Rows.Count > 0)
                {
                    new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" oDTHD Rows Count = {0}.", oDTHD.Rows.Count), cVB.bVB_AlwPrnLog);

                    oReqEtaxData.poDocHD = new cmlReqDocHD();

                    // In cancel mode the reference number comes from W_PRCtGetDocRefNumber;
                    // otherwise it is the header's external reference FTXshRefExt, with null
                    // turned into empty.
                    if (pbIsCancel)
                    {
                        tIsVat = W_PRCtGetDocRefNumber(ptDocNo, false);
                    }
                    else
                    {
                        tIsVat = oDTHD.Rows[0].Field<string>("FTXshRefExt") == null ? "" : oDTHD.Rows[0].Field<string>("FTXshRefExt");
                    }

                    // Field<int> throws if FNXshDocType is DB null, which lands in the catch and
                    // returns false. Types other than 4 and 5 leave the type code and reference
                    // fields unset but still go on to be sent.
                    switch (oDTHD.Rows[0].Field<int>("FNXshDocType"))
                    {
                        // Document type 4 is sent as type code "1". The reference type is "1" when
                        // cancelling and "7" otherwise, each with its fixed Thai document name.
                        case 4:
                            oReqEtaxData.poDocHD.DOCUMENT_TYPE_CODE = "1";
                            oReqEtaxData.poDocHD.DOCUMENT_NAME = "ใบกำกับภาษี";

                            oReqEtaxData.poDocHD.ADDITIONAL_REF_ASSIGN_ID = tIsVat;
                            oReqEtaxData.poDocHD.ADDITIONAL_REF_ISSUE_DTM = oDTHD.Rows[0].Field<DateTime?>("FDXshRefExtDate") == null ? (DateTime?)null : oDTHD.Rows[0].Field<DateTime?>("FDXshRefExtDate");

                            if (pbIsCancel)
                            {
                                oReqEtaxData.poDocHD.ADDITIONAL_REF_TYPE_CODE = "1";
                                oReqEtaxData.poDocHD.ADDITIONAL_REF_DOCUMENT_NAME = "ใบกำกับภาษี";
                            }
                            else
                            {
                                oReqEtaxData.poDocHD.ADDITIONAL_REF_TYPE_CODE = "7";
                                oReqEtaxData.poDocHD.ADDITIONAL_REF_DOCUMENT_NAME = "ใบกำกับภาษีอย่างย่อ";
                            }
                            break;
                        // Document type 5 is sent as type code "9". The reference type is "9" when
                        // cancelling and "1" otherwise; the footer for type 5 also carries
                        // original and adjusted amounts further down.
                        case 5:
                            oReqEtaxData.poDocHD.DOCUMENT_TYPE_CODE = "9";
                            oReqEtaxData.poDocHD.DOCUMENT_NAME = "ใบลดหนี้";

                            oReqEtaxData.poDocHD.ADDITIONAL_REF_ASSIGN_ID = tIsVat;
                            oReqEtaxData.poDocHD.ADDITIONAL_REF_ISSUE_DTM = oDTHD.Rows[0].Field<DateTime?>("FDXshRefExtDate") == null ? (DateTime?)null : oDTHD.Rows[0].Field<DateTime?>("FDXshRefExtDate");

                            if (pbIsCancel)
                            {
                                oReqEtaxData.poDocHD.ADDITIONAL_REF_TYPE_CODE = "9";
                                oReqEtaxData.poDocHD.ADDITIONAL_REF_DOCUMENT_NAME = "ใบลดหนี้";
                            }
                            else
                            {
                                oReqEtaxData.poDocHD.ADDITIONAL_REF_TYPE_CODE = "1";
                                oReqEtaxData.poDocHD.ADDITIONAL_REF_DOCUMENT_NAME = "ใบกำกับภาษีอย่างย่อ";
                            }
                            break;
                    }

                    // Text columns are mapped with null turned into empty string, while date
                    // columns stay null, so the request never carries null strings but may carry
                    // null dates.
                    oReqEtaxData.poDocHD.DOCUMENT_ID = oDTHD.Rows[0].Field<string>("FTXshDocNo") == null ? "" : oDTHD.Rows[0].Field<string>("FTXshDocNo");
                    oReqEtaxData.poDocHD.DOCUMENT_ISSUE_DTM = oDTHD.Rows[0].Field<DateTime?>("FDXshDocDate") == null ? (DateTime?)null : oDTHD.Rows[0].Field<DateTime?>("FDXshDocDate");
                    oReqEtaxData.poDocHD.DOCUMENT_REMARK = oDTHD.Rows[0].Field<string>("FTXshRmk") == null ? "" : oDTHD.Rows[0].Field<string>("FTXshRmk");
                    oReqEtaxData.poDocHD.SOURCE_SYSTEM = "POS System";
                    oReqEtaxData.poDocHD.TERMINAL_ID = oDTHD.Rows[0].Field<string>("FTPosRegNo") == null ? "" : oDTHD.Rows[0].Field<string>("FTPosRegNo");
                    oReqEtaxData.poDocHD.USER_CASHIER = oDTHD.Rows[0].Field<string>("FTUsrName") == null ? "" : oDTHD.Rows[0].Field<string>("FTUsrName");
                    oReqEtaxData.poDocHD.USER_APPROVE = oDTHD.Rows[0].Field<string>("FTApvName") == null ? "" : oDTHD.Rows[0].Field<string>("FTApvName");
                    oReqEtaxData.poDocHD.USER_SALEMAN = oDTHD.Rows[0].Field<string>("FTSpnName") == null ? "" : oDTHD.Rows[0].Field<string>("FTSpnName");

                    new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " cVB.tVB_AgnCode = " + cVB.tVB_AgnCode + ".", cVB.bVB_AlwPrnLog);

                    // The seller block comes from the company tables when cVB.tVB_AgnCode is
                    // empty, and from the agency tables otherwise. Both branches fill the same six
                    // seller fields.
                    if (string.IsNullOrEmpty(cVB.tVB_AgnCode))
                    {
                        oSql.Clear();
                        // The company query joins branch, company and address rows through
                        // FTBchCode, so a branch with no matching address or language row yields
                        // no seller data.
                        oSql.AppendLine("SELECT TOP 1 CMP_L.FTCmpName, ADD_L.FTAddName ,CMP.FTCmpTel, CMP.FTCmpFax, ADD_L.FTAddTaxNo, BCH.FTBchRegNo, BCH_L.FTBchName");
                        oSql.AppendLine(", (ADD_L.FTAddV2Desc1 + ' ' + ADD_L.FTAddV2Desc2) AS tAddress");
                        oSql.AppendLine("FROM TCNMComp CMP WITH(NOLOCK)");
                        oSql.AppendLine("INNER JOIN TCNMBranch BCH WITH(NOLOCK) ON CMP.FTBchCode = BCH.FTBchCode");
                        oSql.AppendLine("INNER JOIN TCNMBranch_L BCH_L WITH(NOLOCK) ON BCH.FTBchCode = BCH_L.FTBchCode");
                        oSql.AppendLine("INNER JOIN TCNMComp_L CMP_L WITH(NOLOCK) ON CMP.FTCmpCode = CMP_L.FTCmpCode");
                        oSql.AppendLine("INNER JOIN TCNMAddress_L ADD_L WITH(NOLOCK) ON CMP.FTBchcode = ADD_L.FTAddRefCode");
                        oSql.AppendLine("WHERE BCH.FTBchCode = '" + tSqlBchCode + "'");
                        oDTCmp = oDatabase.C_GEToDataQuery(oSql.ToString());
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" SQL Query / {0}.", oSql), cVB.bVB_AlwPrnLog);

                        // When no seller row is found, the seller fields stay unset and the
                        // request is still sent.
                        if (oDTCmp != null && oDTCmp.Rows.Count > 0) 
                        {
                            new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" oDTCmp Rows Count = {0}.", oDTCmp.Rows.Count), cVB.bVB_AlwPrnLog);

                            oReqEtaxData.poDocHD.SELLER_NAME = oDTCmp.Rows[0].Field<string>("FTCmpName") == null ? "" : oDTCmp.Rows[0].Field<string>("FTCmpName");
                            oReqEtaxData.poDocHD.SELLER_TAX_ID = oDTCmp.Rows[0].Field<string>("FTAddTaxNo") == null ? "" : oDTCmp.Rows[0].Field<string>("FTAddTaxNo");
                            oReqEtaxData.poDocHD.SELLER_CONTACT_PHONE_NO = oDTCmp.Rows[0].Field<string>("FTCmpTel") == null ? "" : oDTCmp.Rows[0].Field<string>("FTCmpTel");
                            oReqEtaxData.poDocHD.SELLER_BRANCH_ID = oDTCmp.Rows[0].Field<string>("FTBchRegNo") == null ? "" : oDTCmp.Rows[0].Field<string>("FTBchRegNo");
                            oReqEtaxData.poDocHD.SELLER_ADDRESS_LINE1 = oDTCmp.Rows[0].Field<string>("tAddress") == null ? "" : oDTCmp.Rows[0].Field<string>("tAddress");
                            oReqEtaxData.poDocHD.SELLER_BRANCH_NAME = oDTCmp.Rows[0].Field<string>("FTBchName") == null ? "" : oDTCmp.Rows[0].Field<string>("FTBchName");
                        }
                        else
                        {
                            new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " oDTCmp = null or oDTCmp Rows Count = 0.", cVB.bVB_AlwPrnLog);
                        }
                    }
                    else
                    {
                        oSql.Clear();
                        // The agency name falls back to the local-language row when no row exists
                        // in the UI language, just as the user names do.
                        oSql.AppendLine(string.Format("SELECT TOP 1 ISNULL(AGN_L.FTAgnName, (SELECT TOP 1 FTAgnName FROM TCNMAgency_L WITH(NOLOCK) WHERE AGN.FTAgnCode = FTAgnCode AND FNLngID = {0})) FTAgnName ,", cVB.nVB_LanguageLocal));
                        oSql.AppendLine("ADD_L.FTAddTel, ADD_L.FTAddFax, ADD_L.FTAddTaxNo, BCH.FTBchRegNo, ADD_L.FTAddV2Desc1, BCH_L.FTBchName");
                        oSql.AppendLine(", (ADD_L.FTAddV2Desc1 + ' ' + ADD_L.FTAddV2Desc2) AS tAddress");
                        oSql.AppendLine("FROM TCNMAgency AGN WITH(NOLOCK)");
                        oSql.AppendLine("INNER JOIN TCNMBranch BCH WITH(NOLOCK) ON AGN.FTAgnCode = BCH.FTAgnCode");
                        oSql.AppendLine("INNER JOIN TCNMBranch_L BCH_L WITH(NOLOCK) ON BCH.FTBchCode = BCH_L.FTBchCode");
                        oSql.AppendLine("INNER JOIN TCNMAddress_L ADD_L WITH(NOLOCK) ON BCH.FTBchcode = ADD_L.FTAddRefCode");
                        oSql.AppendLine(string.Format("LEFT JOIN TCNMAgency_L AGN_L WITH(NOLOCK) ON AGN.FTAgnCode = AGN_L.FTAgnCode AND AGN_L.FNLngID = {0}", cVB.nVB_Language));
                        // The agency lookup filters on the session branch cVB.tVB_BchCode, not on
                        // ptBchCode; both session codes get the same quote doubling as the
                        // method's parameters.
                        oSql.AppendLine("WHERE AGN.FTAgnCode = '" + (cVB.tVB_AgnCode ?? "").Replace("'", "''") + "' AND BCH.FTBchCode = '" + (cVB.tVB_BchCode ?? "").Replace("'", "''") + "'");
                        oDTCmp = oDatabase.C_GEToDataQuery(oSql.ToString());
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" SQL Query / {0}.", oSql), cVB.bVB_AlwPrnLog);

                        if (oDTCmp != null && oDTCmp.Rows.Count > 0)
                        {
                            oReqEtaxData.poDocHD.SELLER_NAME = oDTCmp.Rows[0].Field<string>("FTAgnName") == null ? "" : oDTCmp.Rows[0].Field<string>("FTAgnName");
                            oReqEtaxData.poDocHD.SELLER_TAX_ID = oDTCmp.Rows[0].Field<string>("FTAddTaxNo") == null ? "" : oDTCmp.Rows[0].Field<string>("FTAddTaxNo");
                            oReqEtaxData.poDocHD.SELLER_CONTACT_PHONE_NO = oDTCmp.Rows[0].Field<string>("FTAddTel") == null ? "" : oDTCmp.Rows[0].Field<string>("FTAddTel");
                            oReqEtaxData.poDocHD.SELLER_BRANCH_ID = oDTCmp.Rows[0].Field<string>("FTBchRegNo") == null ? "" : oDTCmp.Rows[0].Field<string>("FTBchRegNo");
                            oReqEtaxData.poDocHD.SELLER_ADDRESS_LINE1 = oDTCmp.Rows[0].Field<string>("tAddress") == null ? "" : oDTCmp.Rows[0].Field<string>("tAddress");
                            oReqEtaxData.poDocHD.SELLER_BRANCH_NAME = oDTCmp.Rows[0].Field<string>("FTBchName") == null ? "" : oDTCmp.Rows[0].Field<string>("FTBchName");
                        }
                        else
                        {
                            new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " oDTCmp = null or oDTCmp Rows Count = 0.", cVB.bVB_AlwPrnLog);
                        }
                    }

                    // Only cancel mode sets the purpose code TIVC99 and its Thai reason text;
                    // normal sends leave both purpose fields unset.
                    if (pbIsCancel)
                    {
                        oReqEtaxData.poDocHD.CREATE_PURPOSE_CODE = "TIVC99";
                        oReqEtaxData.poDocHD.CREATE_PURPOSE = "แก้ไขชื่อและที่อยู่";
                    }

                    // Buyer identity and contact come from the header's address row, while branch
                    // ID, email, postal code and country come from the form's current input
                    // controls.
                    oReqEtaxData.poDocBuyer = new cmlReqDocBuyer();
                    oReqEtaxData.poDocBuyer.BUYER_ID = oDTHD.Rows[0].Field<string>("FTCstCode") == null ? "" : oDTHD.Rows[0].Field<string>("FTCstCode");
                    oReqEtaxData.poDocBuyer.BUYER_NAME = oDTHD.Rows[0].Field<string>("FTAddName") == null ? "" : oDTHD.Rows[0].Field<string>("FTAddName");

                    // Maps the business flag to a tax-ID type: "1" gives TXID; "2" gives NIDN for
                    // a 13-character tax number and CCPT for any other length, null counting as
                    // length 0; any other value, null included, gives OTHR.
                    switch (oDTHD.Rows[0].Field<string>("FTAddStaBusiness"))
                    {
                        case "1":
                            oReqEtaxData.poDocBuyer.BUYER_TAX_ID_TYPE = "TXID";
                            break;
                        case "2":
                            oReqEtaxData.poDocBuyer.BUYER_TAX_ID_TYPE = (oDTHD.Rows[0].Field<string>("FTAddTaxNo") ?? "").Length == 13 ? "NIDN" : "CCPT";
                            break;
                        default:
                            oReqEtaxData.poDocBuyer.BUYER_TAX_ID_TYPE = "OTHR";
                            break;
                    }

                    oReqEtaxData.poDocBuyer.BUYER_TAX_ID = oDTHD.Rows[0].Field<string>("FTAddTaxNo") == null ? "" : oDTHD.Rows[0].Field<string>("FTAddTaxNo");
                    oReqEtaxData.poDocBuyer.BUYER_BRANCH_ID = otbBchCode.Text.Trim();
                    oReqEtaxData.poDocBuyer.BUYER_URIID = otbEmail.Text.Trim();
                    oReqEtaxData.poDocBuyer.BUYER_PHONE_NO = oDTHD.Rows[0].Field<string>("FTAddTel") == null ? "" : oDTHD.Rows[0].Field<string>("FTAddTel");
                    oReqEtaxData.poDocBuyer.BUYER_FAX_NO = oDTHD.Rows[0].Field<string>("FTAddFax") == null ? "" : oDTHD.Rows[0].Field<string>("FTAddFax");
                    oReqEtaxData.poDocBuyer.BUYER_POST_CODE = otbPostalCode.Text.Trim();
                    oReqEtaxData.poDocBuyer.BUYER_ADDRESS_LINE1 = oDTHD.Rows[0].Field<string>("FTAddress") == null ? "" : oDTHD.Rows[0].Field<string>("FTAddress");
                    oReqEtaxData.poDocBuyer.BUYER_COUNTRY_ID = tW_CountryCode;

                    oSql.Clear();
                    // Line rows combine each line's own discount/charge with extra amounts summed
                    // from TPSTTaxDTDis for the same sequence number. ISNULL keeps FCXsdDis and
                    // FCXsdChg non-null even when no extra row exists.
                    oSql.AppendLine("SELECT DT.FNXsdSeqNo, DT.FTPdtCode, DT.FTXsdBarCode, DT.FTXsdPdtName, DT.FCXsdSetPrice, ISNULL(DTDis.FCXsdDis,0)+ISNULL(DT.FCXsdDis,0) AS FCXsdDis,ISNULL(DTDis.FCXsdChg,0)+ISNULL(DT.FCXsdChg,0) AS FCXsdChg,");
                    // Net is reduced by the extra discount and raised by the extra charge. For
                    // example, net 100 with extra discount 10 and charge 0 gives 90.
                    oSql.AppendLine("DT.FCXsdQty, DT.FCXsdFactor, DT.FCXsdVatable, DT.FCXsdVat, (DT.FCXsdNet-ISNULL(DTDis.FCXsdDis,0))+ISNULL(DTDis.FCXsdChg,0) AS FCXsdNet, DT.FTPunName, DT.FCXsdVatRate");
                    oSql.AppendLine("FROM TPSTTaxDT DT WITH(NOLOCK)");
                    // Discount rows of type '1' or '2' add to FCXsdDis and types '3' or '4' add to
                    // FCXsdChg. Only rows with FNXddStaDis = 0 are counted.
                    oSql.AppendLine("LEFT JOIN (SELECT FTBchCode,FTXshDocNo,FNXsdSeqNo,SUM(CASE WHEN FTXddDisChgType = '1' OR FTXddDisChgType = '2' THEN FCXddValue ELSE 0 END) AS FCXsdDis");
                    oSql.AppendLine(",SUM(CASE WHEN FTXddDisChgType = '3' OR FTXddDisChgType = '4' THEN FCXddValue ELSE 0 END) AS FCXsdChg ");
                    oSql.AppendLine("FROM TPSTTaxDTDis WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FTBchCode = '" + tSqlBchCode + "' AND FTXshDocNo = '" + tSqlDocNo + "' ");
                    oSql.AppendLine("AND (FNXddStaDis = 0)");
                    oSql.AppendLine("AND (FTXddDisChgType BETWEEN '1' AND '4')");
                    oSql.AppendLine("GROUP BY FTBchCode,FTXshDocNo,FNXsdSeqNo) DTDis ON DT.FTBchCode = DTDis.FTBchCode AND DT.FTXshDocNo = DTDis.FTXshDocNo AND DT.FNXsdSeqNo = DTDis.FNXsdSeqNo");
                    oSql.AppendLine("WHERE DT.FTBchCode = '" + tSqlBchCode + "' AND DT.FTXshDocNo = '" + tSqlDocNo + "'");
                    oDTVat = oDatabase.C_GEToDataQuery(oSql.ToString());
                    new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" SQL Query / {0}.", oSql), cVB.bVB_AlwPrnLog);

                    if (oDTVat != null && oDTVat.Rows.Count > 0)
                    {
                        // The array has exactly one entry per line row and is attached to the
                        // request only when at least one row exists.
                        cmlReqDocLineItems[] poVat = new cmlReqDocLineItems[oDTVat.Rows.Count];

                        for (int nI = 0; nI < oDTVat.Rows.Count; nI++)
                        {
                            poVat[nI] = new cmlReqDocLineItems();
                            // LINE_ID becomes 0 when the sequence number is null. Numeric fields
                            // become strings through concatenation, so decimals use their default
                            // ToString form for the current culture.
                            poVat[nI].LINE_ID = oDTVat.Rows[nI].Field<int?>("FNXsdSeqNo") == null ? 0 : oDTVat.Rows[nI].Field<int>("FNXsdSeqNo");
                            poVat[nI].PRODUCT_ID = oDTVat.Rows[nI].Field<string>("FTPdtCode") == null ? "" : oDTVat.Rows[nI].Field<string>("FTPdtCode");
                            poVat[nI].PRODUCT_BARCODE = oDTVat.Rows[nI].Field<string>("FTXsdBarCode") == null ? "" : oDTVat.Rows[nI].Field<string>("FTXsdBarCode");
                            poVat[nI].PRODUCT_NAME = oDTVat.Rows[nI].Field<string>("FTXsdPdtName") == null ? "" : oDTVat.Rows[nI].Field<string>("FTXsdPdtName");
                            poVat[nI].PRODUCT_CHARGE_AMOUNT = oDTVat.Rows[nI].Field<decimal?>("FCXsdSetPrice") == null ? "" : oDTVat.Rows[nI].Field<decimal>("FCXsdSetPrice") + "";

                            // Allowance fields are filled only when the line has a charge or a
                            // discount; otherwise they stay unset.
                            if (oDTVat.Rows[nI].Field<decimal>("FCXsdChg") != 0 || oDTVat.Rows[nI].Field<decimal>("FCXsdDis") != 0)
                            {
                                // The flag is "True" when the charge exceeds the discount,
                                // selecting reason code 57, and "False" otherwise, selecting 95.
                                // The amount is always charge minus discount, so discount 15 with
                                // charge 5 gives "False" and "-10".
                                tIsVat = oDTVat.Rows[nI].Field<decimal>("FCXsdChg") > oDTVat.Rows[nI].Field<decimal>("FCXsdDis") ? "True" : "False";
                                poVat[nI].PRODUCT_ALLOWANCE_CHARGE_IND = tIsVat;
                                poVat[nI].PRODUCT_ALLOWANCE_ACTUAL_AMOUNT = (oDTVat.Rows[nI].Field<decimal>("FCXsdChg") - oDTVat.Rows[nI].Field<decimal>("FCXsdDis")) + "";
                                poVat[nI].PRODUCT_ALLOWANCE_REASON_CODE = tIsVat == "True" ? "57" : "95";
                                poVat[nI].PRODUCT_ALLOWANCE_REASON = tIsVat == "True" ? "ค่าเบ็ดเตล็ด" : "ส่วนลดจากราคาปกติ";
                            }

                            poVat[nI].PRODUCT_QUANTITY = oDTVat.Rows[nI].Field<decimal?>("FCXsdQty") == null ? "" : oDTVat.Rows[nI].Field<decimal>("FCXsdQty") + "";
                            poVat[nI].PRODUCT_QUANTITY_PER_UNIT = oDTVat.Rows[nI].Field<decimal?>("FCXsdFactor") == null ? "" : oDTVat.Rows[nI].Field<decimal>("FCXsdFactor") + "";
                            poVat[nI].LINE_TAX_TYPE_CODE = "VAT";
                            poVat[nI].LINE_TAX_CAL_RATE = oDTVat.Rows[nI].Field<decimal?>("FCXsdVatRate") == null ? "" : oDTVat.Rows[nI].Field<decimal>("FCXsdVatRate") + "";
                            poVat[nI].LINE_BASIS_AMOUNT = oDTVat.Rows[nI].Field<decimal?>("FCXsdVatable") == null ? "" : oDTVat.Rows[nI].Field<decimal>("FCXsdVatable") + "";
                            poVat[nI].LINE_TAX_CAL_AMOUNT = oDTVat.Rows[nI].Field<decimal?>("FCXsdVat") == null ? "" : oDTVat.Rows[nI].Field<decimal>("FCXsdVat") + "";
                            // Net total is filled from the vatable amount, the same source as
                            // LINE_BASIS_AMOUNT, while the VAT-inclusive total uses the adjusted
                            // FCXsdNet.
                            poVat[nI].LINE_NET_TOTAL_AMOUNT = oDTVat.Rows[nI].Field<decimal?>("FCXsdVatable") == null ? "" : oDTVat.Rows[nI].Field<decimal>("FCXsdVatable") + "";
                            poVat[nI].LINE_NET_INCLUDE_TAX_TOTAL_AMOUNT = oDTVat.Rows[nI].Field<decimal?>("FCXsdNet") == null ? "" : oDTVat.Rows[nI].Field<decimal>("FCXsdNet") + "";
                            poVat[nI].PRODUCT_UNIT_NAME = oDTVat.Rows[nI].Field<string>("FTPunName") == null ? "" : oDTVat.Rows[nI].Field<string>("FTPunName");
                        }
                        oReqEtaxData.paoDocLineItems = poVat;
                    }
                    else
                    {
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " oDTVat = null or oDTVat Rows Count = 0.", cVB.bVB_AlwPrnLog);
                    }

                    oReqEtaxData.poDocFooter = new cmlReqDocFooter();
                    // The line count is the number of line rows returned, so a document without
                    // lines sends "0" and no line array.
                    oReqEtaxData.poDocFooter.LINE_TOTAL_COUNT = oDTVat.Rows.Count + "";

                    oSql.Clear();
                    // Groups the lines by VAT rate and numbers the groups by ascending rate,
                    // producing slots 1, 2, 3 and so on for the footer. For example, rates 0 and 7
                    // become slot 1 = 0 and slot 2 = 7.
                    oSql.AppendLine("SELECT CAST(ROW_NUMBER() OVER (ORDER BY FCXsdVatRate) AS INT) AS FNXsdSeqNo");
                    oSql.AppendLine(",SUM(FCXsdVatable) AS FCXsdVatable, SUM(FCXsdVat) AS FCXsdVat, FCXsdVatRate FROM TPSTTaxDT");
                    oSql.AppendLine("WHERE FTXshDocNo = '" + tSqlDocNo + "' AND FTBchCode = '" + tSqlBchCode + "' GROUP BY FCXsdVatRate;");
                    oDTSum = oDatabase.C_GEToDataQuery(oSql.ToString());
                    new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" SQL Query / {0}.", oSql), cVB.bVB_AlwPrnLog);

                    if (oDTSum != null && oDTSum.Rows.Count > 0)
                    {
                        for (int nI = 0; nI < oDTSum.Rows.Count; nI++)
                        {
                            // Only slots 1 to 4 have footer fields, so a fifth or later rate group
                            // is read but not sent.
                            switch (oDTSum.Rows[nI].Field<Int32>("FNXsdSeqNo"))
                            {
                                case 1:
                                    oReqEtaxData.poDocFooter.TAX_TYPE_CODE1 = "VAT";
                                    oReqEtaxData.poDocFooter.TAX_CAL_RATE1 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVatRate") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVatRate") + "";
                                    oReqEtaxData.poDocFooter.BASIS_AMOUNT1 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVatable") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVatable") + "";
                                    oReqEtaxData.poDocFooter.TAX_CAL_AMOUNT1 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVat") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVat") + "";
                                    break;
                                case 2:
                                    oReqEtaxData.poDocFooter.TAX_TYPE_CODE2 = "VAT";
                                    oReqEtaxData.poDocFooter.TAX_CAL_RATE2 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVatRate") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVatRate") + "";
                                    oReqEtaxData.poDocFooter.BASIS_AMOUNT2 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVatable") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVatable") + "";
                                    oReqEtaxData.poDocFooter.TAX_CAL_AMOUNT2 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVat") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVat") + "";
                                    break;
                                case 3:
                                    oReqEtaxData.poDocFooter.TAX_TYPE_CODE3 = "VAT";
                                    oReqEtaxData.poDocFooter.TAX_CAL_RATE3 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVatRate") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVatRate") + "";
                                    oReqEtaxData.poDocFooter.BASIS_AMOUNT3 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVatable") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVatable") + "";
                                    oReqEtaxData.poDocFooter.TAX_CAL_AMOUNT3 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVat") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVat") + "";
                                    break;
                                case 4:
                                    oReqEtaxData.poDocFooter.TAX_TYPE_CODE4 = "VAT";
                                    oReqEtaxData.poDocFooter.TAX_CAL_RATE4 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVatRate") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVatRate") + "";
                                    oReqEtaxData.poDocFooter.BASIS_AMOUNT4 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVatable") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVatable") + "";
                                    oReqEtaxData.poDocFooter.TAX_CAL_AMOUNT4 = oDTSum.Rows[nI].Field<decimal?>("FCXsdVat") == null ? "" : oDTSum.Rows[nI].Field<decimal>("FCXsdVat") + "";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " oDTSum = null or oDTSum Rows Count = 0.", cVB.bVB_AlwPrnLog);
                    }

                    // Header-level allowance is set only when the document total charge or
                    // discount is non-zero; if both are 0, all four allowance fields stay unset.
                    if (oDTHD.Rows[0].Field<decimal>("FCXshChg") != 0 || oDTHD.Rows[0].Field<decimal>("FCXshDis") != 0)
                    {
                        // Unlike the line items, the footer amount is always the positive
                        // difference. Charge 0 with discount 50 gives "False", "50" and reason
                        // code 95, and equal non-zero values give "False" and "0".
                        if (oDTHD.Rows[0].Field<decimal>("FCXshChg") > oDTHD.Rows[0].Field<decimal>("FCXshDis"))
                        {
                            tIsVat = "True";
                            oReqEtaxData.poDocFooter.ALLOWANCE_CHARGE_IND = tIsVat;
                            oReqEtaxData.poDocFooter.ALLOWANCE_ACTUAL_AMOUNT = (oDTHD.Rows[0].Field<decimal>("FCXshChg") - oDTHD.Rows[0].Field<decimal>("FCXshDis")) + "";
                        }
                        else
                        {
                            tIsVat = "False";
                            oReqEtaxData.poDocFooter.ALLOWANCE_CHARGE_IND = tIsVat;
                            oReqEtaxData.poDocFooter.ALLOWANCE_ACTUAL_AMOUNT = (oDTHD.Rows[0].Field<decimal>("FCXshDis") - oDTHD.Rows[0].Field<decimal>("FCXshChg")) + "";
                        }

                        oReqEtaxData.poDocFooter.ALLOWANCE_REASON_CODE = tIsVat == "True" ? "57" : "95";
                        oReqEtaxData.poDocFooter.ALLOWANCE_REASON = tIsVat == "True" ? "ค่าเบ็ดเตล็ด" : "ส่วนลดจากราคาปกติ";
                    }

                    // Type 5 sends the original total and the difference computed by the header
                    // query as LINE_TOTAL_AMOUNT; all other types send the header total FCXshTotal
                    // there instead.
                    if (oDTHD.Rows[0].Field<int>("FNXshDocType") == 5)
                    {
                        // Adds the nullable vatable and non-VAT amounts. If either is null the sum
                        // is null and Convert.ToDecimal gives 0; for example 800 and 0 give "800".
                        decimal nAdjustedInformationAmount = Convert.ToDecimal(oDTHD.Rows[0].Field<decimal?>("FCXshVatable") + oDTHD.Rows[0].Field<decimal?>("FCXshAmtNV"));

                        oReqEtaxData.poDocFooter.ORIGINAL_TOTAL_AMOUNT = oDTHD.Rows[0].Field<decimal?>("FCXGrandORG") == null ? "" : oDTHD.Rows[0].Field<decimal>("FCXGrandORG") + "";
                        oReqEtaxData.poDocFooter.LINE_TOTAL_AMOUNT = oDTHD.Rows[0].Field<decimal?>("FCXGrandDIFF") == null ? "" : oDTHD.Rows[0].Field<decimal>("FCXGrandDIFF") + "";
                        oReqEtaxData.poDocFooter.ADJUSTED_INFORMATION_AMOUNT = nAdjustedInformationAmount + "";
                    }
                    else
                    {
                        oReqEtaxData.poDocFooter.LINE_TOTAL_AMOUNT = oDTHD.Rows[0].Field<decimal?>("FCXshTotal") == null ? "" : oDTHD.Rows[0].Field<decimal>("FCXshTotal") + "";
                    }

                    // These footer totals come straight from this document's header for every
                    // document type.
                    oReqEtaxData.poDocFooter.TAX_BASIS_TOTAL_AMOUNT = oDTHD.Rows[0].Field<decimal?>("FCXshVatable") == null ? "" : oDTHD.Rows[0].Field<decimal>("FCXshVatable") + "";
                    oReqEtaxData.poDocFooter.TAX_TOTAL_AMOUNT = oDTHD.Rows[0].Field<decimal?>("FCXshVat") == null ? "" : oDTHD.Rows[0].Field<decimal>("FCXshVat") + "";
                    oReqEtaxData.poDocFooter.GRAND_TOTAL_AMOUNT = oDTHD.Rows[0].Field<decimal?>("FCXshGrand") == null ? "" : oDTHD.Rows[0].Field<decimal>("FCXshGrand") + "";
                    oReqEtaxData.poDocFooter.GRAND_TEXT = oDTHD.Rows[0].Field<string>("FTXshGndText") == null ? "" : oDTHD.Rows[0].Field<string>("FTXshGndText").ToString();
                    oReqEtaxData.poDocFooter.ROUND_AMOUNT = oDTHD.Rows[0].Field<decimal?>("FCXshRnd") == null ? "" : oDTHD.Rows[0].Field<decimal>("FCXshRnd") + "";

                    oSql.Clear();
                    // Payment rows are read per document and branch; if there are none, paoDocPay
                    // stays unset and the request is still sent.
                    oSql.AppendLine("SELECT FNXrcSeqNo, FTRcvName, FTXrcRefNo1, FCXrcNet FROM TPSTTaxRC WITH(NOLOCK) WHERE FTXshDocNo = '" + tSqlDocNo + "' AND FTBchCode = '" + tSqlBchCode + "'");
                    oDTRC = oDatabase.C_GEToDataQuery(oSql.ToString());
                    new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + string.Format(" SQL Query / {0}.", oSql), cVB.bVB_AlwPrnLog);

                    if (oDTRC != null && oDTRC.Rows.Count > 0)
                    {
                        // One payment entry is built per receipt row, with null sequence, name,
                        // amount or reference turned into empty string.
                        cmlReqDocPay[] poDocPay = new cmlReqDocPay[oDTRC.Rows.Count];

                        for (int nI = 0; nI < oDTRC.Rows.Count; nI++)
                        {
                            poDocPay[nI] = new cmlReqDocPay();
                            poDocPay[nI].PAY_SEQ = oDTRC.Rows[nI].Field<int?>("FNXrcSeqNo") == null ? "" : oDTRC.Rows[nI].Field<int>("FNXrcSeqNo") + "";
                            poDocPay[nI].PAY_NAME = oDTRC.Rows[nI].Field<string>("FTRcvName") == null ? "" : oDTRC.Rows[nI].Field<string>("FTRcvName").ToString();
                            poDocPay[nI].PAY_AMOUNT = oDTRC.Rows[nI].Field<decimal?>("FCXrcNet") == null ? "" : oDTRC.Rows[nI].Field<decimal>("FCXrcNet") + "";
                            poDocPay[nI].PAY_REFERANCE = oDTRC.Rows[nI].Field<string>("FTXrcRefNo1") == null ? "" : oDTRC.Rows[nI].Field<string>("FTXrcRefNo1").ToString();
                        }
                        oReqEtaxData.paoDocPay = poDocPay;
                    }
                    else
                    {
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " oDTRC = null or oDTRC Rows Count = 0.", cVB.bVB_AlwPrnLog);
                    }

                    // The sender uses the properties set earlier together with this request; its
                    // boolean result becomes the method's return value.
                    bRet = oW_ETax.C_PRCbETax(oReqEtaxData);
                }
                else
                {
                    new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " oDTHD = null or oDTHD Rows Count = 0.", cVB.bVB_AlwPrnLog);
                }
            }
            catch (Exception oEx)
            {
                // Any exception while querying or mapping, including a failed Field cast, returns
                // false and is always logged, whatever cVB.bVB_AlwPrnLog says.
                bRet = false;
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
            }
            finally 
            {
                // Releases the tables, database helper, SQL builder and request on every exit,
                // including the early returns inside the try.
                oDTHD = null;
                oDTCmp = null;
                oDTVat = null;
                oDTSum = null;
                oDTRC = null;
                oDatabase = null;
                oSql = null;
                oReqEtaxData = null;
            }
            return bRet;
        }
    }  
}
