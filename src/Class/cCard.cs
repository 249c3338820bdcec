/*
 * Handles the card top-up side of the till. Each terminal builds a document in its own work
 * tables, named from the POS code. When the document is completed, it is marked, printed from
 * those work tables, moved into the shared TFNTCrd tables, and then sent to the wallet web service
 * on a background thread. Document numbers come from the TCNTAuto format row plus the highest
 * running number found in the main table, the work table and a cVB counter. Nearly all state is
 * static and shared with cVB: the table names, the format pieces, the current and printed document
 * numbers and the print data set, so C_Initial must run first and C_PRCbSetComplete relies on the
 * order of its calls. Most methods log or silently swallow exceptions instead of throwing.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Net.Http;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using ZXing.Common;
using BarcodeLib;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Globalization;
using System.Reflection;
using TeldeVan.Models.Webservice.Respond.Card;
using TeldeVan.Models.Webservice.Required;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Required.Card;
using TeldeVan.Models.RabbitMQ;
using TeldeVan.Popup.wTopUpPop;
using System.Security.Cryptography;
using TeldeVan.Class;

namespace TeldeVan.Class
{
    #region Class
    public class cCard
    {
        /// <summary>
        /// Set by C_GETxCardInfo after each lookup: "1" when the card info object is non-null after
        /// the call, "0" when it is null.
        /// </summary>
        public static string tC_CheckStatus;
        /// <summary>
        /// Names of this terminal's work tables, each a fixed prefix plus cVB.tVB_PosCode, set in
        /// C_PRCxCheckAndCreateTableTemp. They stay null until that runs, and every query in this
        /// class that touches a work table concatenates them into its SQL text.
        /// </summary>
        public static string
            tC_TblTopUpHD, tC_TblTopUpDT, tC_TblTopUpRC, tC_TblTopUpPD
            , tC_TblTopUp, tC_TblCrdShiftHD, tC_TblCrdShiftDT;

        /// <summary>
        /// Pieces of the document number format filled by C_GETtFormatDoc. tC_DocFmtLeft is the
        /// prefix in front of the running number, and tC_DocFmtLeftSal is the copy C_GENtDocNo
        /// reads, so a later format lookup does not change generated numbers. tC_RefDocNoPrn keeps
        /// cVB.tVB_RefDocNo for the slip.
        /// </summary>
        public static string
            tC_SaleDocNum
            , tC_DocFmtLeft, tC_DocFmtChr, tC_DocFmtBch, tC_DocFmtPosShp, tC_DocFmtYear
            , tC_DocFmtMonth, tC_DocFmtDay, tC_DocFmtSep, tC_DocFmtNum, tC_RefDocNoPrn
            , tC_DocFmtLeftSal, tC_DocFmtLeftRfn;

        /// <summary>
        /// nC_LastDocSale is the last running number used: C_GENtDocNo adds one to it and
        /// C_PRCbSetComplete advances it after a completed document. nC_DocRuningLength is the
        /// digit count of the running part, and nC_DocSalLength is its copy for C_GENtDocNo.
        /// nC_DocType selects the format row, the header table (2 for shift documents, otherwise
        /// top-up) and the detail layout on the slip.
        /// </summary>
        public static int
            nC_LastDocSale, nC_LastDocRefund, nC_LastDocVoid, nC_DocSalLength
            , nC_DocRfnLength, nC_SaleLastNum, nC_SaleRetLastNum, nC_DocRuningLength, nC_DocType;

        /// <summary>
        /// Card count written into FNXshCardQty when the header is marked complete.
        /// </summary>
        public static int nC_CntItem;
        /// <summary>
        /// bC_PrnCopy is false while master slips print and true for the copies, which makes
        /// C_PRNxSlip add the copy banner.
        /// </summary>
        public static bool bC_SetComplete, bC_PrnCopy;
        /// <summary>
        /// Document type of the slip being printed, copied from nC_DocType at completion; type 9
        /// switches C_PRCxPrintSlip to the refund print counts.
        /// </summary>
        public static int nC_PrnDocType;
        /// <summary>
        /// Result of C_GETxDataPrint, with table 0 the header, 1 the detail, 2 the receipts and 3
        /// the coupons, following the order of its SELECT statements. C_PRNxSlip disposes it after
        /// each page, so every print call loads it again.
        /// </summary>
        public static DataSet oDbSetPri;
        /// <summary>
        /// Shared with C_PRNxSlip, which points them at tables of oDbSetPri and disposes and clears
        /// them when each page is done.
        /// </summary>
        public static DataTable oDbTblHD = new DataTable();
        public static DataTable oDbTblDT = new DataTable();
        public static DataTable oDbTblRC = new DataTable();
        public static DataTable oDbTblPD = new DataTable();
        public static string tC_PmtSolvenixDoc;
        /// <summary>
        /// Outcome of the last wallet upload: "001" on success, otherwise the code the service sent
        /// back; tC_ResDesc holds the matching description.
        /// </summary>
        public static string tC_ResCode;
        public static string tC_ResDesc;
        public static string tC_TypeDoc;
        public static Thread oC_UldTopUp;   // the wallet upload of the last document completed (wTopUp waits for it)

        /// <summary>
        /// Initial Data
        /// </summary>
        public void C_Initial()
        {
            // Must run before any other member of this class, because the work table names it sets
            // are part of every work table query; without it those names are null.
            C_PRCxCheckAndCreateTableTemp();
        }

        /// <summary>
        /// Chech and create Table Temp
        /// </summary>
        public void C_PRCxCheckAndCreateTableTemp()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                // The names are assigned before any SQL runs, so they are set even when the create
                // script later fails.
                tC_TblTopUpHD = "TTopUpHD" + cVB.tVB_PosCode;
                tC_TblTopUpDT = "TTopUpDT" + cVB.tVB_PosCode;
                tC_TblTopUpRC = "TTopUpRC" + cVB.tVB_PosCode;
                tC_TblTopUpPD = "TTopUpPD" + cVB.tVB_PosCode;
                tC_TblTopUp = "TTopUp" + cVB.tVB_PosCode;
                tC_TblCrdShiftHD = "TCrdShiftHD" + cVB.tVB_PosCode;
                tC_TblCrdShiftDT = "TCrdShiftDT" + cVB.tVB_PosCode;

                // The filegroup has to exist before the ALTER TABLE statements below place their
                // primary keys ON FG_FNTopUp.
                C_PRCxChekAndCreateFileGroup();

                // All seven create blocks run in one transaction. A runtime error in any of them
                // rolls back every table created in this batch, and the CATCH block raises nothing
                // back to the C# caller.
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("BEGIN TRY");

                //Create table TTopUpHD
                oSql.AppendLine("   IF OBJECT_ID('" + tC_TblTopUpHD + "', 'U') IS NULL BEGIN");
                // SELECT TOP 0 * INTO copies the column layout of the main table with no rows, so
                // the work table can later be moved back with INSERT ... SELECT *. A work table
                // that already exists is never recreated, so a column added to the main table only
                // reaches work tables created afterwards.
                oSql.AppendLine("\t        SELECT TOP 0 * INTO " + tC_TblTopUpHD + " FROM [dbo].[TFNTCrdTopUpHD] WITH(NOLOCK)");
                // The key is branch plus document number, so a document number can exist only once
                // per branch in this work table.
                oSql.AppendLine("\t       ALTER TABLE " + tC_TblTopUpHD + " ADD PRIMARY KEY(FTBchCode,FTXshDocNo) ON FG_FNTopUp");
                oSql.AppendLine("       END");
                oSql.AppendLine("");

                //Create table TTopUpDT
                oSql.AppendLine("   IF OBJECT_ID('" + tC_TblTopUpDT + "', 'U') IS NULL BEGIN");
                oSql.AppendLine("\t        SELECT TOP 0 * INTO " + tC_TblTopUpDT + " FROM [dbo].[TFNTCrdTopUpDT] WITH(NOLOCK)");
                // Detail rows are keyed by their sequence number within the document.
                oSql.AppendLine("\t       ALTER TABLE " + tC_TblTopUpDT + " ADD PRIMARY KEY(FTBchCode,FTXshDocNo,FNXsdSeqNo) ON FG_FNTopUp");
                oSql.AppendLine("       END");
                oSql.AppendLine("");

                //Create table TTopUpRC
                oSql.AppendLine("   IF OBJECT_ID('" + tC_TblTopUpRC + "', 'U') IS NULL BEGIN");
                oSql.AppendLine("   \t    SELECT TOP 0 * INTO " + tC_TblTopUpRC + " FROM [dbo].[TFNTCrdTopUpRC] WITH(NOLOCK)");
                oSql.AppendLine("\t       ALTER TABLE " + tC_TblTopUpRC + " ADD PRIMARY KEY(FTBchCode,FTXshDocNo,FNXrcSeqNo) ON FG_FNTopUp");
                oSql.AppendLine("       END");

                //Create table TTopUpPD
                oSql.AppendLine("   IF OBJECT_ID('" + tC_TblTopUpPD + "', 'U') IS NULL BEGIN");
                oSql.AppendLine("   \t    SELECT TOP 0 * INTO " + tC_TblTopUpPD + " FROM [dbo].[TFNTCrdTopUpPD] WITH(NOLOCK)");
                // Promotion rows add the promotion document number to the key, so one detail
                // sequence can carry rows from several promotions.
                oSql.AppendLine("\t       ALTER TABLE " + tC_TblTopUpPD + " ADD PRIMARY KEY(FTBchCode,FTXshDocNo,FTPmhDocNo,FNXsdSeqNo) ON FG_FNTopUp");
                oSql.AppendLine("       END");

                //Create table TTopUp
                oSql.AppendLine("   IF OBJECT_ID('" + tC_TblTopUp + "', 'U') IS NULL BEGIN");
                oSql.AppendLine("   \t    SELECT TOP 0 * INTO " + tC_TblTopUp + " FROM [dbo].[TFNTCrdTopUp] WITH(NOLOCK)");
                // Transaction rows are keyed by FNTxnID alone; C_PRCxTopUp chooses that ID across
                // the main table and all work tables.
                oSql.AppendLine("\t       ALTER TABLE " + tC_TblTopUp + " ADD PRIMARY KEY(FNTxnID) ON FG_FNTopUp");
                oSql.AppendLine("       END");

                //Create table TCrdShiftHD
                oSql.AppendLine("   IF OBJECT_ID('" + tC_TblCrdShiftHD + "', 'U') IS NULL BEGIN");
                oSql.AppendLine("   \t    SELECT TOP 0 * INTO " + tC_TblCrdShiftHD + " FROM [dbo].[TFNTCrdShiftHD] WITH(NOLOCK)");
                oSql.AppendLine("\t       ALTER TABLE " + tC_TblCrdShiftHD + " ADD PRIMARY KEY(FTBchCode,FTXshDocNo) ON FG_FNTopUp");
                oSql.AppendLine("       END");

                //Create table TCrdShiftDT
                oSql.AppendLine("   IF OBJECT_ID('" + tC_TblCrdShiftDT + "', 'U') IS NULL BEGIN");
                oSql.AppendLine("   \t    SELECT TOP 0 * INTO " + tC_TblCrdShiftDT + " FROM [dbo].[TFNTCrdShiftDT] WITH(NOLOCK)");
                oSql.AppendLine("\t       ALTER TABLE " + tC_TblCrdShiftDT + " ADD PRIMARY KEY(FTBchCode,FTXshDocNo,FNXsdSeqNo) ON FG_FNTopUp");
                oSql.AppendLine("       END");

                oSql.AppendLine("   COMMIT");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("");

                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   ROLLBACK");
                oSql.AppendLine("END CATCH");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCxCheckAndCreateTableTemp : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
                oDatabase = null;
            }
        }

        public void C_PRCxChekAndCreateFileGroup()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {

                oSql.Clear();
                // Adds the FG_FNTopUp filegroup and one data file for it when the filegroup is
                // missing. The file goes in the folder of the primary data file (data_space_id 1),
                // found by cutting its path at the last backslash. For X:\Data\Db.mdf, REVERSE
                // gives fdm.bD\ataD\:X, CHARINDEX finds the backslash at 7, and reversing
                // SUBSTRING from 7 gives X:\Data\.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.filegroups WHERE name = 'FG_FNTopUp') BEGIN");
                oSql.AppendLine("\tDECLARE @nIndex int");
                oSql.AppendLine("\tDECLARE @tFullpath varchar(200)");
                oSql.AppendLine("\tSET @tFullpath = (SELECT physical_name FROM sys.database_files where data_space_id = '1')");
                oSql.AppendLine("\tSET @nIndex = CHARINDEX('\\', REVERSE(@tFullpath))");
                oSql.AppendLine("");

                oSql.AppendLine("\tDECLARE @tDBName VARCHAR(50)");
                oSql.AppendLine("\tDECLARE @tSql NVARCHAR(1000)");
                oSql.AppendLine("\tSET @tDBName = DB_NAME()");
                // ALTER DATABASE needs the database name as an identifier rather than a variable,
                // so the statement is built as text and run through sp_executesql.
                oSql.AppendLine("\tSET @tSql = 'ALTER DATABASE ' + @tDBName + ' ADD FILEGROUP FG_FNTopUp'");
                oSql.AppendLine("\tEXECUTE sp_executesql @tSql");
                oSql.AppendLine("");

                oSql.AppendLine("\tSET @tSql = 'ALTER DATABASE ' + @tDBName + CHAR(13) +");
                // The logical file name is FG_FNTopUp_Data, and the physical name ends with
                // FG_FNTopUp_ plus the database name and .ndf, so each database on the server gets
                // its own file.
                oSql.AppendLine("\t\t\t\t'ADD FILE (NAME=''FG_FNTopUp_Data'',FILENAME = '''+ REVERSE(SUBSTRING(REVERSE(@tFullpath), @nIndex, LEN(@tFullpath))) + 'FG_FNTopUp_' + @tDBName +'.ndf'')' + CHAR(13) +");
                oSql.AppendLine("\t\t\t\t'TO FILEGROUP FG_FNTopUp'");
                oSql.AppendLine("\tEXECUTE sp_executesql @tSql");
                oSql.AppendLine("END");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCxChekAndCreateFileGroup : " + oEx.Message, true);
            }
        }

        public static void C_GETxLastDocNo(string ptTable)
        {
            StringBuilder oSql = new StringBuilder();
            cDatabase oDatabase = new cDatabase();
            try
            {
                // Loads the format for nC_DocType, which the caller must set first; ptTable is the
                // FTSatTblName key in TCNTAuto. The sale date is converted with the current
                // culture, and a conversion error is logged with the previous format values left
                // in place.
                C_GETtFormatDoc(ptTable, nC_DocType, Convert.ToDateTime(cVB.tVB_SaleDate), cVB.tVB_PosCode, cVB.tVB_ShpCode);
                // Copies the prefix and digit count into the fields C_GENtDocNo reads, so a later
                // C_GETtFormatDoc call for another table does not change the numbers generated.
                tC_DocFmtLeftSal = tC_DocFmtLeft;
                nC_DocSalLength = nC_DocRuningLength;
                // C_GETnLastDocNum reads tC_DocFmtLeft and nC_DocRuningLength, so it has to follow
                // the format call.
                nC_LastDocSale = C_GETnLastDocNum(nC_DocType);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_GETxLastDocNo : " + oEx.Message, true);
            }
            finally
            {
            }
        }

        public static void C_PRCxTemp2Transaction()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {

                // Moves every completed document (FTXshStaDoc = '1') of this terminal's work
                // tables into the main tables in one transaction, then deletes it from the work
                // tables. Child rows find their completed documents by joining on the work header
                // rows, so those headers must still exist while the children are copied and
                // deleted.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("    BEGIN TRAN");

                // A document's rows move only once its header is marked complete by
                // C_PRCbSetComplete; unfinished documents stay in the work tables untouched.
                oSql.AppendLine("    INSERT INTO TFNTCrdTopUpHD ");
                oSql.AppendLine("    SELECT *");
                oSql.AppendLine("    FROM " + tC_TblTopUpHD + " WITH(NOLOCK)");
                oSql.AppendLine("    WHERE ISNULL(FTXshStaDoc, '') = '1'");
                oSql.AppendLine(" ");

                oSql.AppendLine("    INSERT INTO TFNTCrdTopUpDT ");
                oSql.AppendLine("    SELECT DT.*");
                oSql.AppendLine("    FROM " + tC_TblTopUpDT + " DT WITH(NOLOCK)");
                oSql.AppendLine("    INNER JOIN " + tC_TblTopUpHD + " HD WITH(NOLOCK) ON DT.FTBchCode = HD.FTBchCode AND DT.FTXshDocNo = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                oSql.AppendLine("    INSERT INTO TFNTCrdTopUpRC ");
                oSql.AppendLine("    SELECT RC.*");
                oSql.AppendLine("    FROM " + tC_TblTopUpRC + " RC WITH(NOLOCK)");
                oSql.AppendLine("    INNER JOIN " + tC_TblTopUpHD + " HD WITH(NOLOCK) ON RC.FTBchCode = HD.FTBchCode AND RC.FTXshDocNo = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                oSql.AppendLine("    INSERT INTO TFNTCrdTopUpPD ");
                oSql.AppendLine("    SELECT PD.*");
                oSql.AppendLine("    FROM " + tC_TblTopUpPD + " PD WITH(NOLOCK)");
                oSql.AppendLine("    INNER JOIN " + tC_TblTopUpHD + " HD WITH(NOLOCK) ON PD.FTBchCode = HD.FTBchCode AND PD.FTXshDocNo = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                // Transaction rows are linked to a document through FTTxnDocNoRef, so they are
                // copied once for completed top-up headers and once more for completed shift
                // headers.
                oSql.AppendLine("    INSERT INTO TFNTCrdTopUp ");
                oSql.AppendLine("    SELECT TopUp.*");
                oSql.AppendLine("    FROM " + tC_TblTopUp + " TopUp WITH(NOLOCK)");
                oSql.AppendLine("    INNER JOIN " + tC_TblTopUpHD + " HD WITH(NOLOCK) ON TopUp.FTBchCode = HD.FTBchCode AND TopUp.FTTxnDocNoRef = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                oSql.AppendLine("    INSERT INTO TFNTCrdTopUp ");
                oSql.AppendLine("    SELECT TopUp.*");
                oSql.AppendLine("    FROM " + tC_TblTopUp + " TopUp WITH(NOLOCK)");
                oSql.AppendLine("    INNER JOIN " + tC_TblCrdShiftHD + " HD WITH(NOLOCK) ON TopUp.FTBchCode = HD.FTBchCode AND TopUp.FTTxnDocNoRef = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                // Shift detail rows are copied before the shift header rows; both steps select by
                // the completed flag on the shift header.
                oSql.AppendLine("    INSERT INTO TFNTCrdShiftDT ");
                oSql.AppendLine("    SELECT ShDT.*");
                oSql.AppendLine("    FROM " + tC_TblCrdShiftDT + " ShDT WITH(NOLOCK)");
                oSql.AppendLine("    INNER JOIN " + tC_TblCrdShiftHD + " ShHD WITH(NOLOCK) ON ShDT.FTBchCode = ShHD.FTBchCode AND ShDT.FTXshDocNo = ShHD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(ShHD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                oSql.AppendLine("    INSERT INTO TFNTCrdShiftHD ");
                oSql.AppendLine("    SELECT *");
                oSql.AppendLine("    FROM " + tC_TblCrdShiftHD + " WITH(NOLOCK)");
                oSql.AppendLine("    WHERE ISNULL(FTXshStaDoc, '') = '1'");

                //Delete Move Data
                oSql.AppendLine("    DELETE DT WITH(ROWLOCK)");
                oSql.AppendLine("    FROM " + tC_TblTopUpDT + " DT");
                oSql.AppendLine("    INNER JOIN " + tC_TblTopUpHD + " HD WITH(NOLOCK) ON DT.FTBchCode = HD.FTBchCode AND DT.FTXshDocNo = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                oSql.AppendLine("    DELETE RC WITH(ROWLOCK)");
                oSql.AppendLine("    FROM " + tC_TblTopUpRC + " RC");
                oSql.AppendLine("    INNER JOIN " + tC_TblTopUpHD + " HD WITH(NOLOCK) ON RC.FTBchCode = HD.FTBchCode AND RC.FTXshDocNo = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                oSql.AppendLine("    DELETE PD WITH(ROWLOCK)");
                oSql.AppendLine("    FROM " + tC_TblTopUpPD + " PD");
                oSql.AppendLine("    INNER JOIN " + tC_TblTopUpHD + " HD WITH(NOLOCK) ON PD.FTBchCode = HD.FTBchCode AND PD.FTXshDocNo = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                oSql.AppendLine("    DELETE Topup WITH(ROWLOCK)");
                oSql.AppendLine("    FROM " + tC_TblTopUp + " Topup");
                oSql.AppendLine("    INNER JOIN " + tC_TblTopUpHD + " HD WITH(NOLOCK) ON Topup.FTBchCode = HD.FTBchCode AND Topup.FTTxnDocNoRef = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                oSql.AppendLine("    DELETE Topup WITH(ROWLOCK)");
                oSql.AppendLine("    FROM " + tC_TblTopUp + " Topup");
                oSql.AppendLine("    INNER JOIN " + tC_TblCrdShiftHD + " HD WITH(NOLOCK) ON Topup.FTBchCode = HD.FTBchCode AND Topup.FTTxnDocNoRef = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");
                oSql.AppendLine("");

                // Each work header table is emptied only after the rows that join to it, because
                // those deletes locate completed documents through the header. Deleting a header
                // first would leave its detail, receipt, promotion and transaction rows behind.
                oSql.AppendLine("    DELETE FROM " + tC_TblTopUpHD + " WITH(ROWLOCK)");
                oSql.AppendLine("    WHERE ISNULL(FTXshStaDoc, '') = '1'");

                oSql.AppendLine("    DELETE DT WITH(ROWLOCK)");
                oSql.AppendLine("    FROM " + tC_TblCrdShiftDT + " DT");
                oSql.AppendLine("    INNER JOIN " + tC_TblCrdShiftHD + " HD WITH(NOLOCK) ON DT.FTBchCode = HD.FTBchCode AND DT.FTXshDocNo = HD.FTXshDocNo");
                oSql.AppendLine("    WHERE ISNULL(HD.FTXshStaDoc,'') = '1'");

                oSql.AppendLine("    DELETE FROM " + tC_TblCrdShiftHD + " WITH(ROWLOCK)");
                oSql.AppendLine("    WHERE ISNULL(FTXshStaDoc, '') = '1'");

                // SELECT 1 after the commit and SELECT 0 after the rollback are the caller's only
                // success signal, since the CATCH swallows the SQL error itself.
                oSql.AppendLine("    COMMIT TRAN");
                oSql.AppendLine("    SELECT 1");
                oSql.AppendLine("END TRY");

                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("    ROLLBACK TRAN");
                oSql.AppendLine("    SELECT 0");
                oSql.AppendLine("END CATCH");

                // A 0 result is only logged. The work rows stay in place, and because the move
                // selects every completed document, the next completed document's move retries
                // them too.
                if (oDatabase.C_GEToDataQuery<int>(oSql.ToString()) == 0)
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_PRCxTemp2Transaction : Cannot Move Temp 2 Transaction !!!!", true);
                }

                oSql.Clear();
                // DBCC DBREINDEX rebuilds all indexes of each listed main table with fill factor
                // 70, so pages are left 70 percent full. It runs after every move, whether or not
                // the move succeeded.
                oSql.AppendLine("DBCC DBREINDEX ('TFNTCrdTopUpHD', '',70)");
                oSql.AppendLine("DBCC DBREINDEX ('TFNTCrdTopUpDT', '',70)");
                oSql.AppendLine("DBCC DBREINDEX ('TFNTCrdTopUpRC', '',70)");
                oSql.AppendLine("DBCC DBREINDEX ('TFNTCrdTopUp', '',70)");
                oSql.AppendLine("DBCC DBREINDEX ('TFNTCrdShiftDT', '',70)");
                oSql.AppendLine("DBCC DBREINDEX ('TFNTCrdShiftHD', '',70)");
                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxTemp2Transaction : " + ex.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSql = null;

            }
        }

        /// <summary>
        /// Reads the TCNTAuto row for the table and document type and builds the number prefix into
        /// the static fields. The prefix order is character, year, month, day, branch, POS or shop,
        /// separator. For example, character TP, branch flag on with branch 001, PosShp 1 with POS
        /// 02, separator on, date flags off and number 00000 give the prefix TP00102- and the
        /// return value TP00102-#####.
        /// </summary>
        public static string C_GETtFormatDoc(string ptTblName, int pnDocType, DateTime pdDate, string ptPosCode, string ptShpCode)
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql;
            DataTable odtDocFormat;
            string ptDocLeft = "";

            try
            {
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT * FROM TCNTAuto WITH(NOLOCK)");
                oSql.AppendLine("WHERE FTSatTblName = '" + ptTblName + "'");
                oSql.AppendLine("AND FTSatStaDocType = '" + pnDocType + "'");

                odtDocFormat = oDatabase.C_GEToDataQuery(oSql.ToString());
                // FTSatStaDefUsage "1" takes the default (Def) columns and any other value the
                // user (Usr) columns. With no row, or a null column (ToString on a null
                // Field<string> throws into the empty catch), the static fields keep their
                // previous values and an empty string is returned.
                if (odtDocFormat != null && odtDocFormat.Rows.Count > 0)
                {
                    if (odtDocFormat.Rows[0].Field<string>("FTSatStaDefUsage").ToString() == "1")
                    {
                        tC_DocFmtChr = odtDocFormat.Rows[0].Field<string>("FTSatDefChar").ToString();
                        tC_DocFmtBch = odtDocFormat.Rows[0].Field<string>("FTSatDefBch").ToString() == "1" ? cVB.tVB_BchCode : "";
                        // "1" puts the POS code and "2" the shop code in the prefix; any other
                        // value leaves that piece out.
                        switch (odtDocFormat.Rows[0].Field<string>("FTSatDefPosShp").ToString())
                        {
                            case "1":
                                tC_DocFmtPosShp = ptPosCode;
                                break;
                            case "2":
                                tC_DocFmtPosShp = ptShpCode;
                                break;
                            default:
                                tC_DocFmtPosShp = "";
                                break;
                        }

                        // Each date piece is included only when its flag is "1"; {0:yy}, {0:MM}
                        // and {0:dd} are formatted with the current culture's calendar.
                        tC_DocFmtYear = odtDocFormat.Rows[0].Field<string>("FTSatDefYear").ToString() == "1" ? string.Format("{0:yy}", pdDate) : "";
                        tC_DocFmtMonth = odtDocFormat.Rows[0].Field<string>("FTSatDefMonth").ToString() == "1" ? string.Format("{0:MM}", pdDate) : "";
                        tC_DocFmtDay = odtDocFormat.Rows[0].Field<string>("FTSatDefDay").ToString() == "1" ? string.Format("{0:dd}", pdDate) : "";
                        // The separator, when switched on, is a hyphen placed after the POS or
                        // shop part.
                        tC_DocFmtSep = odtDocFormat.Rows[0].Field<string>("FTSatDefSep").ToString() == "1" ? "-" : "";
                        tC_DocFmtNum = odtDocFormat.Rows[0].Field<string>("FTSatDefNum").ToString();
                    }
                    else
                    {
                        tC_DocFmtChr = odtDocFormat.Rows[0].Field<string>("FTSatUsrChar").ToString();
                        tC_DocFmtBch = odtDocFormat.Rows[0].Field<string>("FTSatUsrBch").ToString() == "1" ? cVB.tVB_BchCode : "";
                        switch (odtDocFormat.Rows[0].Field<string>("FTSatUsrPosShp").ToString())
                        {
                            case "1":
                                tC_DocFmtPosShp = ptPosCode;
                                break;
                            case "2":
                                tC_DocFmtPosShp = ptShpCode;
                                break;
                            default:
                                tC_DocFmtPosShp = "";
                                break;
                        }
                        tC_DocFmtYear = odtDocFormat.Rows[0].Field<string>("FTSatUsrYear").ToString() == "1" ? string.Format("{0:yy}", pdDate) : "";
                        tC_DocFmtMonth = odtDocFormat.Rows[0].Field<string>("FTSatUsrMonth").ToString() == "1" ? string.Format("{0:MM}", pdDate) : "";
                        tC_DocFmtDay = odtDocFormat.Rows[0].Field<string>("FTSatUsrDay").ToString() == "1" ? string.Format("{0:dd}", pdDate) : "";
                        tC_DocFmtSep = odtDocFormat.Rows[0].Field<string>("FTSatUsrSep").ToString() == "1" ? "-" : "";
                        tC_DocFmtNum = odtDocFormat.Rows[0].Field<string>("FTSatUsrNum").ToString();
                    }
                    tC_DocFmtLeft = tC_DocFmtChr + tC_DocFmtYear + tC_DocFmtMonth + tC_DocFmtDay + tC_DocFmtBch + tC_DocFmtPosShp + tC_DocFmtSep;

                    // Only the length of the number template matters; its characters are not used.
                    nC_DocRuningLength = tC_DocFmtNum.Length;
                    ptDocLeft = tC_DocFmtLeft + new string('#', nC_DocRuningLength);
                }
            }
            catch { }
            return ptDocLeft;
        }

        /// <summary>
        /// Gey Last Document Running No. on Date
        /// </summary>
        /// <returns></returns>
        private static int C_GETnLastDocNum(int pnDocType)
        {
            StringBuilder oStr = new StringBuilder();
            cDatabase oDatabase = new cDatabase();

            int nMax = 0;
            int nMaxTemp = 0;
            try
            {
                string ptTable;
                string ptField;
                string ptDocType;
                string ptDocNo;
                string ptStaDoc;

                ptTable = "";
                ptField = "";
                ptDocType = "";
                ptDocNo = "";
                ptStaDoc = "";

                ptDocNo = tC_DocFmtLeft;
                // Types 1, 3, 4, 5 and 11 read top-up headers and type 2 reads shift headers. For
                // any other type, the table and column names stay empty.
                switch (pnDocType)
                {
                    case 1:
                    case 3:
                    case 4:
                    case 5:
                    case 11:
                        ptTable = "TFNTCrdTopUpHD";
                        ptField = "FTXshDocNo";
                        ptDocType = "FNXshDocType";
                        ptStaDoc = "FTXshStaDoc";
                        break;
                    case 2:
                        ptTable = "TFNTCrdShiftHD";
                        ptField = "FTXshDocNo";
                        ptDocType = "FNXshDocType";
                        ptStaDoc = "FTXshStaDoc";
                        break;
                }

                oStr.Clear();
                // RIGHT keeps the last nC_DocRuningLength characters of the highest matching
                // document number, which the int conversion turns into the running number. With
                // prefix TP00102- and length 5, a maximum of TP00102-00041 gives 41, and no rows
                // gives 0. Only completed documents of this branch with the same prefix, total
                // length and type are counted.
                oStr.AppendLine("SELECT RIGHT(ISNULL(MAX(" + ptField + "),0)," + nC_DocRuningLength.ToString() + ") AS FTMax");
                oStr.AppendLine("FROM " + ptTable + " WITH(NOLOCK)");
                oStr.AppendLine("WHERE SUBSTRING(" + ptField + ",1," + ptDocNo.Length + ") = '" + ptDocNo + "' AND FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oStr.AppendLine("AND LEN(" + ptField + ") = " + (ptDocNo.Length + nC_DocRuningLength));
                oStr.AppendLine("AND " + ptDocType + " = " + pnDocType.ToString());
                oStr.AppendLine("AND " + ptStaDoc + " = '1'");
                nMax = oDatabase.C_GEToDataQuery<int>(oStr.ToString());

                //Check Temp
                oStr.Clear();
                // The work table is checked too, because a completed document stays there until
                // C_PRCxTemp2Transaction moves it. This query always reads the top-up work header,
                // including for type 2.
                oStr.AppendLine("SELECT RIGHT(ISNULL(MAX(" + ptField + "),0)," + nC_DocRuningLength.ToString() + ") AS FTMax");
                oStr.AppendLine("FROM " + tC_TblTopUpHD + " WITH(NOLOCK)");
                oStr.AppendLine("WHERE SUBSTRING(" + ptField + ",1," + ptDocNo.Length + ") = '" + ptDocNo + "' AND FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oStr.AppendLine("AND LEN(" + ptField + ") = " + (ptDocNo.Length + nC_DocRuningLength));
                oStr.AppendLine("AND " + ptDocType + " = " + pnDocType.ToString());
                oStr.AppendLine("AND " + ptStaDoc + " = '1'");
                nMaxTemp = oDatabase.C_GEToDataQuery<int>(oStr.ToString());

                // For types 1 and 3 the number is also raised to cVB.nVB_LastBillS, and for type 9
                // to cVB.nVB_LastBillR, so a higher counter kept in cVB wins.
                switch (pnDocType)
                {
                    case 1: //Sale
                        nMax = Math.Max(nMax, cVB.nVB_LastBillS);
                        break;
                    case 3: //TopUp
                        nMax = Math.Max(nMax, cVB.nVB_LastBillS);
                        break;
                    case 9: //Refund
                        nMax = Math.Max(nMax, cVB.nVB_LastBillR);
                        break;
                }
                // The result is the largest of the main table, the work table and the cVB counter.
                // If a query throws, the error is logged and the value found so far is returned,
                // possibly 0.
                nMax = Math.Max(nMax, nMaxTemp);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_GETxLastDocNum : " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oStr = null;
            }

            return nMax;
        }

        /// <summary>
        /// Builds the next number from tC_DocFmtLeftSal and nC_LastDocSale + 1, zero-padded by a
        /// custom format of nC_DocSalLength zeros. Prefix TP00102-, length 5 and last number 41
        /// give TP00102-00042. A value wider than the zeros is printed in full, so 100000 would
        /// make a longer number. On an exception it returns an empty string.
        /// </summary>
        public static string C_GENtDocNo(int pnDocType)
        {
            string docNew = new string('0', nC_DocRuningLength);
            try
            {
                docNew = new string('0', nC_DocSalLength);
                return tC_DocFmtLeftSal + string.Format("{0:" + docNew + "}", nC_LastDocSale + 1);
            }
            catch
            {
                return "";
            }
        }

        public static void C_DATxGenNewDoc()
        {
            try
            {

                // The new number goes into cVB.tVB_DocNo before the clear, because
                // C_PRCxClearGenNew deletes work rows by that number. Rows left by an unfinished
                // document with the same number are removed, so the new document starts empty and
                // does not collide with the work table keys.
                cVB.tVB_DocNo = C_GENtDocNo(nC_DocType);

                //Clear Temp
                C_PRCxClearGenNew();

                //Clear Para
                C_PRCxClearPara();

                //Screen Customer
                if (cVB.oVB_CstScreen != null)
                {
                    // The customer display is cleared and shows the new document number in its
                    // header.
                    cVB.oVB_CstScreen.W_SETxClearDoc();
                    cVB.oVB_CstScreen.W_SETxHeader("", "", "", cVB.tVB_DocNo, "");
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Returns the next number without writing it to cVB or clearing any work rows; an empty
        /// string means generation failed.
        /// </summary>
        public static string C_DATtGenNewDoc(int pnC_DocType)
        {
            string tDocNo = "";
            try
            {
                tDocNo = C_GENtDocNo(pnC_DocType);
            }
            catch
            {
            }
            return tDocNo;
        }

        public static void C_PRCxClearGenNew()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {

                // Deletes the rows of the current branch and cVB.tVB_DocNo from all seven work
                // tables in one batch, matching transaction rows by FTTxnDocNoRef. Rows of other
                // documents, including completed ones still waiting to be moved, are not touched.
                oSql.AppendLine("DELETE FROM " + tC_TblTopUpRC + " WITH(ROWLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNo + "' ");

                oSql.AppendLine("DELETE FROM " + tC_TblTopUpDT + " WITH(ROWLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNo + "' ");

                oSql.AppendLine("DELETE FROM " + tC_TblTopUpHD + " WITH(ROWLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNo + "' ");

                oSql.AppendLine("DELETE FROM " + tC_TblTopUpPD + " WITH(ROWLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' AND FTXshDocNo = '" + cVB.tVB_DocNo + "' ");

                oSql.AppendLine("DELETE FROM " + tC_TblTopUp + " WITH(ROWLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND FTTxnDocNoRef = '" + cVB.tVB_DocNo + "' ");

                oSql.AppendLine("DELETE FROM " + tC_TblCrdShiftHD + " WITH(ROWLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNo + "' ");

                oSql.AppendLine("DELETE FROM " + tC_TblCrdShiftDT + " WITH(ROWLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNo + "' ");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxClearGenNew : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
                oDatabase = null;
            }
        }

        public static void C_PRCxClearPara()
        {
            try
            {
                // Resets the customer, member, parcel, QR payment and point state left by the
                // previous document.
                cVB.tVB_CstCode = "";
                cVB.tVB_ParcelCode = "";
                cVB.tVB_CstTel = "";
                cVB.tVB_CstName = "";
                cVB.tVB_PriceGroup = "";
                cVB.tVB_QMemMsgID = "";
                cVB.tVB_MemCode = "";
                cVB.tVB_CstCardID = "";
                cVB.cVB_QRPayAmt = 0;
                cVB.bVB_ScanQR = false;

                cVB.nVB_CstPoint = 0;
                cVB.nVB_CstPiontB4Used = 0;


                // The price group, blanked above, is then set back to the branch default, and the
                // price confirmation is reset.
                cVB.tVB_PriceGroup = cVB.tVB_BchPriceGroup;
                cVB.bVB_PriceConfirm = false;

                // Payment tables are cleared and disposed before being replaced with new empty
                // tables, so no payment rows of the previous document reach the next one.
                if (cVB.oVB_GetPmt != null) { cVB.oVB_GetPmt.Clear(); cVB.oVB_GetPmt.Dispose(); cVB.oVB_GetPmt = null; }
                if (cVB.oVB_PmtSug != null) { cVB.oVB_PmtSug.Clear(); cVB.oVB_PmtSug.Dispose(); cVB.oVB_PmtSug = null; }
                cVB.oVB_GetPmt = new DataTable();
                cVB.oVB_PmtSug = new DataTable();
                cVB.oVB_CstPrivilege = new DataTable();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxClearPara : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Asks the wallet API's /Card/CardInfo for one card in the current language. On HTTP 200
        /// it stores the parsed answer in cVB.oVB_CardInfo and returns it. The result starts as an
        /// empty object, so a failed or non-200 call returns that empty object, leaves
        /// cVB.oVB_CardInfo unchanged and still sets tC_CheckStatus to "1". "0" only appears when
        /// the body parses to null.
        /// </summary>
        public cmlResCrdInfoData C_GETxCardInfo(string ptCardCode)
        {
            string tApi = "";
            cmlResCrdInfoData poCardInfo = new cmlResCrdInfoData();
            cVB.oVB_MQConn = null;
            try
            {
                cmlCardInfo poCardInfoReq = new cmlCardInfo();
                poCardInfoReq.ptCrdCode = ptCardCode;
                poCardInfoReq.pnLngID = cVB.nVB_Language;

                tApi = cVB.tVB_API2FNWallet;
                string tJSonBody = JsonConvert.SerializeObject(poCardInfoReq);

                cClientService oClientService = new cClientService();

                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage response = null;

                try
                {
                    // A transport error is logged and leaves response null, which the check below
                    // treats the same as a non-200 answer.
                    response = oClientService.C_POSToInvoke(tApi + "/Card/CardInfo", tJSonBody, 50);
                }
                catch (Exception ex)
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_GETxCardInfo : " + ex.Message, true);
                }


                if (response != null && response.StatusCode == HttpStatusCode.OK)
                {
                    // .Result blocks the calling thread until the whole body has been read.
                    poCardInfo = JsonConvert.DeserializeObject<cmlResCrdInfoData>(response.Content.ReadAsStringAsync().Result);
                    cVB.oVB_CardInfo = poCardInfo;
                }

                if (poCardInfo != null)
                {
                    tC_CheckStatus = "1";
                }
                else
                {
                    tC_CheckStatus = "0";
                }


            }
            catch (Exception)
            {

            }
            return poCardInfo;
        }

        /// <summary>
        /// Fetches the card's spot-check data from /Card/CardSpotCheck: the last pnTop entries for
        /// this branch, this POS and today's date. cVB.oVB_CardInfo is replaced with an empty
        /// object before the call, so anything a caller needs from it must be read first.
        /// </summary>
        public void C_GETxCardHistory(string ptCardCode, int pnTop)
        {
            string tApi = "";
            cmlResCrdHistory poCardInfo = new cmlResCrdHistory();
            cVB.oVB_CardInfo = new cmlResCrdInfoData();
            cVB.oVB_MQConn = null;
            // Any exception in the request or in copying the answer is swallowed without logging,
            // leaving whatever has been assigned so far.
            try
            {
                DateTime dtDate = System.DateTime.Now;
                cmlReqCrdHistory poCardInfoReq = new cmlReqCrdHistory();
                poCardInfoReq.ptCrdCode = ptCardCode;
                poCardInfoReq.ptBchCode = cVB.tVB_BchCode;
                poCardInfoReq.ptPosCode = cVB.tVB_PosCode;
                poCardInfoReq.pnTop = pnTop;
                // The date is formatted with en-US, so the year is Gregorian whatever the machine
                // culture is.
                poCardInfoReq.ptDocDate = dtDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US"));
                poCardInfoReq.pnLngID = cVB.nVB_Language;

                tApi = cVB.tVB_API2FNWallet;
                string tJSonBody = JsonConvert.SerializeObject(poCardInfoReq);

                cClientService oClientService = new cClientService();

                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage response = new HttpResponseMessage();
                try
                {
                    response = oClientService.C_POSToInvoke(tApi + "/Card/CardSpotCheck", tJSonBody, 50);
                }
                catch (Exception ex)
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_GETxCardHistory : " + ex.Message, true);
                }


                if (response.StatusCode == HttpStatusCode.OK)
                {
                    poCardInfo = JsonConvert.DeserializeObject<cmlResCrdHistory>(response.Content.ReadAsStringAsync().Result);
                    string tRtCode = poCardInfo.rtCode;
                    // Codes "01" and "02" both store the item list in cVB.aoVB_SpotCheck and copy
                    // the card summary into cVB.oVB_CardInfo. "02" copies the same fields except
                    // rcCardCheckout, which keeps its default. Any other code leaves
                    // cVB.oVB_CardInfo as the empty object created above.
                    switch (tRtCode)
                    {
                        case "01":
                            cVB.aoVB_SpotCheck = new List<cmlResDataSportCheck>();
                            cVB.aoVB_SpotCheck = poCardInfo.raItem;
                            cVB.oVB_CardInfo.raCardType = new List<cmlDataType>();
                            // Each history card type is copied field by field into a new
                            // cmlDataType list on the card info.
                            foreach (cmlHisCardType item in poCardInfo.roInfo.raCardType)
                            {
                                cmlDataType raCardType = new cmlDataType();
                                raCardType.rnTxnSeq = item.rnTxnSeq;
                                raCardType.rtCrdName = item.rtCrdName;
                                raCardType.rtCrdTxnCode = item.rtCrdTxnCode;
                                raCardType.rcCrdValue = item.rcCrdValue;
                                cVB.oVB_CardInfo.raCardType.Add(raCardType);
                            }
                            cVB.oVB_CardInfo.rcCardAmt = poCardInfo.roInfo.rcCardAmt;
                            cVB.oVB_CardInfo.rcCardTotal = poCardInfo.roInfo.rcCardTotal;
                            cVB.oVB_CardInfo.rcCardCheckout = poCardInfo.roInfo.rcCardCheckout;
                            cVB.oVB_CardInfo.rcCtyDeposit = poCardInfo.roInfo.rcCtyDeposit;
                            cVB.oVB_CardInfo.rcCtyTopUpAuto = poCardInfo.roInfo.rcCtyTopUpAuto;
                            cVB.oVB_CardInfo.rdCrdExpireDate = poCardInfo.roInfo.rdCrdExpireDate;
                            cVB.oVB_CardInfo.rdCrdResetDate = poCardInfo.roInfo.rdCrdResetDate;
                            cVB.oVB_CardInfo.rnCtyExpiredType = poCardInfo.roInfo.rnCtyExpiredType;
                            cVB.oVB_CardInfo.rnCtyExpirePeriod = poCardInfo.roInfo.rnCtyExpirePeriod;
                            cVB.oVB_CardInfo.rnLngID = poCardInfo.roInfo.rnLngID;
                            cVB.oVB_CardInfo.rtCrdCode = poCardInfo.roInfo.rtCrdCode;
                            cVB.oVB_CardInfo.rtCrdHolderID = poCardInfo.roInfo.rtCrdHolderID;
                            cVB.oVB_CardInfo.rtCrdName = poCardInfo.roInfo.rtCrdName;
                            cVB.oVB_CardInfo.rtCrdStaActive = poCardInfo.roInfo.rtCrdStaActive;
                            cVB.oVB_CardInfo.rtCrdStaShift = poCardInfo.roInfo.rtCrdStaShift;
                            cVB.oVB_CardInfo.rtCtyName = poCardInfo.roInfo.rtCtyName;
                            cVB.oVB_CardInfo.rtCtyStaAlwRet = poCardInfo.roInfo.rtCtyStaAlwRet;
                            cVB.oVB_CardInfo.rtCardStaType = poCardInfo.roInfo.rtCardStaType;
                            break;
                        case "02":
                            cVB.aoVB_SpotCheck = new List<cmlResDataSportCheck>();
                            cVB.aoVB_SpotCheck = poCardInfo.raItem;
                            cVB.oVB_CardInfo.raCardType = new List<cmlDataType>();
                            foreach (cmlHisCardType item in poCardInfo.roInfo.raCardType)
                            {
                                cmlDataType raCardType = new cmlDataType();
                                raCardType.rnTxnSeq = item.rnTxnSeq;
                                raCardType.rtCrdName = item.rtCrdName;
                                raCardType.rtCrdTxnCode = item.rtCrdTxnCode;
                                raCardType.rcCrdValue = item.rcCrdValue;
                                cVB.oVB_CardInfo.raCardType.Add(raCardType);
                            }
                            cVB.oVB_CardInfo.rcCardAmt = poCardInfo.roInfo.rcCardAmt;
                            cVB.oVB_CardInfo.rcCardTotal = poCardInfo.roInfo.rcCardTotal;
                            cVB.oVB_CardInfo.rcCtyDeposit = poCardInfo.roInfo.rcCtyDeposit;
                            cVB.oVB_CardInfo.rcCtyTopUpAuto = poCardInfo.roInfo.rcCtyTopUpAuto;
                            cVB.oVB_CardInfo.rdCrdExpireDate = poCardInfo.roInfo.rdCrdExpireDate;
                            cVB.oVB_CardInfo.rdCrdResetDate = poCardInfo.roInfo.rdCrdResetDate;
                            cVB.oVB_CardInfo.rnCtyExpiredType = poCardInfo.roInfo.rnCtyExpiredType;
                            cVB.oVB_CardInfo.rnCtyExpirePeriod = poCardInfo.roInfo.rnCtyExpirePeriod;
                            cVB.oVB_CardInfo.rnLngID = poCardInfo.roInfo.rnLngID;
                            cVB.oVB_CardInfo.rtCrdCode = poCardInfo.roInfo.rtCrdCode;
                            cVB.oVB_CardInfo.rtCrdHolderID = poCardInfo.roInfo.rtCrdHolderID;
                            cVB.oVB_CardInfo.rtCrdName = poCardInfo.roInfo.rtCrdName;
                            cVB.oVB_CardInfo.rtCrdStaActive = poCardInfo.roInfo.rtCrdStaActive;
                            cVB.oVB_CardInfo.rtCrdStaShift = poCardInfo.roInfo.rtCrdStaShift;
                            cVB.oVB_CardInfo.rtCtyName = poCardInfo.roInfo.rtCtyName;
                            cVB.oVB_CardInfo.rtCtyStaAlwRet = poCardInfo.roInfo.rtCtyStaAlwRet;
                            cVB.oVB_CardInfo.rtCardStaType = poCardInfo.roInfo.rtCardStaType;
                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Finishes the current document. The order matters: mark the header complete, keep the
        /// number for printing, open the drawer, print from the work tables, move the document to
        /// the main tables, then upload from the main tables. Printing must stay before the move
        /// and the wallet upload after it. Returns false only when an exception escapes a step;
        /// failures that called methods log and swallow still return true.
        /// </summary>
        public static bool C_PRCbSetComplete()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {

                if (cVB.oVB_CstScreen != null)
                {
                    cVB.oVB_CstScreen.W_SETxThanks();
                }

                // Type 2 completes a shift header with its card count. Every other type completes
                // the top-up header and also marks it printed once, processed and approved by the
                // current user; that FNXshDocPrint value of 1 is the number the copy banner shows.
                if (nC_DocType == 2)
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : update hd Start", cVB.bVB_AlwPrnLog);
                    oSql.AppendLine("UPDATE " + tC_TblCrdShiftHD + " WITH(ROWLOCK)");
                    oSql.AppendLine("SET FTXshStaDoc = '1'");
                    oSql.AppendLine(",FNXshCardQty = " + nC_CntItem.ToString());
                    oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "'");
                    oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNo + "'");

                    oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                }
                else
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : update hd Start", cVB.bVB_AlwPrnLog);
                    oSql.AppendLine("UPDATE " + tC_TblTopUpHD + " WITH(ROWLOCK)");
                    oSql.AppendLine("SET FTXshStaDoc = '1'");
                    oSql.AppendLine(",FNXshDocPrint = 1");
                    oSql.AppendLine(",FNXshCardQty = " + nC_CntItem.ToString());
                    oSql.AppendLine(",FTXshStaPrcDoc = '1'");
                    oSql.AppendLine(",FTXshStaApv = '1'");
                    oSql.AppendLine(",FTXshApvCode = '" + cVB.tVB_UsrCode + "'");
                    oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "'");
                    oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNo + "'");

                    oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                }


                cVB.dVB_TimeStamp = DateTime.Now;
                // The number is copied to the monitor and print fields, because printing, the move
                // and the upload look the document up by cVB.tVB_DocNoPrn while cVB.tVB_DocNo is
                // free for the next document.
                cVB.tVB_MonitorDocNo = cVB.tVB_DocNo;
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : update hd End", cVB.bVB_AlwPrnLog);

                cVB.nVB_CstPiontB4UsedPrn = cVB.nVB_CstPiontB4Used;

                nC_PrnDocType = nC_DocType;
                tC_RefDocNoPrn = cVB.tVB_RefDocNo;

                cVB.tVB_DocNoPrn = cVB.tVB_DocNo;

                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : C_OPNxCashDrawer start", cVB.bVB_AlwPrnLog);
                // The drawer opens before the slip prints, each step logged before and after when
                // cVB.bVB_AlwPrnLog is set.
                C_OPNxCashDrawer();
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : C_OPNxCashDrawer end", cVB.bVB_AlwPrnLog);

                // C_PRCxPrintSlip reads the work tables through C_GETxDataPrint, so it must run
                // before C_PRCxTemp2Transaction moves this document out of them.
                C_PRCxPrintSlip((decimal)cVB.nVB_CstPiontB4UsedPrn, cVB.tVB_ExpiredDate);

                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : C_PRCxAdd2TmpLogChg end", cVB.bVB_AlwPrnLog);

                // Moves every completed document of this terminal, not just this one, into the
                // main tables.
                C_PRCxTemp2Transaction();

                // The wallet upload runs on a background thread so the till is not blocked. Its
                // result is only seen through tC_ResCode and tC_ResDesc, and the card detail rows
                // are marked directly in the database; oC_UldTopUp keeps it for whoever reads the card next.
                (oC_UldTopUp = new Thread(delegate ()
                {
                    new cCard().C_PRCxSyncUldTopUp();

                })
                { IsBackground = true, Priority = ThreadPriority.Normal }).Start();



                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxSetComplete : C_PRCxAdd2TmpLogChg start", cVB.bVB_AlwPrnLog);
                cSale.C_PRCxAdd2TmpLogChg(111, cVB.tVB_DocNoPrn, true);   //เพิ่มlog 
                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxSetComplete : C_PRCxAdd2TmpLogChg end", cVB.bVB_AlwPrnLog);

                // A second background thread runs the general data upload; unlike the wallet
                // upload, it is not kept in a field.
                new Thread(delegate ()
                {

                    //Post Data
                    new cSyncData().C_PRCxSyncUld(true);

                })
                { IsBackground = true, Priority = ThreadPriority.Normal }.Start();

                // Only a document tied to a queued member message updates that message.
                if (!string.IsNullOrEmpty(cVB.tVB_QMemMsgID))
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : C_UPDxPrcMsg start", cVB.bVB_AlwPrnLog);
                    new cMsgQueue().C_UPDxPrcMsg();
                    new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : C_UPDxPrcMsg start", cVB.bVB_AlwPrnLog);
                }

                cVB.aoVB_PdtRdDocType1 = null;
                cVB.aoVB_PdtRdDocType2 = null;
                cVB.aoVB_PdtRefund = null;
                cVB.aoVB_PdtReferSO = null;
                cVB.aoVB_PdtDisChgRefund = null;


                // Advancing the counter here makes the next C_GENtDocNo return the following
                // number without a database query: 42 becomes 43. Type 9 advances the refund
                // counter instead.
                if (nC_DocType == 9)
                {
                    nC_LastDocRefund++;
                }
                else
                {
                    nC_LastDocSale++;
                }

                // The keyboard mode returns to TOPUP, and the top-up form starts a new document
                // and is shown again.
                cVB.tVB_KbdScreen = "TOPUP";
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : W_SETxNewDoc start", cVB.bVB_AlwPrnLog);
                cVB.oVB_TopUp.W_SETxNewDoc();
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSetComplete : W_SETxNewDoc end", cVB.bVB_AlwPrnLog);

                cVB.oVB_TopUp.Show();

                return true;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxSetComplete : " + ex.Message, true);
                return false;
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
        }

        public static void C_OPNxCashDrawer()
        {
            try
            {
                // The PrintDocument only resolves the printer name here; the drawer command itself
                // is sent raw below.
                PrintDocument pd = new PrintDocument();
                PrinterSettings settings = new PrinterSettings();


                if (!string.IsNullOrEmpty(cVB.tVB_PrinterName))
                {
                    pd.PrinterSettings.PrinterName = cVB.tVB_PrinterName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = settings.PrinterName;
                }

                //Cash Drawer
                byte[] bytes = { 0x1b, 0x70, 0x30, 0x37, 0x79 };

                // The five bytes are copied to unmanaged memory because SendBytesToPrinter takes a
                // pointer and a length. They go to cVB.tVB_PrinterName, or to the system default
                // printer when that is empty, and the block is freed afterwards.
                IntPtr pUnmanagedBytes = new IntPtr(0);
                int nSize = 5;

                //เปิดลิ้นชัก
                pUnmanagedBytes = Marshal.AllocCoTaskMem(nSize);
                Marshal.Copy(bytes, 0, pUnmanagedBytes, nSize);
                if (!string.IsNullOrEmpty(cVB.tVB_PrinterName))
                {
                    cRawPrinterHelper.SendBytesToPrinter(cVB.tVB_PrinterName, pUnmanagedBytes, nSize);
                }
                else
                {
                    cRawPrinterHelper.SendBytesToPrinter(settings.PrinterName, pUnmanagedBytes, nSize);
                }
                Marshal.FreeCoTaskMem(pUnmanagedBytes);


                pd.Dispose();
                pd = null;
                settings = null;
                GC.Collect();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_OPNxCashDrawer " + ex.Message, true);
            }
        }

        /// <summary>
        /// Prints the completed document's slip on the configured or default printer. Each
        /// pd.Print() raises PrintPage once, and the handler draws a full slip through C_PRNxSlip
        /// with the point and expiry values given here. Master slips print first, then copies: a
        /// master count of 1 and a copy count of 2 give three slips, the last two with the copy
        /// banner. A count of 0 prints nothing for that group.
        /// </summary>
        private static void C_PRCxPrintSlip(decimal pcPntB4Bill = 0, string ptDateExpire = "")
        {
            PrintDocument pd = null;
            cSP oSP = new cSP();
            PrinterSettings settings;
            try
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxPrintSlip : Start", cVB.bVB_AlwPrnLog);

                pd = new PrintDocument();
                settings = new PrinterSettings();

                // The print queue shows the printed document number as the job name.
                pd.DocumentName = cVB.tVB_DocNoPrn;

                //Get Printer Cofig
                if (!string.IsNullOrEmpty(cVB.tVB_PrinterName))
                {
                    pd.PrinterSettings.PrinterName = cVB.tVB_PrinterName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = settings.PrinterName;
                }

                // StandardPrintController sends pages to the printer without showing a print
                // progress dialog.
                pd.PrintController = new StandardPrintController();
                pd.PrintPage += new PrintPageEventHandler(
            (object sender, PrintPageEventArgs e) =>
            {
                C_PRNxSlip(e.Graphics, pcPntB4Bill, ptDateExpire);
            });

                // Reset before printing, so the master slips of a new document never carry the
                // copy banner; type 9 switches to the refund master and copy counts.
                bC_PrnCopy = false;

                if (nC_PrnDocType == 9)
                {
                    for (int i = 0; i < cVB.nVB_PrnRefundMaster; i++)
                    {
                        pd.Print();
                    }
                    bC_PrnCopy = true;
                    for (int i = 0; i < cVB.nVB_PrnRefundCopy; i++)
                    {
                        pd.Print();
                    }
                }
                else
                {
                    for (int i = 0; i < cVB.nVB_PrnSlipMaster; i++)
                    {
                        pd.Print();
                    }
                    bC_PrnCopy = true;
                    for (int i = 0; i < cVB.nVB_PrnSlipCopy; i++)
                    {
                        pd.Print();
                    }
                }

                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : End", cVB.bVB_AlwPrnLog);

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxPrintSlip : " + oEx.Message, true);
            }
            finally
            {
                if (pd != null) { pd.Dispose(); }
                pd = null;
                settings = null;
            }
        }

        /// <summary>
        /// Draws one slip page from top to bottom, with fNY as the running y position and most text
        /// lines adding 18. It loads the data again through C_GETxDataPrint and frees it in
        /// finally, so each page stands alone. An exception stops drawing at that point and is only
        /// logged, so the page prints whatever was drawn before it.
        /// </summary>
        public static void C_PRNxSlip(Graphics poGraphic, decimal pcPntB4Bill = 0, string ptDateExpire = "", bool pbTrans = false)
        {

            Graphics poG = null;
            StringFormat sfCenter = null;
            StringFormat sfRight = null;
            cSlipMsg oSL = null;

            int fNY; // parameter Y ใน ในการ print
            int cBchWidth;

            string tLine;
            string tDash;

            cSP oSP = new cSP();
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            string tValue1, tValue2;
            decimal cCash;


            decimal cCntPdt;
            decimal cNetAmt;

            string tTax;
            string tRcvName;
            string tRefNo;

            string tDocNo = "";
            string tStrBar = "";

            DataTable oDbTblHDTmp = new DataTable();

            string tDesType;
            string tDate;
            Image image = null;

            string tCouponCode = "";
            string ptUsrName = "";
            string tStrQR = "";

            int cntFlg = 0;
            string tImgPath = "";


            fNY = 0;
            tDash = "------------------------------------------------------------------------";

            try
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxPrintSlip : Start GETDATA ", cVB.bVB_AlwPrnLog);
                C_GETxDataPrint(pbTrans);
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxPrintSlip : End GETDATA", cVB.bVB_AlwPrnLog);

                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : Set DataSet to DataTable Footer", cVB.bVB_AlwPrnLog);

                // The tables are taken by position, matching the order of the four SELECT
                // statements in C_GETxDataPrint; table 1 is read later by C_PRNxPrintDT. If
                // loading left oDbSetPri null, the exception ends the slip here.
                oDbTblRC = oDbSetPri.Tables[2];
                oDbTblHD = oDbSetPri.Tables[0];
                oDbTblPD = oDbSetPri.Tables[3];

                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : Set DataSet to DataTable Footer end", cVB.bVB_AlwPrnLog);

                RectangleF VisibleClipBounds = poGraphic.VisibleClipBounds;
                cBchWidth = Convert.ToInt32(VisibleClipBounds.Width);

                //--print HD--
                tLine = "------------------------------------------------------------------------";
                // The drawing width is the printable width capped at 215 for paper size 1 and at
                // 280 for any other size, so a 300-wide area on paper size 1 is laid out as 215.
                if (cVB.nVB_PaperSize == 1)
                {
                    if (cBchWidth > 215)
                    {
                        cBchWidth = 215;
                    }
                }
                else
                {
                    if (cBchWidth > 280)
                    {
                        cBchWidth = 280;
                    }
                }

                poG = poGraphic;
                // sfCenter aligns Far (right) and is used for amounts; sfRight aligns Center and
                // is used for dashes, banners and coupon text.
                sfCenter = new StringFormat();
                sfCenter.Alignment = StringAlignment.Far;

                sfRight = new StringFormat();
                sfRight.Alignment = StringAlignment.Center;

                /* Print Logo*/
                if (!string.IsNullOrEmpty(cVB.tVB_PathLogo) && File.Exists(cVB.tVB_PathLogo))
                {
                    // Logos narrower than 200 are drawn at their own size, and wider ones are
                    // squeezed into a 200 by 200 box, both centred. With width 280, a 150-wide
                    // logo starts at x 65.
                    Image img = new Bitmap(Image.FromFile(cVB.tVB_PathLogo));
                    if (img.Width < 200)
                    {
                        poG.DrawImage(img, new System.Drawing.Rectangle((cBchWidth - img.Width) / 2, fNY, img.Width, img.Height));
                        fNY += img.Height;
                    }
                    else
                    {
                        poG.DrawImage(img, new System.Drawing.Rectangle((cBchWidth - 200) / 2, fNY, 200, 200));
                        fNY += 200;
                    }
                }

                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : Print HD start", cVB.bVB_AlwPrnLog);
                oSL = new cSlipMsg();
                // C_GETnSlipMsg draws header message set "1" and returns the y position after it.
                fNY = oSL.C_GETnSlipMsg("1", poG, cBchWidth, fNY);

                if (oDbTblHD != null && oDbTblHD.Rows.Count > 0)
                {

                    // The first line holds the POS registration number padded to 30 characters,
                    // then the header's user code and the POS code.
                    poG.DrawString("ID: " + cVB.tVB_PosRegNo.PadRight(30) + "USR: " + oDbTblHD.Rows[0].Field<string>("FTUsrCode") + " T: " + cVB.tVB_PosCode,
                    cVB.aoVB_PInvLayout[1], Brushes.Black
                    , 0, fNY);
                    fNY += 18;

                    DateTime dDate = oDbTblHD.Rows[0].Field<DateTime>("FDXshDocDate");
                    // The printed time comes from the header's FDXshDocDate, not the moment of
                    // printing, so copies show the same time.
                    string strDate = dDate.ToString("dd/MM/yyyy HH:mm");

                    poG.DrawString(strDate + " BNO:" + cVB.tVB_DocNoPrn, cVB.aoVB_PInvLayout[1], Brushes.Black, 0, fNY);
                }

                fNY += 18;

                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : Print HD End", cVB.bVB_AlwPrnLog);

                //Print DT
                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : C_PRNxPrintDT start", cVB.bVB_AlwPrnLog);
                // C_PRNxPrintDT moves fNY itself through the ref parameter.
                C_PRNxPrintDT(ref poG, ref fNY, cBchWidth);
                fNY += 30;
                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : C_PRNxPrintDT end", cVB.bVB_AlwPrnLog);

                //Print footer

                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : Print Footer Start", cVB.bVB_AlwPrnLog);
                if (oDbTblHD != null)
                {
                    poG.DrawString(cVB.oVB_GBResource.GetString("tSlpTotal") + "(" + cVB.oVB_GBResource.GetString("tSlpVatIncluded") + ")", cVB.aoVB_PInvLayout[4], Brushes.Black
                              , 0, fNY);

                    // Amounts are drawn right-aligned in a rectangle starting at 140 and cBchWidth
                    // - 150 wide, so they all end at cBchWidth - 10.
                    tValue1 = oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDbTblHD.Rows[0]["FCXshTotal"]), cVB.nVB_DecShow);
                    poG.DrawString(tValue1, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(140, fNY, cBchWidth - 150, 18), sfCenter);
                }

                // cCash ends up holding FCXrcChg of the last receipt row, and that is the change
                // printed. With an empty receipt table, the change line still prints 0.
                cCash = 0;
                if (oDbTblRC != null)
                {
                    foreach (DataRow oRow in oDbTblRC.Rows)
                    {
                        fNY += 18;
                        tRcvName = oRow.Field<string>("FTRcvName");
                        cCash = oRow.Field<decimal>("FCXrcChg");
                        poG.DrawString(tRcvName, cVB.aoVB_PInvLayout[6], Brushes.Black
                                  , 0, fNY);

                        tValue1 = oSP.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXrcUsrPayAmt"), cVB.nVB_DecShow);
                        poG.DrawString(tValue1, cVB.aoVB_PInvLayout[7], Brushes.Black, new RectangleF(140, fNY, cBchWidth - 150, 18), sfCenter);

                        // A reference line follows only receipts that carry FTXrcRefNo1.
                        if (!string.IsNullOrEmpty(oRow.Field<string>("FTXrcRefNo1")))
                        {
                            fNY += 18;
                            poG.DrawString("Ref No: " + oRow.Field<string>("FTXrcRefNo1"), cVB.aoVB_PInvLayout[6], Brushes.Black
                                      , 0, fNY);
                        }
                    }

                    fNY += 18;
                    poG.DrawString(cVB.oVB_GBResource.GetString("tSlpChange"), cVB.aoVB_PInvLayout[4], Brushes.Black, 0, fNY);
                    tValue1 = oSP.SP_SETtDecShwSve(1, cCash, cVB.nVB_DecShow);
                    poG.DrawString(tValue1, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(140, fNY, cBchWidth - 150, 18), sfCenter);
                }

                // Unlike the header block above, this reads Rows[0] without a row count check, so
                // with no header row the exception ends the slip here.
                ptUsrName = oDbTblHD.Rows[0]["FTUsrName"].ToString();
                fNY += 30;
                poG.DrawString(cVB.oVB_GBResource.GetString("tSlpUsrName") + " : " + ptUsrName, cVB.aoVB_PInvLayout[1], Brushes.Black, 0, fNY);
                fNY += 18;

                // A dashed rule across the full width separates the totals and user name from the
                // card summary.
                poG.DrawString(tDash, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, fNY, cBchWidth, 18), sfRight);
                fNY += 18;

                // The summary heading is centred on one line and cut with an ellipsis when it is
                // too wide.
                poG.DrawString( "สรุปรายการบัตร", cVB.aoVB_PInvLayout[0], Brushes.Black, new RectangleF(0, fNY, cBchWidth, 18), new StringFormat() { FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter, Alignment = StringAlignment.Center });

                // The card summary comes from cVB.oVB_CardType, not from the data set. A row with
                // an empty FTAmount prints as a heading line, and any other row prints as an
                // indented description with its amount on the right.
                for (int i = 0; i < cVB.oVB_CardType.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(cVB.oVB_CardType.Rows[i]["FTAmount"].ToString()))
                    {
                        fNY += 18;
                        poG.DrawString( cVB.oVB_CardType.Rows[i]["FTDesc"].ToString(), cVB.aoVB_PInvLayout[1], Brushes.Black, 0, fNY);
                    }
                    else
                    {
                        fNY += 18;
                        poG.DrawString("  " + cVB.oVB_CardType.Rows[i]["FTDesc"].ToString(), cVB.aoVB_PInvLayout[4], Brushes.Black, 0, fNY);
                        poG.DrawString(cVB.oVB_CardType.Rows[i]["FTAmount"].ToString(), cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(140, fNY, cBchWidth - 150, 18), sfCenter);
                    }
                }

                if (bC_PrnCopy)
                {
                    fNY += 18;

                    // The copy number shown is FNXshDocPrint from the header, which
                    // C_PRCbSetComplete sets to 1.
                    tStrBar = "!!! " + cVB.oVB_GBResource.GetString("tCopy") + " " + Convert.ToInt32(oDbTblHD.Rows[0]["FNXshDocPrint"]) + " !!!";

                    poG.DrawString(tStrBar, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, fNY, cBchWidth, 18), sfRight);
                }


                // Remark text is split on '\n', and each part gets its own 18-unit line after one
                // extra step.
                if (!string.IsNullOrEmpty(oDbTblHD.Rows[0]["FTXshRmk"].ToString()))
                {
                    fNY += 18;
                    tStrBar = oDbTblHD.Rows[0]["FTXshRmk"].ToString();
                    string[] tMsgSplit = tStrBar.Split('\n');
                    foreach (string tRE in tMsgSplit)
                    {
                        fNY += 18;
                        poG.DrawString(tRE, cVB.aoVB_PInvLayout[4], Brushes.Black, 0, fNY);
                    }
                }

                // cVB.nVB_ChkShowBarQR picks what follows footer message set "2": 1 a Code 128
                // barcode of the document number, 2 a QR code, 3 both, anything else neither.
                switch (cVB.nVB_ChkShowBarQR)
                {
                    case 1:
                        // Each variant prints footer message set "2" 30 units lower and continues
                        // from the position it returns.
                        fNY += 30;
                        fNY = oSL.C_GETnSlipMsg("2", poG, cBchWidth, fNY);
                        fNY += 18;
                        //BarCode
                        C_PRNxBarcode(ref poG, cVB.tVB_DocNoPrn, cBchWidth, fNY);
                        break;
                    case 2:
                        fNY += 30;
                        fNY = oSL.C_GETnSlipMsg("2", poG, cBchWidth, fNY);
                        //QR Code
                        fNY += 18;
                        tDocNo = cVB.tVB_DocNoPrn;
                        // The QR text is the plain document number, "|", and the encrypted form of
                        // the number plus the current time. Case 2 joins number and time with " |
                        // " and case 3 with "|" before encrypting.
                        tStrQR = cVB.tVB_DocNoPrn + " | " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Encrypted by cEncryptDecrypt with the key text, block sizes, CBC mode
                        // and PKCS7 padding given in this call.
                        tStrQR = new cEncryptDecrypt("1").C_CALtEncrypt(tStrQR, "QR_ENCRYPT_KEY_PLACEHOLDER", 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                        C_PRNxQRCode(ref poG, tDocNo + "|" + tStrQR, cBchWidth, fNY);
                        fNY += 138;
                        break;
                    case 3:
                        fNY += 30;
                        fNY = oSL.C_GETnSlipMsg("2", poG, cBchWidth, fNY);
                        fNY += 18;
                        C_PRNxBarcode(ref poG, cVB.tVB_DocNoPrn, cBchWidth, fNY);
                        fNY += 30;
                        //QR Code
                        tDocNo = cVB.tVB_DocNoPrn;
                        tStrQR = cVB.tVB_DocNoPrn + "|" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        tStrQR = new cEncryptDecrypt("1").C_CALtEncrypt(tStrQR, "QR_ENCRYPT_KEY_PLACEHOLDER", 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                        C_PRNxQRCode(ref poG, tDocNo + "|" + tStrQR, cBchWidth, fNY);
                        fNY += 138;
                        break;
                    default:
                        fNY += 30;
                        fNY = oSL.C_GETnSlipMsg("2", poG, cBchWidth, fNY);
                        fNY += 18;
                        break;
                }

                if (oDbTblPD != null && oDbTblPD.Rows.Count > 0)
                {
                    // cQtySolvenix is read with Field<long>, so FNXpdQty must come back as a
                    // 64-bit integer or the cast throws and ends the slip.
                    foreach (DataRow oRow in oDbTblPD.Rows)
                    {
                        // One coupon block is printed for each unit in cQtySolvenix.
                        for (long i = 0; i < oRow.Field<long>("cQtySolvenix"); i++)
                        {
                            fNY += 18;
                            poG.DrawString(tDash, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, fNY, cBchWidth, 18), sfRight);

                            fNY += 18;
                            tTax = cVB.oVB_GBResource.GetString("tCoupon");
                            poG.DrawString(tTax, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, fNY, cBchWidth, 18), sfRight);

                            fNY += 18;
                            tTax = oRow.Field<string>("FTSolvenixName");
                            poG.DrawString(tTax, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, fNY, cBchWidth, 18), sfRight);

                            if (!string.IsNullOrEmpty(oRow.Field<string>("FTSolvenixMsg1")))
                            {
                                fNY += 18;
                                tTax = oRow.Field<string>("FTSolvenixMsg1");
                                poG.DrawString(tTax, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, fNY, cBchWidth, 18), sfRight);
                            }

                            if (!string.IsNullOrEmpty(oRow.Field<string>("FTSolvenixMsg2")))
                            {
                                fNY += 18;
                                tTax = oRow.Field<string>("FTSolvenixMsg2");
                                poG.DrawString(tTax, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, fNY, cBchWidth, 18), sfRight);
                            }

                            // The coupon image, when its file exists, is sized like the logo:
                            // native size below 200 wide, otherwise a centred 200 by 200 box.
                            if (!string.IsNullOrEmpty(oRow.Field<string>("FTImgPath")))
                            {
                                tImgPath = oRow.Field<string>("FTImgPath");
                                if (File.Exists(tImgPath))
                                {
                                    Image img = new Bitmap(Image.FromFile(tImgPath));
                                    if (img.Width < 200)
                                    {
                                        poG.DrawImage(img, new System.Drawing.Rectangle((cBchWidth - img.Width) / 2, fNY, img.Width, img.Height));
                                        fNY += img.Height;
                                    }
                                    else
                                    {
                                        poG.DrawImage(img, new System.Drawing.Rectangle((cBchWidth - 200) / 2, fNY, 200, 200));
                                        fNY += 200;
                                    }

                                }

                            }

                            // 20 units are left under the coupon text or image before its Code 128
                            // barcode is drawn.
                            fNY += 20;

                            tCouponCode = oRow.Field<string>("FTCpdBarSolvenix");
                            C_PRNxBarcode(ref poG, tCouponCode, cBchWidth, fNY);
                        }
                    }
                }

                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxPrintSlip : Print Footer End", cVB.bVB_AlwPrnLog);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRNxSlip : " + ex.Message, true);
            }
            finally
            {
                // The data set and its tables are disposed and the shared fields nulled after
                // every page, so the next page loads its data again.
                if (oDbTblHD != null) { oDbTblHD.Dispose(); }
                if (oDbTblRC != null) { oDbTblRC.Dispose(); }

                if (oDbSetPri != null) { oDbSetPri.Dispose(); }

                if (oDbTblPD != null) { oDbTblPD.Dispose(); }

                // poG is the page's Graphics: the print controller ends the page on it and disposes it.
                if (sfCenter != null) { sfCenter.Dispose(); }
                if (sfRight != null) { sfRight.Dispose(); }

                oDbTblHD = null;
                oDbTblRC = null;
                oDbSetPri = null;
                image = null;
                poG = null;
                sfCenter = null;
                sfRight = null;
                oSL = null;
                tLine = null;
                oSP = null;
            }
        }

        /// <summary>
        /// Encodes the text as Code 128 without a label, requesting a 200 by 20 image, then centres
        /// the image by its actual width: width 280 and a 200-wide image start at x 40. Any
        /// encoding error is logged and nothing is drawn.
        /// </summary>
        public static void C_PRNxBarcode(ref Graphics poGraphic, string ptStrBar, int pnWidht, int pnY)
        {
            try
            {
                Barcode oBarcode = new Barcode();

                int nHeigt = 20;
                int nWidht = 200;

                oBarcode.Alignment = BarcodeLib.AlignmentPositions.CENTER;
                oBarcode.IncludeLabel = false;
                oBarcode.RotateFlipType = RotateFlipType.RotateNoneFlipNone;
                oBarcode.LabelPosition = LabelPositions.BOTTOMCENTER;

                Image imgBarCode = oBarcode.Encode(BarcodeLib.TYPE.CODE128, "" + ptStrBar, Color.Black, Color.White, nWidht, nHeigt);
                poGraphic.DrawImage(imgBarCode, new System.Drawing.Rectangle((pnWidht - imgBarCode.Width) / 2, pnY, imgBarCode.Width, imgBarCode.Height));
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRNxBarcode : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Get Data DT for Print
        /// </summary>
        public static void C_GETxDataPrint(bool pbTrans = false)
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                // Builds one batch of four SELECT statements for cVB.tVB_BchCode and
                // cVB.tVB_DocNoPrn against this terminal's work tables, so it only finds documents
                // not yet moved by C_PRCxTemp2Transaction. They come back as tables 0 to 3: header
                // with user name, detail, receipts and coupons.
                oSql.AppendLine("SELECT FDXshDocDate,FCXshTotal,FCXshToalPmt,FTUsrName,FTXshRmk,USR.FTUsrCode,FNXshDocPrint ");
                
                oSql.AppendLine("FROM " + tC_TblTopUpHD + " HD WITH(NOLOCK)");
                oSql.AppendLine("LEFT JOIN TCNMUser_L USR ON USR.FTUsrCode = HD.FTUsrCode");
                oSql.AppendLine("WHERE FTBchCode =  '" + cVB.tVB_BchCode + "'");
                oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNoPrn + "'");

                if (cVB.nVB_StaSumPrn == 1)
                {
                    oSql.AppendLine("SELECT DT.FNXsdSeqNo ,DT.FTCrdCode ,DT.FCXsdAmt ,DT.FCXsdAmtPmt ");
                    // The promotion text on each detail line is the slip name when set, otherwise
                    // the promotion name.
                    oSql.AppendLine(",(CASE WHEN ISNULL(HDLang.FTPmhNameSlip,'') = '' THEN HDLang.FTPmhName ELSE HDLang.FTPmhNameSlip END ) FTXsdPmt ");
                    oSql.AppendLine("FROM " + tC_TblTopUpDT + " DT WITH(NOLOCK)");
                    oSql.AppendLine("LEFT JOIN TFNTCrdPmtHD_L HDLang WITH(NOLOCK) ON DT.FTPmhDocNo = HDLang.FTPmhDocNo");
                    oSql.AppendLine("WHERE DT.FTBchCode =  '" + cVB.tVB_BchCode + "'");
                    oSql.AppendLine("AND DT.FTXshDocNo = '" + cVB.tVB_DocNoPrn + "'");
                    oSql.AppendLine("ORDER BY DT.FNXsdSeqNo");
                }
                else
                {
                    oSql.AppendLine("SELECT DT.FNXsdSeqNo ,DT.FTCrdCode ,DT.FCXsdAmt ,DT.FCXsdAmtPmt ");
                    oSql.AppendLine(",(CASE WHEN ISNULL(HDLang.FTPmhNameSlip,'') = '' THEN HDLang.FTPmhName ELSE HDLang.FTPmhNameSlip END ) FTXsdPmt ");
                    oSql.AppendLine("FROM " + tC_TblTopUpDT + " DT WITH(NOLOCK)");
                    oSql.AppendLine("LEFT JOIN TFNTCrdPmtHD_L HDLang WITH(NOLOCK) ON DT.FTPmhDocNo = HDLang.FTPmhDocNo");
                    oSql.AppendLine("WHERE DT.FTBchCode =  '" + cVB.tVB_BchCode + "'");
                    oSql.AppendLine("AND DT.FTXshDocNo = '" + cVB.tVB_DocNoPrn + "'");
                    oSql.AppendLine("ORDER BY DT.FNXsdSeqNo");
                }
               
                /*RC*/
                oSql.AppendLine("SELECT RCV.FTRcvCode,(CASE WHEN ISNULL(RCVL.FTRcvName,'') = '' THEN (SELECT TOP 1 FTRcvName FROM TFNMRcv_L with(NOLOCK) WHERE FTRcvCode = RCV.FTRcvCode) ELSE RCVL.FTRcvName END) AS FTRcvName,");
                oSql.AppendLine("RCV.FCXrcUsrPayAmt,FCXrcChg,RCV.FTXrcRefNo1,RCV.FTXrcRefNo2 ");
                oSql.AppendLine("FROM " + tC_TblTopUpRC + " RCV WITH(NOLOCK)");
                oSql.AppendLine("LEFT JOIN TFNMRcv_L RCVL WITH(NOLOCK) ON RCV.FTRcvCode = RCVL.FTRcvCode AND RCVL.FNLngID = " + cVB.nVB_Language.ToString());
                oSql.AppendLine("INNER JOIN TFNMRcv RCVM WITH(NOLOCK) ON RCV.FTRcvCode = RCVM.FTRcvCode AND RCVM.FTFmtCode <> '020'");

                oSql.AppendLine("WHERE RCV.FTBchCode =  '" + cVB.tVB_BchCode + "'");
                oSql.AppendLine("AND RCV.FTXshDocNo = '" + cVB.tVB_DocNoPrn + "'");
                oSql.AppendLine("ORDER BY RCV.FNXrcSeqNo");

                // Coupons are found through the promotion row's FTXpdRef1. Only coupons with a
                // barcode are returned, and DISTINCT removes duplicate rows from the joins.
                oSql.AppendLine("SELECT DISTINCT ISNULL(FTImgObj,'') As FTImgPath,SolvenixDT.FTCpdBarSolvenix As FTCpdBarSolvenix,");
                oSql.AppendLine("SolvenixLang.FTSolvenixMsg1,SolvenixLang.FTSolvenixMsg2,SolvenixLang.FTSolvenixName,PD.FCXpdAmtGet,");
                oSql.AppendLine("PD.FNXpdQty As cQtySolvenix,PD.FTCrdCode ");
                oSql.AppendLine("FROM " + tC_TblTopUpPD + " PD WITH(NOLOCK)");
                oSql.AppendLine("LEFT JOIN TFNTCouponDT SolvenixDT ON SolvenixDT.FTCphDocNo = PD.FTXpdRef1 ");
                oSql.AppendLine("LEFT JOIN TFNTCouponHD_L SolvenixLang ON SolvenixLang.FTBchCode = SolvenixDT.FTBchCode AND SolvenixLang.FTCphDocNo = SolvenixDT.FTCphDocNo ");
                oSql.AppendLine("LEFT JOIN TCNMImgObj Img ON Img.FTImgRefID = PD.FTXpdRef1 AND Img.FTImgTable = 'TFNTCouponHD' ");

                oSql.AppendLine("WHERE PD.FTBchCode =  '" + cVB.tVB_BchCode + "'");
                oSql.AppendLine("AND PD.FTXshDocNo = '" + cVB.tVB_DocNoPrn + "'");
                oSql.AppendLine("AND ISNULL(SolvenixDT.FTCpdBarSolvenix,'') <> ''");

                // The previous data set is cleared and disposed first, so if the new query throws,
                // oDbSetPri stays null.
                if (oDbSetPri != null) { oDbSetPri.Clear(); oDbSetPri.Dispose(); oDbSetPri = null; }
                oDbSetPri = oDatabase.C_GEToDataSetQuery(oSql.ToString());

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCard ", "C_GETxDataPrint " + ex.Message, true);
            }
        }

        /// <summary>
        /// Print Sale Data
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        /// <param name="pnWidth"></param>
        private static void C_PRNxPrintDT(ref Graphics poGraphic, ref int pnStartY, int pnWidth, bool pbTrans = false)
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            string tValue, tValue2;

            string tTemp;
            cSP oSP = new cSP();
            StringFormat spR = null;
            DataTable oDbTblDT = new DataTable();


            int nLine;
            try
            {
                spR = new StringFormat();
                spR.Alignment = StringAlignment.Far;

                StringFormat sfCenter = new StringFormat();
                sfCenter.Alignment = StringAlignment.Center;

                // Prints table 1 of oDbSetPri, which C_GETxDataPrint must already have loaded: one
                // 18-unit line per detail row, plus a second line when a promotion applies. The
                // layout follows nC_DocType: 3 top-up, 4 top-up cancel, 11 card return. For other
                // types, rows only move the y position.
                oDbTblDT = oDbSetPri.Tables[1];

                nLine = 0;
                if (oDbTblDT != null)
                {
                    foreach (DataRow oRow in oDbTblDT.Rows)
                    {
                        string tLeft = "";
                        string tLeft2 = "";
                        string tStrDesc = "";
                        tValue2 = "";

                        if (cVB.bVB_PrnRownum)
                        {
                            nLine = oDbTblDT.Rows.IndexOf(oRow) + 1;
                            tTemp = nLine.ToString() + ".";
                        }

                        pnStartY += 18;

                        switch (nC_DocType)
                        {
                            case 3://การเติมบัตร
                                // A missing or zero promotion amount prints the card line only;
                                // otherwise the promotion name and amount follow on a second line.
                                if (string.IsNullOrEmpty(oRow["FCXsdAmtPmt"].ToString()) || Convert.ToDecimal(oRow["FCXsdAmtPmt"].ToString()) == 0)
                                {
                                    tLeft = cPrint.C_GETxPdtLeft("*เติมเงิน (" + oRow["FTCrdCode"].ToString() + ")", 30);
                                    // The text column spans the width minus 70, and the amount
                                    // sits in a 60-wide right-aligned column starting at pnWidth -
                                    // 70.
                                    poGraphic.DrawString(tLeft, cVB.aoVB_PInvLayout[2], Brushes.Black, new System.Drawing.RectangleF(0, pnStartY, pnWidth - 70, 18));

                                    // The (decimal) unboxing requires FCXsdAmt to hold a decimal;
                                    // a null amount throws and ends the detail section.
                                    tValue = oSP.SP_SETtDecShwSve(1, (decimal)oRow["FCXsdAmt"], cVB.nVB_DecShow);
                                    poGraphic.DrawString(tValue, cVB.aoVB_PInvLayout[3], Brushes.Black, new System.Drawing.RectangleF(pnWidth - 70, pnStartY, 60, 18), spR);
                                }
                                else
                                {
                                    tLeft = cPrint.C_GETxPdtLeft("*เติมเงิน (" + oRow["FTCrdCode"].ToString() + ")", 30);
                                    poGraphic.DrawString(tLeft, cVB.aoVB_PInvLayout[2], Brushes.Black, new System.Drawing.RectangleF(0, pnStartY, pnWidth - 70, 18));

                                    tValue = oSP.SP_SETtDecShwSve(1, (decimal)oRow["FCXsdAmt"], cVB.nVB_DecShow);
                                    poGraphic.DrawString(tValue, cVB.aoVB_PInvLayout[3], Brushes.Black, new System.Drawing.RectangleF(pnWidth - 70, pnStartY, 60, 18), spR);

                                    pnStartY += 18;
                                    tLeft2 = cPrint.C_GETxPdtLeft(" " + oRow["FTXsdPmt"].ToString(), 30);
                                    poGraphic.DrawString(tLeft2, cVB.aoVB_PInvLayout[2], Brushes.Black, new System.Drawing.RectangleF(0, pnStartY, pnWidth - 70, 18));

                                    tValue2 = oSP.SP_SETtDecShwSve(1, (decimal)oRow["FCXsdAmtPmt"], cVB.nVB_DecShow);
                                    poGraphic.DrawString(tValue2, cVB.aoVB_PInvLayout[3], Brushes.Black, new System.Drawing.RectangleF(pnWidth - 70, pnStartY, 60, 18), spR);
                                }
                                break;
                            case 4://ยกเลิกการเติม
                                // For a cancel, only a null promotion amount (empty text) gives
                                // the single line; a zero amount still prints the cancel-promotion
                                // line.
                                if (string.IsNullOrEmpty(oRow["FCXsdAmtPmt"].ToString()))
                                {
                                    tLeft = cPrint.C_GETxPdtLeft("ยกเลิก-*เติมเงิน (" + oRow["FTCrdCode"].ToString() + ")", 30);
                                    poGraphic.DrawString(tLeft, cVB.aoVB_PInvLayout[2], Brushes.Black, new System.Drawing.RectangleF(0, pnStartY, pnWidth - 70, 18));

                                    tValue = oSP.SP_SETtDecShwSve(1, (decimal)oRow["FCXsdAmt"], cVB.nVB_DecShow);
                                    poGraphic.DrawString(tValue, cVB.aoVB_PInvLayout[3], Brushes.Black, new System.Drawing.RectangleF(pnWidth - 70, pnStartY, 60, 18), spR);
                                }
                                else
                                {

                                    tLeft = cPrint.C_GETxPdtLeft("ยกเลิก-*เติมเงิน (" + oRow["FTCrdCode"].ToString() + ")", 30);
                                    poGraphic.DrawString(tLeft, cVB.aoVB_PInvLayout[2], Brushes.Black, new System.Drawing.RectangleF(0, pnStartY, pnWidth - 70, 18));

                                    tValue = oSP.SP_SETtDecShwSve(1, (decimal)oRow["FCXsdAmt"], cVB.nVB_DecShow);
                                    poGraphic.DrawString(tValue, cVB.aoVB_PInvLayout[3], Brushes.Black, new System.Drawing.RectangleF(pnWidth - 70, pnStartY, 60, 18), spR);

                                    pnStartY += 18;
                                    tLeft2 = cPrint.C_GETxPdtLeft(" ยกเลิกโปรโมชั่น", 30);
                                    poGraphic.DrawString(tLeft2, cVB.aoVB_PInvLayout[2], Brushes.Black, new System.Drawing.RectangleF(0, pnStartY, pnWidth - 70, 18));

                                    tValue2 = oSP.SP_SETtDecShwSve(1, (decimal)oRow["FCXsdAmtPmt"], cVB.nVB_DecShow);
                                    poGraphic.DrawString(tValue2, cVB.aoVB_PInvLayout[3], Brushes.Black, new System.Drawing.RectangleF(pnWidth - 70, pnStartY, 60, 18), spR);
                                }
                                break;
                            case 11://คืนบัตร
                                tLeft = cPrint.C_GETxPdtLeft("*คืนบัตร (" + oRow["FTCrdCode"].ToString() + ")", 30);
                                poGraphic.DrawString(tLeft, cVB.aoVB_PInvLayout[2], Brushes.Black, new System.Drawing.RectangleF(0, pnStartY, pnWidth - 70, 18));

                                tValue = oSP.SP_SETtDecShwSve(1, (decimal)oRow["FCXsdAmt"], cVB.nVB_DecShow);
                                poGraphic.DrawString(tValue, cVB.aoVB_PInvLayout[3], Brushes.Black, new System.Drawing.RectangleF(pnWidth - 70, pnStartY, 60, 18), spR);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRNxPrintDT : " + ex.Message, true);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Adds one card transaction row for cVB.tVB_DocNo to this terminal's TTopUp work table,
        /// marked processed ("1") with null cancel flag and reference ID. The date is
        /// cVB.tVB_SaleDate, which must be yyyy-MM-dd, with the current time. That parse runs
        /// before the try, so a bad date throws to the caller, while any later error is only
        /// logged.
        /// </summary>
        public void C_PRCxTopUp(string ptFTCrdCode, decimal pcFCTxnCrdValue, decimal pcFCTxnValue, decimal pcFCTxnPmt, int pnDocType, decimal pcFCTxnNoRfn)
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            DateTime dDate = DateTime.ParseExact(cVB.tVB_SaleDate + " " + System.DateTime.Now.ToString("HH:mm:ss"), "yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US"));
            try
            {
                // Single quotes are doubled because the card code is placed inside a SQL string
                // literal.
                string tCrdCode = (ptFTCrdCode ?? "").Replace("'", "''");

                oSql.Clear();
                oSql.AppendLine("DECLARE @nRowID int");
                // The new FNTxnID is the highest ID of the main table, this terminal's work table
                // and the work tables of the other terminals of this database (TTopUp + POS code,
                // the tables with FNTxnID), plus one. The move copies FNTxnID into the main table,
                // whose key it is, so an ID still waiting on another terminal is not given again.
                oSql.AppendLine("SELECT @nRowID = ISNULL(MAX(A.FNTxnID),0) +1 FROM(");
                oSql.AppendLine("SELECT * FROM TFNTCrdTopUp");
                oSql.AppendLine("UNION ALL");
                oSql.AppendLine("SELECT * FROM " + tC_TblTopUp);
                // The extra tables come from sys.tables: names starting with TTopUp that have an
                // FNTxnID column, except this terminal's own. For example, a main maximum of 120,
                // an own maximum of 125 and another table's 130 give 131; with every table empty,
                // the ID is 1.
                foreach (string tTblTopUp in oDatabase.C_GETaDataQueryPrm<string>("SELECT T.name FROM sys.tables T INNER JOIN sys.columns C ON C.object_id = T.object_id WHERE C.name = 'FNTxnID' AND T.name LIKE 'TTopUp%' AND T.name <> @ptTblTopUp", new { ptTblTopUp = tC_TblTopUp }, cVB.nVB_CmdTimeout))
                {
                    oSql.AppendLine("UNION ALL");
                    oSql.AppendLine("SELECT * FROM " + tTblTopUp);
                }
                oSql.AppendLine(") A");
                oSql.AppendLine("");

                oSql.AppendLine("INSERT INTO " + tC_TblTopUp);
                oSql.AppendLine("(");
                oSql.AppendLine("   FNTxnID,FTTxnDocType ,FDTxnDocDate ,FTBchCode ,FTTxnDocNoRef");
                oSql.AppendLine("  ,FTCrdCode ,FTShpCode ,FTTxnPosCode ,FCTxnCrdValue");
                oSql.AppendLine("  ,FCTxnValue ,FCTxnPmt ,FNTxnIDRef ,FTTxnStaPrc");
                oSql.AppendLine("  ,FTTxnStaCancel");
                oSql.AppendLine("  ,FCTxnNoRfn,FTUsrCode");
                oSql.AppendLine(")");
                oSql.AppendLine("VALUES");
                oSql.AppendLine("(");
                oSql.AppendLine("   @nRowID,'" + pnDocType.ToString() + "' , '" + dDate.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")) + "','" + cVB.tVB_BchCode + "','" + cVB.tVB_DocNo + "'");
                oSql.AppendLine("   ,'" + tCrdCode + "' ,'" + cVB.tVB_ShpCode + "' ,'" + cVB.tVB_PosCode + "' ,'" + pcFCTxnCrdValue.ToString() + "'");
                oSql.AppendLine("   ,'" + pcFCTxnValue.ToString() + "' ,'" + pcFCTxnPmt.ToString() + "' ,null ,'1'");
                oSql.AppendLine("   ,null");
                oSql.AppendLine("   ," + pcFCTxnNoRfn.ToString() + ",'" + cVB.tVB_UsrCode + "'");
                oSql.AppendLine(")");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxTopUp : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Overwrites the four amounts on every work row of cVB.tVB_DocNo for the card. The branch
        /// is not part of the match, and nothing changes when no row exists, so C_PRCxTopUp must
        /// have added the row first.
        /// </summary>
        public void C_UPDxTopUp(string ptFTCrdCode, decimal pcFCTxnCrdValue, decimal pcFCTxnValue, decimal pcFCTxnPmt, int pnDocType, decimal pcFCTxnNoRfn)
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                string tCrdCode = (ptFTCrdCode ?? "").Replace("'", "''");

                oSql.Clear();
                oSql.AppendLine("UPDATE " + tC_TblTopUp);
                oSql.AppendLine("SET FCTxnCrdValue = '" + pcFCTxnCrdValue.ToString() + "', ");
                oSql.AppendLine("FCTxnValue = '" + pcFCTxnValue.ToString() + "', ");
                oSql.AppendLine("FCTxnPmt = '" + pcFCTxnPmt.ToString() + "', ");
                oSql.AppendLine("FCTxnNoRfn = '" + pcFCTxnNoRfn.ToString() + "' ");
                oSql.AppendLine("WHERE FTTxnDocNoRef = '" + cVB.tVB_DocNo + "' ");
                oSql.AppendLine("AND FTCrdCode = '" + tCrdCode + "' ");
                oSql.AppendLine("");
                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_UPDxTopUp : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Sends the transaction rows of the printed document cVB.tVB_DocNoPrn to the wallet
        /// service's TopUp endpoints and records the answer. It reads the main tables, so it only
        /// finds the document after C_PRCxTemp2Transaction has moved it.
        /// </summary>
        public void C_PRCxSyncUldTopUp()
        {
            StringBuilder oSql = new StringBuilder();
            cDatabase oDatabase = new cDatabase();

            DataSet odsTmp = new DataSet();
            DataTable odtTmp = new DataTable();

            string tApi = "";
            string tErrCode = "";
            try
            {
                tApi = cVB.tVB_API2FNWallet;
                oSql.Clear();
                oSql.AppendLine("SELECT TU.FTBchCode As ptBchCode,TU.FTTxnDocNoRef As ptDocNoRef,TU.FTCrdCode As ptCrdCode");
                oSql.AppendLine(",TU.FTShpCode As ptShpCode,TU.FTTxnPosCode As ptPosCode,TU.FCTxnCrdValue As pcCrdValue");
                oSql.AppendLine(",TU.FCTxnValue As pcValue,TU.FCTxnPmt As pcValuePmt,'' As ptUsrCode,TU.FTTxnDocType");
                oSql.AppendLine(",TU.FCTxnNoRfn As pcTxnNoRfn");
                
                // The left join matches promotion rows by branch, document and card. A card with
                // two promotion rows yields two items, and a card without one gets a condition
                // amount of 0 and a null promotion number.
                oSql.AppendLine(",ISNULL(PD.FCXpdAmtPay,0) As pcConditionPmt");
                oSql.AppendLine(",PD.FTPmhDocNo As ptPmtDocNo");

                oSql.AppendLine("FROM TFNTCrdTopUp TU");
                oSql.AppendLine("LEFT JOIN TFNTCrdTopUpPD PD ON TU.FTBchCode = PD.FTBchCode");
                oSql.AppendLine("AND TU.FTTxnDocNoRef = PD.FTXshDocNo AND TU.FTCrdCode = PD.FTCrdCode");
                oSql.AppendLine("WHERE TU.FTBchCode = '" + cVB.tVB_BchCode + "' AND TU.FTTxnDocNoRef = '" + cVB.tVB_DocNoPrn + "'");
                odsTmp = oDatabase.C_GEToDataSetQuery(oSql.ToString());

                // A null data set means the query failed. An empty result passes this check and
                // ends at the endpoint choice below.
                if (odsTmp == null)
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSyncUldTopUp : Data not found  Doc No : " + cVB.tVB_DocNoPrn + "  !!!!", true);
                }
                else
                {
                    odtTmp = odsTmp.Tables[0];

                    cmlReqpaItem poPost = new cmlReqpaItem();

                    poPost.paItem = new List<cmlReqTopUpData>();
                    foreach (DataRow oRow in odtTmp.Rows)
                    {
                        cmlReqTopUpData poDataItem = new cmlReqTopUpData();
                        poDataItem.ptBchCode = oRow.Field<string>("ptBchCode");
                        poDataItem.ptTxnDocNoRef = oRow.Field<string>("ptDocNoRef");
                        // A null promotion number is sent as an empty string.
                        if(string.IsNullOrEmpty(oRow.Field<string>("ptPmtDocNo")))
                            poDataItem.ptTxnPmtDocNo = "";
                        else
                            poDataItem.ptTxnPmtDocNo = oRow.Field<string>("ptPmtDocNo");
                        poDataItem.ptCrdCode = oRow.Field<string>("ptCrdCode");
                        poDataItem.ptTxnPosCode = oRow.Field<string>("ptPosCode");
                        poDataItem.ptShpCode = oRow.Field<string>("ptShpCode");
                        poDataItem.pcTxnCrdValue = oRow.Field<decimal>("pcCrdValue");
                        // pcAvailable is filled with the same card value as pcTxnCrdValue.
                        poDataItem.pcAvailable = oRow.Field<decimal>("pcCrdValue");
                        poDataItem.pcTxnValue = oRow.Field<decimal>("pcValue");
                        poDataItem.pcTxnPmt = oRow.Field<decimal>("pcValuePmt");
                        poDataItem.pcTxnConditionPmt = oRow.Field<decimal>("pcConditionPmt");
                        poDataItem.pcTxnNoRfn = oRow.Field<decimal>("pcTxnNoRfn");
                        poDataItem.ptUsrCode = cVB.tVB_UsrCode;
                        poDataItem.pnLngID = cVB.nVB_Language;
                        poDataItem.ptAuto = "";

                        poPost.paItem.Add(poDataItem);
                    }



                    // The item list is serialized on its own and placed as text in ptData, then
                    // the wrapper is serialized again. ptData therefore travels as a JSON string
                    // inside the outer JSON, with source POS and destination MQWalletPrc.
                    cmlReqCrdTopUp oReq = new cmlReqCrdTopUp();
                    oReq.ptSource = "POS";
                    oReq.ptDest = "MQWalletPrc";
                    oReq.ptFilter = "";
                    oReq.ptData = JsonConvert.SerializeObject(poPost);

                    string tJSonTopUp = JsonConvert.SerializeObject(oReq);

                    // The full request JSON is written to the log before it is sent, and the raw
                    // answer after it returns.
                    new cLog().C_WRTxLog(nameof(cCard), "F_Json : " + tJSonTopUp, true);
                    cClientService oClientService = new cClientService();

                    oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                    HttpResponseMessage response = null;

                    try
                    {
                        // The endpoint is chosen by the document type of the first row only: "2"
                        // VoidTopUp, "1" CardTopUp, "5" Checkout. Any other type, or no rows at
                        // all, makes no call and leaves response null, which leads to the error
                        // message below.
                        if (odtTmp.Rows[0].Field<string>("FTTxnDocType") == "2")
                        {
                            response = oClientService.C_POSToInvoke(tApi + "/TopUp/VoidTopUp", tJSonTopUp,50);
                        }
                        else if (odtTmp.Rows[0].Field<string>("FTTxnDocType") == "1")
                        {
                            response = oClientService.C_POSToInvoke(tApi + "/TopUp/CardTopUp", tJSonTopUp,50);
                        }
                        else if (odtTmp.Rows[0].Field<string>("FTTxnDocType") == "5")
                        {
                            response = oClientService.C_POSToInvoke(tApi + "/TopUp/Checkout", tJSonTopUp, 50);
                        }
                    }
                    catch (Exception ex)
                    {
                        new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSyncUldTopUp : " + ex.Message, true);
                    }
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                    {
                        string tResult = response.Content.ReadAsStringAsync().Result;
                        new cLog().C_WRTxLog(nameof(cCard), "F_Json : " + tResult, true);
                        cmlResCrdTopUp oRes = JsonConvert.DeserializeObject<cmlResCrdTopUp>(tResult);
                        // Only rtCode "1" counts as success and is stored as "001". Any other code
                        // is stored as returned, and no detail row is marked.
                        if (oRes.rtCode == "1")
                        {
                            cmlResListTopup oTmp = JsonConvert.DeserializeObject<cmlResListTopup>(oRes.rtData);
                            tC_ResCode = "001";
                            tC_ResDesc = oRes.rtDesc;

                            if (oTmp.raItem.Count > 0)
                            {
                                foreach (cmlResDataTopup oItem in oTmp.raItem)
                                {
                                    oSql.Clear();
                                    oSql.AppendLine("UPDATE TFNTCrdTopUpDT ");
                                    oSql.AppendLine("SET FTXsdStaPrc = '" + (oItem.rtStaPrc ?? "").Replace("'", "''") + "' ");
                                    oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                                    oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNoPrn + "' ");
                                    oSql.AppendLine("AND FTCrdCode = '" + (oItem.rtCrdCode ?? "").Replace("'", "''") + "' ");
                                    oDatabase.C_SETxDataQuery(oSql.ToString(), out tErrCode);
                                }
                            }
                            else
                            {
                                // A success with an empty item list still shows the not-sold
                                // message, while tC_ResCode stays "001".
                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgErrNotSale"), 2);
                            }
                        }
                        else
                        {
                            tC_ResCode = oRes.rtCode;
                            tC_ResDesc = oRes.rtDesc;
                        }

                        
                    }

                    else
                    {
                        // When started from C_PRCbSetComplete, this message is raised on the
                        // upload thread.
                        new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgErrNotSale"), 2);
                    }
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRCxSyncUldTopUp : " + ex.Message, true);
            }
        }

        /// <summary>
        /// ราคาก่อนเทียบเงินที่จ่าย
        /// </summary>
        /// <param name="pcTopup"></param>
        /// <param name="pcValue"></param>
        /// <param name="pcPromo"></param>
        /// <param name="pcNoRefund"></param>
        /// <returns></returns>
        public decimal C_GETxPrePaid(decimal pcTopup, decimal pcValue, decimal pcPromo, decimal pcNoRefund)
        {
            try
            {
            }
            catch (Exception)
            {

            }
            // Returns rcCardCheckout of the card info last stored in cVB.oVB_CardInfo; that object
            // must not be null, since this line is outside the try.
            return cVB.oVB_CardInfo.rcCardCheckout;
        }

        /// <summary>
        /// ราคาหลังเทียบเงินที่จ่าย
        /// </summary>
        /// <param name="pcTopup"></param>
        /// <param name="pcValue"></param>
        /// <param name="pcPromo"></param>
        /// <param name="pcNoRefund"></param>
        /// <returns></returns>
        public decimal C_GETxPostPaid(decimal pcTopup, decimal pcValue, decimal pcPromo, decimal pcNoRefund)
        {
            try
            {
            }
            catch (Exception)
            {

            }
            // Returns the same rcCardCheckout value as C_GETxPrePaid, read from cVB.oVB_CardInfo
            // outside the try.
            return cVB.oVB_CardInfo.rcCardCheckout;
        }

        /// <summary>
        /// Cal Promotion
        /// </summary>
        /// <param name="ptCardtype">Type Card</param>
        /// <param name="pcValue">Value Pay</param>
        /// <param name="ptPmtDocNo">DocNo Promotion</param>
        /// <param name="pcAmtNoRfn">AmtNoRefund</param>
        /// <returns>Bonus</returns>
        public decimal C_PRCcPromotion(string ptCardtype, decimal pcValue, out string ptPmtDocNo, out decimal pcAmtNoRfn, out string ptPmtSolvenixDoc,out string ptPmtDocType)
        {
            decimal cBonus = 0;
            decimal cValOnPro = 0;
            decimal cNoRefund = 0;

            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();


            DataSet odsTmp = new DataSet();
            DataTable odtTmp = new DataTable();

            decimal cAmt = 0;
            decimal cVal = 0;

            ptPmtDocNo = "";
            pcAmtNoRfn = 0;
            ptPmtSolvenixDoc = "";
            ptPmtDocType = "";
            try
            {
                // Picks the promotion for the card type whose date range and time-of-day range
                // contain the current server time, taking the newest FDPmhDocDate when several
                // match. Style 108 turns the time into hh:mm:ss text, so FTPmhTStart and
                // FTPmhTStop must use that form for the text comparison to work.
                oSql.Clear();
                oSql.AppendLine("SELECT FTBchCode ,FTPmhDocNo ,FDPmhDocDate,FTPmhDocType ,FTPmhCalType");
                oSql.AppendLine(",FDPmhDStart ,FDPmhDStop ,FTPmhTStart ,FTPmhTStop");
                oSql.AppendLine(",FTPmhStaAlwRetMnyPay ,FTPmhStaAlwRetMnyGet");
                oSql.AppendLine(",FTCtyCode ,FTCtyStaType ,FCPmcAmtPay ,FCPmcAmtGet");
                oSql.AppendLine(",FTPmhBchTo ,FTPmhMerTo ,FTPmhShpTo ,FTPmhStaType");
                oSql.AppendLine(",FTPmhName,FTPmcRefIn");
                oSql.AppendLine("FROM TFNTCrdPmtColTmp");
                oSql.AppendLine("WHERE GETDATE() BETWEEN FDPmhDStart AND FDPmhDStop");
                oSql.AppendLine("AND FTCtyCode = '" + (ptCardtype ?? "").Replace("'", "''") + "'");
                oSql.AppendLine("AND (CONVERT(VARCHAR(8),GETDATE(),108) BETWEEN FTPmhTStart AND FTPmhTStop)");
                oSql.AppendLine("ORDER BY FDPmhDocDate DESC");

                odsTmp = oDatabase.C_GEToDataSetQuery(oSql.ToString());

                if (odsTmp != null)
                {
                    odtTmp = odsTmp.Tables[0];

                    // With no matching row, Rows[0] throws, the empty catch returns 0, and every
                    // out value stays at its empty default.
                    ptPmtDocType = odtTmp.Rows[0].Field<string>("FTPmhDocType");

                    ptPmtDocNo = odtTmp.Rows[0].Field<string>("FTPmhDocNo");

                    cValOnPro = odtTmp.Rows[0].Field<decimal>("FCPmcAmtPay");

                    cVal = odtTmp.Rows[0].Field<decimal>("FCPmcAmtGet");


                    // The bonus is FCPmcAmtGet for each whole FCPmcAmtPay step in pcValue, and the
                    // paid part under the promotion is those whole steps. Paying 250 with pay 100
                    // and get 20 gives 2 steps, a bonus of 40 and 200 paid. A pay step of 0
                    // throws, which returns 0 with the document number and type already set.
                    cAmt = ((int)Math.Floor(pcValue / cValOnPro)) * cVal;

                    cNoRefund = ((int)Math.Floor(pcValue / cValOnPro)) * cValOnPro;

                    if (!string.IsNullOrEmpty(odtTmp.Rows[0].Field<string>("FTPmcRefIn")))
                    {
                        ptPmtSolvenixDoc = odtTmp.Rows[0].Field<string>("FTPmcRefIn");
                    }

                    // A "2" flag adds the paid part (200 above) or the bonus (40 above) to
                    // pcAmtNoRfn, so with both flags set it becomes 240.
                    if (odtTmp.Rows[0].Field<string>("FTPmhStaAlwRetMnyPay") == "2")
                    {
                        pcAmtNoRfn = pcAmtNoRfn + cNoRefund;
                    }

                    if (odtTmp.Rows[0].Field<string>("FTPmhStaAlwRetMnyGet") == "2")
                    {
                        pcAmtNoRfn = pcAmtNoRfn + cAmt;
                    }
                }
            }
            catch (Exception)
            {

            }
            return cAmt;
        }

        public void C_PRCxPreparePromot()
        {
            int nResult = 0;
            try
            {
                cDatabase oDatabase = new cDatabase();
                // Runs STP_PRCxPreparePmtCard for the current branch and reads its @FNResult
                // output, which is only logged. ExecuteNonQuery needs an open connection, so
                // C_CONoDatabase must return one already open. Any exception is swallowed.
                using (SqlConnection oConn = oDatabase.C_CONoDatabase(cVB.oVB_Config))
                {
                    using (SqlCommand oCmd = new SqlCommand("STP_PRCxPreparePmtCard", oConn))
                    {
                        oCmd.CommandType = CommandType.StoredProcedure;
                        oCmd.Parameters.Add("@ptBchCode", SqlDbType.VarChar);

                        oCmd.Parameters.Add("@FNResult", SqlDbType.Int).Direction = ParameterDirection.Output;
                       

                        oCmd.Parameters["@ptBchCode"].Value = cVB.tVB_BchCode;


                        oCmd.ExecuteNonQuery();

                        nResult = Convert.ToInt32(oCmd.Parameters["@FNResult"].Value);
                        oConn.Close();

                    }
                }
                if (nResult == -1)
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_PRCxPreparePromot : STP_PRCxPreparePmtCard Result = " + nResult.ToString(), cVB.bVB_AlwPrnLog);
                }
                else
                {
                    new cLog().C_WRTxLog(nameof(cCard), "C_PRCxPreparePromot : STP_PRCxPreparePmtCard Result = " + nResult.ToString(), cVB.bVB_AlwPrnLog);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Check Point For Pay
        /// </summary>
        public void C_PRCxSpotChkPay()
        {
            try
            {
                // The card code is read before C_GETxCardHistory replaces cVB.oVB_CardInfo, and
                // the last ten spot-check entries are loaded before the popup opens modally.
                C_GETxCardHistory(cVB.oVB_CardInfo.rtCrdCode, 10);

                wTopUpPop oCashIn = new wTopUpPop("C_KBDxCardHistory", "C_KBDxCardHistory");
                oCashIn.ShowDialog();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Encodes the text as a 150 by 150 QR code with UTF-8 text and no ECI marker, then centres
        /// the image by its actual width: width 280 gives x 65. Any error is logged and nothing is
        /// drawn.
        /// </summary>
        public static void C_PRNxQRCode(ref Graphics poGraphic, string ptStrBar, int pnWidth, int pnY)
        {
            try
            {
                EncodingOptions oOption = new QrCodeEncodingOptions
                {
                    DisableECI = true,
                    CharacterSet = "UTF-8",
                    Width = 150,
                    Height = 150
                };
                QrCodeEncodingOptions options = oOption as QrCodeEncodingOptions;

                var writer = new BarcodeWriter();
                writer.Format = BarcodeFormat.QR_CODE;
                writer.Options = options;

                // The writer's bitmap is copied into a new Bitmap before it is drawn.
                Image imageQR = new Bitmap(writer.Write(ptStrBar));

                poGraphic.DrawImage(imageQR, new System.Drawing.Rectangle((pnWidth - imageQR.Width) / 2, pnY, imageQR.Width, imageQR.Height));
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cCard), "C_PRNxQRCode : " + ex.Message, true);
            }
        }

        /// <summary>
        /// ล้างข้อมูลก่อนจบการบีล
        /// </summary>
        public static void C_PRCxClearCallBack()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {

                if (cVB.oVB_CstScreen != null)
                {
                    // The bill grid on the customer display is emptied first.
                    cVB.oVB_CstScreen.W_CLExClearBillGrid();
                }

                // Only the receipt rows of the current document are deleted; its header, detail
                // and transaction rows stay in the work tables.
                oSql.AppendLine("DELETE FROM " + tC_TblTopUpRC + " WITH(ROWLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND FTXshDocNo = '" + cVB.tVB_DocNo + "' ");

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(nameof(cSale), "C_PRCxClearCallBack : " + ex.Message, true);
            }
        }
    }
    #endregion Class
}
