/*
 * Downloads media files to local folders and turns web-service response lists for customers, their
 * language rows, cards, contacts, credit, RFID, points, tax addresses and customer groups into
 * temp-table model lists for bulk insertion into the database. For customer groups it runs the
 * whole sync: it prepares the temp tables, bulk copies both lists in one transaction on the shared
 * cVB.oVB_ConnDB connection, stores the newest update time in cVB.dVB_MaxDateDwn, and then
 * replaces the matching master rows from the temp tables. The order of these steps matters because
 * each step reads what the previous one wrote. Failures are logged through cLog and turned into an
 * empty path, an empty list or false rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.AdMsg;
using TeldeVan.Models.Webservice.Respond.Customer;
using TeldeVan.Models.Webservice.Respond.CustomerGroup;
using TeldeVan.Models.Webservice.Respond.TaxAddress;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        #region Media

        /// <summary>
        /// ใช้สำหรับดาวน์โหลดไฟล์ Media เสร็จแล้ว Return path ไฟล์กลับมา
        /// </summary>
        /// <param name="poMedia"></param>
        /// <returns></returns>
        private String C_DWNtMediaFile(cmlTCNMMediaObj poMedia) {
            // tPath stays empty unless a download completes, so callers get an empty string when
            // the media path is missing or when parsing or downloading fails.
            String tPath = "";
            String tFilename = "";
            String tLocalPath = "";
            try {

                // A null or empty media path returns at once, before any WebClient or folder is
                // touched.
                if (String.IsNullOrEmpty(poMedia.rtMedPath)){
                    return tPath;
                }

                // Media belonging to the TCNMAdMsg table is saved under AdaMedia\Advertise and all
                // other media under AdaMedia\Others. Apart from the folder, the two branches do
                // the same work.
                if (poMedia.rtMedTable == "TCNMAdMsg"){
                    //AdMsg จะโหลดรูปมา เพราะฝั่งเรรียกใช้จะเรียกแต่ path
                    using (WebClient oWebClient = new WebClient()) {
                        // A string that cannot be parsed as a URI throws here; the catch below
                        // logs it and the method returns an empty path.
                        Uri oURI = new Uri(poMedia.rtMedPath);
                        if (oURI.IsAbsoluteUri){
                            tFilename = (System.IO.Path.GetFileName(oURI.LocalPath)); //อ่านค่า Filename จาก URL
                            // GetParent moves one level above the executable's folder. For
                            // example, a StartupPath of C:\App\bin gives
                            // C:\App\AdaMedia\Advertise.
                            tLocalPath = System.IO.Directory.GetParent(Application.StartupPath) + @"\AdaMedia\Advertise"; //อ่านค่า Local Path ที่จะบันทึก
                            if (!System.IO.Directory.Exists(tLocalPath))
                            {
                                // CreateDirectory also creates the AdaMedia parent if it is
                                // missing, so the first download on a new machine does not fail.
                                System.IO.Directory.CreateDirectory(tLocalPath);
                            }
                            // The local file name is the URL's file name alone, so two URLs ending
                            // in the same name are written to the same local file.
                            oWebClient.DownloadFile(poMedia.rtMedPath, tLocalPath + @"\" + tFilename);
                            // The path is set only after DownloadFile returns, so an exception
                            // during the download leaves the returned value empty.
                            tPath = tLocalPath + @"\" + tFilename;
                        }
                    }
                } else {
                    using (WebClient oWebClient = new WebClient()) {
                        Uri oURI = new Uri(poMedia.rtMedPath);
                        if (oURI.IsAbsoluteUri) {
                            tFilename = System.IO.Path.GetFileName(oURI.LocalPath); //อ่านค่า Filename จาก URL
                            // Same folder rule as the advertisement branch, but the files go to
                            // the Others folder beside Advertise.
                            tLocalPath = System.IO.Directory.GetParent(Application.StartupPath) + @"\AdaMedia\Others"; //อ่านค่า Local Path ที่จะบันทึก
                            if (!System.IO.Directory.Exists(tLocalPath))
                            {
                                System.IO.Directory.CreateDirectory(tLocalPath);
                            }
                            oWebClient.DownloadFile(poMedia.rtMedPath, tLocalPath + @"\" + tFilename);
                            tPath = tLocalPath + @"\" + tFilename;
                        }
                    }
                }
            } catch (Exception oEx) {
                // All failures from parsing, folder creation or download end up here and are
                // reported under the method's name.
                new cLog().C_WRTxLog("cSyncData", "C_DWNtMediaFile : " + oEx.Message, true);
            }
            return tPath;

        }
        #endregion
        #region Customer

        /// <summary>
        /// ใช้สำหรับแปลงข้อมูล Object ให้เป็น List เพื่อใช้ Bulk เข้า Database
        /// </summary>
        /// <param name="paoResCst"></param>
        /// <returns></returns>
        private List<cmlTCNMCstTmp> C_PRCaListCst(List<cmlResInfoCst> paoResCst) {
            // The result starts as an empty list, so a failed conversion returns no rows instead
            // of null. For example, a null input list makes Select throw, and the caller still
            // gets a list it can count.
            List<cmlTCNMCstTmp> aoResult = new List<cmlTCNMCstTmp>();
            try {
                // Each response field is copied one to one from an rt/rd/rn/rc name to the
                // matching FT/FD/FN/FC column name of the customer temp model. ToList runs the
                // projection right away, so any exception is raised inside this try rather than
                // later in the caller.
                aoResult = paoResCst.Select(oItem => new cmlTCNMCstTmp {
                    FDCstDob = oItem.rdCstDob,
                    FTAgnCode = oItem.rtAgnCode,
                    FTCgpCode = oItem.rtCgpCode,
                    FTClvCode = oItem.rtClvCode,
                    FTCstBchCode = oItem.rtCstBchCode,
                    FTCstBchHQ = oItem.rtCstBchHQ,
                    FTCstBusiness = oItem.rtCstBusiness,
                    FTCstCardID = oItem.rtCstCardID,
                    FTCstCode = oItem.rtCstCode,
                    FTCstDiscRet = oItem.rtCstDiscRet,
                    FTCstDiscWhs = oItem.rtCstDiscWhs,
                    FTCstEmail = oItem.rtCstEmail,
                    FTCstFax = oItem.rtCstFax,
                    FTCstSex = oItem.rtCstSex,
                    FTCstStaActive = oItem.rtCstStaActive,
                    FTCstTel = oItem.rtCstTel,
                    FTCtyCode = oItem.rtCtyCode,
                    FTOcpCode = oItem.rtOcpCode,
                    FTPmgCode = oItem.rtPmgCode,
                    FTPplCodenNet = oItem.rtPplCodenNet,
                    FTPplCodeRet = oItem.rtPplCodeRet,
                    FTPplCodeWhs = oItem.rtPplCodeWhs,
                    FTSpnCode = oItem.rtSpnCode,
                    FTUsrCode = oItem.rtUsrCode,
                    FTCstTaxNo = oItem.rtCstTaxNo,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy

                }).ToList();

            } catch (Exception oEx) {
                // A conversion error is logged, and the empty list created above is what gets
                // returned.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCst : " + oEx.Message, true);
            } finally {
                paoResCst = null;
            }

            return aoResult;
        }
        /// <summary>
        /// ใช้สำหรับแปลงข้อมูล Object ให้เป็น List เพื่อใช้ Bulk เข้า Database
        /// </summary>
        /// <param name="paoResCstLng"></param>
        /// <returns></returns>
        private List<cmlTCNMCstTmp_L> C_PRCaListCstLng(List<cmlResInfoCstLng> paoResCstLng) {
            List<cmlTCNMCstTmp_L> aoResult = new List<cmlTCNMCstTmp_L>();
            try {
                // Language rows carry the language ID together with the customer code, so one
                // customer can produce several rows here, one for each language sent.
                aoResult = paoResCstLng.Select(oItem => new cmlTCNMCstTmp_L {
                   FNLngID = oItem.rnLngID,
                   FTCstCode = oItem.rtCstCode,
                   FTCstName = oItem.rtCstName,
                   FTCstNameOth = oItem.rtCstNameOth,
                   FTCstRmk = oItem.rtCstRmk
                }).ToList();

            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstLng : " + oEx.Message, true);
            } finally {
                paoResCstLng = null;
            }

            return aoResult;
        }
        /// <summary>
        /// ใช้สำหรับแปลงข้อมูล Object ให้เป็น List เพื่อใช้ Bulk เข้า Database
        /// </summary>
        /// <param name="paoResCstCard"></param>
        /// <returns></returns>
        private List<cmlTCNMCstCardTmp> C_PRCaListCstCard(List<cmlResInfoCstCard> paoResCstCard) {
            List<cmlTCNMCstCardTmp> aoResult = new List<cmlTCNMCstCardTmp>();
            try {
                // Card rows copy the apply, issue and expire dates as they come; no date is
                // checked or converted here.
                aoResult = paoResCstCard.Select(oItem => new cmlTCNMCstCardTmp {
                    FDCstApply = oItem.rdCstApply,
                    FDCstCrdExpire = oItem.rdCstCrdExpire,
                    FDCstCrdIssue = oItem.rdCstCrdIssue,
                    FTBchCode = oItem.rtBchCode,
                    FTCstCode = oItem.rtCstCode,
                    FTCstCrdNo = oItem.rtCstCrdNo,
                    FTCstStaAge = oItem.rtCstStaAge
                }).ToList();

            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstCard : " + oEx.Message, true);
            } finally {
                paoResCstCard = null;
            }

            return aoResult;
        }
        /// <summary>
        /// ใช้สำหรับแปลงข้อมูล Object ให้เป็น List เพื่อใช้ Bulk เข้า Database
        /// </summary>
        /// <param name="paoResCstContactLng"></param>
        /// <returns></returns>
        private List<cmlTCNMCstContactTmp_L> C_PRCaListCstContactLng(List<cmlResInfoCstContactLng> paoResCstContactLng) {
            List<cmlTCNMCstContactTmp_L> aoResult = new List<cmlTCNMCstContactTmp_L>();
            try {
                // Contact rows keep the contact sequence number FNCtrSeq, so several contacts of
                // the same customer and language stay as separate rows.
                aoResult = paoResCstContactLng.Select(oItem => new cmlTCNMCstContactTmp_L {
                    FNLngID = oItem.rnLngID,
                    FTCstCode = oItem.rtCstCode,
                    FNCtrSeq = oItem.rnCtrSeq,
                    FTCtrEmail = oItem.rtCtrEmail,
                    FTCtrFax = oItem.rtCtrFax,
                    FTCtrName = oItem.rtCtrName,
                    FTCtrRmk = oItem.rtCtrRmk,
                    FTCtrTel = oItem.rtCtrTel,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();

            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstContactLng : " + oEx.Message, true);
            } finally {
                paoResCstContactLng = null;
            }

            return aoResult;
        }
        /// <summary>
        /// ใช้สำหรับแปลงข้อมูล Object ให้เป็น List เพื่อใช้ Bulk เข้า Database
        /// </summary>
        /// <param name="paoResCstCredit"></param>
        /// <returns></returns>
        private List<cmlTCNMCstCreditTmp> C_PRCaListCstCredit(List<cmlResInfoCstCredit> paoResCstCredit) {
            List<cmlTCNMCstCreditTmp> aoResult = new List<cmlTCNMCstCreditTmp>();
            try {
                // Credit rows copy the credit limit and terms, plus a separate allow-order flag
                // for each weekday from Monday to Sunday. Each flag is passed through without
                // interpretation.
                aoResult = paoResCstCredit.Select(oItem => new cmlTCNMCstCreditTmp {
                    FCCstCrLimit = oItem.rcCstCrLimit,
                    FDCstLastCta = oItem.rdCstLastCta,
                    FDCstLastPay = oItem.rdCstLastPay,
                    FNCstCrTerm = oItem.rnCstCrTerm,
                    FNCstViaTime = oItem.rnCstViaTime,
                    FTCstBillRmk = oItem.rtCstBillRmk,
                    FTCstCode = oItem.rtCstCode,
                    FTCstPayRmk = oItem.rtCstPayRmk,
                    FTCstStaAlwOrdFri = oItem.rtCstStaAlwOrdFri,
                    FTCstStaAlwOrdMon = oItem.rtCstStaAlwOrdMon,
                    FTCstStaAlwOrdSat = oItem.rtCstStaAlwOrdSat,
                    FTCstStaAlwOrdSun = oItem.rtCstStaAlwOrdSun,
                    FTCstStaAlwOrdThu = oItem.rtCstStaAlwOrdThu,
                    FTCstStaAlwOrdTue = oItem.rtCstStaAlwOrdTue,
                    FTCstStaAlwOrdWed = oItem.rtCstStaAlwOrdWed,
                    FTCstStaApv = oItem.rtCstStaApv,
                    FTCstTspPaid = oItem.rtCstTspPaid,
                    FTCstViaRmk = oItem.rtCstViaRmk,
                    FTViaCode = oItem.rtViaCode

                }).ToList();

            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstCredit : " + oEx.Message, true);
            } finally {
                paoResCstCredit = null;
            }

            return aoResult;
        }
        /// <summary>
        /// ใช้สำหรับแปลงข้อมูล Object ให้เป็น List เพื่อใช้ Bulk เข้า Database
        /// </summary>
        /// <param name="paoResCsRFIDtLng"></param>
        /// <returns></returns>
        private List<cmlTCNMCstRFIDTmp_L> C_PRCaListCstRFIDLng(List<cmlResInfoCstRFIDLng> paoResCsRFIDtLng) {
            List<cmlTCNMCstRFIDTmp_L> aoResult = new List<cmlTCNMCstRFIDTmp_L>();
            try {
                // RFID language rows copy only the language ID, customer code, RFID name and ID;
                // no other field of the response is carried over.
                aoResult = paoResCsRFIDtLng.Select(oItem => new cmlTCNMCstRFIDTmp_L {
                    FNLngID = oItem.rnLngID,
                    FTCstCode = oItem.rtCstCode,
                    FTCrfName = oItem.rtCrfName,
                    FTCstID = oItem.rtCstID,

                }).ToList();

            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstRFIDLng : " + oEx.Message, true);
            } finally {
                paoResCsRFIDtLng = null;
            }

            return aoResult;
        }
        /// <summary>
        /// ใช้สำหรับแปลงข้อมูล Object ให้เป็น List เพื่อใช้ Bulk เข้า Database
        /// </summary>
        /// <param name="paoResCstPoint"></param>
        /// <returns></returns>
        private List<cmlTCNTCstPoint> C_PRCaListCstPoint(List<cmlResInfoCstPoint> paoResCstPoint) {
            List<cmlTCNTCstPoint> aoResult = new List<cmlTCNTCstPoint>();
            try {
                // Unlike the other converters, the points list builds cmlTCNTCstPoint objects
                // rather than a Tmp model type, while still copying field by field.
                aoResult = paoResCstPoint.Select(oItem => new cmlTCNTCstPoint {
                    FCPntBillAmt = oItem.rcPntBillAmt,
                    FCPntOptBuyAmt = oItem.rcPntOptBuyAmt,
                    FCPntOptGetAmt = oItem.rcPntOptGetAmt,
                    FDPntDate = oItem.rdPntDate,
                    FDPntSplExpired = oItem.rdPntSplExpired,
                    FDPntSplStart = oItem.rdPntSplStart,
                    FNPntB4Bill = oItem.rnPntB4Bill,
                    FNPntBillQty = oItem.rnPntBillQty,
                    FTBchCode = oItem.rtBchCode,
                    FTCptJDate = oItem.rtCptJDate,
                    FTCptTime = oItem.rtCptTime,
                    FTCstCode = oItem.rtCstCode,
                    FTPntCardType = oItem.rtPntCardType,
                    FTPntExpired = oItem.rtPntExpired,
                    FTPntRefDoc = oItem.rtPntRefDoc,
                    FTPntStaExpired = oItem.rtPntStaExpired,
                    FTPntStaPrcDoc = oItem.rtPntStaPrcDoc,
                    FTSplCode = oItem.rtSplCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();

            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstPoint : " + oEx.Message, true);
            } finally {
                paoResCstPoint = null;
            }

            return aoResult;
        }


        #endregion
        #region Tax Address

        /// <summary>
        /// ใช้สำหรับแปลงข้อมูล Object ให้เป็น List เพื่อใช้ Bulk เข้า Database
        /// </summary>
        /// <param name="paoResTaxAddr"></param>
        /// <returns></returns>
        private List<cmlTCNMTaxAddressTmp_L> C_PRCaListTaxAddr(List<cmlResInfoTaxAddr> paoResTaxAddr) {
            List<cmlTCNMTaxAddressTmp_L> aoResult = new List<cmlTCNMTaxAddressTmp_L>();
            try {
                // Tax-address rows copy both the version-1 fields (number, soi, road, district and
                // so on) and the version-2 free-text lines regardless of FTAddVersion. Choosing
                // which set applies is left to whoever reads the rows.
                aoResult = paoResTaxAddr.Select(oItem => new cmlTCNMTaxAddressTmp_L {
                    FTAgnCode = oItem.rtAgnCode,
                    FTAddTaxNo = oItem.rtAddTaxNo,
                    FNLngID = oItem.rnLngID,
                    FTCstCode = oItem.rtCstCode,
                    FTAddName = oItem.rtAddName,
                    FTAddRmk = oItem.rtAddRmk,
                    FTAddCountry = oItem.rtAddCountry,
                    FTAreCode = oItem.rtAreCode,
                    FTZneCode = oItem.rtZneCode,
                    FTAddVersion = oItem.rtAddVersion,
                    FTAddV1No = oItem.rtAddV1No,
                    FTAddV1Soi = oItem.rtAddV1Soi,
                    FTAddV1Village = oItem.rtAddV1Village,
                    FTAddV1Road = oItem.rtAddV1Road,
                    FTAddV1SubDist = oItem.rtAddV1SubDist,
                    FTAddV1DstCode = oItem.rtAddV1DstCode,
                    FTAddV1PvnCode = oItem.rtAddV1PvnCode,
                    FTAddV1PostCode = oItem.rtAddV1PostCode,
                    FTAddV2Desc1 = oItem.rtAddV2Desc1,
                    FTAddV2Desc2 = oItem.rtAddV2Desc2,
                    FTAddWebsite = oItem.rtAddWebsite,
                    FTAddLongitude = oItem.rtAddLongitude,
                    FTAddLatitude = oItem.rtAddLatitude,
                    FTAddStaBusiness = oItem.rtAddStaBusiness,
                    FTAddStaHQ = oItem.rtAddStaHQ,
                    FTAddStaBchCode = oItem.rtAddStaBchCode,
                    FTAddTel = oItem.rtAddTel,
                    FTAddFax = oItem.rtAddFax,
                    FTAddRefNo = oItem.rtAddRefNo,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();

            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListTaxAddr : " + oEx.Message, true);
            } finally {
                paoResTaxAddr = null;
            }

            return aoResult;
        }

        #endregion
        #region CustomerGroup

        /// <summary>
        /// ใช้สำหรับการดาวน์โหลดข้อมูล Customer Group แล้ว Bulk เข้า DB
        /// </summary>
        /// <param name="poCstGroup"></param>
        /// <returns></returns>
        private Boolean C_DWNbCstGroup(cmlResItemOfcmlResCstGrpDwn poCstGroup) {
            StringBuilder oSql;
            SqlTransaction oTnx = null;
            cDataReaderAdapter<cmlTCNMCstGrpTmp> oCstGrpDataAdapter;
            cDataReaderAdapter<cmlTCNMCstGrpTmp_L> oCstGrpLngDataAdapter;

            // bState is never set to true, so every early exit through it reports failure; success
            // comes only from the replace query's own result.
            Boolean bState = false;
            try {
                //ตรวจสอบ Column ใน Table ชั่วคราว
                #region Cheak Temp Table Column
                oSql = new StringBuilder();
                // If the temp table is missing, SELECT TOP 0 * INTO creates an empty copy of
                // TCNMCstGrp with the same columns in the same order.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstGrpTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstGrpTmp FROM TCNMCstGrp with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only the column counts are compared. For example, if the master table gains one
                // column, the counts differ and the temp table is dropped and rebuilt from the
                // master; a renamed column with an unchanged count is not detected.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstGrpTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstGrp' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstGrpTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstGrpTmp FROM TCNMCstGrp with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncating on every run leaves only this download's rows in the temp table,
                // which matters because the replace step below copies every temp row into the
                // master.
                oSql.AppendLine("TRUNCATE TABLE TCNMCstGrpTmp");
                oSql.AppendLine("");
                // The language table TCNMCstGrp_L gets the same create, rebuild and truncate
                // handling through its own temp table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstGrpTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMCstGrpTmp_L FROM TCNMCstGrp_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstGrpTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstGrp_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMCstGrpTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMCstGrpTmp_L FROM TCNMCstGrp_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMCstGrpTmp_L");
                oSql.AppendLine("");
                // The table preparation runs as its own query before the transaction begins, so it
                // is not undone if a bulk copy below rolls back.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                #endregion

                // If conversion fails, this list is empty and the bulk copy writes nothing, but
                // the sync still goes on to commit and replace.
                List<cmlTCNMCstGrpTmp> aoCstGrp = C_PRCaListCstGroup(poCstGroup.roItem.raCstGrp);
                // Both bulk copies join this one transaction on the shared connection, so either
                // both temp tables are loaded or neither is.
                oTnx = cVB.oVB_ConnDB.BeginTransaction();

                /* Bulk TCNMCstGrp */
                oCstGrpDataAdapter = new cDataReaderAdapter<cmlTCNMCstGrpTmp>(aoCstGrp);
                // A SqlBulkCopy given an external transaction must use the same connection that
                // started that transaction, which is why cVB.oVB_ConnDB is passed again.
                using (SqlBulkCopy oBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx)) {
                    // Every adapter column is mapped to a destination column of the same name, so
                    // model property names must match the temp table's column names exactly, or
                    // the write fails.
                    foreach (string tColName in oCstGrpDataAdapter.ColumnNames) {
                        oBC.ColumnMappings.Add(tColName, tColName);
                    }
                    // Rows are sent in batches of 100, but under the external transaction all
                    // batches are committed or rolled back together.
                    oBC.BatchSize = 100;
                    oBC.DestinationTableName = "dbo.TCNMCstGrpTmp";

                    try {
                        oBC.WriteToServer(oCstGrpDataAdapter);
                    } catch (Exception oEx) {
                        // Rolling back discards any rows already sent to TCNMCstGrpTmp before the
                        // method returns false; the finally block then disposes the transaction.
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCstGroup : " + oEx.Message, true);
                        return bState;
                    }
                }

                /* Bulk TCNMCstGrp_L */
                oCstGrpLngDataAdapter = new cDataReaderAdapter<cmlTCNMCstGrpTmp_L>(C_PRCaListCstGroupLng(poCstGroup.roItem.raCstGrpLng));
                using (SqlBulkCopy oBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx)) {
                    foreach (string tColName in oCstGrpLngDataAdapter.ColumnNames) {
                        oBC.ColumnMappings.Add(tColName, tColName);
                    }
                    oBC.BatchSize = 100;
                    oBC.DestinationTableName = "dbo.TCNMCstGrpTmp_L";

                    try {
                        oBC.WriteToServer(oCstGrpLngDataAdapter);
                    } catch (Exception oEx) {
                        // A failure here also undoes the group rows written by the first bulk
                        // copy, because both share oTnx.
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCstGroup : " + oEx.Message, true);
                        return bState;
                    }
                }

                // The commit has to come before the queries below, which read both temp tables.
                oTnx.Commit();

                /* Update Date Time */ 
                oSql = new StringBuilder();
                // The newest FDLastUpdOn among the downloaded groups becomes cVB.dVB_MaxDateDwn.
                // For example, rows updated at times t1 and t2 with t1 < t2 store t2. This value
                // is set before the replace runs, so it stays even if the replace below fails.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMCstGrpTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                /* Replace Temp Table To Master */ 
                #region CustomerGroup
                oSql.Clear();
                // The replace runs in a server-side transaction: master rows whose group code is
                // in the temp table are deleted, and then every temp row is inserted. For example,
                // a master holding A and B with temp rows B and C ends up with A, the new B, and
                // C.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE CGP ");
                oSql.AppendLine("FROM TCNMCstGrp CGP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstGrpTmp CGPT WITH(NOLOCK) ON CGP.FTCgpCode = CGPT.FTCgpCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMCstGrp");
                // INSERT ... SELECT * depends on the temp columns being in the master's order.
                // That holds because the temp table is always created from the master with SELECT
                // TOP 0 *.
                oSql.AppendLine("SELECT * FROM TCNMCstGrpTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Language rows are matched on both group code and FNLngID, so a group's rows for
                // languages absent from the download are kept.
                oSql.AppendLine("DELETE CGPL ");
                oSql.AppendLine("FROM TCNMCstGrp_L CGPL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMCstGrpTmp_L CGPLT WITH(NOLOCK) ON CGPL.FTCgpCode = CGPLT.FTCgpCode");
                oSql.AppendLine("   AND CGPL.FNLngID = CGPLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMCstGrp_L");
                oSql.AppendLine("SELECT * FROM TCNMCstGrpTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // On any SQL error the open transaction is rolled back and THROW passes the error
                // back out, so neither master table is left half replaced.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                #endregion

                // The method's result is the outcome of the replace query.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            } catch (Exception oEx){
                // Errors outside the bulk-copy blocks, such as table preparation, conversion or
                // the max-date query, are logged here and reported as false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbCstGroup : " + oEx.Message, true);
                return bState;
            } finally {
                // The transaction is disposed whether it was committed, rolled back, or never
                // started, in which case oTnx is still null and is skipped.
                if (oTnx != null) oTnx.Dispose();
                poCstGroup = null;
                oSql = null;
                oTnx = null;
                oCstGrpDataAdapter = null;
                oCstGrpLngDataAdapter = null;
            }
        }
        /// <summary>
        /// Builds the rows for the first bulk copy, copying only the group code, agency code and
        /// the create/update audit fields from each response item. On failure it returns an empty
        /// list.
        /// </summary>
        private List<cmlTCNMCstGrpTmp> C_PRCaListCstGroup(List<cmlResInfoCstGrp> paoResCstGrp) {
            List<cmlTCNMCstGrpTmp> aoResult = new List<cmlTCNMCstGrpTmp>();
            try {
                // ToList makes the projection run inside this try, so a null input list is logged
                // here and the empty list is returned.
                aoResult = paoResCstGrp.Select(oItem => new cmlTCNMCstGrpTmp {
                    FTCgpCode       = oItem.rtCgpCode,
                    FTAgnCode       = oItem.rtAgnCode,
                    FDCreateOn      = oItem.rdCreateOn,
                    FDLastUpdOn     = oItem.rdLastUpdOn,
                    FTCreateBy      = oItem.rtCreateBy,
                    FTLastUpdBy     = oItem.rtLastUpdBy

                }).ToList();

            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstGroup : " + oEx.Message, true);
            } finally {
                paoResCstGrp = null;
            }

            return aoResult;
        }

        #endregion
    }
}
