/*
 * Builds and settles a receive-payment document at a point of sale. Its header, customer,
 * reference, bill and pay lines sit in five work tables named after the POS code, and the finished
 * document is then copied into the TARTSp tables. The usual path is C_PRCxClearGenNewDoc to
 * prepare the tables and open a header. Next, for each bill, a C_GETo...Doc lookup and its
 * matching C_PRCbSummary...ToRcvPay, then C_PRCbSummaryRcvPayment for totals, and finally
 * C_PRCbSetComplete or C_PRCbCancelDoc. Table names and the document number, type and date are
 * static, so all instances share them, and each lookup leaves a source table name that the next
 * summary call reads. Every method but the quote-escaping helper catches and logs its own
 * exceptions, so callers see false, an empty table or string, or no effect instead of an
 * exception.
 */
using TeldeVan.Models.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Instance state (oC_SpHD and the lists) is a copy of the work tables made by
    /// C_PRCbLoadRcvPaymentTemp. The static fields hold table names and document values that the
    /// static lookup and copy helpers use as well.
    /// </summary>
    public class cRcvPayment
    {

        #region TABLE NAME

        /// <summary>
        ///  Table SPHD  
        /// </summary>
        public static string tC_TblSpHD;

        /// <summary>
        ///  Table SPHDCst  
        /// </summary>
        public static string tC_TblSpHDCst;

        /// <summary>
        ///  Table SPHDDocRef  
        /// </summary>
        public static string tC_TblSpHDDocRef;
        
        /// <summary>
        ///  Table SPDT  
        /// </summary>
        public static string tC_TblSpDT;
        
        /// <summary>
        ///  Table SPRC  
        /// </summary>
        public static string tC_TblSpRC;

        /// <summary>
        ///  Table HD for PaymentDoc  
        /// </summary>
        public static string tC_Src_TblPayDocHD;

        /// <summary>
        /// Table HDCst for PaymentDoc  
        /// </summary>
        public static string tC_Src_TblPayDocHDCst;

        /// <summary>
        /// Table DT for PaymentDoc  
        /// </summary>
        public static string tC_Src_TblPayDocDT;

        #endregion

        #region VARIABLE

        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public static string tC_DocNo;

        /// <summary>
        /// ประเภทเอกสาร
        /// </summary>
        public static int nC_DocType;

        /// <summary>
        /// วันที่เอกสาร
        /// </summary>
        public static DateTime dC_DocDate;

        /// <summary>
        /// สถานะคืนเงิน
        /// </summary>
        public static bool bC_SetComplete;

        /// <summary>
        /// จำนวนใบ DT
        /// </summary>
        public static int nC_CountDT;

        /// <summary>
        /// จำนวนใบ RC
        /// </summary>
        public static int nC_CountRC;

        /// <summary>
        /// ข้อมูล HD
        /// </summary>
        public cmlTARTSpHD oC_SpHD;

        /// <summary>
        /// ข้อมูล HDCst
        /// </summary>
        public cmlTARTSpHDCst oC_SpHDCst;

        /// <summary>
        /// ข้อมูล HDDocRef
        /// </summary>
        public List<cmlTARTSpHDDocRef> aoC_SpHDDocRef;

        /// <summary>
        /// ข้อมูล DT
        /// </summary>
        public List<cmlTARTSpDT> aoC_SpDT;

        /// <summary>
        /// ข้อมูล RC
        /// </summary>
        public List<cmlTARTSpRC> aoC_SpRC;
        
        /// <summary>
        /// Used only for the decimal formatting that precedes the Thai amount-in-words text in
        /// C_PRCbSetComplete.
        /// </summary>
        private cSP oC_SP;
        #endregion

        #region FUNCTION & PROCEDURE

        /// <summary>
        /// สร้าง Object cRcvPayment
        /// </summary>
        public cRcvPayment()
        {
            try
            {
                // Created before the table names so the instance field is set even if reading
                // cVB.tVB_PosCode fails.
                oC_SP = new cSP();

                // Example: POS code 01 gives TSPHD01, TSPHDCst01, TSPHDDoc01, TSPDT01 and TSPRC01,
                // so each POS has its own set of work tables. Any later method that uses these
                // names depends on an instance having been constructed first.
                tC_TblSpHD = "TSPHD" + cVB.tVB_PosCode;
                tC_TblSpHDCst = "TSPHDCst" + cVB.tVB_PosCode;
                tC_TblSpHDDocRef = "TSPHDDoc" + cVB.tVB_PosCode;
                tC_TblSpDT = "TSPDT" + cVB.tVB_PosCode;
                tC_TblSpRC = "TSPRC" + cVB.tVB_PosCode;

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// ฟังก์ชั่น เจนเลขเอกสารใหม่ Table TARTSpHD
        /// </summary>
        /// <param name="pnSaleType">ประเภทเอกสาร</param>
        /// <returns>คืนเลขเอกสารใหม่</returns>
        public string C_GENtDocNo(int pnSaleType)
        {
            // Builds the next number as a prefix plus a zero-padded counter. It takes the highest
            // counter already used in either TARTSpHD or this POS's work header table, so a number
            // that exists only in the work table is not issued twice.
            cDatabase oDatabase;
            StringBuilder oSql;
            string tTable, tField;

            int nMax, nMax2;
            string tMax, tTmp;
            tMax = tTmp = "";
            nMax = nMax2 = 0;
            try
            {
                tTable = "TARTSpHD";
                tField = "FTXshDocNo";
                tTmp = "";

                // Running type 1 and today's date are passed so cSale selects the numbering format
                // for TARTSpHD; the prefix and counter width below come from what that call leaves
                // in cSale's static fields, so it must run first.
                int runningType = 1;
                cSale.C_GETtFormatDoc(
                    tTable
                    , runningType
                    , DateTime.Now.Date
                    , cVB.tVB_PosCode
                    , cVB.tVB_ShpCode
                );
                // A run of zeros as wide as the counter, used as a custom numeric format: width 5
                // gives 00000, and the value 43 is then written as 00043.
                string tDocNoRuning = new string('0', cSale.nC_DocRuningLength);
                // The prefix compared in the queries is the format's left part followed by the POS
                // code, so each POS numbers its documents independently.
                tTmp = cSale.tC_DocFmtLeft + cVB.tVB_PosCode;

                oDatabase = new cDatabase();
                oSql = new StringBuilder();

                // เช็ค TARTSpHD
                oSql.Clear();
                // Only numbers with this prefix, this branch and exactly prefix-plus-counter
                // length are considered, and RIGHT takes the counter digits of the largest one.
                // With no match, MAX is NULL, ISNULL makes it 0 and the first counter issued is 1.
                oSql.AppendLine("SELECT RIGHT(ISNULL(MAX(" + tField + "),0)," + cSale.nC_DocRuningLength.ToString() + ") AS FTMax");
                oSql.AppendLine("FROM " + tTable + " WITH(NOLOCK)");
                oSql.AppendLine("WHERE SUBSTRING(" + tField + ",1," + tTmp.Length.ToString() + ") = '" + tTmp + "'" + " AND FTBchCode = '" + cVB.tVB_BchCode + @"' ");
                oSql.AppendLine("AND LEN(" + tField + ") = " + (tTmp.Length + cSale.nC_DocRuningLength).ToString());
                nMax = oDatabase.C_GEToDataQuery<int>(oSql.ToString());

                // เช็ค TSPHD
                oSql.Clear();
                // Same test against this POS's work header table, which holds documents not yet
                // copied to TARTSpHD.
                oSql.AppendLine("SELECT RIGHT(ISNULL(MAX(" + tField + "),0)," + cSale.nC_DocRuningLength.ToString() + ") AS FTMax");
                oSql.AppendLine("FROM " + tC_TblSpHD + " WITH(NOLOCK)");
                oSql.AppendLine("WHERE SUBSTRING(" + tField + ",1," + tTmp.Length.ToString() + ") = '" + tTmp + "'" + " AND FTBchCode = '" + cVB.tVB_BchCode + @"' ");
                oSql.AppendLine("AND LEN(" + tField + ") = " + (tTmp.Length + cSale.nC_DocRuningLength).ToString());
                nMax2 = oDatabase.C_GEToDataQuery<int>(oSql.ToString());

                // The higher counter from either table wins, so numbers issued from either place
                // stay unique across both.
                if (nMax2 > nMax)
                {
                    nMax = nMax2;
                }

                // Example: prefix RP, POS 01, width 5, highest RP0100042 in TARTSpHD and RP0100040
                // in the work table: nMax is 42 and the result is RP0100043. A counter that
                // outgrows the width simply gains a digit.
                tMax = tTmp + string.Format("{0:" + tDocNoRuning + "}", nMax + 1);

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            // On any failure tMax is still empty, so the caller receives an empty document number,
            // not an exception.
            return tMax;
        }

        /// <summary>
        /// Clear ประวัติ และ เจนเลข เอกสารใหม่  TARTSpHD
        /// </summary>
        /// <param name="pnDocType">ประเภทเอกสาร</param>
        public void C_PRCxClearGenNewDoc(int pnDocType)
        {

            // The order matters. The work tables must exist before C_GENtDocNo reads them.
            // tC_DocNo and dC_DocDate must be set before C_PRCbClearInsertHD writes the header,
            // and that header must exist before it is summed and read back.
            try
            {
                // Clear ทะเบียนชำระเงินหลังบ้านค้าง
                C_PRCbSetClearTmp();
                
                // The new number is also the key every later statement of this document uses.
                tC_DocNo = C_GENtDocNo(pnDocType);
                nC_DocType = pnDocType;
                // Counters and the completed flag are reset here; C_PRCbLoadRcvPaymentTemp later
                // overwrites the counters with what the tables hold.
                nC_CountRC = 0;
                nC_CountDT = 0;
                bC_SetComplete = false;

                // Combines the session sale date, expected as yyyy-MM-dd, with the current clock
                // time. A sale date in any other form makes ParseExact throw, which ends the
                // method at the log call before the header is written.
                dC_DocDate = DateTime.ParseExact(cVB.tVB_SaleDate + ' ' + DateTime.Now.ToString("HH:mm:ss"), "yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US"));

                //Clear Old Value
                oC_SpHD = new cmlTARTSpHD();
                oC_SpHDCst = new cmlTARTSpHDCst();
                aoC_SpHDDocRef = new List<cmlTARTSpHDDocRef>();
                aoC_SpDT = new List<cmlTARTSpDT>();
                aoC_SpRC = new List<cmlTARTSpRC>();

                //Clear Data In Temp
                C_PRCbClearInsertHD();

                //Summary ข้อมูลตารางชำระเงินคืน
                C_PRCbSummaryRcvPayment();

                //Load ข้อมูลตารางชำระเงินคืน
                C_PRCbLoadRcvPaymentTemp();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Drop ตาราง TARTSpHDTmp
        /// </summary>
        /// <returns>Return สถานะ Drop ตาราง TARTSpHDTmp</returns>
        public bool C_PRCxCheckDropTemp()
        {
            // Runs the whole check-and-drop as one batch. It returns true once the batch has been
            // sent, whether or not anything was dropped, and false only when sending it failed.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                // If the header work table is missing, every related work table is dropped so they
                // are all recreated together. If it exists, all five are dropped only when it
                // holds no completed ('1') document that is not yet moved to TARTSpHD (a
                // back-office receipt opened online is still in TARTSpHDTmp and is not kept).
                oSql.AppendLine("IF OBJECT_ID('" + tC_TblSpHD + "') IS NULL BEGIN ");
                // Inside this branch the header table is missing. The statements that do work are
                // the four child-table drops, which remove children left behind without their
                // header.
                oSql.AppendLine("	  IF OBJECT_ID('" + tC_TblSpHD + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpHD + " END ");
                oSql.AppendLine("	  IF OBJECT_ID('" + tC_TblSpHDCst + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpHDCst + " END ");
                oSql.AppendLine("	  IF OBJECT_ID('" + tC_TblSpHDDocRef + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpHDDocRef + " END ");
                oSql.AppendLine("	  IF OBJECT_ID('" + tC_TblSpDT + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpDT + " END ");
                oSql.AppendLine("	  IF OBJECT_ID('" + tC_TblSpRC + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpRC + " END ");
                oSql.AppendLine("END ");
                oSql.AppendLine("ELSE BEGIN ");
                oSql.AppendLine("	  IF NOT EXISTS (SELECT * FROM " + tC_TblSpHD + " WHERE FTXshStaDoc = '1' AND FTXshDocNo NOT IN (SELECT FTXshDocNo FROM TARTSpHD) AND FTXshDocNo NOT IN (SELECT FTXshDocNo FROM TARTSpHDTmp) ) BEGIN ");
                oSql.AppendLine("		  IF OBJECT_ID('" + tC_TblSpHD + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpHD + " END ");
                oSql.AppendLine("		  IF OBJECT_ID('" + tC_TblSpHDCst + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpHDCst + " END ");
                oSql.AppendLine("		  IF OBJECT_ID('" + tC_TblSpHDDocRef + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpHDDocRef + " END ");
                oSql.AppendLine("		  IF OBJECT_ID('" + tC_TblSpDT + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpDT + " END ");
                oSql.AppendLine("		  IF OBJECT_ID('" + tC_TblSpRC + "') IS NOT NULL BEGIN DROP TABLE " + tC_TblSpRC + " END ");
                oSql.AppendLine("	  END ");
                oSql.AppendLine("END ");
                // The command timeout comes from cVB.nVB_CmdTimeout, as for the other non-query
                // statements in this class.
                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// เคลียร์ Tmp ค้างของตาราง ชำระเงิน
        /// </summary>
        /// <param name="ptTblRcvDepHD">ถ้า Check Insert ค่าตัวนี้ใหม่ จะเป็น เช็คล่าสุดของระบบ ถ้า Check ค้างจะเป็น " " Blank</param>
        /// <returns>Return สถานะ เคลียร์ เอกสารชำระเงินค้าง</returns>
        public bool C_PRCbSetClearTmp(string ptTblRcvDepHD = "")
        {
            // ptTblRcvDepHD picks the mode. TSPHD tidies and ensures this POS's work tables,
            // TARTSpHDTmp ensures only the shared Tmp tables, and any other value, including the
            // empty default used by C_PRCxClearGenNewDoc, does both.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();
                switch (ptTblRcvDepHD)
                {
                    case "TSPHD":

                        oSql.Clear();
                        // The batch selects '1' only on the paths where the tables should be
                        // created. The delete branch selects nothing, so the comparison below
                        // fails and creation is skipped.
                        oSql.AppendLine("IF OBJECT_ID('" + tC_TblSpHD + "') IS NULL BEGIN ");
                        oSql.AppendLine("	  SELECT '1' ");
                        oSql.AppendLine("END ");
                        oSql.AppendLine("ELSE BEGIN ");
                        // With at least one completed document not yet moved to TARTSpHD (nor
                        // downloaded into TARTSpHDTmp) present, only the incomplete rows are
                        // deleted, children before header, and the existing tables are kept.
                        oSql.AppendLine("	  IF EXISTS (SELECT * FROM " + tC_TblSpHD + " WHERE FTXshStaDoc = '1' AND FTXshDocNo NOT IN (SELECT FTXshDocNo FROM TARTSpHD) AND FTXshDocNo NOT IN (SELECT FTXshDocNo FROM TARTSpHDTmp) ) BEGIN ");
                        // Each child row is matched to its header on agency, branch and document
                        // number. A child row whose header is already gone is not reached by these
                        // joins and stays.
                        oSql.AppendLine("		  DELETE RC WITH(ROWLOCK) ");
                        oSql.AppendLine("		  FROM " + tC_TblSpRC + " RC ");
                        oSql.AppendLine("		  INNER JOIN " + tC_TblSpHD + " HD WITH(NOLOCK) ON ");
                        oSql.AppendLine("			  HD.FTAgnCode = RC.FTAgnCode AND HD.FTBchCode = RC.FTBchCode ");
                        oSql.AppendLine("			  AND HD.FTXshDocNo = RC.FTXshDocNo ");
                        oSql.AppendLine("		  WHERE HD.FTXshStaDoc <> '1' ");
                        oSql.AppendLine("		  DELETE DT WITH(ROWLOCK) ");
                        oSql.AppendLine("		  FROM " + tC_TblSpDT + " DT ");
                        oSql.AppendLine("		  INNER JOIN " + tC_TblSpHD + " HD WITH(NOLOCK) ON ");
                        oSql.AppendLine("			  HD.FTAgnCode = DT.FTAgnCode AND HD.FTBchCode = DT.FTBchCode ");
                        oSql.AppendLine("			  AND HD.FTXshDocNo = DT.FTXshDocNo ");
                        oSql.AppendLine("		  WHERE HD.FTXshStaDoc <> '1' ");
                        oSql.AppendLine("		  DELETE HDCst WITH(ROWLOCK) ");
                        oSql.AppendLine("		  FROM " + tC_TblSpHDCst + " HDCst ");
                        oSql.AppendLine("		  INNER JOIN " + tC_TblSpHD + " HD WITH(NOLOCK) ON ");
                        oSql.AppendLine("			  HD.FTAgnCode = HDCst.FTAgnCode AND HD.FTBchCode = HDCst.FTBchCode ");
                        oSql.AppendLine("			  AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                        oSql.AppendLine("		  WHERE HD.FTXshStaDoc <> '1' ");
                        oSql.AppendLine("		  DELETE HDDoc WITH(ROWLOCK) ");
                        oSql.AppendLine("		  FROM " + tC_TblSpHDDocRef + " HDDoc ");
                        oSql.AppendLine("		  INNER JOIN " + tC_TblSpHD + " HD WITH(NOLOCK) ON ");
                        oSql.AppendLine("			  HD.FTAgnCode = HDDoc.FTAgnCode AND HD.FTBchCode = HDDoc.FTBchCode ");
                        oSql.AppendLine("			  AND HD.FTXshDocNo = HDDoc.FTXshDocNo ");
                        oSql.AppendLine("		  WHERE HD.FTXshStaDoc <> '1' ");
                        // The headers go last, after their children, because the child deletes
                        // find their rows through the header join.
                        oSql.AppendLine("		  DELETE " + tC_TblSpHD + " WHERE FTXshStaDoc <> '1' ");
                        oSql.AppendLine("	  END ");
                        // The query yields '1' when the work table does not exist or holds no
                        // completed document that is not yet moved. In those cases the tables are
                        // (re)created, and emptied, below.
                        oSql.AppendLine("	  ELSE BEGIN ");
                        oSql.AppendLine("		  SELECT '1' ");
                        oSql.AppendLine("	  END ");
                        oSql.AppendLine("END ");

                        // Only an exact '1' triggers creation. Any other result, including no row
                        // from the delete branch, leaves the tables untouched.
                        if (oDatabase.C_GEToDataQuery<string>(oSql.ToString()) == "1")
                        {
                            //Create Table Temp
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHD", tC_TblSpHD);
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHDCst", tC_TblSpHDCst);
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHDDocRef", tC_TblSpHDDocRef);
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpDT", tC_TblSpDT);
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpRC", tC_TblSpRC);
                        }

                        break;

                    // Only the shared Tmp tables are built from the TARTSp layouts; this POS's
                    // work tables are not checked or changed.
                    case "TARTSpHDTmp":
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHD", "TARTSpHDTmp");
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHDCst", "TARTSpHDCstTmp");
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHDDocRef", "TARTSpHDDocRefTmp");
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpDT", "TARTSpDTTmp");
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpRC", "TARTSpRCTmp");
                        break;

                    default:

                        // Same tidy-up as the TSPHD case; the shared Tmp tables are added
                        // afterwards.
                        oSql.Clear();
                        oSql.AppendLine("IF OBJECT_ID('" + tC_TblSpHD + "') IS NULL BEGIN ");
                        oSql.AppendLine("	  SELECT '1' ");
                        oSql.AppendLine("END ");
                        oSql.AppendLine("ELSE BEGIN ");
                        oSql.AppendLine("	  IF EXISTS (SELECT * FROM " + tC_TblSpHD + " WHERE FTXshStaDoc = '1' AND FTXshDocNo NOT IN (SELECT FTXshDocNo FROM TARTSpHD) AND FTXshDocNo NOT IN (SELECT FTXshDocNo FROM TARTSpHDTmp) ) BEGIN ");
                        oSql.AppendLine("		  DELETE RC WITH(ROWLOCK) ");
                        oSql.AppendLine("		  FROM " + tC_TblSpRC + " RC ");
                        oSql.AppendLine("		  INNER JOIN " + tC_TblSpHD + " HD WITH(NOLOCK) ON ");
                        oSql.AppendLine("			  HD.FTAgnCode = RC.FTAgnCode AND HD.FTBchCode = RC.FTBchCode ");
                        oSql.AppendLine("			  AND HD.FTXshDocNo = RC.FTXshDocNo ");
                        oSql.AppendLine("		  WHERE HD.FTXshStaDoc <> '1' ");
                        oSql.AppendLine("		  DELETE DT WITH(ROWLOCK) ");
                        oSql.AppendLine("		  FROM " + tC_TblSpDT + " DT ");
                        oSql.AppendLine("		  INNER JOIN " + tC_TblSpHD + " HD WITH(NOLOCK) ON ");
                        oSql.AppendLine("			  HD.FTAgnCode = DT.FTAgnCode AND HD.FTBchCode = DT.FTBchCode ");
                        oSql.AppendLine("			  AND HD.FTXshDocNo = DT.FTXshDocNo ");
                        oSql.AppendLine("		  WHERE HD.FTXshStaDoc <> '1' ");
                        oSql.AppendLine("		  DELETE HDCst WITH(ROWLOCK) ");
                        oSql.AppendLine("		  FROM " + tC_TblSpHDCst + " HDCst ");
                        oSql.AppendLine("		  INNER JOIN " + tC_TblSpHD + " HD WITH(NOLOCK) ON ");
                        oSql.AppendLine("			  HD.FTAgnCode = HDCst.FTAgnCode AND HD.FTBchCode = HDCst.FTBchCode ");
                        oSql.AppendLine("			  AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                        oSql.AppendLine("		  WHERE HD.FTXshStaDoc <> '1' ");
                        oSql.AppendLine("		  DELETE HDDoc WITH(ROWLOCK) ");
                        oSql.AppendLine("		  FROM " + tC_TblSpHDDocRef + " HDDoc ");
                        oSql.AppendLine("		  INNER JOIN " + tC_TblSpHD + " HD WITH(NOLOCK) ON ");
                        oSql.AppendLine("			  HD.FTAgnCode = HDDoc.FTAgnCode AND HD.FTBchCode = HDDoc.FTBchCode ");
                        oSql.AppendLine("			  AND HD.FTXshDocNo = HDDoc.FTXshDocNo ");
                        oSql.AppendLine("		  WHERE HD.FTXshStaDoc <> '1' ");
                        oSql.AppendLine("		  DELETE " + tC_TblSpHD + " WHERE FTXshStaDoc <> '1' ");
                        oSql.AppendLine("	  END ");
                        oSql.AppendLine("	  ELSE BEGIN ");
                        oSql.AppendLine("		  SELECT '1' ");
                        oSql.AppendLine("	  END ");
                        oSql.AppendLine("END ");

                        if (oDatabase.C_GEToDataQuery<string>(oSql.ToString()) == "1")
                        {
                            //Create Table Temp
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHD", tC_TblSpHD);
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHDCst", tC_TblSpHDCst);
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHDDocRef", tC_TblSpHDDocRef);
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpDT", tC_TblSpDT);
                            oDatabase.C_PRCxCreateDatabaseTmp("TARTSpRC", tC_TblSpRC);
                        }

                        //Create Temp เพื่อ Analyze ข้อมูลการคืนเงิน
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHD", "TARTSpHDTmp");
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHDCst", "TARTSpHDCstTmp");
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpHDDocRef", "TARTSpHDDocRefTmp");
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpDT", "TARTSpDTTmp");
                        oDatabase.C_PRCxCreateDatabaseTmp("TARTSpRC", "TARTSpRCTmp");

                        break;
                }

                // Reached once every step has run; any exception lands in the catch and the method
                // returns false after logging.
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// ฟังก์ชั่น เคลียร์และ Insert ข้อมูลเอกสารหลักตาราง TARTSpHD
        /// </summary>
        /// <returns>คืนค่า สถานะ Insert ข้อมูลเอกสารหลักตาราง TARTSpHD</returns>
        public bool C_PRCbClearInsertHD()
        {
            // Replaces the header for the current number inside one T-SQL transaction. Amounts
            // start at zero, FTXshStaPaid is '1' and FTXshStaDoc is '2', and the date, agency,
            // branch, department and user come from session values. Because the status is not '1',
            // the work tables do not treat this header as a pending completed document until
            // C_PRCbSetComplete marks it.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();

                // The batch selects an empty string when it commits and the SQL error text when
                // the CATCH block rolls back. The C# code turns a non-empty result into an
                // exception; every transactional method here follows the same pattern.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Deleting first makes the call repeatable: running it twice for one number leaves
                // a single header.
                oSql.AppendLine("DELETE " + tC_TblSpHD + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tC_DocNo + "' ");
                oSql.AppendLine("INSERT " + tC_TblSpHD + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("    FTAgnCode, FTBchCode, FTXshDocNo, FDXshDocDate, FTXshDocTime, FDXshDueDate ");
                oSql.AppendLine("    , FTDptCode, FTUsrCode, FTSplCode, FTCstCode, FTPrdCode, FTXshApvCode ");
                oSql.AppendLine("    , FTXshCtrName, FNXshDocPrint, FCXshTotal, FCXshWht, FCXshAfWht ");
                oSql.AppendLine("    , FCXshInterest, FCXshDisc, FCXshAfDisc, FCXshAmt, FCXshPay, FCXshChgCredit ");
                oSql.AppendLine("    , FCXshGnd, FTXshGndText, FCXshMnyCsh, FCXshMnyChq, FCXshMnyCrd, FCXshMnyCtf ");
                oSql.AppendLine("    , FCXshMnySolvenix, FCXshMnyCls, FCXshMnyCxx, FTXshStaPaid, FTXshStaDoc, FTXshStaPrcDoc ");
                oSql.AppendLine("    , FTXshRmk, FTXshCond, FNXshStaDocAct, FNXshStaRef ");
                oSql.AppendLine("    , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT '" + cVB.tVB_AgnCode + "', '" + cVB.tVB_BchCode + "', '" + tC_DocNo + "' ");
                // en-US formatting keeps the date text in the Gregorian calendar whatever the
                // machine's culture. FDXshDocDate carries date and time, FTXshDocTime the time
                // alone.
                oSql.AppendLine(", '" + dC_DocDate.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")) + "', '" + dC_DocDate.ToString("HH:mm:ss", new CultureInfo("en-US")) + "' ");
                oSql.AppendLine(", NULL AS FDXshDueDate, '" + cVB.tVB_DptCode + "' AS FTDptCode, '" + cVB.tVB_UsrCode + "' AS FTUsrCode, '' AS FTSplCode ");
                oSql.AppendLine(", '' AS FTCstCode, '' AS FTPrdCode, '' AS FTXshApvCode, '' AS FTXshCtrName, 0 AS FNXshDocPrint ");
                oSql.AppendLine(", 0 AS FCXshTotal, 0 AS FCXshWht, 0 AS FCXshAfWht, 0 AS FCXshInterest, 0 AS FCXshDisc ");
                oSql.AppendLine(", 0 AS FCXshAfDisc, 0 AS FCXshAmt, 0 AS FCXshPay, 0 AS FCXshChgCredit, 0 AS FCXshGnd ");
                oSql.AppendLine(", '' AS FTXshGndText, 0 AS FCXshMnyCsh, 0 AS FCXshMnyChq, 0 AS FCXshMnyCrd, 0 AS FCXshMnyCtf ");
                oSql.AppendLine(", 0 AS FCXshMnySolvenix, 0 AS FCXshMnyCls, 0 AS FCXshMnyCxx, '1' AS FTXshStaPaid, '2' AS FTXshStaDoc ");
                oSql.AppendLine(", '' AS FTXshStaPrcDoc, '' AS FTXshRmk, '' AS FTXshCond, 1 AS FNXshStaDocAct, 0 AS FNXshStaRef ");
                oSql.AppendLine(", GETDATE() AS FDLastUpdOn, '" + cVB.tVB_UsrCode + "' AS FTLastUpdBy ");
                oSql.AppendLine(", GETDATE() AS FDCreateOn, '" + cVB.tVB_UsrCode + "' AS FTCreateBy ");
                oSql.AppendLine("     COMMIT TRANSACTION");
                oSql.AppendLine("     SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("     ROLLBACK TRAN;");
                oSql.AppendLine("     SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                string tErrorMsg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                if (!string.IsNullOrEmpty(tErrorMsg))
                {
                    // Thrown only to reach the shared log below, so the caller sees false with the
                    // SQL message in the log.
                    throw new Exception(tErrorMsg);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }
        #endregion

        #region เอกสารยอดขาย

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลเอกสารขาย 
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสาร</returns>
        public static DataTable C_GEToSaleDoc(string ptDocNo)
        {
            try
            {
                // Tries the server first, downloading into TPSTSalHDTmp. Then it tries the sale
                // work tables cSale names, then TPSTSalHD, and returns the first non-empty result.
                // Each attempt overwrites tC_Src_TblPayDocHD, so afterwards it names the table
                // that produced the rows, or TPSTSalHD when none did.
                DataTable oDT = C_GEToSaleFrmAPI(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }
                
                oDT = C_GEToSaleFrmTemp(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }

                oDT = C_GEToSaleFrmTrans(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            // An empty table, never null, when no source has an open balance for the number.
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลเอกสารขาย FrmTrans
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสารขาย</returns>
        public static DataTable C_GEToSaleFrmTrans(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Set before the query so C_PRCbSummarySaleToRcvPay copies from the posted sale
                // tables if this lookup is the one that succeeds.
                tC_Src_TblPayDocHD = "TPSTSalHD";
                tC_Src_TblPayDocHDCst = "TPSTSalHDCst";
                tC_Src_TblPayDocDT = "TPSTSalDT";

                oSql.Clear();
                // FCXshLeft falls back to grand minus paid when the stored balance is NULL, with a
                // NULL paid counted as 0. For example, grand 500 and paid 200 give 300. Only
                // FNXshDocType 1 documents with a balance above zero are returned.
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                // The number is quote-escaped with C_SETtSqlText before it goes into the query
                // text.
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                oSql.AppendLine("	  AND FNXshDocType = 1 ");
                oSql.AppendLine("	  AND ISNULL(FCXshLeft, FCXshGrand - FCXshPaid) > 0 ");

                // Returns the branch, number and balance columns the caller shows; the bill's
                // other fields are read later by the summary step.
                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลเอกสารขาย FrmTemp
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสารขาย FrmTemp</returns>
        public static DataTable C_GEToSaleFrmTemp(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Reads the names from cSale's static fields, so it queries whichever sale work
                // tables cSale names at call time.
                tC_Src_TblPayDocHD = cSale.tC_TblSalHD;
                tC_Src_TblPayDocHDCst = cSale.tC_TblSalHDCst;
                tC_Src_TblPayDocDT = cSale.tC_TblSalDT;

                oSql.Clear();
                // Same columns and filter as C_GEToSaleFrmTrans, applied to the work tables.
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                oSql.AppendLine("	  AND FNXshDocType = 1 ");
                oSql.AppendLine("	  AND ISNULL(FCXshLeft, FCXshGrand - FCXshPaid) > 0 ");

                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลเอกสารขาย FrmAPI
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสารขาย</returns>
        public static DataTable C_GEToSaleFrmAPI(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Set before the download. The name only stays in effect if this lookup returns
                // rows; otherwise the next fallback overwrites it.
                tC_Src_TblPayDocHD = "TPSTSalHDTmp";
                tC_Src_TblPayDocHDCst = "TPSTSalHDCstTmp";
                tC_Src_TblPayDocDT = "TPSTSalDTTmp";

                // The query runs only when the download returns a non-empty string. An empty
                // string, including the one C_DWNtSaleAPI returns after its own failure, skips it
                // and yields an empty table so C_GEToSaleDoc moves on.
                string tError = C_DWNtSaleAPI(ptDocNo);
                if (!string.IsNullOrEmpty(tError))
                {
                    oSql.Clear();
                    oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                    oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                    oSql.AppendLine("	  AND FNXshDocType = 1 ");
                    oSql.AppendLine("	  AND ISNULL(FCXshLeft, FCXshGrand - FCXshPaid) > 0 ");

                    return oDatabase.C_GEToDataQuery(oSql.ToString());
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Dwn ข้อมูลเอกสารขาย API
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสาร API</returns>
        public static string C_DWNtSaleAPI(string ptDocNo)
        {
            try
            {
                // Builds a sale download request for one document number and returns the string
                // from cSyncDoc.C_DWNtSale unchanged.
                cSyncDoc oSyncDoc = new cSyncDoc();
                Models.Webservice.Required.Sale.cmlReqSaleDwn oRqSaleDwn = new Models.Webservice.Required.Sale.cmlReqSaleDwn();

                // The branch code is sent only when the session branch differs from the
                // head-office branch; at head office the request leaves it unset.
                if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                {
                    oRqSaleDwn.ptBchCode = cVB.tVB_BchCode;
                }

                oRqSaleDwn.ptDocNo = ptDocNo;

                return oSyncDoc.C_DWNtSale(oRqSaleDwn);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            // An empty string after a failure, which the FrmAPI lookup treats as no data.
            return "";
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูล Summary เข้าเอกสารจ่ายคืนเงิน
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า สถานะ Summary เข้าเอกสารจ่ายคืนเงิน</returns>
        public bool C_PRCbSummarySaleToRcvPay(string ptDocNo)
        {
            // Adds one sale bill to the current document. Earlier lines and references for the
            // same bill are removed first, so adding a bill twice leaves one line. The bill comes
            // from tC_Src_TblPayDocHD, so a sale lookup for the same number must run just before,
            // and oC_SpHD must hold the agency and branch.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE " + tC_TblSpDT + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXsdInvNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                // FNXsdInvType '1' marks sale lines. The deposit, credit-note, debit-note and
                // withholding summaries write 2, 3, 4 and 5, and C_PRCbSummaryRcvPayment treats 5
                // apart from the rest.
                oSql.AppendLine("	  AND FNXsdInvType = '1' ");
                oSql.AppendLine("DELETE " + tC_TblSpHDDocRef + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshRefDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("INSERT " + tC_TblSpDT + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("    FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine("    , FNXsdInvType, FTXsdRefExt, FDXsdInvDate, FDXsdDueDate ");
                oSql.AppendLine("    , FCXsdInvGrand, FCXsdInvPaid, FCXsdInvRem, FCXsdInvPay ");
                oSql.AppendLine("    , FTXsdCtrCode, FTXsdStaInvB4, FTXsdStaInvNo, FNXsdLevel, FTXsdRmk ");
                oSql.AppendLine("    , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode, '" + tC_DocNo + "' AS FTXshDocNo ");
                // The next line number is one past this document's current highest, or 1 when it
                // has none. C_PRCbSummaryRcvPayment later renumbers the lines without gaps.
                oSql.AppendLine(", ISNULL((SELECT MAX(FNXsdSeqNo) + 1 FROM " + tC_TblSpDT + " WHERE FTXshDocNo = '" + tC_DocNo + "' ), 1) AS FNXsdSeqNo ");
                oSql.AppendLine(", HD.FTXshDocNo AS FTXsdInvNo, '1' AS FNXsdInvType, HD.FTXshDocNo AS FTXsdRefExt ");
                oSql.AppendLine(", HD.FDXshDocDate AS FDXsdInvDate, NULL AS FDXsdDueDate, HD.FCXshGrand AS FCXsdInvGrand ");
                // The bill's stored balance becomes the line's remaining amount FCXsdInvRem, which
                // the header total adds up. FCXsdInvPay starts at 0 and is filled in by
                // C_PRCbSetComplete.
                oSql.AppendLine(", HD.FCXshPaid AS FCXsdInvPaid, HD.FCXshLeft AS FCXsdInvRem, 0 AS FCXsdInvPay ");
                oSql.AppendLine(", HD.FTCstCode AS FTXsdCtrCode, '1' AS FTXsdStaInvB4, '1' AS FTXsdStaInvNo ");
                oSql.AppendLine(", NULL AS FNXsdLevel, HD.FTXshRmk AS FTXsdRmk ");
                oSql.AppendLine(", GETDATE() AS FDLastUpdOn, '" + cVB.tVB_UsrCode + "' AS FTLastUpdBy ");
                oSql.AppendLine(", GETDATE() AS FDCreateOn, '" + cVB.tVB_UsrCode + "' AS FTCreateBy ");
                // DISTINCT over a single header row yields one line per call, which keeps the
                // one-off sequence subquery above valid.
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tC_TblSpHDDocRef + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType ");
                oSql.AppendLine("	  , FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode ");
                oSql.AppendLine(", '" + tC_DocNo + "' AS FTXshDocNo, HD.FTXshDocNo AS FTXshRefDocNo, '1' AS FTXshRefType ");
                // Reference key ABB ties this link to the sale tables; C_PRCbSetComplete chooses
                // where to mirror a reference by this key.
                oSql.AppendLine(", 'ABB' AS FTXshRefKey, HD.FDXshDocDate AS FDXshRefDocDate ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("     COMMIT TRANSACTION");
                oSql.AppendLine("     SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("     ROLLBACK TRAN;");
                oSql.AppendLine("     SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                // Nothing is inserted when the source table has no row for the number, and that
                // still commits and counts as success.
                string tErrorMsg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                if (!string.IsNullOrEmpty(tErrorMsg))
                {
                    throw new Exception(tErrorMsg);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        #endregion

        #region เอกสารมัดจำ
        /// <summary>
        /// ฟังก์ชั่น ข้อมูลเอกสารมัดจำ
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสาร</returns>
        public static DataTable C_GEToRcvDepositDoc(string ptDocNo, string ptStaPaid = "")
        {
            try
            {
                // Tries the server download into TARTRcvDepositHDTmp first, then TARTRcvDepositHD;
                // unlike sales, there is no work-table step. The last lookup tried leaves its
                // table name for C_PRCbSummaryRcvDepToRcvPay.
                DataTable oDT = C_GEToRcvDepositFrmAPI(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }

                oDT = C_GEToRcvDepositFrmTrans(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลเอกสารมัดจำ FrmTrans
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสารมัดจำ</returns>
        public static DataTable C_GEToRcvDepositFrmTrans(string ptDocNo, string ptStaPaid = "")
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Set before the query so the summary step copies from the posted deposit tables
                // when this lookup is the one that answers.
                tC_Src_TblPayDocHD = "TARTRcvDepositHD";
                tC_Src_TblPayDocHDCst = "TARTRcvDepositHDCst";
                tC_Src_TblPayDocDT = "TARTRcvDepositDT";

                oSql.Clear();
                // A deposit is returned only when approved, with FTXshStaDoc '1' and FNXshStaRef
                // 0. NULLs count as '' and 0, so an unset approval excludes it and an unset
                // reference flag does not. There is no balance test here.
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                oSql.AppendLine("  AND ISNULL(FTXshStaApv,'') = '1' ");
                oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");

                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลเอกสารมัดจำ FrmAPI
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสารมัดจำ</returns>
        public static DataTable C_GEToRcvDepositFrmAPI(string ptDocNo, string ptStaPaid = "")
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                tC_Src_TblPayDocHD = "TARTRcvDepositHDTmp";
                tC_Src_TblPayDocHDCst = "TARTRcvDepositHDCstTmp";
                tC_Src_TblPayDocDT = "TARTRcvDepositDTTmp";

                // As with sales, the Tmp table is queried only when the download returns a
                // non-empty string.
                string tError = C_DWNtRcvDepDocAPI(ptDocNo);
                if (!string.IsNullOrEmpty(tError))
                {
                    oSql.Clear();
                    oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                    oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                    oSql.AppendLine("  AND ISNULL(FTXshStaApv,'') = '1' ");
                    oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                    oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");

                    return oDatabase.C_GEToDataQuery(oSql.ToString());
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Dwn ข้อมูลเอกสารมัดจำ API
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสาร API</returns>
        public static string C_DWNtRcvDepDocAPI(string ptDocNo, string ptStaPaid = "")
        {
            try
            {
                cSyncDoc oSyncDoc = new cSyncDoc();
                Models.Webservice.Required.RevDeposit.cmlReqRcvDeposit oRqRcvDeposit = new Models.Webservice.Required.RevDeposit.cmlReqRcvDeposit();

                // Same head-office rule as the sale download: the branch is sent only from a
                // non-head-office branch.
                if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                {
                    oRqRcvDeposit.ptBchCode = cVB.tVB_BchCode;
                }

                oRqRcvDeposit.ptDocNo = ptDocNo;

                return oSyncDoc.C_DWNtRcvDeposit(oRqRcvDeposit);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return "";
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูล Summary เข้าเอกสารจ่ายคืนเงิน
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า สถานะ Summary เข้าเอกสารจ่ายคืนเงิน</returns>
        public bool C_PRCbSummaryRcvDepToRcvPay(string ptDocNo, string ptStaPaid = "")
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Same steps as C_PRCbSummarySaleToRcvPay, but lines carry FNXsdInvType '2' and
                // the reference key is RCVDEP. Remaining and paid are copied from the deposit's
                // FCXshLeft and FCXshPaid.
                oSql.AppendLine("DELETE " + tC_TblSpDT + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXsdInvNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("	  AND FNXsdInvType = '2' ");
                oSql.AppendLine("DELETE " + tC_TblSpHDDocRef + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshRefDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("INSERT " + tC_TblSpDT + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("    FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine("    , FNXsdInvType, FTXsdRefExt, FDXsdInvDate, FDXsdDueDate ");
                oSql.AppendLine("    , FCXsdInvGrand, FCXsdInvPaid, FCXsdInvRem, FCXsdInvPay ");
                oSql.AppendLine("    , FTXsdCtrCode, FTXsdStaInvB4, FTXsdStaInvNo, FNXsdLevel, FTXsdRmk ");
                oSql.AppendLine("    , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode, '" + tC_DocNo + "' AS FTXshDocNo ");
                // Numbering is shared with all other bill lines of this document, so deposits
                // continue after any sales already added.
                oSql.AppendLine(", ISNULL((SELECT MAX(FNXsdSeqNo) + 1 FROM " + tC_TblSpDT + " WHERE FTXshDocNo = '" + tC_DocNo + "' ), 1) AS FNXsdSeqNo ");
                oSql.AppendLine(", HD.FTXshDocNo AS FTXsdInvNo, '2' AS FNXsdInvType, HD.FTXshDocNo AS FTXsdRefExt ");
                oSql.AppendLine(", HD.FDXshDocDate AS FDXsdInvDate, NULL AS FDXsdDueDate, HD.FCXshGrand AS FCXsdInvGrand ");
                oSql.AppendLine(", HD.FCXshPaid AS FCXsdInvPaid, HD.FCXshLeft AS FCXsdInvRem, 0 AS FCXsdInvPay ");
                oSql.AppendLine(", HD.FTCstCode AS FTXsdCtrCode, '1' AS FTXsdStaInvB4, '1' AS FTXsdStaInvNo ");
                oSql.AppendLine(", NULL AS FNXsdLevel, HD.FTXshRmk AS FTXsdRmk ");
                oSql.AppendLine(", GETDATE() AS FDLastUpdOn, '" + cVB.tVB_UsrCode + "' AS FTLastUpdBy ");
                oSql.AppendLine(", GETDATE() AS FDCreateOn, '" + cVB.tVB_UsrCode + "' AS FTCreateBy ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tC_TblSpHDDocRef + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo ");
                oSql.AppendLine("	  , FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode ");
                oSql.AppendLine(", '" + tC_DocNo + "' AS FTXshDocNo, HD.FTXshDocNo AS FTXshRefDocNo, '1' AS FTXshRefType ");
                oSql.AppendLine(", 'RCVDEP' AS FTXshRefKey, HD.FDXshDocDate AS FDXshRefDocDate ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("     COMMIT TRANSACTION");
                oSql.AppendLine("     SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("     ROLLBACK TRAN;");
                oSql.AppendLine("     SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                string tErrorMsg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                if (!string.IsNullOrEmpty(tErrorMsg))
                {
                    throw new Exception(tErrorMsg);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        #endregion

        #region ใบลดหนี้

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบลดหนี้ 
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบลดหนี้</returns>
        public static DataTable C_GEToCreditNoteDoc(string ptDocNo)
        {
            try
            {
                // Server download first (TPSTTaxHDTmp), then TPSTTaxHD. The debit-note lookups
                // read these same tax tables, so the two paths differ in line type and reference
                // key, not in source.
                DataTable oDT = C_GEToCreditNoteFrmAPI(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }

                oDT = C_GEToCreditNoteFrmTrans(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบลดหนี้ FrmTrans
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบลดหนี้</returns>
        public static DataTable C_GEToCreditNoteFrmTrans(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Set before the query so C_PRCbSummaryCreditNoteToRcvPay copies from the posted
                // tax tables when this lookup answers.
                tC_Src_TblPayDocHD = "TPSTTaxHD";
                tC_Src_TblPayDocHDCst = "TPSTTaxHDCst";
                tC_Src_TblPayDocDT = "TPSTTaxDT";

                oSql.Clear();
                // Same approval, status and reference filter as the deposit lookups, with no
                // balance test.
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                oSql.AppendLine("  AND ISNULL(FTXshStaApv,'') = '1' ");
                oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");

                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบลดหนี้ FrmAPI
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบลดหนี้</returns>
        public static DataTable C_GEToCreditNoteFrmAPI(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                tC_Src_TblPayDocHD = "TPSTTaxHDTmp";
                tC_Src_TblPayDocHDCst = "TPSTTaxHDCstTmp";
                tC_Src_TblPayDocDT = "TPSTTaxDTTmp";

                // Query only on a non-empty download result; otherwise the caller falls through to
                // TPSTTaxHD.
                string tError = C_DWNtCreditNoteAPI(ptDocNo);
                if (!string.IsNullOrEmpty(tError))
                {
                    oSql.Clear();
                    oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                    oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                    oSql.AppendLine("  AND ISNULL(FTXshStaApv,'') = '1' ");
                    oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                    oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");

                    return oDatabase.C_GEToDataQuery(oSql.ToString());
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Dwn ข้อมูลใบลดหนี้ API
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสาร API</returns>
        public static string C_DWNtCreditNoteAPI(string ptDocNo)
        {
            try
            {
                cSyncDoc oSyncDoc = new cSyncDoc();
                // Tax downloads name the number field ptXshDocNo and also send the session agency
                // code, which the sale and deposit requests do not.
                Models.Webservice.Required.Tax.cmlReqTax oRqTax = new Models.Webservice.Required.Tax.cmlReqTax();

                if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                {
                    oRqTax.ptBchCode = cVB.tVB_BchCode;
                }

                oRqTax.ptXshDocNo = ptDocNo;
                oRqTax.ptAgnCode = cVB.tVB_AgnCode;

                return oSyncDoc.C_DWNtTax(oRqTax);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return "";
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูล Summary เข้าเอกสารจ่ายคืนเงิน
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า สถานะ Summary เข้าเอกสารจ่ายคืนเงิน</returns>
        public bool C_PRCbSummaryCreditNoteToRcvPay(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Same steps as the sale summary, with FNXsdInvType '3'. The credit note's balance
                // becomes the line's remaining amount, so it adds to the header total like any
                // other non-withholding line.
                oSql.AppendLine("DELETE " + tC_TblSpDT + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXsdInvNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("	  AND FNXsdInvType = '3' ");
                oSql.AppendLine("DELETE " + tC_TblSpHDDocRef + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshRefDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("INSERT " + tC_TblSpDT + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("    FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine("    , FNXsdInvType, FTXsdRefExt, FDXsdInvDate, FDXsdDueDate ");
                oSql.AppendLine("    , FCXsdInvGrand, FCXsdInvPaid, FCXsdInvRem, FCXsdInvPay ");
                oSql.AppendLine("    , FTXsdCtrCode, FTXsdStaInvB4, FTXsdStaInvNo, FNXsdLevel, FTXsdRmk ");
                oSql.AppendLine("    , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode, '" + tC_DocNo + "' AS FTXshDocNo ");
                oSql.AppendLine(", ISNULL((SELECT MAX(FNXsdSeqNo) + 1 FROM " + tC_TblSpDT + " WHERE FTXshDocNo = '" + tC_DocNo + "' ), 1) AS FNXsdSeqNo ");
                oSql.AppendLine(", HD.FTXshDocNo AS FTXsdInvNo, '3' AS FNXsdInvType, HD.FTXshDocNo AS FTXsdRefExt ");
                oSql.AppendLine(", HD.FDXshDocDate AS FDXsdInvDate, NULL AS FDXsdDueDate, HD.FCXshGrand AS FCXsdInvGrand ");
                oSql.AppendLine(", HD.FCXshPaid AS FCXsdInvPaid, HD.FCXshLeft AS FCXsdInvRem, 0 AS FCXsdInvPay ");
                oSql.AppendLine(", HD.FTCstCode AS FTXsdCtrCode, '1' AS FTXsdStaInvB4, '1' AS FTXsdStaInvNo ");
                oSql.AppendLine(", NULL AS FNXsdLevel, HD.FTXshRmk AS FTXsdRmk ");
                oSql.AppendLine(", GETDATE() AS FDLastUpdOn, '" + cVB.tVB_UsrCode + "' AS FTLastUpdBy ");
                oSql.AppendLine(", GETDATE() AS FDCreateOn, '" + cVB.tVB_UsrCode + "' AS FTCreateBy ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tC_TblSpHDDocRef + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo ");
                oSql.AppendLine("	  , FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode ");
                oSql.AppendLine(", '" + tC_DocNo + "' AS FTXshDocNo, HD.FTXshDocNo AS FTXshRefDocNo, '1' AS FTXshRefType ");
                // The key is CNFULLTAX when the tax document's FNXshDocType is 5 and DNFULLTAX
                // otherwise. C_PRCbSetComplete mirrors both keys into TPSTTaxHDDocRef.
                oSql.AppendLine(", (CASE WHEN HD.FNXshDocType = '5' THEN 'CNFULLTAX' ELSE 'DNFULLTAX' END) AS FTXshRefKey ");
                oSql.AppendLine(", HD.FDXshDocDate AS FDXshRefDocDate ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("     COMMIT TRANSACTION");
                oSql.AppendLine("     SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("     ROLLBACK TRAN;");
                oSql.AppendLine("     SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                string tErrorMsg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                if (!string.IsNullOrEmpty(tErrorMsg))
                {
                    throw new Exception(tErrorMsg);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }
        #endregion

        #region ใบเพิ่มหนี้

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบเพิ่มหนี้ 
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบเพิ่มหนี้</returns>
        public static DataTable C_GEToDebitNoteDoc(string ptDocNo)
        {
            try
            {
                // Same two-step fallback as the credit-note lookup, over the same tax tables.
                DataTable oDT = C_GEToDebitNoteFrmAPI(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }

                oDT = C_GEToDebitNoteFrmTrans(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบเพิ่มหนี้ FrmTrans
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบเพิ่มหนี้</returns>
        public static DataTable C_GEToDebitNoteFrmTrans(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Set before the query so C_PRCbSummaryDebitNoteToRcvPay copies from the posted
                // tax tables when this lookup answers.
                tC_Src_TblPayDocHD = "TPSTTaxHD";
                tC_Src_TblPayDocHDCst = "TPSTTaxHDCst";
                tC_Src_TblPayDocDT = "TPSTTaxDT";

                oSql.Clear();
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                oSql.AppendLine("  AND ISNULL(FTXshStaApv,'') = '1' ");
                oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");

                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบเพิ่มหนี้ FrmAPI
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบเพิ่มหนี้</returns>
        public static DataTable C_GEToDebitNoteFrmAPI(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Set before the download, so it only stays in effect if this lookup returns rows.
                tC_Src_TblPayDocHD = "TPSTTaxHDTmp";
                tC_Src_TblPayDocHDCst = "TPSTTaxHDCstTmp";
                tC_Src_TblPayDocDT = "TPSTTaxDTTmp";

                // Query only on a non-empty download result, as in the other FrmAPI lookups.
                string tError = C_DWNtDebitNoteAPI(ptDocNo);
                if (!string.IsNullOrEmpty(tError))
                {
                    oSql.Clear();
                    oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                    oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                    oSql.AppendLine("  AND ISNULL(FTXshStaApv,'') = '1' ");
                    oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                    oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");

                    return oDatabase.C_GEToDataQuery(oSql.ToString());
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Dwn ข้อมูลใบเพิ่มหนี้ API
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสาร API</returns>
        public static string C_DWNtDebitNoteAPI(string ptDocNo)
        {
            try
            {
                cSyncDoc oSyncDoc = new cSyncDoc();
                Models.Webservice.Required.Tax.cmlReqTax oRqTax = new Models.Webservice.Required.Tax.cmlReqTax();

                // Branch sent only away from head office; the agency code is always sent.
                if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                {
                    oRqTax.ptBchCode = cVB.tVB_BchCode;
                }

                oRqTax.ptXshDocNo = ptDocNo;
                oRqTax.ptAgnCode = cVB.tVB_AgnCode;

                return oSyncDoc.C_DWNtTax(oRqTax);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return "";
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูล Summary เข้าเอกสารจ่ายคืนเงิน
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า สถานะ Summary เข้าเอกสารจ่ายคืนเงิน</returns>
        public bool C_PRCbSummaryDebitNoteToRcvPay(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Lines carry FNXsdInvType '4'. Unlike the sale and deposit versions, the
                // reference delete below is also limited to the current document number.
                oSql.AppendLine("DELETE " + tC_TblSpDT + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXsdInvNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("	  AND FNXsdInvType = '4' ");
                oSql.AppendLine("DELETE " + tC_TblSpHDDocRef + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXshRefDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("INSERT " + tC_TblSpDT + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("    FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine("    , FNXsdInvType, FTXsdRefExt, FDXsdInvDate, FDXsdDueDate ");
                oSql.AppendLine("    , FCXsdInvGrand, FCXsdInvPaid, FCXsdInvRem, FCXsdInvPay ");
                oSql.AppendLine("    , FTXsdCtrCode, FTXsdStaInvB4, FTXsdStaInvNo, FNXsdLevel, FTXsdRmk ");
                oSql.AppendLine("    , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode, '" + tC_DocNo + "' AS FTXshDocNo ");
                oSql.AppendLine(", ISNULL((SELECT MAX(FNXsdSeqNo) + 1 FROM " + tC_TblSpDT + " WHERE FTXshDocNo = '" + tC_DocNo + "' ), 1) AS FNXsdSeqNo ");
                oSql.AppendLine(", HD.FTXshDocNo AS FTXsdInvNo, '4' AS FNXsdInvType, HD.FTXshDocNo AS FTXsdRefExt ");
                oSql.AppendLine(", HD.FDXshDocDate AS FDXsdInvDate, NULL AS FDXsdDueDate, HD.FCXshGrand AS FCXsdInvGrand ");
                oSql.AppendLine(", HD.FCXshPaid AS FCXsdInvPaid, HD.FCXshLeft AS FCXsdInvRem, 0 AS FCXsdInvPay ");
                oSql.AppendLine(", HD.FTCstCode AS FTXsdCtrCode, '1' AS FTXsdStaInvB4, '1' AS FTXsdStaInvNo ");
                oSql.AppendLine(", NULL AS FNXsdLevel, HD.FTXshRmk AS FTXsdRmk ");
                oSql.AppendLine(", GETDATE() AS FDLastUpdOn, '" + cVB.tVB_UsrCode + "' AS FTLastUpdBy ");
                oSql.AppendLine(", GETDATE() AS FDCreateOn, '" + cVB.tVB_UsrCode + "' AS FTCreateBy ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tC_TblSpHDDocRef + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo ");
                oSql.AppendLine("	  , FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode ");
                oSql.AppendLine(", '" + tC_DocNo + "' AS FTXshDocNo, HD.FTXshDocNo AS FTXshRefDocNo, '1' AS FTXshRefType ");
                // The key is DBFULLTAX when FNXshDocType is 6 and CDFULLTAX otherwise;
                // C_PRCbSetComplete handles both keys alike.
                oSql.AppendLine(", (CASE WHEN HD.FNXshDocType = '6' THEN 'DBFULLTAX' ELSE 'CDFULLTAX' END) AS FTXshRefKey ");
                oSql.AppendLine(", HD.FDXshDocDate AS FDXshRefDocDate ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("     COMMIT TRANSACTION");
                oSql.AppendLine("     SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("     ROLLBACK TRAN;");
                oSql.AppendLine("     SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                string tErrorMsg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                if (!string.IsNullOrEmpty(tErrorMsg))
                {
                    throw new Exception(tErrorMsg);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        #endregion

        #region ใบหัก ณ ที่จ่าย

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบหัก ณ ที่จ่าย 
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบหัก ณ ที่จ่าย</returns>
        public static DataTable C_GEToWHTaxDoc(string ptDocNo)
        {
            try
            {
                // Server download into TPSTWhTaxHDTmp first, then TPSTWhTaxHD; the winning lookup
                // leaves its table name for C_PRCbSummaryWHTaxToRcvPay.
                DataTable oDT = C_GEToWHTaxFrmAPI(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }

                oDT = C_GEToWHTaxFrmTrans(ptDocNo);
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    return oDT;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบหัก ณ ที่จ่าย FrmTrans
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบหัก ณ ที่จ่าย</returns>
        public static DataTable C_GEToWHTaxFrmTrans(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Set before the query so the summary copies from the posted withholding tables
                // when this lookup answers.
                tC_Src_TblPayDocHD = "TPSTWhTaxHD";
                tC_Src_TblPayDocHDCst = "TPSTWhTaxHDCst";
                tC_Src_TblPayDocDT = "TPSTWhTaxDT";

                oSql.Clear();
                // Same approval, status and reference filter as the other non-sale lookups.
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                oSql.AppendLine("  AND ISNULL(FTXshStaApv,'') = '1' ");
                oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");

                return oDatabase.C_GEToDataQuery(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลใบหัก ณ ที่จ่าย FrmAPI
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลใบหัก ณ ที่จ่าย</returns>
        public static DataTable C_GEToWHTaxFrmAPI(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                tC_Src_TblPayDocHD = "TPSTWhTaxHDTmp";
                tC_Src_TblPayDocHDCst = "TPSTWhTaxHDCstTmp";
                tC_Src_TblPayDocDT = "TPSTWhTaxDTTmp";

                // Query only on a non-empty download result.
                string tError = C_DWNtWHTaxAPI(ptDocNo);
                if (!string.IsNullOrEmpty(tError))
                {
                    oSql.Clear();
                    oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, ISNULL(FCXshLeft,FCXshGrand-ISNULL(FCXshPaid,0)) AS FCXshLeft ");
                    oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " WITH(NOLOCK) ");
                    oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + @"' ");
                    oSql.AppendLine("  AND ISNULL(FTXshStaApv,'') = '1' ");
                    oSql.AppendLine("  AND ISNULL(FTXshStaDoc,'') = '1' ");
                    oSql.AppendLine("  AND ISNULL(FNXshStaRef,0) = 0 ");

                    return oDatabase.C_GEToDataQuery(oSql.ToString());
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Dwn ข้อมูลใบหัก ณ ที่จ่าย API
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า ข้อมูลเอกสาร API</returns>
        public static string C_DWNtWHTaxAPI(string ptDocNo)
        {
            try
            {
                cSyncDoc oSyncDoc = new cSyncDoc();
                // The withholding request carries the branch rule and the number but no agency
                // code.
                Models.Webservice.Required.WithHoldingTax.cmlReqWhTax oRqWhTax = new Models.Webservice.Required.WithHoldingTax.cmlReqWhTax();

                if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                {
                    oRqWhTax.ptBchCode = cVB.tVB_BchCode;
                }

                oRqWhTax.ptXshDocNo = ptDocNo;

                return oSyncDoc.C_DWNtWhTax(oRqWhTax);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return "";
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูล Summary เข้าเอกสารจ่ายคืนเงิน
        /// </summary>
        /// <param name="ptDocNo">เลขที่เอกสาร</param>
        /// <returns>คืนค่า สถานะ Summary เข้าเอกสารจ่ายคืนเงิน</returns>
        public bool C_PRCbSummaryWHTaxToRcvPay(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // FNXsdInvType '5' lines are kept out of the header total; C_PRCbSummaryRcvPayment
                // sums their paid amount into FCXshWht instead.
                oSql.AppendLine("DELETE " + tC_TblSpDT + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXsdInvNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("	  AND FNXsdInvType = '5' ");
                oSql.AppendLine("DELETE " + tC_TblSpHDDocRef + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXshRefDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("INSERT " + tC_TblSpDT + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("    FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine("    , FNXsdInvType, FTXsdRefExt, FDXsdInvDate, FDXsdDueDate ");
                oSql.AppendLine("    , FCXsdInvGrand, FCXsdInvPaid, FCXsdInvRem, FCXsdInvPay ");
                oSql.AppendLine("    , FTXsdCtrCode, FTXsdStaInvB4, FTXsdStaInvNo, FNXsdLevel, FTXsdRmk ");
                oSql.AppendLine("    , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode, '" + tC_DocNo + "' AS FTXshDocNo ");
                oSql.AppendLine(", ISNULL((SELECT MAX(FNXsdSeqNo) + 1 FROM " + tC_TblSpDT + " WHERE FTXshDocNo = '" + tC_DocNo + "' ), 1) AS FNXsdSeqNo ");
                oSql.AppendLine(", HD.FTXshDocNo AS FTXsdInvNo, '5' AS FNXsdInvType, HD.FTXshDocNo AS FTXsdRefExt ");
                oSql.AppendLine(", HD.FDXshDocDate AS FDXsdInvDate, NULL AS FDXsdDueDate, HD.FCXshGrand AS FCXsdInvGrand ");
                // The certificate's FCXshWpTax goes into FCXsdInvPaid and the remaining amount is
                // fixed at 0. The allocation in C_PRCbSetComplete therefore assigns this line
                // nothing. Example: tax 30 gives paid 30 and remaining 0.
                oSql.AppendLine(", HD.FCXshWpTax AS FCXsdInvPaid, 0 AS FCXsdInvRem, 0 AS FCXsdInvPay ");
                oSql.AppendLine(", HD.FTCstCode AS FTXsdCtrCode, '1' AS FTXsdStaInvB4, '1' AS FTXsdStaInvNo ");
                oSql.AppendLine(", NULL AS FNXsdLevel, HD.FTXshRmk AS FTXsdRmk ");
                oSql.AppendLine(", GETDATE() AS FDLastUpdOn, '" + cVB.tVB_UsrCode + "' AS FTLastUpdBy ");
                oSql.AppendLine(", GETDATE() AS FDCreateOn, '" + cVB.tVB_UsrCode + "' AS FTCreateBy ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tC_TblSpHDDocRef + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo ");
                oSql.AppendLine("	  , FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT DISTINCT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode ");
                oSql.AppendLine(", '" + tC_DocNo + "' AS FTXshDocNo, HD.FTXshDocNo AS FTXshRefDocNo, '1' AS FTXshRefType ");
                // Reference key WHTAX; C_PRCbSetComplete mirrors it into TPSTWhTaxHDDocRef.
                oSql.AppendLine(", 'WHTAX' AS FTXshRefKey, HD.FDXshDocDate AS FDXshRefDocDate ");
                oSql.AppendLine("FROM " + tC_Src_TblPayDocHD + " HD WITH(NOLOCK) ");
                oSql.AppendLine("WHERE HD.FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("     COMMIT TRANSACTION");
                oSql.AppendLine("     SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("     ROLLBACK TRAN;");
                oSql.AppendLine("     SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                string tErrorMsg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                if (!string.IsNullOrEmpty(tErrorMsg))
                {
                    throw new Exception(tErrorMsg);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        #endregion

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลชำระเงิน ลูกค้า
        /// </summary>
        /// <param name="ptCstCode"></param>
        /// <param name="ptCstName"></param>
        /// <param name="ptCstCrdID"></param>
        /// <param name="ptCstCrdNo"></param>
        /// <returns>คืนค่า สถานะ อัพเดต ลูกค้า</returns>
        public bool C_PRCbUpdateCst(string ptCstCode, string ptCstName, string ptCstCrdID = "", string ptCstCrdNo = "")
        {
            // Replaces this document's customer row and sets the header's FTCstCode in one
            // transaction, so a failure leaves both as they were.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("	  DELETE " + tC_TblSpHDCst + " WITH(ROWLOCK) ");
                oSql.AppendLine("	  WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  	  AND FTXshDocNo = '" + tC_DocNo + "' ");
                oSql.AppendLine("	  INSERT " + tC_TblSpHDCst + " ");
                oSql.AppendLine("	  ( ");
                oSql.AppendLine("	      FTAgnCode, FTBchCode, FTXshDocNo, FTXshCardID, FTXshCardNo ");
                oSql.AppendLine("	      , FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName ");
                oSql.AppendLine("	      , FDXshTnfDate, FTXshRefTnfID, FNXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine("	  ) ");
                oSql.AppendLine("	  SELECT '" + oC_SpHD.FTAgnCode + "' AS FTAgnCode, '" + oC_SpHD.FTBchCode + "' AS FTBchCode, '" + tC_DocNo + "' AS FTXshDocNo ");
                // LEFT cuts the card ID and card number to 20 characters and the name to 100, so
                // longer input is stored truncated.
                oSql.AppendLine("	  , LEFT('" + ptCstCrdID.SP_COVtSQLString() + "', 20) AS FTXshCardID, LEFT('" + ptCstCrdNo.SP_COVtSQLString() + "', 20) AS FTXshCardNo ");
                oSql.AppendLine("	  , NULL AS FNXshCrTerm, NULL AS FDXshDueDate, NULL AS FDXshBillDue , LEFT('" + ptCstName.SP_COVtSQLString() + "', 100) AS FTXshCtrName ");
                oSql.AppendLine("	  , NULL AS FDXshTnfDate, '' AS FTXshRefTnfID, NULL AS FNXshAddrShip, NULL AS FTXshAddrTax ");
                // The customer code is written to the header, not to the customer row, which keeps
                // only card and name details.
                oSql.AppendLine("	  UPDATE HD ");
                oSql.AppendLine("	  SET FTCstCode = '" + ptCstCode.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	  FROM " + tC_TblSpHD + " HD ");
                oSql.AppendLine("	  WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  	  AND FTXshDocNo = '" + tC_DocNo + "' ");
                oSql.AppendLine("	  COMMIT TRANSACTION");
                oSql.AppendLine("	  SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("	  ROLLBACK TRAN;");
                oSql.AppendLine("	  SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                string tErrorMsg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                if (!string.IsNullOrEmpty(tErrorMsg))
                {
                    throw new Exception(tErrorMsg);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูลชำระเงิน ลบเลขที่เอกสาร
        /// </summary>
        /// <param name="ptDocNo"></param>
        /// <returns>คืนค่า สถานะ ลบเลขที่เอกสาร</returns>
        public bool C_PRCbDeleteDocument(string ptDocNo)
        {
            // Removes every line for the given bill, whatever its type, plus its references,
            // without a transaction and without touching the header totals.
            // C_PRCbSummaryRcvPayment is needed afterwards to recompute totals and renumber the
            // lines.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("DELETE " + tC_TblSpDT + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXsdInvNo = '" + C_SETtSqlText(ptDocNo) + "' ");
                oSql.AppendLine("DELETE " + tC_TblSpHDDocRef + " WITH(ROWLOCK) ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + tC_DocNo + "' AND FTXshRefDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูล Summary ตารางชำระเงิน
        /// </summary>
        /// <returns>คืนค่า สถานะ Summary ตารางชำระเงิน</returns>
        public bool C_PRCbSummaryRcvPayment()
        {
            // Runs three statements as one command: header totals from the lines, the derived
            // header amounts, then line renumbering. Each statement is scoped to the current
            // agency, branch and document number.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();

                oSql.AppendLine("UPDATE HD ");
                oSql.AppendLine("SET FCXshTotal = ISNULL(DT.FCXshTotal, 0) ");
                oSql.AppendLine(", FCXshWht = ISNULL(DT.FCXshWht, 0) ");
                oSql.AppendLine("FROM " + tC_TblSpHD + " HD ");
                oSql.AppendLine("LEFT JOIN ");
                oSql.AppendLine("( ");
                oSql.AppendLine("    SELECT DT.FTAgnCode, DT.FTBchCode, DT.FTXshDocNo ");
                // Example: a sale line with remaining 1000 and a withholding line with paid 30
                // give FCXshTotal 1000 and FCXshWht 30.
                oSql.AppendLine("    , ISNULL(SUM( CASE WHEN DT.FNXsdInvType <> '5' THEN DT.FCXsdInvRem ELSE 0 END), 0) AS FCXshTotal ");
                oSql.AppendLine("    , ISNULL(SUM( CASE WHEN DT.FNXsdInvType = '5' THEN DT.FCXsdInvPaid ELSE 0 END), 0) AS FCXshWht ");
                oSql.AppendLine("    FROM " + tC_TblSpDT + " DT WITH(NOLOCK) ");
                oSql.AppendLine("    WHERE DT.FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND DT.FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("        AND DT.FTXshDocNo = '" + tC_DocNo + "' ");
                oSql.AppendLine("    GROUP BY DT.FTAgnCode, DT.FTBchCode, DT.FTXshDocNo ");
                // A left join means a document with no lines gets FCXshTotal and FCXshWht of
                // zero. Removing the last bill therefore resets these columns to zero here.
                oSql.AppendLine(")DT ON ");
                oSql.AppendLine("    HD.FTAgnCode = DT.FTAgnCode AND HD.FTBchCode = DT.FTBchCode ");
                oSql.AppendLine("    AND HD.FTXshDocNo = DT.FTXshDocNo ");
                oSql.AppendLine("WHERE HD.FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND HD.FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("    AND HD.FTXshDocNo = '" + tC_DocNo + "' ");

                oSql.AppendLine("UPDATE HD ");
                // Continuing the example with interest 0, discount 0 and card charge 15 gives
                // FCXshAfWht 970, FCXshAfDisc and FCXshAmt 970, and FCXshGnd 985. Interest,
                // discount and card charge are used as stored; nothing here sets them.
                oSql.AppendLine("SET FCXshAfWht = FCXshTotal - FCXshWht ");
                oSql.AppendLine(", FCXshAfDisc = FCXshTotal - FCXshWht + FCXshInterest - FCXshDisc ");
                oSql.AppendLine(", FCXshAmt = FCXshTotal - FCXshWht + FCXshInterest - FCXshDisc ");
                oSql.AppendLine(", FCXshGnd = FCXshTotal - FCXshWht + FCXshInterest - FCXshDisc + FCXshChgCredit ");
                oSql.AppendLine("FROM " + tC_TblSpHD + " HD ");
                oSql.AppendLine("WHERE HD.FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND HD.FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("    AND HD.FTXshDocNo = '" + tC_DocNo + "' ");

                oSql.AppendLine("UPDATE DT ");
                oSql.AppendLine("SET FNXsdSeqNo = ReSeq.FNNewSeqNo ");
                oSql.AppendLine("FROM " + tC_TblSpDT + " DT ");
                oSql.AppendLine("INNER JOIN ");
                oSql.AppendLine("( ");
                oSql.AppendLine("    SELECT FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine("    , ROW_NUMBER() OVER(ORDER BY FNXsdSeqNo) AS FNNewSeqNo ");
                oSql.AppendLine("    FROM " + tC_TblSpDT + " DT ");
                oSql.AppendLine("    WHERE DT.FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND DT.FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("        AND DT.FTXshDocNo = '" + tC_DocNo + "' ");
                oSql.AppendLine(")ReSeq ON ");
                oSql.AppendLine("    DT.FTAgnCode = ReSeq.FTAgnCode AND DT.FTBchCode = ReSeq.FTBchCode ");
                oSql.AppendLine("    AND DT.FTXshDocNo = ReSeq.FTXshDocNo AND DT.FNXsdSeqNo = ReSeq.FNXsdSeqNo ");
                oSql.AppendLine("    AND DT.FTXsdInvNo = ReSeq.FTXsdInvNo ");
                oSql.AppendLine("WHERE DT.FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND DT.FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("    AND DT.FTXshDocNo = '" + tC_DocNo + "' ");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// ฟังก์ชั่น ข้อมูล Load ตารางชำระเงิน
        /// </summary>
        /// <returns>คืนค่า สถานะ Load ตารางชำระเงิน</returns>
        public bool C_PRCbLoadRcvPaymentTemp()
        {
            // Rebuilds the in-memory copy from this POS's work tables, reading every row without a
            // document filter, so whatever the tables hold ends up in the lists. Pay and bill
            // lines are read as lists, the customer and header as single objects.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // Fresh objects come first, so a read that fails part-way leaves the fields not
                // yet read empty rather than holding the previous document's values.
                oC_SpHD = new cmlTARTSpHD();
                oC_SpHDCst = new cmlTARTSpHDCst();
                aoC_SpHDDocRef = new List<cmlTARTSpHDDocRef>();
                aoC_SpDT = new List<cmlTARTSpDT>();
                aoC_SpRC = new List<cmlTARTSpRC>();

                oSql.Clear();
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode , FTXshDocNo, FNXrcSeqNo, FTXphDocType, FDXphDocDate ");
                oSql.AppendLine(", FTRcvCode, FTRcvName, FTXrcRefNo1, FTXrcRefNo2, FTBnkCode ");
                oSql.AppendLine(", FTBnkName, FTXrcBnkBch, FDXrcRefDate, FCXrcChgCreditPer, FCXrcChgCreditAmt ");
                oSql.AppendLine(", FCXrcFAmt, FCXrcAmt, FCXrcNet, FCXrcChg, FTXrcStaPrc ");
                oSql.AppendLine(", FTXrcRmk, FTRteCode, FCXrcRteAmt, FCXrcRteFac, FTXrcStaChg ");
                oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine("FROM " + tC_TblSpRC + "  WITH(NOLOCK) ");

                aoC_SpRC = oDatabase.C_GETaDataQuery<cmlTARTSpRC>(oSql.ToString(), cVB.nVB_CmdTimeout);

                oSql.Clear();
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine(", FNXsdInvType, FTXsdRefExt, FDXsdInvDate, FDXsdDueDate, FCXsdInvGrand ");
                oSql.AppendLine(", FCXsdInvPaid, FCXsdInvRem, FCXsdInvPay, FTXsdCtrCode, FTXsdStaInvB4 ");
                oSql.AppendLine(", FTXsdStaInvNo, FNXsdLevel, FTXsdRmk, FDLastUpdOn, FTLastUpdBy ");
                oSql.AppendLine(", FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM " + tC_TblSpDT + "  WITH(NOLOCK) ");

                aoC_SpDT = oDatabase.C_GETaDataQuery<cmlTARTSpDT>(oSql.ToString(), cVB.nVB_CmdTimeout);

                oSql.Clear();
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType ");
                oSql.AppendLine(", FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine("FROM " + tC_TblSpHDDocRef + "  WITH(NOLOCK) ");

                aoC_SpHDDocRef = oDatabase.C_GETaDataQuery<cmlTARTSpHDDocRef>(oSql.ToString(), cVB.nVB_CmdTimeout);

                oSql.Clear();
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode, FTXshDocNo, FTXshCardID, FTXshCardNo ");
                oSql.AppendLine(", FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName, FDXshTnfDate ");
                oSql.AppendLine(", FTXshRefTnfID, FNXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine("FROM " + tC_TblSpHDCst + "  WITH(NOLOCK) ");

                oC_SpHDCst = oDatabase.C_GEToDataQuery<cmlTARTSpHDCst>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode, FTXshDocNo, FDXshDocDate, FTXshDocTime ");
                oSql.AppendLine(", FDXshDueDate, FTDptCode, FTUsrCode, FTSplCode, FTCstCode ");
                oSql.AppendLine(", FTPrdCode, FTXshApvCode, FTXshCtrName, FNXshDocPrint, FCXshTotal ");
                oSql.AppendLine(", FCXshWht, FCXshAfWht, FCXshInterest, FCXshDisc, FCXshAfDisc ");
                oSql.AppendLine(", FCXshAmt, FCXshPay, FCXshChgCredit, FCXshGnd, FTXshGndText ");
                oSql.AppendLine(", FCXshMnyCsh, FCXshMnyChq, FCXshMnyCrd, FCXshMnyCtf, FCXshMnySolvenix ");
                oSql.AppendLine(", FCXshMnyCls, FCXshMnyCxx, FTXshStaPaid, FTXshStaDoc, FTXshStaPrcDoc ");
                oSql.AppendLine(", FTXshRmk, FTXshCond, FNXshStaDocAct, FNXshStaRef, FDLastUpdOn ");
                oSql.AppendLine(", FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM " + tC_TblSpHD + "  WITH(NOLOCK) ");

                oC_SpHD = oDatabase.C_GEToDataQuery<cmlTARTSpHD>(oSql.ToString());

                // The document number, counts and date follow what was read, replacing the values
                // set when the document was opened.
                tC_DocNo = oC_SpHD.FTXshDocNo;
                nC_CountDT = aoC_SpDT.Count;
                nC_CountRC = aoC_SpRC.Count;

                // A header without a date falls back to the session sale date with the current
                // time, built the same way as in C_PRCxClearGenNewDoc.
                if (!oC_SpHD.FDXshDocDate.HasValue)
                {
                    dC_DocDate = DateTime.ParseExact(cVB.tVB_SaleDate + ' ' + DateTime.Now.ToString("HH:mm:ss"), "yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US"));
                }
                else
                {
                    dC_DocDate = oC_SpHD.FDXshDocDate.Value;
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// ฟังก์ชั่น ย้ายข้อมูลรายการชำระเงิน
        /// </summary>
        /// <param name="ptTblHDSrc"></param>
        /// <param name="ptTblHDDest"></param>
        /// <param name="ptDocNo"></param>
        /// <returns>คืนค่า สถานะ ย้ายข้อมูลรายการชำระเงิน</returns>
        public static bool C_PRCbMoveDataTable(string ptTblHDSrc, string ptTblHDDest, string ptDocNo)
        {
            try
            {
                // Copies one document, matched by number only, between three table sets: TARTSp,
                // the TARTSp Tmp tables and this POS's work tables. Source rows stay in place.
                // C_PRCbSetClearTmp and C_PRCxCheckDropTemp count a completed document found in
                // TARTSpHD as no longer pending.
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                string tTblHDSrc, tTblHDCstSrc, tTblHDDocRefSrc, tTblDTSrc, tTblRCSrc;
                string tTblHDDest, tTblHDCstDest, tTblHDDocRefDest, tTblDTDest, tTblRCDest;

                // The destination rows are deleted before the copy reads the source, so copying a
                // set onto itself would erase the document; equal names are refused.
                if (ptTblHDDest == ptTblHDSrc)
                {
                    return false;
                }

                switch (ptTblHDSrc)
                {
                    case "TARTSpHD":
                        tTblHDSrc = "TARTSpHD";
                        tTblHDCstSrc = "TARTSpHDCst";
                        tTblHDDocRefSrc = "TARTSpHDDocRef";
                        tTblDTSrc = "TARTSpDT";
                        tTblRCSrc = "TARTSpRC";
                        break;

                    case "TARTSpHDTmp":
                        tTblHDSrc = "TARTSpHDTmp";
                        tTblHDCstSrc = "TARTSpHDCstTmp";
                        tTblHDDocRefSrc = "TARTSpHDDocRefTmp";
                        tTblDTSrc = "TARTSpDTTmp";
                        tTblRCSrc = "TARTSpRCTmp";
                        break;

                    // Builds the same per-POS names as the constructor, from cVB.tVB_PosCode at
                    // call time.
                    case "TSPHD":
                        tTblHDSrc = "TSPHD" + cVB.tVB_PosCode;
                        tTblHDCstSrc = "TSPHDCst" + cVB.tVB_PosCode;
                        tTblHDDocRefSrc = "TSPHDDoc" + cVB.tVB_PosCode;
                        tTblDTSrc = "TSPDT" + cVB.tVB_PosCode;
                        tTblRCSrc = "TSPRC" + cVB.tVB_PosCode;
                        break;

                    // Any other name returns false before any SQL runs.
                    default:
                        return false;
                }

                switch (ptTblHDDest)
                {
                    case "TARTSpHD":
                        tTblHDDest = "TARTSpHD";
                        tTblHDCstDest = "TARTSpHDCst";
                        tTblHDDocRefDest = "TARTSpHDDocRef";
                        tTblDTDest = "TARTSpDT";
                        tTblRCDest = "TARTSpRC";
                        break;

                    case "TARTSpHDTmp":

                        tTblHDDest = "TARTSpHDTmp";
                        tTblHDCstDest = "TARTSpHDCstTmp";
                        tTblHDDocRefDest = "TARTSpHDDocRefTmp";
                        tTblDTDest = "TARTSpDTTmp";
                        tTblRCDest = "TARTSpRCTmp";

                        break;

                    case "TSPHD":
                        tTblHDDest = "TSPHD" + cVB.tVB_PosCode;
                        tTblHDCstDest = "TSPHDCst" + cVB.tVB_PosCode;
                        tTblHDDocRefDest = "TSPHDDoc" + cVB.tVB_PosCode;
                        tTblDTDest = "TSPDT" + cVB.tVB_PosCode;
                        tTblRCDest = "TSPRC" + cVB.tVB_PosCode;
                        break;

                    default:
                        return false;
                }

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                // Destination rows are deleted children first and header last, then inserted pay
                // lines, bill lines, references, customer and header last, all in one transaction.
                // A failure rolls back the deletes and the inserts together.
                oSql.AppendLine("DELETE " + tTblRCDest + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("DELETE " + tTblDTDest + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("DELETE " + tTblHDDocRefDest + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("DELETE " + tTblHDCstDest + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("DELETE " + tTblHDDest + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tTblRCDest + " ");
                oSql.AppendLine("( ");
                // Column lists are spelled out on both sides, so a column added to a table layout
                // is not copied until it is listed here too.
                oSql.AppendLine("	  FTAgnCode, FTXshDocNo, FNXrcSeqNo, FTXphDocType, FDXphDocDate ");
                oSql.AppendLine("	  , FTRcvCode, FTRcvName, FTXrcRefNo1, FTXrcRefNo2, FTBnkCode ");
                oSql.AppendLine("	  , FTBnkName, FTXrcBnkBch, FDXrcRefDate, FCXrcChgCreditPer, FCXrcChgCreditAmt ");
                oSql.AppendLine("	  , FCXrcFAmt, FCXrcAmt, FCXrcNet, FCXrcChg, FTXrcStaPrc ");
                oSql.AppendLine("	  , FTXrcRmk, FTRteCode, FCXrcRteAmt, FCXrcRteFac, FTXrcStaChg ");
                oSql.AppendLine("	  , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FTBchCode ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTAgnCode, FTXshDocNo, FNXrcSeqNo, FTXphDocType, FDXphDocDate ");
                oSql.AppendLine(", FTRcvCode, FTRcvName, FTXrcRefNo1, FTXrcRefNo2, FTBnkCode ");
                oSql.AppendLine(", FTBnkName, FTXrcBnkBch, FDXrcRefDate, FCXrcChgCreditPer, FCXrcChgCreditAmt ");
                oSql.AppendLine(", FCXrcFAmt, FCXrcAmt, FCXrcNet, FCXrcChg, FTXrcStaPrc ");
                oSql.AppendLine(", FTXrcRmk, FTRteCode, FCXrcRteAmt, FCXrcRteFac, FTXrcStaChg ");
                oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FTBchCode ");
                oSql.AppendLine("FROM " + tTblRCSrc + "  WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tTblDTDest + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine("	, FNXsdInvType, FTXsdRefExt, FDXsdInvDate, FDXsdDueDate, FCXsdInvGrand ");
                oSql.AppendLine("	, FCXsdInvPaid, FCXsdInvRem, FCXsdInvPay, FTXsdCtrCode, FTXsdStaInvB4 ");
                oSql.AppendLine("	, FTXsdStaInvNo, FNXsdLevel, FTXsdRmk, FDLastUpdOn, FTLastUpdBy ");
                oSql.AppendLine("	, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode, FTXshDocNo, FNXsdSeqNo, FTXsdInvNo ");
                oSql.AppendLine(", FNXsdInvType, FTXsdRefExt, FDXsdInvDate, FDXsdDueDate, FCXsdInvGrand ");
                oSql.AppendLine(", FCXsdInvPaid, FCXsdInvRem, FCXsdInvPay, FTXsdCtrCode, FTXsdStaInvB4 ");
                oSql.AppendLine(", FTXsdStaInvNo, FNXsdLevel, FTXsdRmk, FDLastUpdOn, FTLastUpdBy ");
                oSql.AppendLine(", FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM " + tTblDTSrc + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tTblHDDocRefDest + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType ");
                oSql.AppendLine("	  , FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType ");
                oSql.AppendLine(", FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine("FROM " + tTblHDDocRefSrc + "  WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tTblHDCstDest + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTAgnCode, FTBchCode, FTXshDocNo, FTXshCardID, FTXshCardNo ");
                oSql.AppendLine("	  , FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName, FDXshTnfDate ");
                oSql.AppendLine("	  , FTXshRefTnfID, FNXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode, FTXshDocNo, FTXshCardID, FTXshCardNo ");
                oSql.AppendLine(", FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName, FDXshTnfDate ");
                oSql.AppendLine(", FTXshRefTnfID, FNXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine("FROM " + tTblHDCstSrc + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("INSERT " + tTblHDDest + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTAgnCode, FTBchCode, FTXshDocNo, FDXshDocDate, FTXshDocTime ");
                oSql.AppendLine("	  , FDXshDueDate, FTDptCode, FTUsrCode, FTSplCode, FTCstCode ");
                oSql.AppendLine("	  , FTPrdCode, FTXshApvCode, FTXshCtrName, FNXshDocPrint, FCXshTotal ");
                oSql.AppendLine("	  , FCXshWht, FCXshAfWht, FCXshInterest, FCXshDisc, FCXshAfDisc ");
                oSql.AppendLine("	  , FCXshAmt, FCXshPay, FCXshChgCredit, FCXshGnd, FTXshGndText ");
                oSql.AppendLine("	  , FCXshMnyCsh, FCXshMnyChq, FCXshMnyCrd, FCXshMnyCtf, FCXshMnySolvenix ");
                oSql.AppendLine("	  , FCXshMnyCls, FCXshMnyCxx, FTXshStaPaid, FTXshStaDoc, FTXshStaPrcDoc ");
                oSql.AppendLine("	  , FTXshRmk, FTXshCond, FNXshStaDocAct, FNXshStaRef, FDLastUpdOn ");
                oSql.AppendLine("	  , FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTAgnCode, FTBchCode, FTXshDocNo, FDXshDocDate, FTXshDocTime ");
                oSql.AppendLine(", FDXshDueDate, FTDptCode, FTUsrCode, FTSplCode, FTCstCode ");
                oSql.AppendLine(", FTPrdCode, FTXshApvCode, FTXshCtrName, FNXshDocPrint, FCXshTotal ");
                oSql.AppendLine(", FCXshWht, FCXshAfWht, FCXshInterest, FCXshDisc, FCXshAfDisc ");
                oSql.AppendLine(", FCXshAmt, FCXshPay, FCXshChgCredit, FCXshGnd, FTXshGndText ");
                oSql.AppendLine(", FCXshMnyCsh, FCXshMnyChq, FCXshMnyCrd, FCXshMnyCtf, FCXshMnySolvenix ");
                oSql.AppendLine(", FCXshMnyCls, FCXshMnyCxx, FTXshStaPaid, FTXshStaDoc, FTXshStaPrcDoc ");
                oSql.AppendLine(", FTXshRmk, FTXshCond, FNXshStaDocAct, FNXshStaRef, FDLastUpdOn ");
                oSql.AppendLine(", FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM " + tTblHDSrc + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + C_SETtSqlText(ptDocNo) + "' ");

                oSql.AppendLine("     COMMIT TRANSACTION");
                oSql.AppendLine("     SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("     ROLLBACK TRAN;");
                oSql.AppendLine("     SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                string tErrorMsg = oDatabase.C_GEToDataQuery<string>(oSql.ToString());

                if (!string.IsNullOrEmpty(tErrorMsg))
                {
                    throw new Exception(tErrorMsg);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// ฟังก์ชั่น เคลียร์ ตารางชำระเงิน
        /// </summary>
        public void C_PRCxClearCallBack()
        {
            try
            {
                // Undoes the payments taken so far for the current document. Pay lines are
                // deleted, the header's money columns are set to 0, and cPayment.nC_SeqRC is reset
                // to 0. oC_SpHD's own money fields keep their values until
                // C_PRCbLoadRcvPaymentTemp reads the table again.
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();

                oSql.Clear();
                oSql.AppendLine("DELETE " + tC_TblSpRC + " ");
                // Scoped by oC_SpHD's number, not tC_DocNo, so the in-memory header must belong to
                // the document being cleared.
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + oC_SpHD.FTXshDocNo + "' ");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                // The certificates those lines paid (cFunctionKeyboard.C_KBDxWhTax) are offered again.
                oDatabase.C_SETnDataQueryPrm("DELETE FROM " + cSale.tC_TblSalHDDocRef + " WHERE FTXshDocNo = @ptDocNo AND FTXshRefKey = 'WHTAX'", new { ptDocNo = oC_SpHD.FTXshDocNo ?? "" });

                oSql.Clear();
                oSql.AppendLine("UPDATE " + tC_TblSpHD + " ");
                oSql.AppendLine("SET FCXshMnyCsh = 0 ");
                oSql.AppendLine(", FCXshMnyChq = 0 ");
                oSql.AppendLine(", FCXshMnyCrd = 0 ");
                oSql.AppendLine(", FCXshMnyCtf = 0 ");
                oSql.AppendLine(", FCXshMnySolvenix = 0 ");
                oSql.AppendLine(", FCXshMnyCls = 0 ");
                oSql.AppendLine(", FCXshMnyCxx = 0 ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' ");
                oSql.AppendLine("	  AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + oC_SpHD.FTXshDocNo + "' ");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // Reset only after both database steps; an exception before this line leaves the
                // counter as it was.
                cPayment.nC_SeqRC = 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// ฟังก์ชั่น อัพเดต สถานะ เอกสารไปเป็น ชำระเงินสมบูรณ์
        /// </summary>
        /// <returns>คืนค่า สถานะ อัพเดต สถานะ เอกสารไปเป็น ชำระเงินสมบูรณ์</returns>
        public bool C_PRCbSetComplete()
        {
            try
            {
                // Settles the document: paid status, final header amounts, spreading the payment
                // over bill lines, reference mirroring and the copy to TARTSpHD. Then it queues
                // change-log entries, uploads, opens the drawer and prints.
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                // The amount paid is the sum of the seven money columns as held in oC_SpHD, not
                // re-read from the table. The in-memory header must therefore be current before
                // this runs.
                decimal nTotalValue = Convert.ToDecimal(oC_SpHD.FCXshMnyCsh) + Convert.ToDecimal(oC_SpHD.FCXshMnyChq) + Convert.ToDecimal(oC_SpHD.FCXshMnyCrd) +
                    Convert.ToDecimal(oC_SpHD.FCXshMnyCtf) + Convert.ToDecimal(oC_SpHD.FCXshMnySolvenix) + Convert.ToDecimal(oC_SpHD.FCXshMnyCls) + Convert.ToDecimal(oC_SpHD.FCXshMnyCxx);

                // FCXshAmt is recomputed as the after-withholding amount plus interest plus the
                // session rounding difference cVB.cVB_RoundDiff.
                oC_SpHD.FCXshAmt = oC_SpHD.FCXshAfWht + oC_SpHD.FCXshInterest + cVB.cVB_RoundDiff;

                // The status is '3' when the money equals the amount, '1' when nothing was paid
                // and '2' otherwise. The equality test comes first, so zero paid on a zero amount
                // gives '3'. Example: amount 970 with 970 paid gives '3', with 500 paid gives '2'.
                if (nTotalValue == oC_SpHD.FCXshAmt)
                {
                    oC_SpHD.FTXshStaPaid = "3";
                }
                else if (nTotalValue == 0)
                {
                    oC_SpHD.FTXshStaPaid = "1";
                }
                else
                {
                    oC_SpHD.FTXshStaPaid = "2";
                }

                // FTXshStaDoc '1' is the status C_PRCbSetClearTmp and C_PRCxCheckDropTemp look for
                // when deciding which work-table documents to keep.
                oC_SpHD.FTXshStaDoc = "1";
                oC_SpHD.FTLastUpdBy = cVB.tVB_UsrCode;
                oC_SpHD.FTUsrCode = cVB.tVB_UsrCode;
                oC_SpHD.FTXshApvCode = cVB.tVB_UsrCode;
                oSql.Clear();
                oSql.AppendLine("UPDATE " + tC_TblSpHD + " ");
                oSql.AppendLine("SET FTXshStaPaid = '" + oC_SpHD.FTXshStaPaid + "' ");
                // Amounts are written from oC_SpHD. FCXshAfDisc takes the recomputed FCXshAmt,
                // FCXshPay takes the money total, and FCXshGnd is the amount plus card charge.
                oSql.AppendLine(string.Format(", FCXshTotal = {0}", oC_SpHD.FCXshTotal));
                oSql.AppendLine(string.Format(", FCXshWht = {0}", oC_SpHD.FCXshWht));
                oSql.AppendLine(string.Format(", FCXshAfWht = {0}", oC_SpHD.FCXshAfWht));
                oSql.AppendLine(string.Format(", FCXshInterest = {0}", oC_SpHD.FCXshInterest));
                oSql.AppendLine(string.Format(", FCXshAfDisc = {0}", oC_SpHD.FCXshAmt));
                oSql.AppendLine(string.Format(", FCXshAmt = {0}", oC_SpHD.FCXshAmt));
                oSql.AppendLine(string.Format(", FCXshPay = {0}", nTotalValue));
                oSql.AppendLine(string.Format(", FCXshGnd = {0}", (oC_SpHD.FCXshAmt + oC_SpHD.FCXshChgCredit)));
                // The amount-in-words text follows the session language. The Thai and default path
                // first formats the amount with cVB.nVB_DecShow decimals through SP_SETtDecShwSve.
                switch (cVB.nVB_Language)
                {
                    case (int)ePOS_Lang.eLangEng:
                        oSql.AppendLine(", FTXshGndText = '" + cSale.C_GETtGndTextEN(Convert.ToDecimal(oC_SpHD.FCXshAmt + oC_SpHD.FCXshChgCredit)) + "' ");
                        break;
                    case (int)ePOS_Lang.eLangLao:
                        oSql.AppendLine(", FTXshGndText = '" + cSale.C_GETtGndTextLAO(Convert.ToDecimal(oC_SpHD.FCXshAmt + oC_SpHD.FCXshChgCredit)) + "' ");
                        break;
                    case (int)ePOS_Lang.eLangThai:
                    default:
                        oSql.AppendLine(", FTXshGndText = '" + cSale.C_GETtGndTextTH(oC_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oC_SpHD.FCXshAmt + oC_SpHD.FCXshChgCredit), cVB.nVB_DecShow)) + "' ");
                        break;
                }
                oSql.AppendLine(", FTXshStaDoc = '" + oC_SpHD.FTXshStaDoc + "' ");
                oSql.AppendLine(", FDLastUpdOn = GETDATE() ");
                oSql.AppendLine(", FTLastUpdBy = '" + oC_SpHD.FTLastUpdBy + "' ");
                oSql.AppendLine(", FTUsrCode = '" + oC_SpHD.FTUsrCode + "' ");
                oSql.AppendLine(", FTXshApvCode = '" + oC_SpHD.FTXshApvCode + "' ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' ");
                oSql.AppendLine("	  AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + oC_SpHD.FTXshDocNo + "' ");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // Payment is capped at the bill total before it is spread, so any excess over
                // FCXshTotal goes to no line. Example: 1050 paid on a total of 1000 spreads 1000.
                if (nTotalValue > oC_SpHD.FCXshTotal)
                {
                    nTotalValue = Convert.ToDecimal(oC_SpHD.FCXshTotal);
                }

                // Bills are paid oldest invoice date first, and each line is updated as it is
                // settled. Example: 1500 over lines with remaining 1000 and 800 gives 1000 then
                // 500. A line with remaining 0, such as a withholding line, gets 0.
                foreach (cmlTARTSpDT oDT in aoC_SpDT.OrderBy(oDT => oDT.FDXsdInvDate))
                {
                    decimal nInvPay = 0;

                    if (Convert.ToDecimal(oDT.FCXsdInvRem) == 0)
                    {
                        nInvPay = 0;
                    }
                    else if (Convert.ToDecimal(oDT.FCXsdInvRem) < nTotalValue)
                    {
                        nInvPay = Convert.ToDecimal(oDT.FCXsdInvRem);
                    }
                    else
                    {
                        // Also taken when the remaining amount equals what is left, which pays the
                        // line in full and brings the total to 0.
                        nInvPay = nTotalValue;
                    }

                    nTotalValue -= nInvPay;
                    oDT.FCXsdInvPay = nInvPay;
                    oDT.FTLastUpdBy = cVB.tVB_UsrCode;

                    oSql.Clear();
                    oSql.AppendLine("UPDATE " + tC_TblSpDT + " ");
                    oSql.AppendLine(string.Format("SET FCXsdInvPay = {0} ", Convert.ToDecimal(oDT.FCXsdInvPay)));
                    oSql.AppendLine(", FDLastUpdOn = GETDATE() ");
                    oSql.AppendLine(", FTLastUpdBy = '" + oDT.FTLastUpdBy + "' ");
                    oSql.AppendLine("WHERE FTAgnCode = '" + oDT.FTAgnCode + "' ");
                    oSql.AppendLine("	  AND FTBchCode = '" + oDT.FTBchCode + "' ");
                    oSql.AppendLine("	  AND FTXshDocNo = '" + oDT.FTXshDocNo + "' ");
                    oSql.AppendLine(string.Format("	  AND FNXsdSeqNo = {0} ", oDT.FNXsdSeqNo));
                    oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                    // Stops once the money runs out, so later lines keep their stored FCXsdInvPay.
                    // With nothing paid, the first line is written with 0 and the loop ends.
                    if (nTotalValue <= 0)
                    {
                        break;
                    }
                }

                oSql.Clear();
                // Mirroring is gathered into one batch that runs after the loop, and only when
                // something was added. Only references whose FTXshRefType is not '1' are handled.
                // For each, any earlier RCVPAY link back to this document is replaced in the
                // source document's reference table.
                foreach (cmlTARTSpHDDocRef oDocRef in aoC_SpHDDocRef)
                {

                    if (oDocRef.FTXshRefType != "1")
                    {
                        switch (oDocRef.FTXshRefKey)
                        {
                            case "ABB":
                                oSql.AppendLine("DELETE TPSTSalHDDocRef WITH(ROWLOCK) ");
                                oSql.AppendLine("WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' AND FTXshRefDocNo = '" + tC_DocNo + "' ");
                                oSql.AppendLine("INSERT TPSTSalHDDocRef ");
                                oSql.AppendLine("( ");
                                oSql.AppendLine("    FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                                oSql.AppendLine(") ");
                                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, '" + tC_DocNo + "' AS FTXshRefDocNo ");
                                oSql.AppendLine(", '2' AS FTXshRefType, 'RCVPAY' AS FTXshRefKey ");
                                oSql.AppendLine(", '" + dC_DocDate.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")) + "' AS FDXshRefDocDate ");
                                oSql.AppendLine("FROM TPSTSalHD WITH(NOLOCK) ");
                                oSql.AppendLine("WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' ");

                                // The same link also goes to the sale reference work table cSale
                                // names, when that table exists, so a sale still held there
                                // carries it too.
                                oSql.AppendLine("IF OBJECT_ID('" + cSale.tC_TblSalHDDocRef + "') IS NOT NULL BEGIN ");
                                oSql.AppendLine("	  DELETE " + cSale.tC_TblSalHDDocRef + " WITH(ROWLOCK) ");
                                oSql.AppendLine("	  WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' AND FTXshRefDocNo = '" + tC_DocNo + "' ");
                                oSql.AppendLine("	  INSERT " + cSale.tC_TblSalHDDocRef + " ");
                                oSql.AppendLine("	  ( ");
                                oSql.AppendLine("	      FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                                oSql.AppendLine("	  ) ");
                                oSql.AppendLine("	  SELECT FTBchCode, FTXshDocNo, '" + tC_DocNo + "' AS FTXshRefDocNo ");
                                oSql.AppendLine("	  , '2' AS FTXshRefType, 'RCVPAY' AS FTXshRefKey ");
                                oSql.AppendLine(", '" + dC_DocDate.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")) + "' AS FDXshRefDocDate ");
                                oSql.AppendLine("	  FROM " + cSale.tC_TblSalHD + " WITH(NOLOCK) ");
                                oSql.AppendLine("	  WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' ");
                                oSql.AppendLine("END ");

                                continue;
                            case "CNFULLTAX":
                            case "DNFULLTAX":
                                oSql.AppendLine("DELETE TPSTTaxHDDocRef WITH(ROWLOCK) ");
                                oSql.AppendLine("WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' AND FTXshRefDocNo = '" + tC_DocNo + "' ");
                                oSql.AppendLine("INSERT TPSTTaxHDDocRef ");
                                oSql.AppendLine("( ");
                                oSql.AppendLine("    FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                                oSql.AppendLine(") ");
                                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, '" + tC_DocNo + "' AS FTXshRefDocNo ");
                                oSql.AppendLine(", '2' AS FTXshRefType, 'RCVPAY' AS FTXshRefKey ");
                                oSql.AppendLine(", '" + dC_DocDate.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")) + "' AS FDXshRefDocDate ");
                                oSql.AppendLine("FROM TPSTTaxHD WITH(NOLOCK) ");
                                oSql.AppendLine("WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' ");

                                continue;
                            case "DBFULLTAX":
                            case "CDFULLTAX":
                                oSql.AppendLine("DELETE TPSTTaxHDDocRef WITH(ROWLOCK) ");
                                oSql.AppendLine("WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' AND FTXshRefDocNo = '" + tC_DocNo + "' ");
                                oSql.AppendLine("INSERT TPSTTaxHDDocRef ");
                                oSql.AppendLine("( ");
                                oSql.AppendLine("    FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                                oSql.AppendLine(") ");
                                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, '" + tC_DocNo + "' AS FTXshRefDocNo ");
                                oSql.AppendLine(", '2' AS FTXshRefType, 'RCVPAY' AS FTXshRefKey ");
                                oSql.AppendLine(", '" + dC_DocDate.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")) + "' AS FDXshRefDocDate ");
                                oSql.AppendLine("FROM TPSTTaxHD WITH(NOLOCK) ");
                                oSql.AppendLine("WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' ");
                                continue;
                            case "WHTAX":
                                oSql.AppendLine("DELETE TPSTWhTaxHDDocRef WITH(ROWLOCK) ");
                                oSql.AppendLine("WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' AND FTXshRefDocNo = '" + tC_DocNo + "' ");
                                oSql.AppendLine("INSERT TPSTWhTaxHDDocRef ");
                                oSql.AppendLine("( ");
                                oSql.AppendLine("    FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                                oSql.AppendLine(") ");
                                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, '" + tC_DocNo + "' AS FTXshRefDocNo ");
                                oSql.AppendLine(", '2' AS FTXshRefType, 'RCVPAY' AS FTXshRefKey ");
                                oSql.AppendLine(", '" + dC_DocDate.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")) + "' AS FDXshRefDocDate ");
                                oSql.AppendLine("FROM TPSTWhTaxHD WITH(NOLOCK) ");
                                oSql.AppendLine("WHERE FTXshDocNo = '" + oDocRef.FTXshRefDocNo + "' ");

                                continue;
                            default:
                                continue;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(oSql.ToString()))
                {
                    oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                }

                // After this copy the document, now at status '1', is found in TARTSpHD, so later
                // setups no longer treat it as pending in the work tables.
                cRcvPayment.C_PRCbMoveDataTable("TSPHD", "TARTSpHD", tC_DocNo);

                // Queues change-log entries for this document under codes 121 and 133 before the
                // upload runs.
                cSale.C_PRCxAdd2TmpLogChg(121, tC_DocNo);
                cSale.C_PRCxAdd2TmpLogChg(133, tC_DocNo);

                new cSyncData().C_PRCxSyncUld();

                // The drawer opens before printing and regardless of the paid status computed
                // above. The document is read back first, so the slip carries the pay lines just
                // written (and their change).
                cSale.C_OPNxCashDrawer();
                C_PRCbLoadRcvPaymentTemp();
                C_PRCxPrintRcvPayment();

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// ฟังก์ชั่น อัพเดต สถานะ เอกสารไปเป็น ยกเลิกเอกสาร
        /// </summary>
        /// <returns>คืนค่า สถานะ อัพเดต สถานะ เอกสารไปเป็น ยกเลิกเอกสาร</returns>
        public bool C_PRCbCancelDoc()
        {
            try
            {
                // Marks the document FTXshStaDoc '3', then copies, logs and uploads like
                // C_PRCbSetComplete, but with no amounts, allocation, reference mirroring or
                // printing. The status is not '1', so C_PRCbSetClearTmp and C_PRCxCheckDropTemp do
                // not treat it as a pending completed document.
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oC_SpHD.FTXshStaDoc = "3";
                oC_SpHD.FTLastUpdBy = cVB.tVB_UsrCode;
                oC_SpHD.FTUsrCode = cVB.tVB_UsrCode;
                oSql.Clear();
                oSql.AppendLine("UPDATE " + tC_TblSpHD + " ");
                oSql.AppendLine("SET FTXshStaDoc = '" + oC_SpHD.FTXshStaDoc + "' ");
                oSql.AppendLine(", FDLastUpdOn = GETDATE() ");
                oSql.AppendLine(", FTLastUpdBy = '" + oC_SpHD.FTLastUpdBy + "' ");
                oSql.AppendLine(", FTUsrCode = '" + oC_SpHD.FTUsrCode + "' ");
                oSql.AppendLine("WHERE FTAgnCode = '" + oC_SpHD.FTAgnCode + "' ");
                oSql.AppendLine("	  AND FTBchCode = '" + oC_SpHD.FTBchCode + "' ");
                oSql.AppendLine("	  AND FTXshDocNo = '" + oC_SpHD.FTXshDocNo + "' ");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                // The certificates its pay lines paid (cFunctionKeyboard.C_KBDxWhTax) are offered again.
                oDatabase.C_SETnDataQueryPrm("DELETE FROM " + cSale.tC_TblSalHDDocRef + " WHERE FTXshDocNo = @ptDocNo AND FTXshRefKey = 'WHTAX'", new { ptDocNo = oC_SpHD.FTXshDocNo ?? "" });

                // Copies the cancelled header and its lines to TARTSpHD under the same number.
                cRcvPayment.C_PRCbMoveDataTable("TSPHD", "TARTSpHD", tC_DocNo);

                cSale.C_PRCxAdd2TmpLogChg(121, tC_DocNo);
                cSale.C_PRCxAdd2TmpLogChg(133, tC_DocNo);

                new cSyncData().C_PRCxSyncUld();

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRcvPayment", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// ฟังก์ชั่น พิมพ์ใบเสร็จ ชำระเงิน
        /// </summary>
        public void C_PRCxPrintRcvPayment()
        {
            try
            {
                // Looks up a printer set for TARTSpHD and nC_DocType. If a row is found, its
                // FTPrnDriver names the printer; otherwise C_PRCxPrintSlip picks one itself.
                DataTable odtTVD46 = new DataTable();
                odtTVD46 = cPrint.C_GETtPrinterByDoc("TARTSpHD", "FTXshDocNo", nC_DocType.ToString());

                if (odtTVD46 != null && odtTVD46.Rows.Count > 0)
                {
                    C_PRCxPrintSlip(odtTVD46.Rows[0].Field<string>("FTPrnDriver"));
                }
                else
                {
                    C_PRCxPrintSlip();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSale", "C_PRCxPrintSale : " + oEx.Message, true);
            }
        }


        /// <summary>
        /// ฟังก์ชั่น พิมพ์เอกสารสรุปชำระเงิน   
        /// </summary>
        private void C_PRCxPrintSlip(string ptPrinterName = "")
        {
            // Printer choice: the named printer, else cVB.tVB_PrinterName, else the system default
            // reported by a new PrinterSettings.
            PrintDocument oPD = null;
            cSP oSP = new cSP();
            try
            {
                oPD = new PrintDocument();
                PrinterSettings oPS = new PrinterSettings();
                StringBuilder oSql = new StringBuilder();
                cDatabase oDB = new cDatabase();

                // Set print document name
                oPD.DocumentName = tC_DocNo;
                // Set print printer.

                if (string.IsNullOrEmpty(ptPrinterName))
                {
                    if (!string.IsNullOrEmpty(cVB.tVB_PrinterName))
                    {
                        oPD.PrinterSettings.PrinterName = cVB.tVB_PrinterName;
                    }
                    else
                    {
                        oPD.PrinterSettings.PrinterName = oPS.PrinterName;
                    }
                }
                else
                {
                    oPD.PrinterSettings.PrinterName = ptPrinterName;
                }

                // StandardPrintController prints without the progress dialog that PrintDocument
                // shows by default.
                oPD.PrintController = new StandardPrintController();
                // Each Print call raises PrintPage once, and the handler draws the slip from this
                // instance's fields, so they must be loaded first. HasMorePages stays false, so
                // each print is one page.
                oPD.PrintPage += (sender, e) =>
                {
                    cPrint.C_PRNxRcvPaymentSlip(e.Graphics, this);
                };

                // Prints nVB_MaxRcvQtySlip slips and then nVB_PrnSlipCopy more: 1 and 1 give two
                // slips, 0 and 0 give none.
                for (int i = 0; i < cVB.nVB_MaxRcvQtySlip; i++)
                {
                    oPD.Print();
                }

                for (int i = 0; i < cVB.nVB_PrnSlipCopy; i++)
                {
                    oPD.Print();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSale", "C_PRCxPrintSlip : " + oEx.Message, true);
            }
            finally
            {
                // The document is disposed even when printing threw.
                if (oPD != null)
                {
                    oPD.Dispose();
                }
                oPD = null;
            }
        }

        /// <summary>
        /// ฟังก์ชั่น ป้องกันเครื่องหมาย ' ในค่าที่ใช้ใน SQL
        /// </summary>
        /// <param name="ptValue">ค่าที่ใช้ใน SQL</param>
        /// <returns>คืนค่า ข้อความที่ใช้ใน SQL ได้</returns>
        private static string C_SETtSqlText(string ptValue)
        {
            // Doubles each single quote so the value stays within a T-SQL string literal, so AB'C
            // becomes AB''C; null becomes an empty string.
            return ptValue == null ? "" : ptValue.Replace("'", "''");
        }
    }
}
