/*
 * Copies banknote and card master data from response objects into SQL Server in two stages. Each
 * download method makes sure matching staging tables exist, rebuilding any whose column count
 * differs from its live table, and empties them; it then maps the response lists to staging
 * models, bulk-copies them inside one transaction on the shared connection cVB.oVB_ConnDB, and
 * commits. Next it stores the latest staged FDLastUpdOn in the shared cVB.dVB_MaxDateDwn and runs
 * one server-side transaction that deletes live rows matching staged keys and inserts every staged
 * row. The list helpers only project response items to staging models.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Banknote;
using TeldeVan.Models.Webservice.Respond.Card;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
namespace TeldeVan.Class { 
    public partial class cSyncData {

        #region Method
        /// <summary>
        /// DownLoadBankNote
        /// </summary>
        /// <param name="poBnt"></param>
        /// <returns></returns>
        private bool C_DWNbBankNote(cmlResItemOfcmlResBankNoteDwn poBnt)
        {
            // Returns true only when the final delete-and-insert batch reports success; any
            // failure in setup, staging or merging is logged under C_DWNbBankNote and returns
            // false. The steps run in a fixed order: reset three staging tables, bulk-load
            // banknotes, their language rows and images in one transaction, commit, read the max
            // update date, then merge into the live tables.
            StringBuilder loStr;
            // Kept null until the bulk loads start, so the finally block disposes it only when a
            // transaction was actually begun.
            SqlTransaction loTnx = null;
            cDataReaderAdapter<cmlTCNMImgObjTmp> loDataReaderBnsTmp_I;
            cDataReaderAdapter<cmlTFNMBankNoteTmp> loDataReaderBntTmp_I;
            cDataReaderAdapter<cmlTFNMBankNoteTmp_L> loDataReaderBntTmp_L;

            try
            {

                // The setup script treats each staging table the same way: create it as an empty
                // copy of the live table if absent, otherwise drop and recreate it when its column
                // count differs from the live table's, then truncate it. Because SELECT TOP 0 *
                // INTO copies the live column order, the later INSERT ... SELECT * statements line
                // up column by column. Only column counts are compared, looked up by table name.
                loStr = new StringBuilder();
                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMBankNoteTmp'))");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TFNMBankNoteTmp FROM TFNMBankNote with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMBankNoteTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMBankNote' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TFNMBankNoteTmp");
                loStr.AppendLine("           SELECT TOP 0 * INTO TFNMBankNoteTmp FROM TFNMBankNote with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");
                // Truncation runs on every call, so rows staged by an earlier download never reach
                // the merge below.
                loStr.AppendLine("TRUNCATE TABLE TFNMBankNoteTmp");

                loStr.AppendLine("");

                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMBankNoteTmp_L'))"); //เช็คว่ามี TFNMBankNoteTmp_L หรือยัง
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TFNMBankNoteTmp_L FROM TFNMBankNote_L with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMBankNoteTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMBankNote_L' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TFNMBankNoteTmp_L");
                loStr.AppendLine("           SELECT TOP 0 * INTO TFNMBankNoteTmp_L FROM TFNMBankNote_L with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");
                loStr.AppendLine("TRUNCATE TABLE TFNMBankNoteTmp_L");

                // Image rows get their own staging table so they can be merged in the same
                // server-side transaction as the banknotes.
                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgObjTmp'))");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObjTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObj' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TCNMImgObjTmp");
                loStr.AppendLine("           SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");

                loStr.AppendLine("TRUNCATE TABLE TCNMImgObjTmp");

                // Runs the whole setup script as one batch with the configured command timeout; it
                // has to finish first because the bulk copies need the staging tables to exist and
                // be empty.
                new cDatabase().C_SETxDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout);

                List<cmlTFNMBankNoteTmp> laoReaderBnt;
                // If the response list is null or mapping throws, the helper logs and returns an
                // empty list, so no banknotes are staged and the merge later deletes and inserts
                // no banknote rows. A null roItem instead throws here and falls to the outer
                // catch.
                laoReaderBnt = C_PRCaListBanknote(poBnt.roItem.raBankNote);
                // One transaction on the shared connection covers all three bulk loads, so a
                // failure in any of them also discards the rows staged by the others;
                // BeginTransaction needs that connection to be open.
                loTnx = cVB.oVB_ConnDB.BeginTransaction();
                loDataReaderBntTmp_I = new cDataReaderAdapter<cmlTFNMBankNoteTmp>(laoReaderBnt);
                using (SqlBulkCopy loSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {

                    // Columns are mapped by name onto a destination column of the same name, so
                    // every column the adapter exposes must exist in the staging table or
                    // WriteToServer fails.
                    foreach (string lcCol in loDataReaderBntTmp_I.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(lcCol, lcCol);
                    }

                    // Because the external transaction is passed in, the 100-row batches are not
                    // committed one by one; for example 250 rows go as batches of 100, 100 and 50,
                    // and all of them are undone by the rollback below if a later one fails.
                    loSqlBulk.BatchSize = 100; //เอา 100 รายการสำหรับ batch พิเศษ
                    loSqlBulk.DestinationTableName = "dbo.TFNMBankNoteTmp"; //ชื่อตารางใหม่ๆ ที่เริ่มต้นจาก TFNMBankNoteTmp ....  ข้างบน....


                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderBntTmp_I);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back discards every row staged so far in this call before
                        // returning false; the finally block then disposes the transaction.
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBankNote : " + oEx.Message, true);
                        return false;
                    }
                }

                // Language rows load after the banknotes in the same transaction; the mapping
                // helper is called inline with the same empty-list behaviour on failure.
                loDataReaderBntTmp_L = new cDataReaderAdapter<cmlTFNMBankNoteTmp_L>(C_PRCaListBanknoteLng(poBnt.roItem.raBankNoteLng));
                using (SqlBulkCopy loSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {

                    foreach (string lcCol in loDataReaderBntTmp_L.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(lcCol, lcCol);
                    }

                    loSqlBulk.BatchSize = 100; //เอา 100 รายการสำหรับ batch พิเศษ
                    loSqlBulk.DestinationTableName = "dbo.TFNMBankNoteTmp_L"; //ชื่อตารางใหม่ๆ ที่เริ่มต้นจาก TFNMBankNoteTmp_L ....


                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderBntTmp_L);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBankNote : " + oEx.Message, true);
                        return false;
                    }
                }

                // Image rows come from raImage through C_PRCaListImageObject and are loaded last,
                // still inside the same transaction.
                loDataReaderBnsTmp_I = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImageObject(poBnt.roItem.raImage));
                using (SqlBulkCopy loSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {

                    foreach (string lcCol in loDataReaderBnsTmp_I.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(lcCol, lcCol);
                    }

                    loSqlBulk.BatchSize = 100; //เอา 100 รายการสำหรับ batch พิเศษ
                    loSqlBulk.DestinationTableName = "dbo.TCNMImgObjTmp"; //ชื่อตารางใหม่ๆ ที่เริ่มต้นจาก TCNMImgObjTmp ....


                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderBnsTmp_I);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBankNote : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commit makes the staged rows available to the separate queries below; if Commit
                // itself throws, the outer catch logs it and the finally block disposes the
                // transaction.
                loTnx.Commit();

                //เก็บวันที่ ไว้ใน cVB.dVB_MaxDateDwn
                loStr = new StringBuilder();
                // Reads the newest FDLastUpdOn among staged banknote rows only, ignoring language
                // and image rows; C_DWNbCard writes the same shared field, so it holds the value
                // from whichever download ran last.
                loStr.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMBankNoteTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loStr.ToString()); //เอามาเฉพาะวันที่ที่ถูกอัพเดทเท่านั้นมา  FDLastUpdOn เพราะเป็นวันที่ทางสวนกลางแก้ไขข้อมูล

                //ดำเนินการลบและเพิ่ม
                loStr.Clear();
                // The merge is delete-then-insert rather than update: any live row whose key
                // appears in staging is removed and the staged version inserted, while live rows
                // with no staged match are kept. The server-side TRY/CATCH rolls back all six
                // statements together and THROW re-raises the error to the caller.
                loStr.AppendLine("BEGIN TRY");
                loStr.AppendLine("BEGIN TRANSACTION");
                loStr.AppendLine("DELETE BNT ");
                loStr.AppendLine("FROM TFNMBankNote BNT WITH(ROWLOCK)");
                // Banknotes are keyed by agency code plus banknote code, so the same banknote code
                // under another agency is left alone.
                loStr.AppendLine("INNER JOIN TFNMBankNoteTmp BNTT WITH(NOLOCK) ON BNT.FTAgnCode = BNTT.FTAgnCode");
                loStr.AppendLine("   AND BNT.FTBntCode = BNTT.FTBntCode");
                loStr.AppendLine();
                loStr.AppendLine("INSERT INTO TFNMBankNote");
                // SELECT * relies on the staging table having the live table's column order, which
                // the setup script ensures by building it from the live table.
                loStr.AppendLine("SELECT * FROM TFNMBankNoteTmp WITH(NOLOCK) ");
                loStr.AppendLine();
                loStr.AppendLine();
                loStr.AppendLine("DELETE BNTL ");
                loStr.AppendLine("FROM TFNMBankNote_L BNTL WITH(ROWLOCK)");
                // Language rows are keyed by banknote code and language id only; a staged banknote
                // B1 in language 1 replaces any live row with B1 and language 1.
                loStr.AppendLine("INNER JOIN TFNMBankNoteTmp_L BNTLT WITH(NOLOCK) ON BNTL.FTBntCode = BNTLT.FTBntCode");
                loStr.AppendLine("   AND BNTL.FNLngID = BNTLT.FNLngID");
                loStr.AppendLine();
                loStr.AppendLine("INSERT INTO TFNMBankNote_L");
                loStr.AppendLine("SELECT * FROM TFNMBankNoteTmp_L WITH(NOLOCK) ");
                loStr.AppendLine();
                loStr.AppendLine();
                loStr.AppendLine("DELETE IMG ");
                loStr.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                // Images are matched on reference id and table name, not on FNImgSeq, so every
                // live image of a staged reference is removed: if live has sequences 1, 2 and 3
                // for a reference and staging has only 1 and 2, sequence 3 is gone after the
                // merge.
                loStr.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                loStr.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable");
                loStr.AppendLine();
                loStr.AppendLine("INSERT INTO TCNMImgObj");
                // The image insert names its nine columns on both sides instead of using SELECT *,
                // so only these columns are copied from staging.
                loStr.AppendLine("(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                loStr.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                loStr.AppendLine("FROM TCNMImgObjTmp WITH(NOLOCK) ");
                loStr.AppendLine();
                loStr.AppendLine("COMMIT TRANSACTION");
                loStr.AppendLine("END TRY");
                loStr.AppendLine("BEGIN CATCH");
                loStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                loStr.AppendLine("       ROLLBACK TRAN;");
                loStr.AppendLine("   THROW;");
                loStr.AppendLine("END CATCH");

                // The result of the merge batch becomes this method's return value.
                return new cDatabase().C_SETbDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout); //เสร็จข้อมูลแบงค์ธนบัตร 
            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk-copy blocks, such as the setup script,
                // BeginTransaction, column mapping, Commit, the max-date query, or any exception
                // the database helpers let through from the merge.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbBankNote : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a transaction that was never committed rolls it back, which covers
                // exceptions thrown between BeginTransaction and the inner catch blocks. Nulling
                // the parameter and locals only clears these local references; the caller's
                // objects are unaffected.
                if (loTnx != null) loTnx.Dispose();
                poBnt = null;
                loStr = null;
                loTnx = null;
                loDataReaderBntTmp_I = null;
                loDataReaderBntTmp_L = null;
            }
        }

        /// <summary>
        /// Proc. list banknote
        /// </summary>
        /// <param name="paoResBnt"></param>
        /// <returns></returns>
        private List<cmlTFNMBankNoteTmp> C_PRCaListBanknote(List<cmlResInfoBankNote> paoResBnt)
        {
            // Starts as an empty list so that an exception during projection returns no rows
            // rather than a partial list.
            List<cmlTFNMBankNoteTmp> loList = new List<cmlTFNMBankNoteTmp>();
            try
            {
                // Each response item becomes one staging row with the same values; there is no
                // filtering or de-duplication, so two items with the same agency and banknote code
                // are both staged and both reach the merge. A null item throws and the whole
                // result stays empty.
                loList = paoResBnt.Select(oItem => new cmlTFNMBankNoteTmp()
                {
                    //ระบบแก้เสร็จแล้ว เพราะถอด not null ออก
                    FCBntRateAmt = oItem.rcBntRateAmt,
                    FTBntCode = oItem.rtBntCode,
                    FTBntStaShw = oItem.rtBntStaShw,
                    FTRteCode = oItem.rtRteCode,

                    //ด้านล่างนี้ไม่มี not null
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTAgnCode = oItem.rtAgnCode

                }).ToList();

            }
            catch (Exception oEx)
            {
                // The error is logged, not rethrown; the caller gets the empty list and carries
                // on.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListBanknote : " + oEx.Message, true);
            }
            finally
            {
                paoResBnt = null;
            }

            return loList;
        }

        /// <summary>
        /// Proc. list banknote lng
        /// </summary>
        /// <param name="paoResBntLng"></param>
        /// <returns></returns>
        private List<cmlTFNMBankNoteTmp_L> C_PRCaListBanknoteLng(List<cmlResInfoBankNoteLng> paoResBntLng)
        {
            // Same pattern as C_PRCaListBanknote: empty on failure, one staging row per response
            // item.
            List<cmlTFNMBankNoteTmp_L> loList = new List<cmlTFNMBankNoteTmp_L>();
            try
            {
                // Only language id, banknote code, name, remark and rate code are set; any other
                // properties of the staging model are left unset here.
                loList = paoResBntLng.Select(oItem => new cmlTFNMBankNoteTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTBntCode = oItem.rtBntCode,
                    FTBntName = oItem.rtBntName,
                    FTBntRmk = oItem.rtBntRmk,
                    FTRteCode = oItem.rtRteCode,

                }).ToList();

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListBanknoteLng : " + oEx.Message, true);
            }
            finally
            {
                paoResBntLng = null;
            }

            return loList;
        }

        /// <summary>
        /// Donwload card
        /// </summary>
        /// <param name="poCard"></param>
        /// <returns></returns>
        private bool C_DWNbCard(cmlResItemOfcmlResCardDwn poCard)
        {
            // Follows the same stages as C_DWNbBankNote for cards and their language rows only,
            // with no image table: reset two staging tables, bulk-load both in one transaction,
            // commit, record the max update date, then merge. Returns true only when the merge
            // batch succeeds.
            StringBuilder loStr;
            SqlTransaction loTnx = null;
            cDataReaderAdapter<cmlTFNMCardTmp> loDataReaderBntTmp_I;
            cDataReaderAdapter<cmlTFNMCardTmp_L> loDataReaderBntTmp_L;


            try
            {

                // Same staging-table check as for banknotes, applied to TFNMCardTmp and
                // TFNMCardTmp_L; a column-count mismatch drops and rebuilds the staging table from
                // the live one.
                loStr = new StringBuilder();
                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCardTmp'))");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TFNMCardTmp FROM TFNMCard with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCardTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCard' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TFNMCardTmp");
                loStr.AppendLine("           SELECT TOP 0 * INTO TFNMCardTmp FROM TFNMCard with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");
                loStr.AppendLine("TRUNCATE TABLE TFNMCardTmp");

                loStr.AppendLine("");

                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCardTmp_L'))"); //เช็คว่ามี TFNMCardTmp_L หรือยัง
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TFNMCardTmp_L FROM TFNMCard_L with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCardTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCard_L' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TFNMCardTmp_L");
                loStr.AppendLine("           SELECT TOP 0 * INTO TFNMCardTmp_L FROM TFNMCard_L with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");
                loStr.AppendLine("TRUNCATE TABLE TFNMCardTmp_L");

                new cDatabase().C_SETxDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout);

                List<cmlTFNMCardTmp> laoReaderBnt;
                laoReaderBnt = C_PRCaListCard(poCard.roItem.raCard);
                // Both card bulk loads share this transaction, so a failure in the language load
                // also removes the staged card rows.
                loTnx = cVB.oVB_ConnDB.BeginTransaction();
                loDataReaderBntTmp_I = new cDataReaderAdapter<cmlTFNMCardTmp>(laoReaderBnt);
                using (SqlBulkCopy loSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {

                    foreach (string lcCol in loDataReaderBntTmp_I.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(lcCol, lcCol);
                    }

                    // As with banknotes, batches of 100 stay inside the outer transaction and are
                    // not committed separately.
                    loSqlBulk.BatchSize = 100; //เอา 100 รายการสำหรับ batch พิเศษ
                    loSqlBulk.DestinationTableName = "dbo.TFNMCardTmp"; //ชื่อตารางใหม่ๆ ที่เริ่มต้นจาก TFNMCardTmp ....  ข้างบน....


                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderBntTmp_I);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCard : " + oEx.Message, true);
                        return false;
                    }
                }

                loDataReaderBntTmp_L = new cDataReaderAdapter<cmlTFNMCardTmp_L>(C_PRCaListCardLng(poCard.roItem.raCardLng));
                using (SqlBulkCopy loSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {

                    foreach (string lcCol in loDataReaderBntTmp_L.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(lcCol, lcCol);
                    }

                    loSqlBulk.BatchSize = 100; //เอา 100 รายการสำหรับ batch พิเศษ
                    loSqlBulk.DestinationTableName = "dbo.TFNMCardTmp_L"; //ชื่อตารางใหม่ๆ ที่เริ่มต้นจาก TFNMCardTmp_L ....


                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderBntTmp_L);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCard : " + oEx.Message, true);
                        return false;
                    }
                }

                // After commit the staged card rows are read by separate queries; a failure from
                // here on no longer touches the staging data.
                loTnx.Commit();

                //เก็บวันที่ ไว้ใน cVB.dVB_MaxDateDwn
                loStr = new StringBuilder();
                // Only TFNMCardTmp dates count; this replaces whatever cVB.dVB_MaxDateDwn held
                // before, including a value set by C_DWNbBankNote.
                loStr.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMCardTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loStr.ToString()); //เอามาเฉพาะวันที่ที่ถูกอัพเดทเท่านั้นมา  FDLastUpdOn เพราะเป็นวันที่ทางสวนกลางแก้ไขข้อมูล

                //ดำเนินการลบและเพิ่ม
                loStr.Clear();
                loStr.AppendLine("BEGIN TRY");
                loStr.AppendLine("BEGIN TRANSACTION");
                loStr.AppendLine("DELETE CRD ");
                loStr.AppendLine("FROM TFNMCard CRD WITH(ROWLOCK)");
                // Cards are keyed by card code alone, so a staged card replaces the live card with
                // that code whatever its other columns hold.
                loStr.AppendLine("INNER JOIN TFNMCardTmp CRDT WITH(NOLOCK) ON CRD.FTCrdCode = CRDT.FTCrdCode");
                loStr.AppendLine();
                loStr.AppendLine("INSERT INTO TFNMCard");
                loStr.AppendLine("SELECT * FROM TFNMCardTmp WITH(NOLOCK) ");
                loStr.AppendLine();
                loStr.AppendLine();
                loStr.AppendLine("DELETE CRDL ");
                loStr.AppendLine("FROM TFNMCard_L CRDL WITH(ROWLOCK)");
                // Language rows are keyed by card code and language id; a card staged with only
                // language 1 leaves its live language 2 row in place.
                loStr.AppendLine("INNER JOIN TFNMCardTmp_L CRDLT WITH(NOLOCK) ON CRDL.FTCrdCode = CRDLT.FTCrdCode");
                loStr.AppendLine("   AND  CRDL.FNLngID = CRDLT.FNLngID");
                loStr.AppendLine();
                loStr.AppendLine("INSERT INTO TFNMCard_L");
                loStr.AppendLine("SELECT * FROM TFNMCardTmp_L WITH(NOLOCK) ");
                loStr.AppendLine();
                loStr.AppendLine();
                loStr.AppendLine("COMMIT TRANSACTION");
                loStr.AppendLine("END TRY");
                loStr.AppendLine("BEGIN CATCH");
                loStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                loStr.AppendLine("       ROLLBACK TRAN;");
                loStr.AppendLine("   THROW;");
                loStr.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout); //เสร็จข้อมูลบัตร 
            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk-copy blocks and returns false after logging
                // under C_DWNbCard.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbCard : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposal rolls back a transaction that was begun but never committed.
                if (loTnx != null) loTnx.Dispose();
                poCard = null;
                loStr = null;
                loTnx = null;
                loDataReaderBntTmp_I = null;
                loDataReaderBntTmp_L = null;
            }
        }

        /// <summary>
        /// Proc. list Card
        /// </summary>
        /// <param name="paoResCard"></param>
        /// <returns></returns>
        private List<cmlTFNMCardTmp> C_PRCaListCard(List<cmlResInfoCard> paoResCard)
        {
            // Starts empty, so a failed projection hands the caller no card rows.
            List<cmlTFNMCardTmp> loList = new List<cmlTFNMCardTmp>();
            try
            {
                // One staging row per response item, with amounts and dates copied unchanged; a
                // null item in the list throws, is logged below and makes the whole result come
                // back empty.
                loList = paoResCard.Select(oItem => new cmlTFNMCardTmp()
                {
                    //ระบบแก้เสร็จแล้ว เพราะถอด not null ออก
                    FCCrdDeposit = oItem.rcCrdDeposit,
                    FCCrdValue = oItem.rcCrdValue,
                    FDCrdExpireDate = oItem.rdCrdExpireDate,
                    FDCrdLastTopup = oItem.rdCrdLastTopup,
                    FDCrdResetDate = oItem.rdCrdResetDate,
                    FDCrdStartDate = oItem.rdCrdStartDate,
                    FTCrdCode = oItem.rtCrdCode,
                    FTCrdHolderID = oItem.rtCrdHolderID,
                    FTCrdRefID = oItem.rtCrdRefID,
                    FTCrdStaActive = oItem.rtCrdStaActive,
                    FTCrdStaLocate = oItem.rtCrdStaLocate,
                    FTCrdStaType = oItem.rtCrdStaType,
                    FTCtyCode = oItem.rtCtyCode,

                    //ด้านล่างนี้ไม่มี not null
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,

                }).ToList();

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCard : " + oEx.Message, true);
            }
            finally
            {
                paoResCard = null;
            }

            return loList;
        }

        /// <summary>
        /// Proc. list Card lng
        /// </summary>
        /// <param name="paoResCardLng"></param>
        /// <returns></returns>
        private List<cmlTFNMCardTmp_L> C_PRCaListCardLng(List<cmlResInfoCardLng> paoResCardLng)
        {
            List<cmlTFNMCardTmp_L> loList = new List<cmlTFNMCardTmp_L>();
            try
            {
                // Maps language id, card code, name and remark only; as with the other helpers, a
                // null list or null item yields an empty list after logging.
                loList = paoResCardLng.Select(oItem => new cmlTFNMCardTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTCrdCode = oItem.rtCrdCode,
                    FTCrdName = oItem.rtCrdName,
                    FTCrdRmk = oItem.rtCrdRmk,

                }).ToList();

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCardLng : " + oEx.Message, true);
            }
            finally
            {
                paoResCardLng = null;
            }

            return loList;
        }

        #endregion
    }
}
