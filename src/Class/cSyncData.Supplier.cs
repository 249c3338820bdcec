/*
 * Downloads two kinds of master data, product com-lines and suppliers, into the local SQL Server
 * database in two stages. Stage one: each C_DWNb method makes sure a staging table shaped like
 * each live table exists and is empty. It converts the web-service rows with a C_PRCa helper and
 * bulk-loads them into those staging tables inside one client-side transaction on the shared
 * connection cVB.oVB_ConnDB. Stage two: after that commit, it records the newest FDLastUpdOn in
 * the shared cVB.dVB_MaxDateDwn. It then sends one server-side T-SQL transaction that deletes
 * matching live rows and re-inserts them from staging.
 */
using TeldeVan.Models.Webservice.Respond.ProductFashionComLines;
using TeldeVan.Models.Webservice.Respond.Supplier;
using System;
using System.Collections.Generic;
using TeldeVan.Models.DatabaseTmp;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region PDT COMPLINES

        /// <summary>
        /// Returns true only when the final merge batch reports success; any staging, bulk-copy or
        /// merge failure is logged and yields false. Header rows go to TFHMPdtF5ComLines and
        /// language rows go to TFHMPdtF5ComLines_L.
        /// </summary>
        private bool C_DWNbPdtComLines(cmlResItemOfcmlResFhmPdtComLinesDwn poPdtFComLines)
        {
            StringBuilder loSql;
            // Starts as null so the finally block can tell whether a transaction was ever opened
            // before disposing it.
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTFHMPdtF5ComLinesTmp> loDataReaderAdapter;
            cDataReaderAdapter<cmlTFHMPdtF5ComLinesTmp_L> loDataReaderAdapter_L;
            try
            {
                loSql = new StringBuilder();
                loSql.Clear();
                // For each staging table: create it empty from the live table if absent; otherwise
                // rebuild it when its column count differs from the live table's. It is then
                // truncated, so only rows from this download take part in the later merge.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF5ComLinesTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF5ComLinesTmp FROM TFHMPdtF5ComLines with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // Only column counts are compared, not names or types. If the live table gains a
                // seventh column while staging still has six, staging is dropped and recreated.
                // The rebuild matters because the merge later uses positional INSERT ... SELECT *,
                // which needs both tables to have the same column layout; SELECT TOP 0 * INTO
                // copies that layout.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF5ComLinesTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF5ComLines' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TFHMPdtF5ComLinesTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF5ComLinesTmp FROM TFHMPdtF5ComLines with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Truncation also clears rows left behind by an earlier run that failed before
                // merging.
                loSql.AppendLine("TRUNCATE TABLE TFHMPdtF5ComLinesTmp");
                loSql.AppendLine("");
                // The same create-or-rebuild-then-truncate step for the language staging table,
                // built from TFHMPdtF5ComLines_L.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF5ComLinesTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF5ComLinesTmp_L FROM TFHMPdtF5ComLines_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF5ComLinesTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF5ComLines_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TFHMPdtF5ComLinesTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF5ComLinesTmp_L FROM TFHMPdtF5ComLines_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TFHMPdtF5ComLinesTmp_L");

                // The preparation batch runs before the transaction opens, so table creation and
                // truncation are not undone by a later rollback of the bulk copies.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // Both bulk copies below join this one transaction. Either both staging tables are
                // filled or, after a rollback, neither keeps the rows.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();
                // C_PRCaListPdtComLines returns an empty list when conversion throws. In that case
                // the bulk copy writes zero rows rather than failing.
                loDataReaderAdapter = new cDataReaderAdapter<cmlTFHMPdtF5ComLinesTmp>(C_PRCaListPdtComLines(poPdtFComLines.roItem.raPdtComLines));
                using (var loSqlBulk = new System.Data.SqlClient.SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    // Maps every adapter column to a destination column of the same name. Staging
                    // columns that the model does not carry are left out of the copy.
                    foreach (var loItem in loDataReaderAdapter.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(loItem, loItem);
                    }
                    // With 100 rows per batch, 250 rows are sent as batches of 100, 100 and 50.
                    // Because the copy runs inside the outer transaction, those batches still
                    // commit or roll back together.
                    loSqlBulk.BatchSize = 100;
                    loSqlBulk.DestinationTableName = "dbo.TFHMPdtF5ComLinesTmp";
                    try
                    {
                        // Reads the adapter like a data reader over the converted list and streams
                        // its rows into the staging table.
                        loSqlBulk.WriteToServer(loDataReaderAdapter);
                    }
                    catch (Exception oEx)
                    {
                        // Rolls back this transaction and returns false before the merge, leaving
                        // the live tables untouched. The finally block still disposes the
                        // transaction.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtComLines/TFHMPdtF5ComLinesTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Language rows are converted and copied the same way, under the same transaction,
                // into TFHMPdtF5ComLinesTmp_L.
                loDataReaderAdapter_L = new cDataReaderAdapter<cmlTFHMPdtF5ComLinesTmp_L>(C_PRCaListPdtComLinesLng(poPdtFComLines.roItem.raPdtComLinesLng));
                using (var loSqlBulk = new System.Data.SqlClient.SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var loItem in loDataReaderAdapter_L.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(loItem, loItem);
                    }
                    loSqlBulk.BatchSize = 100;
                    loSqlBulk.DestinationTableName = "dbo.TFHMPdtF5ComLinesTmp_L";
                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderAdapter_L);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtComLines/TFHMPdtF5ComLinesTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }
                // Committing here makes both staging tables visible to the separate queries below.
                loTransaction.Commit();



                loSql = new StringBuilder();
                // Takes the newest FDLastUpdOn among the rows just staged and stores it in shared
                // state. It is set before the merge runs, so it holds this value even when the
                // merge then fails. Each C_DWNb method overwrites it with its own table's maximum.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFHMPdtF5ComLinesTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                // The merge runs as one server-side transaction, so header and language tables
                // change together or not at all.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Removes every live header row whose FTCmlCode appears in staging, then inserts
                // all staged rows. The effect is an upsert keyed on FTCmlCode; live codes absent
                // from the download stay as they are.
                loSql.AppendLine("DELETE PCL ");
                loSql.AppendLine("FROM TFHMPdtF5ComLines PCL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TFHMPdtF5ComLinesTmp PCLT WITH(NOLOCK) ON PCL.FTCmlCode = PCLT.FTCmlCode");
                loSql.AppendLine();
                // Positional INSERT of SELECT *; this works because the staging table was built
                // with the live table's column layout.
                loSql.AppendLine("INSERT INTO TFHMPdtF5ComLines");
                loSql.AppendLine("SELECT * FROM TFHMPdtF5ComLinesTmp WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                // Language rows are matched on code and language together. If live has code A in
                // languages 1 and 2 and staging has only A/1, only the A/1 row is replaced and A/2
                // stays.
                loSql.AppendLine("DELETE PCLL ");
                loSql.AppendLine("FROM TFHMPdtF5ComLines_L PCLL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TFHMPdtF5ComLinesTmp_L PCLLT WITH(NOLOCK) ON PCLL.FTCmlCode = PCLLT.FTCmlCode");
                loSql.AppendLine("   AND PCLL.FNLngID = PCLLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TFHMPdtF5ComLines_L");
                loSql.AppendLine("SELECT * FROM TFHMPdtF5ComLinesTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                // Rolls back any open transaction and re-raises the error with THROW, so the
                // failure reaches the caller of the batch instead of being swallowed.
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // The result of this merge batch becomes the method's return value.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Also catches failures from the preparation batch, the conversion and the
                // max-date query; they are logged and reported as false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtComLines : " + ex.Message, true);
                return false;
            }
            finally
            {
                loSql = null;
                // Disposing the transaction here covers the committed, rolled-back and exception
                // paths alike.
                if (loTransaction != null) loTransaction.Dispose();
                loTransaction = null;
                loDataReaderAdapter = null;
                loDataReaderAdapter_L = null;
            }
        }

        /// <summary>
        /// Converts web-service com-line items into staging-table rows field by field.
        /// </summary>
        private List<cmlTFHMPdtF5ComLinesTmp> C_PRCaListPdtComLines(List<cmlResInfoFhmPdtComLines> paoResPdtComLines)
        {
            List<cmlTFHMPdtF5ComLinesTmp> aoListDB = new List<cmlTFHMPdtF5ComLinesTmp>();
            try
            {
                // The result is assigned only after ToList finishes. If the input is null, Select
                // throws; a null element makes the mapping throw. Either way the caller gets the
                // empty list created above, never a partial one.
                aoListDB = paoResPdtComLines.Select(oItem => new cmlTFHMPdtF5ComLinesTmp()
                {
                    FTCmlCode = oItem.rtCmlCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception ex)
            {
                // Logs the error and falls through to return the empty list, so the caller goes on
                // with no header rows.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtComLines : " + ex.Message, true);
            }
            finally
            {
                // Clears only the local parameter; the caller's list is not affected.
                paoResPdtComLines = null;
            }
            return aoListDB;
        }

        /// <summary>
        /// Converts com-line language items into language staging rows. It uses the same
        /// empty-list-on-failure rule as C_PRCaListPdtComLines.
        /// </summary>
        private List<cmlTFHMPdtF5ComLinesTmp_L> C_PRCaListPdtComLinesLng(List<cmlResInfoFhmPdtComLinesLng> paoResPdtComLinesLng)
        {
            List<cmlTFHMPdtF5ComLinesTmp_L> aoListDB = new List<cmlTFHMPdtF5ComLinesTmp_L>();
            try
            {
                // Each source item gives exactly one row, keyed by code and language ID as the
                // merge expects.
                aoListDB = paoResPdtComLinesLng.Select(oItem => new cmlTFHMPdtF5ComLinesTmp_L()
                {
                    FTCmlCode = oItem.rtCmlCode,
                    FNLngID = oItem.rnLngID,
                    FTCmlName = oItem.rtCmlName,
                    FTCmlRmk = oItem.rtCmlRmk
                }).ToList();

            }
            catch (Exception ex)
            {
                // Failure is logged, and an empty list is returned for the language bulk copy.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtComLinesLng : " + ex.Message, true);
            }
            finally
            {
                paoResPdtComLinesLng = null;
            }

            return aoListDB;
        }
        #endregion
        #region Supplier

        /// <summary>
        /// Same two-stage staging-and-merge flow as C_DWNbPdtComLines, applied to four supplier
        /// tables: TCNMSpl, TCNMSpl_L, TCNMSplCard and TCNMSplCredit. Returns false on any logged
        /// failure; otherwise returns the result of the merge batch.
        /// </summary>
        private bool C_DWNbSupplier(cmlResItemOfcmlResSplItemDwn poSpl)
        {
            StringBuilder loSql;
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTCNMSplTmp> loDataReaderAdapter;
            cDataReaderAdapter<cmlTCNMSplTmp_L> loDataReaderAdapter_L;
            cDataReaderAdapter<cmlTCNMSplCardTmp> loDataReaderAdapter_Card;
            cDataReaderAdapter<cmlTCNMSplCreditTmp> loDataReaderAdapter_Credit;
            try
            {
                loSql = new StringBuilder();
                // One create-or-rebuild-then-truncate block per staging table, built from the
                // matching live table, so all four staging tables start empty and match their live
                // tables' column counts.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplTmp FROM TCNMSpl with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSpl' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMSplTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplTmp FROM TCNMSpl with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMSplTmp");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplTmp_L FROM TCNMSpl_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSpl_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMSplTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplTmp_L FROM TCNMSpl_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMSplTmp_L");
                loSql.AppendLine("");
                // Card staging table, built from TCNMSplCard.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplCardTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplCardTmp FROM TCNMSplCard with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplCardTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplCard' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMSplCardTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplCardTmp FROM TCNMSplCard with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMSplCardTmp");
                loSql.AppendLine("");
                // Credit staging table, built from TCNMSplCredit.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplCreditTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplCreditTmp FROM TCNMSplCredit with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplCreditTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplCredit' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMSplCreditTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplCreditTmp FROM TCNMSplCredit with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMSplCreditTmp");
                loSql.AppendLine("");
                // Runs outside the bulk-copy transaction, like the preparation in
                // C_DWNbPdtComLines.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // The supplier list is built before the transaction opens. A conversion failure is
                // already logged here and leaves an empty list.
                var loListSupplier = C_PRCaListSupplier(poSpl.roItem.raSpl);

                // All four bulk copies share this transaction, so a failure in any of them rolls
                // back the rows staged by the earlier ones.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();
                loDataReaderAdapter = new cDataReaderAdapter<cmlTCNMSplTmp>(loListSupplier);
                using (var loSqlBulk = new System.Data.SqlClient.SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var loItem in loDataReaderAdapter.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(loItem, loItem);
                    }
                    loSqlBulk.BatchSize = 100;
                    loSqlBulk.DestinationTableName = "dbo.TCNMSplTmp";
                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderAdapter);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSupplier : " + oEx.Message, true);
                        return false;
                    }
                }

                // Supplier language rows, keyed by supplier code and language ID.
                loDataReaderAdapter_L = new cDataReaderAdapter<cmlTCNMSplTmp_L>(C_PRCaListSupplierLng(poSpl.roItem.raSplLng));
                using (var loSqlBulk = new System.Data.SqlClient.SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var loItem in loDataReaderAdapter_L.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(loItem, loItem);
                    }
                    loSqlBulk.BatchSize = 100;
                    loSqlBulk.DestinationTableName = "dbo.TCNMSplTmp_L";
                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderAdapter_L);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSupplier : " + oEx.Message, true);
                        return false;
                    }
                }

                // Card rows come from C_PRCaListSupplierCard and go into TCNMSplCardTmp.
                loDataReaderAdapter_Card = new cDataReaderAdapter<cmlTCNMSplCardTmp>(C_PRCaListSupplierCard(poSpl.roItem.raSplCard));
                using (var loSqlBulk = new System.Data.SqlClient.SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var loItem in loDataReaderAdapter_Card.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(loItem, loItem);
                    }
                    loSqlBulk.BatchSize = 100;
                    loSqlBulk.DestinationTableName = "dbo.TCNMSplCardTmp";
                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderAdapter_Card);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSupplier : " + oEx.Message, true);
                        return false;
                    }
                }

                // Credit rows come from C_PRCaListSupplierCredit and go into TCNMSplCreditTmp.
                loDataReaderAdapter_Credit = new cDataReaderAdapter<cmlTCNMSplCreditTmp>(C_PRCaListSupplierCredit(poSpl.roItem.raSplCredit));
                using (var loSqlBulk = new System.Data.SqlClient.SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var loItem in loDataReaderAdapter_Credit.ColumnNames)
                    {
                        loSqlBulk.ColumnMappings.Add(loItem, loItem);
                    }
                    loSqlBulk.BatchSize = 100;
                    loSqlBulk.DestinationTableName = "dbo.TCNMSplCreditTmp";
                    try
                    {
                        loSqlBulk.WriteToServer(loDataReaderAdapter_Credit);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSupplier : " + oEx.Message, true);
                        return false;
                    }
                }

                // Committing makes all four staging tables readable by the max-date query and the
                // merge batch.
                loTransaction.Commit();

                loSql = new StringBuilder();
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSplTmp WITH(NOLOCK) ");
                // The newest FDLastUpdOn among the staged supplier header rows is stored in the
                // shared cVB.dVB_MaxDateDwn.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Supplier headers are upserted by FTSplCode: matching live rows are deleted, then
                // all staged rows are inserted.
                loSql.AppendLine("DELETE SPL ");
                loSql.AppendLine("FROM TCNMSpl SPL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMSplTmp SPLT WITH(NOLOCK) ON SPL.FTSplCode = SPLT.FTSplCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMSpl");
                loSql.AppendLine("SELECT * FROM TCNMSplTmp WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                // Language rows are replaced only where both supplier code and language ID match a
                // staged row.
                loSql.AppendLine("DELETE SPLL ");
                loSql.AppendLine("FROM TCNMSpl_L SPLL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMSplTmp_L SPLLT WITH(NOLOCK) ON SPLL.FTSplCode = SPLLT.FTSplCode");
                loSql.AppendLine("   AND SPLL.FNLngID = SPLLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMSpl_L");
                loSql.AppendLine("SELECT * FROM TCNMSplTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                // Card rows are matched on FTSplCode alone. Every live card row of a staged
                // supplier is deleted, so that supplier ends up with exactly the card rows in the
                // download, even when it has more than one.
                loSql.AppendLine("DELETE CRD ");
                loSql.AppendLine("FROM TCNMSplCard CRD WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMSplCardTmp CRDT WITH(NOLOCK) ON CRD.FTSplCode = CRDT.FTSplCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMSplCard");
                loSql.AppendLine("SELECT * FROM TCNMSplCardTmp WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                // Credit rows are replaced per supplier in the same way, matched on FTSplCode
                // alone.
                loSql.AppendLine("DELETE CDT ");
                loSql.AppendLine("FROM TCNMSplCredit CDT WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMSplCreditTmp CDTT WITH(NOLOCK) ON CDT.FTSplCode = CDTT.FTSplCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMSplCredit");
                loSql.AppendLine("SELECT * FROM TCNMSplCreditTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();

                // All four delete-and-insert pairs commit together. On error the CATCH block rolls
                // back and re-raises.
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // The merge batch's result is the method's return value.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Covers failures in preparation, conversion, commit or the merge call that are
                // not handled by the bulk-copy catches.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSupplier : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction whether it committed, rolled back or was never reached.
                if (loTransaction != null) loTransaction.Dispose();
                poSpl = null;
                loSql = null;
                loTransaction = null;
                loDataReaderAdapter = null;
                loDataReaderAdapter_L = null;
                loDataReaderAdapter_Card = null;
                loDataReaderAdapter_Credit = null;
            }
        }

        /// <summary>
        /// Maps each supplier item to a TCNMSplTmp row, one row per item, copying each field to the
        /// column of matching meaning.
        /// </summary>
        private List<cmlTCNMSplTmp> C_PRCaListSupplier(List<cmlResInfoSpl> paoResSpl)
        {
            List<cmlTCNMSplTmp> aoListDB = new List<cmlTCNMSplTmp>();
            try
            {
                // If mapping throws, for example on a null input list, the assignment never
                // happens and the empty list from above is returned.
                aoListDB = paoResSpl.Select(oItem => new cmlTCNMSplTmp()
                {
                    FDSplDob = oItem.rdSplDob,
                    FTSgpCode = oItem.rtSgpCode,
                    FTSlvCode = oItem.rtSlvCode,
                    FTSplBchCode = oItem.rtSplBchCode,
                    FTSplBusiness = oItem.rtSplBusiness,
                    FTSplCode = oItem.rtSplCode,
                    FTSplDiscBillNet = oItem.rtSplDiscBillNet,
                    FTSplDiscBillRet = oItem.rtSplDiscBillRet,
                    FTSplDiscBillWhs = oItem.rtSplDiscBillWhs,
                    FTSplEmail = oItem.rtSplEmail,
                    FTSplFax = oItem.rtSplFax,
                    FTSplSex = oItem.rtSplSex,
                    FTSplStaActive = oItem.rtSplStaActive,
                    FTSplStaBchOrHQ = oItem.rtSplStaBchOrHQ,
                    FTSplStaVATInOrEx = oItem.rtSplStaVATInOrEx,
                    FTSplTel = oItem.rtSplTel,
                    FTStyCode = oItem.rtStyCode,
                    FTUsrCode = oItem.rtUsrCode,
                    FTVatCode = oItem.rtVatCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                // Logs the error; the supplier bulk copy then runs with zero rows.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSupplier : " + ex.Message, true);
            }
            finally
            {
                paoResSpl = null;
            }
            return aoListDB;
        }

        /// <summary>
        /// Maps supplier language items to TCNMSplTmp_L rows, one per item, keyed by supplier code
        /// and language ID.
        /// </summary>
        private List<cmlTCNMSplTmp_L> C_PRCaListSupplierLng(List<cmlResInfoSplLng> paoResSplLng)
        {
            List<cmlTCNMSplTmp_L> aoListDB = new List<cmlTCNMSplTmp_L>();
            try
            {
                // As in C_PRCaListSupplier, a partial result is never returned: either the whole
                // projection succeeds or the empty list is kept.
                aoListDB = paoResSplLng.Select(oItem => new cmlTCNMSplTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTSplBillRmk = oItem.rtSplBillRmk,
                    FTSplCode = oItem.rtSplCode,
                    FTSplName = oItem.rtSplName,
                    FTSplNameOth = oItem.rtSplNameOth,
                    FTSplPayRmk = oItem.rtSplPayRmk,
                    FTSplRmk = oItem.rtSplRmk,
                    FTSplViaRmk = oItem.rtSplViaRmk
                }).ToList();
            }
            catch (Exception ex)
            {
                // Logs the error and returns the empty list, so no supplier language rows are
                // staged.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSupplierLng : " + ex.Message, true);
            }
            finally
            {
                paoResSplLng = null;
            }
            return aoListDB;
        }
        #endregion
    }
}
