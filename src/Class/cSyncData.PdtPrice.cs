/*
 * Loads product price data from a web service response into SQL Server price tables. Each download
 * maps the response items to temp-row models, bulk copies them into a work table inside a
 * transaction, and then runs a T-SQL batch. That batch deletes main-table rows that match work
 * rows on key columns and then inserts the work rows. The PDT overload that has an out message
 * opens its own connection and uses a work table chosen per call, which is dropped afterwards; it
 * then reactivates products and updates sync row 73. The other PDT overload and the CST download
 * share cVB.oVB_ConnDB, reuse a fixed work table that is truncated on each run, and store the
 * newest FDLastUpdOn in cVB.dVB_MaxDateDwn.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using TeldeVan.Models.Webservice.Respond.ProductPrice;
using TeldeVan.Models.DatabaseTmp;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region PDT4PDT

        /// <summary>
        /// Returns true only when the bulk copy, the delete-and-insert batch and the reactivation
        /// batch all succeed; ptMsgErr carries the reason on most false paths. A non-empty
        /// ptTranscationName serves as both the SQL transaction name and the suffix of the work
        /// table name, so calls with different names write to separate work tables.
        /// </summary>
        private bool C_DWNbPdtPrice4PDT(cmlResListOfcmlResInfoPdtApv4Pdt poPdtPrice4PDT, out string ptMsgErr, string ptTranscationName = "")
        {
            StringBuilder oSQL = null;
            SqlTransaction oTran = null;
            cDataReaderAdapter<cmlTCNTPdtPrice4PDTTmp> tList = null;
            string tTablename = "";
            string tMsgErrQry = "";
            string tMsgErrExc = "";
            // Collects the work tables that the finally block drops, so the work table is removed
            // on success, on a false return and on an exception.
            List<string> aoTableName = new List<string>();
            try
            {
                ptMsgErr = "";
                oSQL = new StringBuilder();

                if (!string.IsNullOrEmpty(ptTranscationName))
                {
                    // With ptTranscationName "A" the work table becomes TTmpPrice4PdtA; with an
                    // empty name the fixed name TCNTPdtPrice4PDTTmp is used.
                    tTablename = "TTmpPrice4Pdt" + ptTranscationName;
                }
                else
                {
                    tTablename = "TCNTPdtPrice4PDTTmp";
                }

                aoTableName.Add(tTablename);

                // Passes the main table name and the work table name to cDatabase before any rows
                // are copied, because the bulk copy below needs the destination table to exist.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPrice4PDT", tTablename);
                
                //New Connecion ตัวเก่า Connection ถูกใช้อื่น
                using (SqlConnection oSplCon = new SqlConnection(cVB.tVB_ConStr))
                {
                    oSplCon.Open();

                    // The bulk copy is bound to this transaction, so a failure partway through can
                    // be undone as a whole before the SQL batches read the work table.
                    using (oTran = oSplCon.BeginTransaction(ptTranscationName))
                    {
                        // An empty list comes back from the mapper when mapping fails, so the copy
                        // then writes zero rows instead of failing.
                        tList = new cDataReaderAdapter<cmlTCNTPdtPrice4PDTTmp>(C_PRCaListPdtPrice4PDT(poPdtPrice4PDT.raItems));

                        using (var copy = new SqlBulkCopy(oSplCon, SqlBulkCopyOptions.Default, oTran))
                        {
                            // Each source column is mapped to a destination column of the same
                            // name, so the property names of cmlTCNTPdtPrice4PDTTmp must match the
                            // work table's column names.
                            foreach (var tName in tList.ColumnNames)
                            {
                                copy.ColumnMappings.Add(tName, tName);
                            }
                            // Rows are sent in batches of 100, so 250 rows go in 3 batches, all
                            // inside the one transaction that is committed below.
                            copy.BatchSize = 100;
                            copy.DestinationTableName = "dbo." + tTablename;
                            try
                            {
                                copy.WriteToServer(tList);
                            }
                            catch (Exception oEx)
                            {
                                // The rollback discards every batch already written, and the
                                // finally block still drops the work table.
                                oTran.Rollback();
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4PDT : BulkCopy " + (tTablename) + " Error./" + oEx.Message, true);
                                ptMsgErr = "BulkCopy " + (tTablename) + " Error/. " + oEx.Message;
                                return false;
                            }

                        }
                        oTran.Commit();      
                    }
                    oSplCon.Close();
                }

                // Acts as an upsert keyed on seven columns: existing rows with the same product,
                // unit, start date, start time, document type, document number and price-level
                // code are deleted, then every work row is inserted. Both statements run in one
                // server-side transaction. The batch selects an empty string on success or the
                // error message on failure, which is how tMsgErrExc signals the result.
                oSQL.Clear();
                oSQL.AppendLine("BEGIN TRY");
                oSQL.AppendLine("BEGIN TRANSACTION");
                oSQL.AppendLine("DELETE PDT ");
                oSQL.AppendLine("FROM TCNTPdtPrice4PDT PDT WITH(ROWLOCK)");
                oSQL.AppendLine("INNER JOIN " + (tTablename) + " PDTT WITH(NOLOCK) ON PDT.FTPdtCode = PDTT.FTPdtCode");
                oSQL.AppendLine("   AND PDT.FTPunCode = PDTT.FTPunCode");
                oSQL.AppendLine("   AND PDT.FDPghDStart = PDTT.FDPghDStart");
                oSQL.AppendLine("   AND PDT.FTPghTStart = PDTT.FTPghTStart");
                oSQL.AppendLine("   AND PDT.FTPghDocType = PDTT.FTPghDocType");
                oSQL.AppendLine("   AND PDT.FTPghDocNo = PDTT.FTPghDocNo");
                oSQL.AppendLine("   AND PDT.FTPplCode = PDTT.FTPplCode");
                oSQL.AppendLine();

                oSQL.AppendLine("INSERT INTO TCNTPdtPrice4PDT");
                // SELECT * relies on the work table having the same columns in the same order as
                // TCNTPdtPrice4PDT.
                oSQL.AppendLine("SELECT * FROM " + (tTablename) + " WITH(NOLOCK) ");
                oSQL.AppendLine();

                oSQL.AppendLine();
                oSQL.AppendLine("COMMIT TRANSACTION");
                oSQL.AppendLine("SELECT '' ");
                oSQL.AppendLine("END TRY");
                oSQL.AppendLine("BEGIN CATCH");
                oSQL.AppendLine("    ROLLBACK TRAN;");
                oSQL.AppendLine("    SELECT ERROR_MESSAGE() ");
                oSQL.AppendLine("END CATCH");
                tMsgErrExc = new cDatabase().C_GEToDataQuery<string>(oSQL.ToString());

                // Only an empty string counts as success; any error text returned by the CATCH
                // block sends control to the failure branch.
                if (tMsgErrExc == "")
                {
                    //ปรับสถาณะ Active PDT
                    oSQL.Clear();
                    // Marks as active ('1') those products in TCNMPdt that appear both in the work
                    // table and in TCNTTmpPdtHisInactive, then deletes their rows from
                    // TCNTTmpPdtHisInactive. The update must run first because its join reads the
                    // history rows that the delete removes.
                    oSQL.AppendLine("BEGIN TRY");
                    oSQL.AppendLine("   BEGIN TRANSACTION");
                    oSQL.AppendLine(" ");
                    oSQL.AppendLine("   UPDATE PDT WITH(ROWLOCK)");
                    oSQL.AppendLine("   SET PDT.FTPdtStaActive = '1' ");
                    oSQL.AppendLine("   FROM TCNMPdt PDT ");
                    oSQL.AppendLine("   INNER JOIN (SELECT DISTINCT TMP.FTPdtCode ");
                    oSQL.AppendLine("               FROM " + tTablename + " TMP WITH(NOLOCK) ");
                    oSQL.AppendLine("               INNER JOIN TCNTTmpPdtHisInactive HIS WITH(NOLOCK) ON HIS.FTPdtCode = TMP.FTPdtCode)TmpHis ");
                    oSQL.AppendLine("       ON PDT.FTPdtCode = TmpHis.FTPdtCode ");
                    oSQL.AppendLine(" ");
                    oSQL.AppendLine("   DELETE HIS");
                    oSQL.AppendLine("   FROM TCNTTmpPdtHisInactive HIS WITH(ROWLOCK)");
                    oSQL.AppendLine("   INNER JOIN " + tTablename + " TMP WITH(NOLOCK) ON HIS.FTPdtCode = TMP.FTPdtCode");
                    oSQL.AppendLine(" ");
                    oSQL.AppendLine("COMMIT TRANSACTION");
                    oSQL.AppendLine("SELECT '' ");
                    oSQL.AppendLine("END TRY");
                    oSQL.AppendLine("BEGIN CATCH");
                    oSQL.AppendLine("    ROLLBACK TRAN;");
                    oSQL.AppendLine("    SELECT ERROR_MESSAGE() ");
                    oSQL.AppendLine("END CATCH");
                    tMsgErrExc = new cDatabase().C_GEToDataQuery<string>(oSQL.ToString(), out tMsgErrQry);


                    if (tMsgErrExc == "")
                    {
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4PDT : ปรับสถาณะสินค้าที่เคยถูก Inative ให้เป็น Active สำเร็จ.",cVB.bVB_AlwPrnLog);

                        oSQL.Clear();
                        oSQL.AppendLine("UPDATE TSysSyncData WITH(ROWLOCK)");
                        // Moves the last-sync time of TSysSyncData row 73 to the newest
                        // FDLastUpdOn in the work table. The inner ISNULL means an empty work
                        // table, or one whose FDLastUpdOn values are all null, sets the current
                        // server time.
                        oSQL.AppendLine("SET FDSynLast = ISNULL((SELECT TOP 1 ISNULL(MAX(FDLastUpdOn),GETDATE()) AS FDLastUpdOn FROM " + (tTablename) + " WITH(NOLOCK)), FDSynLast) ");
                        oSQL.AppendLine("WHERE FNSynSeqNo = 73 ");
                        new cDatabase().C_SETxDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);
                                                  
                        oSQL.Clear();
                        // Counts the work rows that now have a matching main-table row on all
                        // seven key columns and stores the count in nC_ImpDone.
                        oSQL.AppendLine("SELECT COUNT(PRI.FTPdtCode) FROM " + tTablename +  " TMP WITH(NOLOCK)");
                        oSQL.AppendLine("INNER JOIN TCNTPdtPrice4PDT PRI WITH(NOLOCK) ON PRI.FTPdtCode = TMP.FTPdtCode AND PRI.FTPunCode = TMP.FTPunCode ");
                        oSQL.AppendLine("AND PRI.FDPghDStart = TMP.FDPghDStart AND PRI.FTPghTStart = TMP.FTPghTStart AND PRI.FTPplCode = TMP.FTPplCode ");
                        oSQL.AppendLine("AND PRI.FTPghDocNo = TMP.FTPghDocNo AND PRI.FTPghDocType = TMP.FTPghDocType ");
                        nC_ImpDone = new cDatabase().C_GEToDataQuery<long>(oSQL.ToString());

                    }
                    else
                    {
                        // This path returns false without setting ptMsgErr, which keeps the empty
                        // value assigned at the start.
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4PDT : ปรับสถาณะสินค้าที่เคยถูก Inative ให้เป็น Active ไม่สำเร็จ Error./" + tMsgErrExc, true);
                        return false;
                    }
                }
                else
                {
                    new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4PDT : Insert ข้อมูลจาก Temp ลงตารางจริงไม่สำเร็จ. Error/" + tMsgErrExc, true);

                    // A null result from the first batch is reported through tMsgErrQry; otherwise
                    // the error text from the batch is used.
                    if (string.IsNullOrEmpty(tMsgErrExc))
                    {
                        ptMsgErr = tMsgErrQry;
                    }
                    else
                    {
                        ptMsgErr = tMsgErrExc;
                    }

                    return false;
                }

                return true;
            }
            catch (Exception oEx)
            {
                ptMsgErr = oEx.Message;
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4PDT : " + oEx.Message, true);

                return false;
            }
            finally
            {
                // The list is non-empty once the table name has been added, so the drop runs
                // whether the method succeeded or not.
                if (aoTableName != null && aoTableName.Count > 0)
                {
                    new cDatabase().C_PRCxDropDatabaseTmp(aoTableName);
                }

                poPdtPrice4PDT = null;
                oSQL = null;
                oTran = null;
                tList = null;
            }
        }
        /// <summary>
        /// Writes through the shared connection cVB.oVB_ConnDB and the fixed work table
        /// TCNTPdtPrice4PDTTmp. It also treats document type '5' specially: such rows are not
        /// inserted and instead mark existing rows with the same document number.
        /// </summary>
        private bool C_DWNbPdtPrice4PDT(cmlResListOfcmlResInfoPdtApv4Pdt poPdtPrice4PDT)
        {
            StringBuilder oSQL = null;
            SqlTransaction oTran = null;
            cDataReaderAdapter<cmlTCNTPdtPrice4PDTTmp> tList = null;
            try
            {
                oSQL = new StringBuilder();

                // Creates the work table as an empty copy of TCNTPdtPrice4PDT if it does not
                // exist. It is dropped and recreated when its column count differs from the main
                // table's; only the count is compared. It is then truncated so that each run
                // starts empty.
                oSQL.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPrice4PDTTmp'))");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPrice4PDTTmp FROM TCNTPdtPrice4PDT with(nolock)");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("ELSE");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPrice4PDTTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPrice4PDT' ),0) ");
                oSQL.AppendLine("       BEGIN");
                oSQL.AppendLine("           DROP TABLE TCNTPdtPrice4PDTTmp");
                oSQL.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPrice4PDTTmp FROM TCNTPdtPrice4PDT with(nolock)");
                oSQL.AppendLine("       END");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("TRUNCATE TABLE TCNTPdtPrice4PDTTmp");
                new cDatabase().C_SETxDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);
                List<cmlTCNTPdtPrice4PDTTmp> aResListOfPdt = C_PRCaListPdtPrice4PDT(poPdtPrice4PDT.raItems);


                // The transaction is taken on the shared connection, which must already be open;
                // the bulk copy below is enlisted in it.
                oTran = cVB.oVB_ConnDB.BeginTransaction();
                tList = new cDataReaderAdapter<cmlTCNTPdtPrice4PDTTmp>(aResListOfPdt);

                using (var copy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTran))
                {
                    foreach (var tName in tList.ColumnNames)
                    {
                        copy.ColumnMappings.Add(tName, tName);
                    }
                    copy.BatchSize = 100;
                    copy.DestinationTableName = "dbo.TCNTPdtPrice4PDTTmp";
                    try
                    {
                        copy.WriteToServer(tList);

                    }
                    catch (Exception oEx)
                    {
                        // The rollback undoes any partial copy; the finally block disposes the
                        // transaction.
                        oTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4PDT : " + oEx.Message, true);
                        return false;
                    }

                }
                oTran.Commit();

                //Get MaxDate
                oSQL = new StringBuilder();
                oSQL.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNTPdtPrice4PDTTmp WITH(NOLOCK) ");
                // Records the newest FDLastUpdOn from this download in the shared
                // cVB.dVB_MaxDateDwn before the main table is changed.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSQL.ToString());


                oSQL.Clear();
                oSQL.AppendLine("BEGIN TRY");
                oSQL.AppendLine("BEGIN TRANSACTION");
                // The delete uses the same seven-column key as the other overload, including
                // document type. A type '5' work row therefore removes only a main row that
                // already has type '5'.
                oSQL.AppendLine("DELETE PDT ");
                oSQL.AppendLine("FROM TCNTPdtPrice4PDT PDT WITH(ROWLOCK)");
                oSQL.AppendLine("INNER JOIN TCNTPdtPrice4PDTTmp PDTT WITH(NOLOCK) ON PDT.FTPdtCode = PDTT.FTPdtCode");
                oSQL.AppendLine("   AND PDT.FTPunCode = PDTT.FTPunCode");
                oSQL.AppendLine("   AND PDT.FDPghDStart = PDTT.FDPghDStart");
                oSQL.AppendLine("   AND PDT.FTPghTStart = PDTT.FTPghTStart");
                oSQL.AppendLine("   AND PDT.FTPghDocType = PDTT.FTPghDocType");
                oSQL.AppendLine("   AND PDT.FTPghDocNo = PDTT.FTPghDocNo");
                oSQL.AppendLine("   AND PDT.FTPplCode = PDTT.FTPplCode");
                oSQL.AppendLine();

                // Rows with document type '5' are left out of the insert and are handled by the
                // update that follows.
                oSQL.AppendLine("INSERT INTO TCNTPdtPrice4PDT");
                oSQL.AppendLine("SELECT * FROM TCNTPdtPrice4PDTTmp WITH(NOLOCK) ");
                oSQL.AppendLine("WHERE FTPghDocType != '5' ");
                oSQL.AppendLine();

                // Every main-table row whose document number appears in a type '5' work row is
                // switched to type '5'. For example, if document X arrives with type '5', existing
                // rows for X keep their other values but now carry type '5'.
                oSQL.AppendLine("UPDATE Pri4PDT ");
                oSQL.AppendLine("SET Pri4PDT.FTPghDocType = '5'");
                oSQL.AppendLine("FROM TCNTPdtPrice4PDT Pri4PDT");
                oSQL.AppendLine("INNER JOIN TCNTPdtPrice4PDTTmp Tmp ON  Pri4PDT.FTPghDocNo = Tmp.FTPghDocNo");
                oSQL.AppendLine("WHERE Tmp.FTPghDocType = '5' ");
                oSQL.AppendLine();

                oSQL.AppendLine("COMMIT TRANSACTION");
                oSQL.AppendLine("END TRY");
                oSQL.AppendLine("BEGIN CATCH");
                // The error is rethrown after rollback, so C_SETbDataQuery sees it as a failed
                // command instead of reading an error message as a result.
                oSQL.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSQL.AppendLine("       ROLLBACK TRAN;");
                oSQL.AppendLine("   THROW;");
                oSQL.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4PDT : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed here because it was not created in a using block;
                // the shared connection itself stays open.
                if (oTran != null) oTran.Dispose();
                poPdtPrice4PDT = null;
                oSQL = null;
                oTran = null;
                tList = null;
            }
        }
        /// <summary>
        /// Copies each web service item field by field into a temp-row model for the bulk copy. If
        /// mapping throws, for example on a null input list, the error is logged and the initial
        /// empty list is returned.
        /// </summary>
        private List<cmlTCNTPdtPrice4PDTTmp> C_PRCaListPdtPrice4PDT(List<cmlResInfoPdtApv4Pdt> paoResScaleMap)
        {
            List<cmlTCNTPdtPrice4PDTTmp> aoScaleList = new List<cmlTCNTPdtPrice4PDTTmp>();
            try
            {
                aoScaleList = paoResScaleMap.Select(oItem => new cmlTCNTPdtPrice4PDTTmp()
                {
                    FCPgdPriceRet = oItem.rcPgdPriceRet,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FDPghDStart = oItem.rdPghDStart,
                    FDPghDStop = oItem.rdPghDStop,
                    FTPdtCode = oItem.rtPdtCode,
                    FTPghDocNo = oItem.rtPghDocNo,
                    FTPghDocType = oItem.rtPghDocType,
                    FTPghStaAdj = oItem.rtPghStaAdj,
                    FTPghTStart = oItem.rtPghTStart,
                    FTPghTStop = oItem.rtPghTStop,
                    FTPunCode = oItem.rtPunCode,
                    FTPplCode = oItem.rtPplCode,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPrice4PDT : " + oEx.Message, true);
            }
            finally
            {
                // Clearing the parameter only affects this method's reference; the caller's list
                // is untouched.
                paoResScaleMap = null;
            }
            return aoScaleList;
        }
        #endregion PDT4PDT

        #region PDT4CST
        /// <summary>
        /// Follows the same shared-connection pattern as the second PDT overload but for customer
        /// prices. Its upsert key has five columns with no document number or type, and it adds no
        /// type '5' handling, product reactivation or sync-row update.
        /// </summary>
        private bool C_DWNbPdtPrice4CST(cmlResListOfcmlResInfoPdtApv4Cst poPdtPrice4CST)
        {
            StringBuilder oSQL = null;
            SqlTransaction oTran = null;
            cDataReaderAdapter<cmlTCNTPdtPrice4CSTTmp> tList = null;
            try
            {
                oSQL = new StringBuilder();

                // Ensures TCNTPdtPrice4CSTTmp exists with the same column count as
                // TCNTPdtPrice4CST, then empties it so that only this download's rows are merged.
                oSQL.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPrice4CSTTmp'))");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPrice4CSTTmp FROM TCNTPdtPrice4CST with(nolock)");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("ELSE");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPrice4CSTTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPrice4CST' ),0) ");
                oSQL.AppendLine("       BEGIN");
                oSQL.AppendLine("           DROP TABLE TCNTPdtPrice4CSTTmp");
                oSQL.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPrice4CSTTmp FROM TCNTPdtPrice4CST with(nolock)");
                oSQL.AppendLine("       END");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("TRUNCATE TABLE TCNTPdtPrice4CSTTmp");
                new cDatabase().C_SETxDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);
                List<cmlTCNTPdtPrice4CSTTmp> aResListOfPdt = C_PRCaListPdtPrice4CST(poPdtPrice4CST.raItems);


                oTran = cVB.oVB_ConnDB.BeginTransaction();
                tList = new cDataReaderAdapter<cmlTCNTPdtPrice4CSTTmp>(aResListOfPdt);

                // Bound to the transaction on cVB.oVB_ConnDB, so a failed copy can be rolled back
                // as a unit.
                using (var copy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTran))
                {
                    foreach (var tName in tList.ColumnNames)
                    {
                        copy.ColumnMappings.Add(tName, tName);
                    }
                    copy.BatchSize = 100;
                    copy.DestinationTableName = "dbo.TCNTPdtPrice4CSTTmp";
                    try
                    {
                        copy.WriteToServer(tList);

                    }
                    catch (Exception oEx)
                    {
                        oTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4CST : " + oEx.Message, true);
                        return false;
                    }

                }
                oTran.Commit();

                //Get MaxDate
                oSQL = new StringBuilder();
                oSQL.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNTPdtPrice4CSTTmp WITH(NOLOCK) ");
                // Overwrites the same shared cVB.dVB_MaxDateDwn used by the PDT download, so it
                // holds the value from whichever download ran last.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSQL.ToString());

                oSQL.Clear();
                oSQL.AppendLine("BEGIN TRY");
                oSQL.AppendLine("BEGIN TRANSACTION");
                // Main-table rows are replaced when product, unit, start date, start time and
                // price-level code match. Rows from different documents that share these five
                // values are therefore also removed before the insert.
                oSQL.AppendLine("DELETE CST ");
                oSQL.AppendLine("FROM TCNTPdtPrice4CST CST WITH(ROWLOCK)");
                oSQL.AppendLine("INNER JOIN TCNTPdtPrice4CSTTmp CSTT WITH(NOLOCK) ON CST.FTPdtCode = CSTT.FTPdtCode");
                oSQL.AppendLine("   AND CST.FTPunCode = CSTT.FTPunCode");
                oSQL.AppendLine("   AND CST.FDPghDStart = CSTT.FDPghDStart");
                oSQL.AppendLine("   AND CST.FTPghTStart = CSTT.FTPghTStart");
                oSQL.AppendLine("   AND CST.FTPplCode = CSTT.FTPplCode");
                oSQL.AppendLine();

                oSQL.AppendLine("INSERT INTO TCNTPdtPrice4CST");
                oSQL.AppendLine("SELECT * FROM TCNTPdtPrice4CSTTmp WITH(NOLOCK) ");
                oSQL.AppendLine();

                oSQL.AppendLine();
                oSQL.AppendLine("COMMIT TRANSACTION");
                oSQL.AppendLine("END TRY");
                oSQL.AppendLine("BEGIN CATCH");
                // Rolls back only if a transaction is still open, then rethrows so the caller sees
                // the failure.
                oSQL.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSQL.AppendLine("       ROLLBACK TRAN;");
                oSQL.AppendLine("   THROW;");
                oSQL.AppendLine("END CATCH");
                return new cDatabase().C_SETbDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPrice4CST : " + oEx.Message, true);
                return false;
            }
            finally
            {
                if (oTran != null) oTran.Dispose();
                poPdtPrice4CST = null;
                oSQL = null;
                oTran = null;
                tList = null;
            }
        }
        /// <summary>
        /// Maps each customer price item, including net, retail and wholesale prices, to a temp-row
        /// model. On an exception it logs the error and returns an empty list, so the bulk copy
        /// writes nothing.
        /// </summary>
        private List<cmlTCNTPdtPrice4CSTTmp> C_PRCaListPdtPrice4CST(List<cmlResInfoPdtApv4Cst> paoResScaleMap)
        {
            List<cmlTCNTPdtPrice4CSTTmp> aoScaleList = new List<cmlTCNTPdtPrice4CSTTmp>();
            try
            {
                aoScaleList = paoResScaleMap.Select(oItem => new cmlTCNTPdtPrice4CSTTmp()
                {
                    FTPplCode = oItem.rtPplCode,
                    FCPgdPriceNet = oItem.rcPgdPriceNet,
                    FCPgdPriceRet = oItem.rcPgdPriceRet,
                    FCPgdPriceWhs = oItem.rcPgdPriceWhs,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FDPghDStart = oItem.rdPghDStart,
                    FDPghDStop = oItem.rdPghDStop,
                    FTPdtCode = oItem.rtPdtCode,
                    FTPghDocNo = oItem.rtPghDocNo,
                    FTPghDocType = oItem.rtPghDocType,
                    FTPghStaAdj = oItem.rtPghStaAdj,
                    FTPghTStart = oItem.rtPghTStart,
                    FTPghTStop = oItem.rtPghTStop,
                    FTPunCode = oItem.rtPunCode
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPrice4CST : " + oEx.Message, true);
            }
            finally
            {
                paoResScaleMap = null;
            }
            return aoScaleList;
        }
        #endregion PDT4CST
    }
}
