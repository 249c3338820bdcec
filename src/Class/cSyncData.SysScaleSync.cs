/*
 * Downloads scale settings, scale field mappings and sync-schedule configuration from web service
 * responses into local SQL Server tables. Each C_DWNb method turns the response items into
 * staging-row objects through its matching C_PRCa list method. It bulk-copies them into a *Tmp
 * staging table inside a transaction on the shared connection cVB.oVB_ConnDB, commits, and then
 * runs a T-SQL batch that moves the staged rows into the live table. The staging tables must exist
 * with the live table's columns and be empty before the copy, so preparation runs first. Failures
 * are logged through cLog and returned as false.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Download;
using TeldeVan.Models.Webservice.Respond.System;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        #region สแกนเนอร์

        /// <summary>
        /// Returns the result of the final merge batch from C_SETbDataQuery, or false when the bulk
        /// copy fails or any exception escapes. The order is prepare staging, map, copy and commit,
        /// then merge.
        /// </summary>
        private bool C_DWNbSysScale(cmlResListOfcmlResInfoSysScale poSysScale)
        {
            StringBuilder loSql;
            // Starts as null so the finally block can tell whether BeginTransaction was reached.
            SqlTransaction loSqlTran = null;
            cDataReaderAdapter<cmlTSysScaleTmp> loReader;
            try
            {
                loSql = new StringBuilder();
                // SELECT TOP 0 * INTO copies TSysScale's columns into a new TSysScaleTmp without
                // copying any rows.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysScaleTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TSysScaleTmp FROM TSysScale with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // Only the column counts are compared, not names or types. When TSysScale gains or
                // loses a column, the staging table is rebuilt so the later INSERT ... SELECT *
                // still lines up column for column.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysScaleTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysScale' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TSysScaleTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TSysScaleTmp FROM TSysScale with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Clears rows left by an earlier run so the merge sees only this download.
                loSql.AppendLine("TRUNCATE TABLE TSysScaleTmp");
                loSql.AppendLine("");

                // Preparation runs on its own, before any transaction is begun on the shared
                // connection.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // If mapping throws, C_PRCaListSysScale logs the error and returns an empty list,
                // so the copy inserts nothing and the merge changes no rows.
                var loResSysScale = C_PRCaListSysScale(poSysScale.raItems);
                // SqlBulkCopy is given this same transaction, because commands on a connection
                // with a pending local transaction must be enlisted in it.
                loSqlTran = cVB.oVB_ConnDB.BeginTransaction();
                // Wraps the list as a data reader for WriteToServer; its ColumnNames also drive
                // the mappings below.
                loReader = new cDataReaderAdapter<cmlTSysScaleTmp>(loResSysScale);

                using (var sqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTran))
                {
                    // Maps by name so the staging table's column order does not matter, but every
                    // name the adapter reports must exist in TSysScaleTmp.
                    foreach (string column in loReader.ColumnNames)
                    {
                        sqlBulkCopy.ColumnMappings.Add(column, column);
                    }
                    // Rows go to the server in batches of 100, so 250 scales are sent as 100, 100
                    // and 50. All batches stay inside the one transaction and commit together.
                    sqlBulkCopy.BatchSize = 100;
                    sqlBulkCopy.DestinationTableName = "dbo.TSysScaleTmp";
                    try
                    {
                        sqlBulkCopy.WriteToServer(loReader);
                    }
                    catch (Exception ex)
                    {
                        // Undoes any batches already sent and reports failure. The finally block
                        // still disposes the transaction.
                        loSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysScale : " + ex.Message, true);
                        return false;
                    }
                }

                // The staged rows must be committed before the merge batch, which runs through
                // cDatabase outside this transaction.
                loSqlTran.Commit();

                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Delete-then-insert on FTSslCode makes each downloaded scale replace its stored
                // row. Scales missing from the download keep their rows.
                loSql.AppendLine("DELETE SSL ");
                loSql.AppendLine("FROM TSysScale SSL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TSysScaleTmp SSLT WITH(NOLOCK) ON SSL.FTSslCode = SSLT.FTSslCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TSysScale");
                // SELECT * relies on TSysScaleTmp having TSysScale's column order, which the TOP 0
                // copy gives it.
                loSql.AppendLine("SELECT * FROM TSysScaleTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                // A failed statement rolls back the whole merge, and THROW re-raises the error to
                // the caller instead of swallowing it.
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // Set before the merge runs, so the timestamp moves even when the merge fails.
                cVB.dVB_MaxDateDwn = DateTime.Now;
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Catches failures from preparation, mapping, BeginTransaction, column mapping and
                // the merge call.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysScale : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposing a SqlTransaction that was neither committed nor rolled back rolls it
                // back, for example when ColumnMappings.Add throws. The null check covers failures
                // that happen before the transaction starts.
                if (loSqlTran != null) loSqlTran.Dispose();
                poSysScale = null;
                loSql = null;
                loSqlTran = null;
                loReader = null;
            }
        }

        /// <summary>
        /// Copies each response item field by field into a staging row. On an exception, such as a
        /// null input list, it logs and returns the empty list created first, never null.
        /// </summary>
        private List<cmlTSysScaleTmp> C_PRCaListSysScale(List<cmlResInfoSysScale> paoResScale)
        {
            List<cmlTSysScaleTmp> loResScale = new List<cmlTSysScaleTmp>();
            try
            {
                // ToList runs the projection inside the try, so errors raised while mapping are
                // caught here rather than later in the bulk copy.
                loResScale = paoResScale.Select(oItem => new cmlTSysScaleTmp
                {
                    FTSslCode = oItem.rtSslCode,
                    FTSslComSetting = oItem.rtSslComSetting,
                    FTSslName = oItem.rtSslName,
                    FTSslStaCom = oItem.rtSslStaCom,
                    FTSslStaTCP = oItem.rtSslStaTCP
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysScale : " + ex.Message, true);
            }
            finally
            {
                paoResScale = null;
            }
            return loResScale;
        }

        #endregion สแกนเนอร์

        #region แมพปิง สแกนเนอร์

        /// <summary>
        /// Follows the same prepare, copy, commit and merge path as C_DWNbSysScale, but for
        /// TSysScaleMap. Its rows are identified by the pair FTSslCode and FNSsmSeq.
        /// </summary>
        private bool C_DWNbSysScaleMap(cmlResListOfcmlResInfoSysScaleMap poSysScaleMap)
        {
            StringBuilder loSql;
            SqlTransaction loSqlTran = null;
            cDataReaderAdapter<cmlTSysScaleMapTmp> loReader;
            try
            {
                loSql = new StringBuilder();
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysScaleMapTmp'))");
                loSql.AppendLine("   BEGIN");
                // Creates the staging table with TSysScaleMap's columns and no rows.
                loSql.AppendLine("       SELECT TOP 0 * INTO TSysScaleMapTmp FROM TSysScaleMap with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // Rebuilds TSysScaleMapTmp when its column count no longer matches TSysScaleMap,
                // keeping the later SELECT * aligned.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysScaleMapTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysScaleMap' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TSysScaleMapTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TSysScaleMapTmp FROM TSysScaleMap with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TSysScaleMapTmp");
                loSql.AppendLine("");

                // Staging preparation completes before the transaction below is begun.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // Despite its name, this variable holds mapping rows. An empty list results if
                // mapping throws.
                var loResSysScale = C_PRCaListSysScaleMap(poSysScaleMap.raItems);
                loSqlTran = cVB.oVB_ConnDB.BeginTransaction();
                loReader = new cDataReaderAdapter<cmlTSysScaleMapTmp>(loResSysScale);

                // The bulk copy must share loSqlTran so it can run on the connection while the
                // transaction is open.
                using (var sqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTran))
                {
                    foreach (string column in loReader.ColumnNames)
                    {
                        sqlBulkCopy.ColumnMappings.Add(column, column);
                    }
                    sqlBulkCopy.BatchSize = 100;
                    // Destination is the staging table, never the live TSysScaleMap.
                    sqlBulkCopy.DestinationTableName = "dbo.TSysScaleMapTmp";
                    try
                    {
                        sqlBulkCopy.WriteToServer(loReader);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the partial copy before returning false.
                        loSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysScaleMap : " + ex.Message, true);
                        return false;
                    }
                }

                // Committing makes the staged rows visible to the merge batch issued through
                // cDatabase.
                loSqlTran.Commit();

                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Matching on both FTSslCode and FNSsmSeq replaces only downloaded pairs. With
                // stored (S1,1) and (S1,2) and a download of (S1,1) and (S1,3), the result is
                // (S1,1) new, (S1,2) kept and (S1,3) new.
                loSql.AppendLine("DELETE SSM ");
                loSql.AppendLine("FROM TSysScaleMap SSM WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TSysScaleMapTmp SSMT WITH(NOLOCK) ON SSM.FTSslCode = SSMT.FTSslCode");
                loSql.AppendLine("   AND SSM.FNSsmSeq = SSMT.FNSsmSeq");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TSysScaleMap");
                // Column-order insert that depends on the staging table mirroring TSysScaleMap.
                loSql.AppendLine("SELECT * FROM TSysScaleMapTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                // Rolls back the delete if the insert fails, so mappings are not left deleted, and
                // re-raises the error.
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // Updated before the merge result is known.
                cVB.dVB_MaxDateDwn = DateTime.Now;
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysScaleMap : " + ex.Message, true);
                return false;
            }
            finally
            {
                if (loSqlTran != null) loSqlTran.Dispose();
                poSysScaleMap = null;
                loSql = null;
                loSqlTran = null;
                loReader = null;
            }
        }

        /// <summary>
        /// Field-by-field copy of mapping items into staging rows. Any exception is logged and
        /// yields an empty list.
        /// </summary>
        private List<cmlTSysScaleMapTmp> C_PRCaListSysScaleMap(List<cmlResInfoSysScaleMap> paoResScaleMap)
        {
            List<cmlTSysScaleMapTmp> loResScaleMap = new List<cmlTSysScaleMapTmp>();
            try
            {
                loResScaleMap = paoResScaleMap.Select(oItem => new cmlTSysScaleMapTmp
                {
                    FTSslCode = oItem.rtSslCode,
                    FNSsmFixLen = oItem.rnSsmFixLen,
                    FNSsmSeq = oItem.rnSsmSeq,
                    FTsmKey = oItem.rtsmKey,
                    FTSsmChrExtra = oItem.rtSsmChrExtra,
                    FTSsmChrSplit = oItem.rtSsmChrSplit,
                    FTSsmDesc = oItem.rtSsmDesc
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysScaleMap : " + ex.Message, true);
            }
            finally
            {
                paoResScaleMap = null;
            }
            return loResScaleMap;
        }

        #endregion แมพปิง สแกนเนอร์

        #region Sync Data

        /// <summary>
        /// Stages three related sets under one transaction: sync entries, their language rows and
        /// their module links. If any copy fails, all three are rolled back together and the method
        /// returns false. The merge then applies all three in a single server-side transaction.
        /// </summary>
        private bool C_DWNbSysSyncData(cmlResItemOfcmlResSyncDataDwn poSysSync)
        {
            StringBuilder loSql;
            SqlTransaction loSqlTran = null;
            cDataReaderAdapter<cmlTSysSyncDataTmp> loReaderSync;
            cDataReaderAdapter<cmlTSysSyncDataTmp_L> loReaderSyncL;
            cDataReaderAdapter<cmlTSysSyncModuleTmp> loReaderSyncM;
            try
            {
                // first , we create TSysSyncDataTmp TSysSyncDataTmp_L  TSysSyncModuleTmp
                loSql = new StringBuilder();

                // Each call names a live table and its staging table. All three run before the
                // transaction starts.
                cDatabase poDatabase = new cDatabase();
                poDatabase.C_PRCxCreateDatabaseTmp("TSysSyncData", "TSysSyncDataTmp");

                poDatabase.C_PRCxCreateDatabaseTmp("TSysSyncData_L", "TSysSyncDataTmp_L");

                poDatabase.C_PRCxCreateDatabaseTmp("TSysSyncModule", "TSysSyncModuleTmp");

                // A null roItem throws here, and the outer catch reports it as false.
                var loResSysSyncData = C_PRCaListSysSyncData(poSysSync.roItem.raSyncData);
                loSqlTran = cVB.oVB_ConnDB.BeginTransaction();
                loReaderSync = new cDataReaderAdapter<cmlTSysSyncDataTmp>(loResSysSyncData);

                // First of three copies enlisted in the same loSqlTran.
                using (var sqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTran))
                {
                    foreach (string column in loReaderSync.ColumnNames)
                    {
                        sqlBulkCopy.ColumnMappings.Add(column, column);
                    }
                    sqlBulkCopy.BatchSize = 100;
                    sqlBulkCopy.DestinationTableName = "dbo.TSysSyncDataTmp";
                    try
                    {
                        sqlBulkCopy.WriteToServer(loReaderSync);
                    }
                    catch (Exception ex)
                    {
                        loSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysSyncData/TSysSyncDataTmp : " + ex.Message, true);
                        return false;
                    }
                }

                // Language rows are mapped only after the first copy has succeeded.
                loReaderSyncL = new cDataReaderAdapter<cmlTSysSyncDataTmp_L>(C_PRCaListSysSyncDataLng(poSysSync.roItem.raSyncDataLng));

                using (var sqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTran))
                {
                    foreach (string column in loReaderSyncL.ColumnNames)
                    {
                        sqlBulkCopy.ColumnMappings.Add(column, column);
                    }
                    sqlBulkCopy.BatchSize = 100;
                    sqlBulkCopy.DestinationTableName = "dbo.TSysSyncDataTmp_L";
                    try
                    {
                        sqlBulkCopy.WriteToServer(loReaderSyncL);
                    }
                    catch (Exception ex)
                    {
                        // Rolling back here also discards the TSysSyncDataTmp rows copied earlier
                        // in this transaction.
                        loSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysSyncData/TSysSyncDataTmp_L : " + ex.Message, true);
                        return false;
                    }
                }

                // Module links are mapped and copied last, still inside the same transaction.
                loReaderSyncM = new cDataReaderAdapter<cmlTSysSyncModuleTmp>(C_PRCaListSysSyncModule(poSysSync.roItem.raSyncModule));

                using (var sqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTran))
                {
                    foreach (string column in loReaderSyncM.ColumnNames)
                    {
                        sqlBulkCopy.ColumnMappings.Add(column, column);
                    }
                    sqlBulkCopy.BatchSize = 100;
                    sqlBulkCopy.DestinationTableName = "dbo.TSysSyncModuleTmp";
                    try
                    {
                        sqlBulkCopy.WriteToServer(loReaderSyncM);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back all three staging copies together.
                        loSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysSyncData/TSysSyncModuleTmp : " + ex.Message, true);
                        return false;
                    }
                }

                // One commit publishes all three staging tables at once.
                loSqlTran.Commit();

                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine();

                // TSysSyncData is updated in place on FNSynSeqNo instead of being deleted and
                // reinserted. FDSynLast is not in the SET list, so an existing entry keeps its
                // local last-sync date.
                loSql.AppendLine("UPDATE SYN SET");
                loSql.AppendLine("SYN.FTSynGroup = SYNT.FTSynGroup,");
                loSql.AppendLine("SYN.FTSynTable = SYNT.FTSynTable,");
                loSql.AppendLine("SYN.FTSynTable_L = SYNT.FTSynTable_L,");
                loSql.AppendLine("SYN.FTSynType = SYNT.FTSynType,");
                loSql.AppendLine("SYN.FNSynSchedule = SYNT.FNSynSchedule,");
                loSql.AppendLine("SYN.FTSynStaUse = SYNT.FTSynStaUse,");
                loSql.AppendLine("SYN.FTSynUriDwn = SYNT.FTSynUriDwn,");
                loSql.AppendLine("SYN.FTSynUriUld = SYNT.FTSynUriUld");
                loSql.AppendLine("FROM TSysSyncData SYN  WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TSysSyncDataTmp SYNT WITH(NOLOCK) ON SYN.FNSynSeqNo = SYNT.FNSynSeqNo");
                loSql.AppendLine();
                // Inserts only sequence numbers not yet stored. Because it runs after the UPDATE,
                // rows just updated are not inserted twice. With stored 1 and 2 and a download of
                // 2 and 3, entry 2 is updated, 3 is inserted and 1 is untouched. New rows take the
                // downloaded FDSynLast.
                loSql.AppendLine("INSERT INTO TSysSyncData ");
                loSql.AppendLine("SELECT * FROM TSysSyncDataTmp SYNT ");
                loSql.AppendLine("WHERE NOT EXISTS (SELECT FNSynSeqNo FROM TSysSyncData SYN WITH(ROWLOCK) ");
                loSql.AppendLine("   WHERE SYN.FNSynSeqNo = SYNT.FNSynSeqNo)");
                loSql.AppendLine();
                // Deletes every language row of a downloaded sequence, whatever its FNLngID,
                // before inserting. If seq 5 had languages 1 and 2 and the download holds only
                // language 1, language 2 is removed.
                loSql.AppendLine("DELETE SYNL ");
                loSql.AppendLine("FROM TSysSyncData_L SYNL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TSysSyncDataTmp_L SYNLTmp WITH(NOLOCK) ON SYNL.FNSynSeqNo = SYNLTmp.FNSynSeqNo");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TSysSyncData_L");
                loSql.AppendLine("SELECT * FROM TSysSyncDataTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine("DELETE SYNMD ");
                loSql.AppendLine("FROM TSysSyncModule SYNMD WITH(ROWLOCK)");
                // Keyed by FNSynSeqNo and FTAppCode, so rows for other application codes under the
                // same sequence stay.
                loSql.AppendLine("INNER JOIN TSysSyncModuleTmp SYNMDTmp WITH(NOLOCK) ON SYNMD.FNSynSeqNo = SYNMDTmp.FNSynSeqNo AND SYNMD.FTAppCode = SYNMDTmp.FTAppCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TSysSyncModule");
                loSql.AppendLine("SELECT * FROM TSysSyncModuleTmp WITH(NOLOCK) ");
                loSql.AppendLine();

                // All three table updates commit together or roll back together through the CATCH
                // block.
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // Updated before the merge result is known, as in the other download methods.
                cVB.dVB_MaxDateDwn = DateTime.Now;
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysSyncData : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposing an uncommitted transaction rolls it back. The null check covers
                // failures before BeginTransaction.
                if (loSqlTran != null) loSqlTran.Dispose();
                poSysSync = null;
                loSql = null;
                loSqlTran = null;
                loReaderSync = null;
                loReaderSyncL = null;
                loReaderSyncM = null;
            }


        }

        /// <summary>
        /// Copies each sync entry, including FDSynLast, into a staging row. On an exception it logs
        /// and returns an empty list.
        /// </summary>
        private List<cmlTSysSyncDataTmp> C_PRCaListSysSyncData(List<cmlResInfoSyncData> paoResSysSyncData)
        {
            List<cmlTSysSyncDataTmp> loResSync = new List<cmlTSysSyncDataTmp>();
            try
            {
                loResSync = paoResSysSyncData.Select(oItem => new cmlTSysSyncDataTmp
                {
                    FNSynSeqNo = oItem.rnSynSeqNo,
                    FDSynLast = oItem.rdSynLast,
                    FNSynSchedule = oItem.rnSynSchedule,
                    FTSynGroup = oItem.rtSynGroup,
                    FTSynStaUse = oItem.rtSynStaUse,
                    FTSynTable = oItem.rtSynTable,
                    FTSynTable_L = oItem.rtSynTable_L,
                    FTSynType = oItem.rtSynType,
                    FTSynUriDwn = oItem.rtSynUriDwn,
                    FTSynUriUld = oItem.rtSynUriUld,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysSyncData : " + ex.Message, true);
            }
            finally
            {
                paoResSysSyncData = null;
            }
            return loResSync;

        }

        /// <summary>
        /// Copies language rows keyed by FNLngID and FNSynSeqNo. Errors yield an empty list after
        /// logging.
        /// </summary>
        private List<cmlTSysSyncDataTmp_L> C_PRCaListSysSyncDataLng(List<cmlResInfoSyncDataLng> paoResSysSyncDataLng)
        {
            List<cmlTSysSyncDataTmp_L> loResSyncL = new List<cmlTSysSyncDataTmp_L>();
            try
            {
                loResSyncL = paoResSysSyncDataLng.Select(oItem => new cmlTSysSyncDataTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FNSynSeqNo = oItem.rnSynSeqNo,
                    FTSynName = oItem.rtSynName,
                    FTSynRmk = oItem.rtSynRmk,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysSyncDataLng : " + ex.Message, true);
            }
            finally
            {
                paoResSysSyncDataLng = null;
            }
            return loResSyncL;
        }

        /// <summary>
        /// Copies module links as FTAppCode and FNSynSeqNo pairs. Errors yield an empty list after
        /// logging.
        /// </summary>
        private List<cmlTSysSyncModuleTmp> C_PRCaListSysSyncModule(List<cmlResInfoSyncModule> paoResSysSyncModule)
        {
            List<cmlTSysSyncModuleTmp> loResSyncM = new List<cmlTSysSyncModuleTmp>();
            try
            {
                loResSyncM = paoResSysSyncModule.Select(oItem => new cmlTSysSyncModuleTmp
                {
                    FTAppCode = oItem.rtAppCode,
                    FNSynSeqNo = oItem.rnSynSeqNo,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysSyncModule : " + ex.Message, true);
            }
            finally
            {
                paoResSysSyncModule = null;
            }
            return loResSyncM;
        }

        #endregion
    }
}
