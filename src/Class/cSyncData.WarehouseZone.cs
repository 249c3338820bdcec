/*
 * Loads warehouse, zone and area master data from the web service into the local SQL Server
 * database, each kind in the same three stages. A download method first makes sure a header
 * staging table and a language staging table exist, each with the same column count as its live
 * table, and empties both. It then turns the service items into staging models with its two
 * converter methods and bulk-copies both lists inside one transaction on cVB.oVB_ConnDB. After
 * that commit it stores the newest staged FDLastUpdOn in the shared cVB.dVB_MaxDateDwn and runs
 * one T-SQL batch that replaces matching live rows with the staged ones. An exception reaching a
 * download method is logged and gives false; the converters log and return an empty list instead
 * of throwing.
 */
using TeldeVan.Models.DatabaseTmp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.Webservice.Respond.Zone;
using TeldeVan.Models.Webservice.Respond.Area;
using TeldeVan.Models.Webservice.Respond.Warehouse;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Download Warehouse ลงฐานข้อมูล local
        /// </summary>
        /// <param name="poWarehouse">ข้อมูล Warehouse จาก Web Service</param>
        private bool C_DWNbWarehouse(cmlResItemOfcmlResWahDwn poWarehouse)
        {
            StringBuilder loSql;
            // Starts as null so the finally block can tell whether BeginTransaction was ever
            // reached before it disposes the transaction.
            SqlTransaction loSqlTransaction = null;
            cDataReaderAdapter<cmlTCNMWahouseTmp> loDataReaderWarehouse;
            cDataReaderAdapter<cmlTCNMWahouseTmp_L> loDataReaderAreaLng;

            try
            {
                loSql = new StringBuilder();
                // If TCNMWahouseTmp is absent, SELECT TOP 0 * INTO creates it with the live
                // table's columns in the same order but no rows, which the INSERT ... SELECT * of
                // the merge below depends on.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMWahouseTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMWahouseTmp FROM TCNMWahouse with(nolock)");
                loSql.AppendLine("   END");

                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // An existing staging table is rebuilt only when its column count differs from the
                // live table's, for example 12 columns against 13 after a column is added to
                // TCNMWahouse; a table with an equal count is kept.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMWahouseTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMWahouse' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMWahouseTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMWahouseTmp FROM TCNMWahouse with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // The truncate runs on every call, whether the table was just created or kept, so
                // rows staged by an earlier download never reach this merge.
                loSql.AppendLine("TRUNCATE TABLE TCNMWahouseTmp");
                loSql.AppendLine("");
                // Same create, compare and truncate steps for the language staging table
                // TCNMWahouseTmp_L, built from TCNMWahouse_L.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMWahouseTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMWahouseTmp_L FROM TCNMWahouse_L with(nolock)");
                loSql.AppendLine("   END");

                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMWahouseTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMWahouse_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMWahouseTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMWahouseTmp_L FROM TCNMWahouse_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMWahouseTmp_L");

                // The staging preparation is sent before BeginTransaction below, so it is not part
                // of the transaction that covers the bulk copies.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // If conversion fails it logs and yields an empty list; the bulk copy then stages
                // zero rows and the merge leaves TCNMWaHouse unchanged.
                List<cmlTCNMWahouseTmp> laoWarehouse = C_PRCaListWarehouse(poWarehouse.roItem.raWah);
                // One transaction covers both bulk copies, so the header and language staging
                // tables are either both filled or, after a rollback, both left empty as truncated
                // above.
                loSqlTransaction = cVB.oVB_ConnDB.BeginTransaction();

                // The adapter presents the model list as a reader for SqlBulkCopy, and its
                // ColumnNames drive the mappings below.
                loDataReaderWarehouse = new cDataReaderAdapter<cmlTCNMWahouseTmp>(laoWarehouse);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction))
                {
                    // Each column is mapped to the same name, so a model property must match a
                    // staging column name; staging columns with no matching property get no value
                    // from the copy.
                    foreach (string lsColumnName in loDataReaderWarehouse.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    // Rows go to the server in groups of 100; for example 250 warehouses are sent
                    // as 100, 100 and 50, and because the copy runs under loSqlTransaction a
                    // failure in any group is undone by the rollback below.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMWahouseTmp";

                    try
                    {
                        oBulkCopy.WriteToServer(loDataReaderWarehouse);
                    }
                    catch (Exception oEx)
                    {
                        // Rolls back and returns at once, so the language copy and the merge never
                        // run on a half-filled staging set.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbWarehouse : " + oEx.Message, true);
                        return false;
                    }
                }

                // Here loDataReaderAreaLng carries the warehouse language rows; they are converted
                // only after the header copy succeeded and go to TCNMWahouseTmp_L through the same
                // transaction.
                loDataReaderAreaLng = new cDataReaderAdapter<cmlTCNMWahouseTmp_L>(C_PRCaListWarehouseLng(poWarehouse.roItem.raWahLng));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction))
                {
                    foreach (string lsColumnName in loDataReaderAreaLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMWahouseTmp_L";

                    try
                    {
                        oBulkCopy.WriteToServer(loDataReaderAreaLng);
                    }
                    catch (Exception oEx)
                    {
                        // A failure here also removes the header rows copied above, because both
                        // copies share loSqlTransaction.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbWarehouse : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commit must come before the queries below, which are issued through cDatabase
                // and not through loSqlTransaction.
                loSqlTransaction.Commit();

                loSql = new StringBuilder();
                // Takes the newest FDLastUpdOn among the staged header rows only, not the language
                // rows. The zone and area downloads write the same field, so after several of them
                // it holds the value from whichever ran last.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMWahouseTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                // The merge is one batch in its own server-side transaction: live rows whose
                // FTWahCode and FTBchCode appear in staging are deleted and every staged row is
                // inserted, while live rows absent from staging stay. For example, live W1 and W2
                // with staged W2 and W3 end as W1, the new W2, and W3.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Deleting before inserting keeps each key present once, whether the staged row
                // replaces a live row or is new.
                loSql.AppendLine("DELETE WAH ");
                loSql.AppendLine("FROM TCNMWaHouse WAH WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMWaHouseTmp WAHT WITH(NOLOCK) ON WAH.FTWahCode = WAHT.FTWahCode AND WAH.FTBchCode = WAHT.FTBchCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMWaHouse");
                // Relies on the staging table having the live table's column order, which the
                // SELECT TOP 0 INTO creation provides.
                loSql.AppendLine("SELECT * FROM TCNMWaHouseTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                // Language rows also match on FNLngID, so only the downloaded languages are
                // replaced and other languages of the same warehouse remain.
                loSql.AppendLine("DELETE WAHL ");
                loSql.AppendLine("FROM TCNMWaHouse_L WAHL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMWaHouseTmp_L WAHLT WITH(NOLOCK) ON WAHL.FTWahCode = WAHLT.FTWahCode AND WAHL.FTBchCode = WAHLT.FTBchCode");
                loSql.AppendLine("   AND WAHL.FNLngID = WAHLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMWaHouse_L");
                loSql.AppendLine("SELECT * FROM TCNMWaHouseTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                // On any error the whole batch, including the header replace, is rolled back, and
                // THROW passes the error back to the caller of the batch instead of ending
                // quietly.
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // The method's result is whatever C_SETbDataQuery returns for the merge batch.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Reached, for instance, when poWarehouse or roItem is null or when
                // BeginTransaction or Commit throws; the error is logged and reported as false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbWarehouse : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a transaction that was neither committed nor rolled back, such as
                // after an exception while adding column mappings, rolls it back; after Commit or
                // Rollback it only frees resources.
                if (loSqlTransaction != null) loSqlTransaction.Dispose();
                poWarehouse = null;
                loSql = null;
                loSqlTransaction = null;
                loDataReaderWarehouse = null;
                loDataReaderAreaLng = null;
            }
        }
        /// <summary>
        /// แปลง List<cmlResInfoWah> เป็น List<cmlTCNMWahouseTmp>
        /// </summary>
        private List<cmlTCNMWahouseTmp> C_PRCaListWarehouse(List<cmlResInfoWah> paoResWah)
        {
            // Starts as an empty list, so a failed conversion still returns an empty list rather
            // than null.
            List<cmlTCNMWahouseTmp> laoList = new List<cmlTCNMWahouseTmp>();
            try
            {
                // Each service item becomes one staging row with its fields copied one to one;
                // nothing is checked or trimmed, so null values go straight to the bulk copy.
                laoList = paoResWah.Select(oItem => new cmlTCNMWahouseTmp()
                {
                    FTBchCode = oItem.rtBchCode,
                    FTWahCode = oItem.rtWahCode,
                    FTWahRefCode = oItem.rtWahRefCode,
                    FTWahStaType = oItem.rtWahStaType,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTWahStaChkStk = oItem.rtWahStaChkStk,
                    FTWahStaPrcStk = oItem.rtWahStaPrcStk,
                    FTWahStaAlwCntStk = oItem.rtWahStaAlwCntStk,
                    FTWahStaAlwCostAmt = oItem.rtWahStaAlwCostAmt
                }).ToList();
            }
            catch (Exception oEx)
            {
                // A null input makes Select throw; the error is logged and laoList stays empty
                // because ToList never completed.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListWarehouse : " + oEx.Message, true);
            }
            finally
            {
                paoResWah = null;
            }
            return laoList;
        }

        /// <summary>
        /// แปลง List<cmlResInfoWahLng> เป็น List<cmlTCNMWahouseTmp_L>
        /// </summary>
        private List<cmlTCNMWahouseTmp_L> C_PRCaListWarehouseLng(List<cmlResInfoWahLng> paoResWahLng)
        {
            List<cmlTCNMWahouseTmp_L> laoList = new List<cmlTCNMWahouseTmp_L>();
            try
            {
                // Each language row keeps branch, warehouse code and FNLngID, the three columns
                // the merge uses to match live language rows.
                laoList = paoResWahLng.Select(oItem => new cmlTCNMWahouseTmp_L()
                {
                    FTBchCode = oItem.rtBchCode,
                    FNLngID = oItem.rnLngID,
                    FTWahCode = oItem.rtWahCode,
                    FTWahName = oItem.rtWahName,
                    FTWahRmk = oItem.rtWahRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListWarehouseLng : " + oEx.Message, true);
            }
            finally
            {
                paoResWahLng = null;
            }
            return laoList;
        }

        /// <summary>
        /// Download Zone ลงฐานข้อมูล local
        /// </summary>
        /// <param name="poZone">ข้อมูล Zone จาก Web Service</param>
        private bool C_DWNbZone(cmlResItemOfcmlResZoneDwn poZone)
        {
            StringBuilder loSql;
            SqlTransaction loSqlTransaction = null;
            cDataReaderAdapter<cmlTCNMZoneTmp> loDataReaderZone;
            cDataReaderAdapter<cmlTCNMZoneTmp_L> loDataReaderAreaLng;

            try
            {
                // Same staging preparation as the warehouse download, here for TCNMZoneTmp and
                // TCNMZoneTmp_L built from TCNMZone and TCNMZone_L.
                loSql = new StringBuilder();
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMZoneTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMZoneTmp FROM TCNMZone with(nolock)");
                loSql.AppendLine("   END");

                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMZoneTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMZone' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMZoneTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMZoneTmp FROM TCNMZone with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMZoneTmp");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMZoneTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMZoneTmp_L FROM TCNMZone_L with(nolock)");
                loSql.AppendLine("   END");

                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMZoneTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMZone_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMZoneTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMZoneTmp_L FROM TCNMZone_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMZoneTmp_L");

                // Sent before the transaction below is opened, as in the warehouse download.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // A failed conversion gives an empty list, so zero zone rows are staged and the
                // live zone table is left as it was.
                List<cmlTCNMZoneTmp> laoZone = C_PRCaListZone(poZone.roItem.raZone);
                // Both zone bulk copies share this transaction, so a failure in either leaves both
                // staging tables empty.
                loSqlTransaction = cVB.oVB_ConnDB.BeginTransaction();

                loDataReaderZone = new cDataReaderAdapter<cmlTCNMZoneTmp>(laoZone);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction))
                {
                    foreach (string lsColumnName in loDataReaderZone.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    // Groups of 100 rows, all inside loSqlTransaction.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMZoneTmp";

                    try
                    {
                        oBulkCopy.WriteToServer(loDataReaderZone);
                    }
                    catch (Exception oEx)
                    {
                        // Rolls back and returns before the language copy and the merge.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbZone : " + oEx.Message, true);
                        return false;
                    }
                }

                // Here loDataReaderAreaLng carries zone language rows, converted only after the
                // zone header copy succeeded.
                loDataReaderAreaLng = new cDataReaderAdapter<cmlTCNMZoneTmp_L>(C_PRCaListZoneLng(poZone.roItem.raZoneLng));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction))
                {
                    foreach (string lsColumnName in loDataReaderAreaLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMZoneTmp_L";

                    try
                    {
                        oBulkCopy.WriteToServer(loDataReaderAreaLng);
                    }
                    catch (Exception oEx)
                    {
                        // Also undoes the zone header rows staged above.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbZone : " + oEx.Message, true);
                        return false;
                    }
                }

                // Committed before the cDatabase queries below, which run outside this
                // transaction.
                loSqlTransaction.Commit();

                loSql = new StringBuilder();
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMZoneTmp WITH(NOLOCK) ");
                // Overwrites the shared cVB.dVB_MaxDateDwn with the newest FDLastUpdOn among the
                // staged zone header rows.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                // Same delete-then-insert merge as for warehouses, all rolled back and re-raised
                // on any error.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine("DELETE ZNE ");
                loSql.AppendLine("FROM TCNMZone ZNE WITH(ROWLOCK)");
                // Zones are matched on FTZneChain alone, so a staged zone replaces every live row
                // with the same chain whatever its FTZneCode or FTAreCode.
                loSql.AppendLine("INNER JOIN TCNMZoneTmp ZNET WITH(NOLOCK) ON ZNE.FTZneChain = ZNET.FTZneChain");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMZone");
                loSql.AppendLine("SELECT * FROM TCNMZoneTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("DELETE ZNEL ");
                loSql.AppendLine("FROM TCNMZone_L ZNEL WITH(ROWLOCK)");
                // Zone language rows match on FTZneChain and FNLngID, so languages not downloaded
                // are kept.
                loSql.AppendLine("INNER JOIN TCNMZoneTmp_L ZNELT WITH(NOLOCK) ON ZNEL.FTZneChain = ZNELT.FTZneChain");
                loSql.AppendLine("   AND ZNEL.FNLngID = ZNELT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMZone_L");
                loSql.AppendLine("SELECT * FROM TCNMZoneTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // Returns the result of the merge batch as given by C_SETbDataQuery.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Logs any exception not handled above, such as a null poZone or roItem, and
                // returns false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbZone : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Rolls back an uncommitted transaction through Dispose if an exception left one
                // open.
                if (loSqlTransaction != null) loSqlTransaction.Dispose();
                poZone = null;
                loSql = null;
                loSqlTransaction = null;
                loDataReaderZone = null;
                loDataReaderAreaLng = null;
            }
        }

        /// <summary>
        /// แปลง List<cmlResInfoZone> เป็น List<cmlTCNMZoneTmp>
        /// </summary>
        private List<cmlTCNMZoneTmp> C_PRCaListZone(List<cmlResInfoZone> paoResZne)
        {
            // Empty by default, so a failed conversion returns an empty list.
            List<cmlTCNMZoneTmp> laoList = new List<cmlTCNMZoneTmp>();
            try
            {
                // Fields are copied as received; a row whose FTZneChain is null matches no live
                // row in the merge and is only inserted.
                laoList = paoResZne.Select(oItem => new cmlTCNMZoneTmp()
                {
                    FNZneLevel = oItem.rnZneLevel,
                    FTAreCode = oItem.rtAreCode,
                    FTZneChain = oItem.rtZneChain,
                    FTZneCode = oItem.rtZneCode,
                    FTZneParent = oItem.rtZneParent,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                // Errors such as a null input are logged and the empty list is returned.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListZone : " + oEx.Message, true);
            }
            finally
            {
                paoResZne = null;
            }
            return laoList;
        }

        /// <summary>
        /// แปลง List<cmlResInfoZoneLng> เป็น List<cmlTCNMZoneTmp_L>
        /// </summary>
        private List<cmlTCNMZoneTmp_L> C_PRCaListZoneLng(List<cmlResInfoZoneLng> paoResZneLng)
        {
            List<cmlTCNMZoneTmp_L> laoList = new List<cmlTCNMZoneTmp_L>();
            try
            {
                // Keeps FTZneChain, which the merge key uses, together with the chain name and the
                // zone's own code and name.
                laoList = paoResZneLng.Select(oItem => new cmlTCNMZoneTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTZneChain = oItem.rtZneChain,
                    FTZneChainName = oItem.rtZneChainName,
                    FTZneCode = oItem.rtZneCode,
                    FTZneName = oItem.rtZneName,
                    FTZneRmk = oItem.rtZneRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                // Errors are logged and the empty list is returned.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListZoneLng : " + oEx.Message, true);
            }
            finally
            {
                paoResZneLng = null;
            }
            return laoList;
        }

        /// <summary>
        /// Download Area ลงฐานข้อมูล local
        /// </summary>
        /// <param name="poArea">ข้อมูล Area จาก Web Service</param>
        private bool C_DWNbArea(cmlResItemOfcmlResAreaDwn poArea)
        {
            StringBuilder loSql;
            SqlTransaction loSqlTransaction = null;
            cDataReaderAdapter<cmlTCNMAreaTmp> loDataReaderArea;
            cDataReaderAdapter<cmlTCNMAreaTmp_L> loDataReaderAreaLng;

            try
            {
                // Same staging preparation, here for TCNMAreaTmp and TCNMAreaTmp_L built from
                // TCNMArea and TCNMArea_L.
                loSql = new StringBuilder();
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMAreaTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMAreaTmp FROM TCNMArea with(nolock)");
                loSql.AppendLine("   END");

                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAreaTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMArea' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMAreaTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMAreaTmp FROM TCNMArea with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMAreaTmp");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMAreaTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMAreaTmp_L FROM TCNMArea_L with(nolock)");
                loSql.AppendLine("   END");

                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAreaTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMArea_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMAreaTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMAreaTmp_L FROM TCNMArea_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMAreaTmp_L");

                // Sent before the bulk-copy transaction is opened.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                // A failed conversion gives an empty list, so no area rows are staged and the live
                // area table is left as it was.
                List<cmlTCNMAreaTmp> laoArea = C_PRCaListArea(poArea.roItem.raArea);
                // Both area bulk copies share this transaction, so a failure in either leaves both
                // staging tables empty.
                loSqlTransaction = cVB.oVB_ConnDB.BeginTransaction();

                loDataReaderArea = new cDataReaderAdapter<cmlTCNMAreaTmp>(laoArea);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction))
                {
                    foreach (string lsColumnName in loDataReaderArea.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    // Groups of 100 rows, all inside loSqlTransaction.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMAreaTmp";

                    try
                    {
                        oBulkCopy.WriteToServer(loDataReaderArea);
                    }
                    catch (Exception oEx)
                    {
                        // Rolls back and returns before the language copy and the merge.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbArea : " + oEx.Message, true);
                        return false;
                    }
                }

                // Area language rows are converted only after the header copy succeeded and share
                // the same transaction.
                loDataReaderAreaLng = new cDataReaderAdapter<cmlTCNMAreaTmp_L>(C_PRCaListAreaLng(poArea.roItem.raAreaLng));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction))
                {
                    foreach (string lsColumnName in loDataReaderAreaLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMAreaTmp_L";

                    try
                    {
                        oBulkCopy.WriteToServer(loDataReaderAreaLng);
                    }
                    catch (Exception oEx)
                    {
                        // Also undoes the area header rows staged above.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbArea : " + oEx.Message, true);
                        return false;
                    }
                }

                // Committed before the cDatabase queries below, which run outside this
                // transaction.
                loSqlTransaction.Commit();

                loSql = new StringBuilder();
                // Overwrites the shared cVB.dVB_MaxDateDwn with the newest FDLastUpdOn among the
                // staged area header rows.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMAreaTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                // Same delete-then-insert merge, all rolled back and re-raised on any error.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine("DELETE ARE ");
                loSql.AppendLine("FROM TCNMArea ARE WITH(ROWLOCK)");
                // Areas are matched on FTAreCode alone; live areas not in staging are kept.
                loSql.AppendLine("INNER JOIN TCNMAreaTmp ARET WITH(NOLOCK) ON ARE.FTAreCode = ARET.FTAreCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMArea");
                loSql.AppendLine("SELECT * FROM TCNMAreaTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("DELETE AREL ");
                loSql.AppendLine("FROM TCNMArea_L AREL WITH(ROWLOCK)");
                // Area language rows match on FTAreCode and FNLngID, so only the downloaded
                // languages are replaced.
                loSql.AppendLine("INNER JOIN TCNMAreaTmp_L ARELT WITH(NOLOCK) ON AREL.FTAreCode = ARELT.FTAreCode");
                loSql.AppendLine("   AND AREL.FNLngID = ARELT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMArea_L");
                loSql.AppendLine("SELECT * FROM TCNMAreaTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // Returns the result of the merge batch as given by C_SETbDataQuery.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Logs any exception not handled above, such as a null poArea or roItem, and
                // returns false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbArea : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Rolls back an uncommitted transaction through Dispose if an exception left one
                // open.
                if (loSqlTransaction != null) loSqlTransaction.Dispose();
                poArea = null;
                loSql = null;
                loSqlTransaction = null;
                loDataReaderArea = null;
                loDataReaderAreaLng = null;
            }
        }
    }
}
