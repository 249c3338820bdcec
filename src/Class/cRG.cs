/*
 * Selects the registration server URL by mode, saves it, and stores, validates and checks the
 * expiry of licence data kept as TSysSetting rows. State is shared through static fields of cVB:
 * RG_SETxModeRegister fills the URL and mode fields that RG_SAVxModeRegister writes, and
 * RG_PRCbUpdLicense encrypts the licence period with cVB.tVB_UUID so that RG_CHKbLicExpire and
 * C_PRCtCheckExpirePeriod can decrypt it with the same key. Each write is an
 * insert-if-missing-else-update batch built as text, with values passed through RG_GETtSqlValue.
 * Errors are logged through cLog and become a default return value instead of being rethrown.
 */
using TeldeVan.Models.Webservice.Required.Register;
using TeldeVan.Models.Webservice.Respond.Register;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Holds no state of its own; every method reads or writes static fields of cVB or rows of
    /// TSysSetting, so results depend on what earlier calls left there.
    /// </summary>
    public class cRG
    {
        /// <summary>
        /// Date : 2021-05-06
        /// </summary>
        public static void RG_SETxModeRegister(string ptMode)
        {
            try
            {
                // The match is exact and case-sensitive; any other text, including null, falls to
                // the default branch and selects Production, so a misspelt mode switches to the
                // production server without any error.
                switch (ptMode)
                {
                    case "Developer":
                        cVB.tVB_URLCNPrinonia = "https://dev.license.example:44340/License/API2CN";
                        // The mode label set here is what RG_SAVxModeRegister later writes into
                        // FTSysStaUsrRef next to the URL.
                        cVB.tVB_ModeURL = "Developer";
                        break;
                    case "Leader":
                        cVB.tVB_URLCNPrinonia = "http://203.0.113.10/StoreBackLeadReg/API2CN";
                        cVB.tVB_ModeURL = "Leader";
                        break;
                    default:
                        cVB.tVB_URLCNPrinonia = "https://license.example/License/API2CN";
                        cVB.tVB_ModeURL = "Production";
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRG", "RG_SETxModeRegister : " + oEx.Message);
            }
        }

        /// <summary>
        /// Date : 2021-05-06
        /// </summary>
        public static void RG_SAVxModeRegister()
        {
            StringBuilder oSql = null;
            cDatabase oDatabase = null;
            try
            {
                // Both fields must already be filled, normally by RG_SETxModeRegister; if either
                // is null or empty, nothing is written and nothing is logged.
                if (string.IsNullOrEmpty(cVB.tVB_URLCNPrinonia))
                {
                    return;
                }

                if (string.IsNullOrEmpty(cVB.tVB_ModeURL))
                {
                    return;
                }

                oDatabase = new cDatabase();
                oSql = new StringBuilder();

                oSql.Clear();
                // One batch inserts the tCN_URLCNPrinonia row when it is absent and otherwise
                // updates it; in both branches the URL goes to FTSysStaUsrValue and the mode label
                // to FTSysStaUsrRef.
                oSql.AppendLine("IF NOT EXISTS(SELECT FTSysCode FROM TSysSetting WITH(NOLOCK) WHERE FTSysCode = 'tCN_URLCNPrinonia') BEGIN");
                oSql.AppendLine("	INSERT [dbo].[TSysSetting] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTGmnCode], [FTSysStaAlwEdit], [FTSysStaDataType], [FNSysMaxLength], [FTSysStaDefValue], [FTSysStaDefRef], [FTSysStaUsrValue], [FTSysStaUsrRef], [FDLastUpdOn], [FTLastUpdBy], [FDCreateOn], [FTCreateBy]) ");
                // The insert branch fixes every other column to constant defaults and stamps both
                // the create and the update time with GETDATE().
                oSql.AppendLine("	VALUES (N'tCN_URLCNPrinonia', N'TeldeVan', N'System', N'1', N'MPOS', N'1', N'0', N'20', N'', N'', N'" + RG_GETtSqlValue(cVB.tVB_URLCNPrinonia) + "', N'" + RG_GETtSqlValue(cVB.tVB_ModeURL) + "', GETDATE(), N'System', GETDATE(), N'System')");
                oSql.AppendLine("END"); 
                
                oSql.AppendLine("ELSE BEGIN");
                oSql.AppendLine("  UPDATE TSysSetting ");
                oSql.AppendLine("  SET FTSysStaUsrValue = '" + RG_GETtSqlValue(cVB.tVB_URLCNPrinonia) + "' ");
                oSql.AppendLine("  ,  FTSysStaUsrRef = '" + RG_GETtSqlValue(cVB.tVB_ModeURL) + "' ");
                oSql.AppendLine("  WHERE FTSysCode = 'tCN_URLCNPrinonia' ");
                oSql.AppendLine("END");
                              
                // No result is read back, so the caller cannot tell whether the save took effect;
                // failures only reach the log.
                oDatabase.C_SETxDataQuery(oSql.ToString(), 60);

                return; 
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRG", "RG_SAVxModeRegister : " + oEx.Message);
            }
            finally
            {
                oSql = null;
                oDatabase = null;
            }
        }

        /// <summary>
        /// Date : 2021-05-09
        /// Description : ตรวจสอบค่า License Convenience Store
        /// </summary>
        public static bool RG_PRCbCheckLicense(string ptUUID, string ptLicPos)
        {
            bool bRet = false;
            try
            {
                // Decrypts the stored licence using the device UUID as the key (128, 128, CBC,
                // PKCS7); the licence is valid only when the plaintext equals that same UUID. A
                // licence made for another device either decrypts to different text or throws, and
                // both give false.
                string tEnc = new cEncryptDecrypt("1").C_CALtDecrypt(ptLicPos, ptUUID, 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                if (tEnc == ptUUID)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception oEx)
            {
                // Decrypt failures such as bad padding or malformed input end here and leave bRet
                // false.
                new cLog().C_WRTxLog("cRG", "RG_PRCbCheckLicense : " + oEx.Message);
            }
            return bRet;
        }

        /// <summary>
        /// Date			: 2021-05-07
        /// Functionality (EN)	: Save license data
        /// Parameters		: Activate result
        /// Return			: Status
        /// Return Type		: bool
        /// </summary>
        public static bool RG_PRCbUpdLicense(cmlResActivate poActivate)
        {
            // One database object and one SQL builder are reused for all three statements below,
            // and the builder is cleared before each statement.
            cDatabase oDatabase = new cDatabase();

            StringBuilder oSql = new StringBuilder();
            string tEnc = "";
            bool bStatus = false;
            try
            {
                oSql.Clear();
                // Upserts the tCN_LicensePos row with the licence string from the activation
                // result.
                oSql.AppendLine("IF NOT EXISTS(SELECT FTSysCode FROM TSysSetting WITH(NOLOCK) WHERE FTSysCode = 'tCN_LicensePos') BEGIN");
                oSql.AppendLine("	INSERT [dbo].[TSysSetting] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTGmnCode], [FTSysStaAlwEdit], [FTSysStaDataType], [FNSysMaxLength], [FTSysStaDefValue], [FTSysStaDefRef], [FTSysStaUsrValue], [FTSysStaUsrRef], [FDLastUpdOn], [FTLastUpdBy], [FDCreateOn], [FTCreateBy]) ");
                oSql.AppendLine("	VALUES (N'tCN_LicensePos', N'TeldeVan', N'System', N'1', N'MPOS', N'1', N'0', N'20', N'', N'', N'" + RG_GETtSqlValue(poActivate.rtLicensePos) + "', N'', GETDATE(), N'System', GETDATE(), N'System')");
                oSql.AppendLine("END");

                oSql.AppendLine("ELSE BEGIN");
                oSql.AppendLine("   UPDATE TSysSetting");
                // The update branch also refreshes FDLastUpdOn, which the mode-register update
                // does not.
                oSql.AppendLine("   SET FTSysStaUsrValue = '" + RG_GETtSqlValue(poActivate.rtLicensePos) + "'");
                oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("   WHERE FTSysCode = 'tCN_LicensePos'");
                oSql.AppendLine("END");

                // Any positive affected-row count from either upsert sets bStatus, and nothing
                // resets it to false, so the method reports success if at least one of the two
                // writes touched a row.
                if (oDatabase.C_SETnDataQuery(oSql.ToString(), 60) > 0)
                {
                    bStatus = true;
                }

                // Packs the period as "start;finish" in yyyy-MM-dd form; RG_CHKbLicExpire and
                // C_PRCtCheckExpirePeriod split on ';' and expect exactly this order.
                tEnc = poActivate.rdLicStart.ToString("yyyy-MM-dd") + ";" + poActivate.rdLicFinish.ToString("yyyy-MM-dd");
                
                // Encrypted with cVB.tVB_UUID, so every reader of tCN_LicExpire must decrypt with
                // that same UUID.
                tEnc = new cEncryptDecrypt("1").C_CALtEncrypt(tEnc, cVB.tVB_UUID, 128, 128, CipherMode.CBC, PaddingMode.PKCS7);

                oSql.Clear();
                oSql.AppendLine("IF NOT EXISTS(SELECT FTSysCode FROM TSysSetting WITH(NOLOCK) WHERE FTSysCode = 'tCN_LicExpire') BEGIN");
                oSql.AppendLine("	INSERT [dbo].[TSysSetting] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTGmnCode], [FTSysStaAlwEdit], [FTSysStaDataType], [FNSysMaxLength], [FTSysStaDefValue], [FTSysStaDefRef], [FTSysStaUsrValue], [FTSysStaUsrRef], [FDLastUpdOn], [FTLastUpdBy], [FDCreateOn], [FTCreateBy]) ");
                oSql.AppendLine("	VALUES (N'tCN_LicExpire', N'TeldeVan', N'System', N'1', N'MPOS', N'1', N'0', N'20', N'', N'', N'" + RG_GETtSqlValue(tEnc) + "', N'', GETDATE(), N'System', GETDATE(), N'System')");
                oSql.AppendLine("END");

                oSql.AppendLine("ELSE BEGIN");
                oSql.AppendLine("   UPDATE TSysSetting");
                oSql.AppendLine("   SET FTSysStaUsrValue = '" + RG_GETtSqlValue(tEnc) + "'");
                oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("   WHERE FTSysCode = 'tCN_LicExpire'");
                oSql.AppendLine("END");

                if (oDatabase.C_SETnDataQuery(oSql.ToString(), 60) > 0)
                {
                    bStatus = true;
                }

                // Sets the in-memory expiry flag from the unencrypted dates and compares full
                // DateTime values, including the time. For example, a finish value at midnight
                // compared with 10:00 on that same day gives finish < now, so the flag becomes
                // true; RG_CHKbLicExpire compares dates only.
                if (Convert.ToDateTime(poActivate.rdLicStart) <= Convert.ToDateTime(DateTime.Now) && Convert.ToDateTime(poActivate.rdLicFinish) >= Convert.ToDateTime(DateTime.Now))
                {
                    cVB.bVB_LicExpire = false;
                }
                else
                {
                    cVB.bVB_LicExpire = true;
                }

                //ใช้ Upd PosCode แทน ไม่ต้องดึงออกมา
                oSql.Clear();
                // Only updates an existing tPS_PosNo row; if there is no such row, nothing is
                // inserted, and the outcome never affects bStatus.
                oSql.AppendLine("   UPDATE TSysSetting");
                oSql.AppendLine("   SET FTSysStaUsrValue = '" + RG_GETtSqlValue(poActivate.rtPosCode) + "'");
                oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("   WHERE FTSysCode = 'tPS_PosNo'");
                oDatabase.C_SETxDataQuery(oSql.ToString(), 60);

                // cVB.bVB_LicensePos is only ever raised here, never cleared, so a failed save
                // leaves its previous value in place.
                if (bStatus)
                {
                    cVB.bVB_LicensePos = true;
                }
            }
            catch (Exception oEx)
            {
                // An exception part-way through keeps whatever bStatus the earlier steps set, so a
                // true return does not prove that the later writes ran.
                new cLog().C_WRTxLog("cRG", "RG_PRCbUpdLicense : " + oEx.Message);
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
            return bStatus;
        }

        /// <summary>
        /// Date : 2021-05-09
        /// Description : Update Cst Key
        /// </summary>
        public static bool RG_PRCbUpdCstKey(string ptCstKey)
        {
            cDatabase oDatabase = new cDatabase();

            StringBuilder oSql = new StringBuilder();
            bool bStatus = false;
            try
            {
                oSql.Clear();
                // Uses the same upsert pattern as the licence rows, keyed on tCN_CstKey.
                oSql.AppendLine("IF NOT EXISTS(SELECT FTSysCode FROM TSysSetting WITH(NOLOCK) WHERE FTSysCode = 'tCN_CstKey') BEGIN");
                oSql.AppendLine("	INSERT [dbo].[TSysSetting] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTGmnCode], [FTSysStaAlwEdit], [FTSysStaDataType], [FNSysMaxLength], [FTSysStaDefValue], [FTSysStaDefRef], [FTSysStaUsrValue], [FTSysStaUsrRef], [FDLastUpdOn], [FTLastUpdBy], [FDCreateOn], [FTCreateBy]) ");
                oSql.AppendLine("	VALUES (N'tCN_CstKey', N'TeldeVan', N'System', N'1', N'MPOS', N'1', N'0', N'20', N'', N'', N'" + RG_GETtSqlValue(ptCstKey) + "', N'', GETDATE(), N'System', GETDATE(), N'System')");
                oSql.AppendLine("END");

                oSql.AppendLine("ELSE BEGIN");
                oSql.AppendLine("   UPDATE TSysSetting");
                oSql.AppendLine("   SET FTSysStaUsrValue = '" + RG_GETtSqlValue(ptCstKey) + "'");
                oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("   WHERE FTSysCode = 'tCN_CstKey'");
                oSql.AppendLine("END");

                // cVB.tVB_CstKey is changed only when the write touched a row, which keeps memory
                // and database in step.
                bStatus = oDatabase.C_SETnDataQuery(oSql.ToString(), 60) > 0;
                if (bStatus)
                {
                    cVB.tVB_CstKey = ptCstKey;
                }                
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRG", "RG_PRCbUpdCstKey : " + oEx.Message);
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
            return bStatus;
        }

        /// <summary>
        /// Date : 2021-06-29
        /// Description : Check License Expire
        /// </summary>
        public static bool RG_CHKbLicExpire(string ptLicExpire)
        {
            // Starts as true, so a null or empty value, or any decrypt or parse failure, is
            // treated as expired.
            bool bRet = true;
            try
            {
                if (!string.IsNullOrEmpty(ptLicExpire))
                {
                    string[] aDateArr;
                    // Decrypts with cVB.tVB_UUID, the key RG_PRCbUpdLicense used, and expects
                    // "start;finish"; fewer than two parts throws, the exception is caught, and
                    // the method returns true.
                    string tEnc = new cEncryptDecrypt("1").C_CALtDecrypt(ptLicExpire, cVB.tVB_UUID, 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                    aDateArr = tEnc.Split(';');
                    // Compares whole days, inclusive at both ends: on the start day and on the
                    // finish day the licence is still active (false), and from the day after the
                    // finish it returns true.
                    if (Convert.ToDateTime(aDateArr[0]).Date <= Convert.ToDateTime(DateTime.Now).Date && Convert.ToDateTime(aDateArr[1]).Date >= Convert.ToDateTime(DateTime.Now).Date)
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRG", "RG_CHKbLicExpire : " + oEx.Message);
            }
            return bRet;
        }

        /// <summary>
        /// Date : 2022-07-28
        /// Description : Check License Is Active
        /// </summary>
        public static bool RG_CHKbLicActive(string ptCstKey)
        {
            try
            {
                // With no master API configured, the check is skipped and the licence counts as
                // active.
                if (string.IsNullOrEmpty(cVB.tVB_API2PSMaster))
                {
                    return true;
                }

                cClientService oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oHttpResponse = oClientService.C_GEToInvoke(cVB.tVB_API2PSMaster + "/License/CheckActive?ptCstKey=" + ptCstKey);
                if (oHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    var oRes = JsonConvert.DeserializeObject<Models.Webservice.Respond.Base.cmlResBase>(oHttpResponse.Content.ReadAsStringAsync().Result);
                    // A 200 reply whose body deserialises to null or whose rtCode is not 1 is the
                    // only path that returns false; a non-numeric rtCode makes Convert.ToInt32
                    // throw, which is caught and yields true.
                    if (oRes != null && Convert.ToInt32(oRes.rtCode) == 1)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRG", "RG_CHKbLicActive : " + oEx.Message);
            }
            // Non-200 statuses and exceptions also end here, so network trouble never marks the
            // licence inactive.
            return true;
        }

        /// <summary>
        /// Date : 2022-08-20
        /// Description : Check Expire Period
        /// </summary>
        /// <returns></returns>
        public static string C_PRCtCheckExpirePeriod()
        {
            cDatabase oDB = new cDatabase();
            StringBuilder poSql = new StringBuilder();
            DataTable poDat = new DataTable();
            int nPeriod = 0;
            string tRet = "";
            try
            {
                poSql.Clear();
                // Reads the warning window, in days, from nVB_NotiTimeExp; without a row the
                // method returns an empty string.
                poSql.AppendLine("SELECT FTSysStaUsrValue FROM TsysConfig WHERE FTSysCode = 'nVB_NotiTimeExp'");

                poDat = oDB.C_GEToDataQuery(poSql.ToString());
                if (poDat.Rows.Count > 0)
                {
                    nPeriod = Convert.ToInt32(poDat.Rows[0].Field<string>("FTSysStaUsrValue")); // Get Day setttings from Database
                    // Decrypts cVB.tVB_LicExpire with cVB.tVB_UUID and keeps the second part, the
                    // finish date, so that field must hold text in the format RG_PRCbUpdLicense
                    // writes.
                    string[] DateArr = new cEncryptDecrypt("1").C_CALtDecrypt(cVB.tVB_LicExpire, cVB.tVB_UUID, 
                        128, 128, CipherMode.CBC, PaddingMode.PKCS7).Split(';');
                    // Expiry is taken as the last second of the finish day.
                    DateTime dtPeriod = Convert.ToDateTime(DateArr[1] + " 23:59:59");
                    DateTime dtCheck = Convert.ToDateTime(dtPeriod.AddDays(nPeriod * -1)); // Get check date from Day Period ( ex. 30(Day) * -1 [If 30 days Expire don't need to display messages]
                    DateTime dtNow = Convert.ToDateTime(DateTime.Now);
                    // Example: with nPeriod 30, dtCheck falls 30 days before the finish day; from
                    // that day on the warning string is built, and earlier days only log. After
                    // expiry the condition still holds, and the day count below becomes negative.
                    if (dtNow.Date >= dtCheck.Date)
                    {
                        // TimeSpan.Days truncates toward zero: 10 days and 11 hours left gives 10,
                        // and 5 hours left gives 0. The result reads "10;" followed by the expiry
                        // moment in dd/MM/yyyy HH:mm:ss.
                        int ntDisplay = dtPeriod.Subtract(dtNow).Days;
                        tRet = ntDisplay.ToString() + ";" + dtPeriod.ToString("dd/MM/yyyy HH:mm:ss");
                        new cLog().C_WRTxLog("cRG", "C_PRCxCheckExpirePeriod : แจ้งเตือนวันที่หมดอายุ เหลือ " + ntDisplay.ToString() + " วัน");
                        new cLog().C_WRTxLog("cRG", "C_PRCxCheckExpirePeriod : หมดอายุวันที่ " + dtPeriod.ToString());
                    }
                    else
                    {
                        new cLog().C_WRTxLog("cRG", "C_PRCxCheckExpirePeriod : ไม่แจ้งเตือน");
                        new cLog().C_WRTxLog("cRG", "C_PRCxCheckExpirePeriod : หมดอายุวันที่ " + dtPeriod.ToString());
                    }
                }
                else
                {
                    new cLog().C_WRTxLog("cRG", "C_PRCxCheckExpirePeriod : ไม่พบข้อมูล Config");
                }
            }
            catch (Exception oEx)
            {
                // A non-numeric setting or a decrypt failure ends here and returns an empty
                // string, which looks the same as no warning.
                new cLog().C_WRTxLog("cRG", "C_PRCxCheckExpirePeriod : " + oEx.Message);
            }
            return tRet;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside the quoted SQL literals built
        /// above; for example, it's becomes it''s, and null becomes an empty string.
        /// </summary>
        private static string RG_GETtSqlValue(string ptValue)
        {
            return ptValue == null ? "" : ptValue.Replace("'", "''");
        }
    }
}
