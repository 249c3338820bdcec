/*
 * Converts downloaded product master data into rows for staging tables and merges those rows into
 * the live SQL Server tables. The fabric and group download methods follow the same sequence.
 * First they make sure each staging table exists with the live table's columns and empty it. Then
 * they bulk-load the mapped rows inside one client transaction and record the newest FDLastUpdOn
 * in the shared cVB.dVB_MaxDateDwn. Finally they replace matching live rows in a server-side
 * transaction. The list-building helpers copy response fields onto the staging models, and on
 * failure they return an empty list instead of throwing.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.ProductFashionFabric;
using TeldeVan.Models.Webservice.Respond.ProductFashionGroup;
using TeldeVan.Models.Webservice.Respond.ProductFashionSubClass;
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
        //รายการสินค้า SubClass
        private List<cmlTFHMPdtF3SubClassTmp> C_PRCaListPdtF3SubClass(List<cmlResInfoPdtSubClass> paoResPdtF3SubClass)
        {
            List<cmlTFHMPdtF3SubClassTmp> aoListPdtF3SubClass = new List<cmlTFHMPdtF3SubClassTmp>();
            try
            {
                // Each response item becomes one staging row with its fields copied straight
                // across. ToList runs the projection inside the try, so any failure while reading
                // the items is caught here rather than later during a bulk load.
                aoListPdtF3SubClass = paoResPdtF3SubClass.Select(oItem => new cmlTFHMPdtF3SubClassTmp
                {
                    FTSclCode = oItem.rtSclCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                // On any exception the assignment above never completes, so the empty list created
                // at the start is returned. A null input list behaves the same way, because Select
                // throws on null. Callers get no rows rather than an error.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtF3SubClass : " + oEx.Message, true);
            }
            finally
            {
                // This only clears this method's own reference to the input; the caller's list is
                // not changed.
                paoResPdtF3SubClass = null;
            }
            return aoListPdtF3SubClass;
        }

        //รายการสินค้า SubClassLng
        private List<cmlTFHMPdtF3SubClassTmp_L> C_PRCaListPdtF3SubClassLng(List<cmlResInfoPdtSubClassLng> paoResPdtF3SubClassLng)
        {
            List<cmlTFHMPdtF3SubClassTmp_L> aoListPdtF3SubClassLng = new List<cmlTFHMPdtF3SubClassTmp_L>();
            try
            {
                // A row is keyed by subclass code plus language id, so one subclass can yield one
                // row per language. Failures are logged, and the empty list is returned in the
                // same way as the subclass mapping above.
                aoListPdtF3SubClassLng = paoResPdtF3SubClassLng.Select(oItem => new cmlTFHMPdtF3SubClassTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTSclCode = oItem.rtSclCode,
                    FTSclName = oItem.rtSclName,
                    FTSclRmk = oItem.rtSclRmk,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtF3SubClassLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtF3SubClassLng = null;
            }
            return aoListPdtF3SubClassLng;
        }



        //รายการสินค้า Fabric
        private bool C_DWNbPdtFabric(cmlResItemOfcmlResPdtFabricDwn poPdtFabric)
        {
            StringBuilder oSql;
            SqlTransaction oTna = null;
            cDataReaderAdapter<cmlTFHMPdtFabricTmp> oDataReader;
            cDataReaderAdapter<cmlTFHMPdtFabricTmp_L> oDataReaderL;
            try
            {
                oSql = new StringBuilder();
                oSql.Clear();
                // The staging table is built from the live table with SELECT TOP 0 * INTO, which
                // copies its columns in order but no rows. The later INSERT ... SELECT * into the
                // live table depends on both tables having that same column layout.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtFabricTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtFabricTmp FROM TFHMPdtFabric with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // If the staging table exists but its column count differs from the live table's,
                // it is dropped and rebuilt. For example, 7 live columns against 6 staging columns
                // triggers a rebuild, while 7 against 7 keeps the existing table.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFabricTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFabric' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtFabricTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtFabricTmp FROM TFHMPdtFabric with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Emptying the staging table each run means only this download's rows reach the
                // merge and the MAX(FDLastUpdOn) query below.
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtFabricTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtFabricTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtFabricTmp_L FROM TFHMPdtFabric_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFabricTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFabric_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtFabricTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtFabricTmp_L FROM TFHMPdtFabric_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtFabricTmp_L");
                // This setup batch for both staging tables runs before the transaction starts. Its
                // table creates and truncates are therefore not undone if a later bulk load rolls
                // back.
                new cDatabase().C_SETxDataQuery(oSql.ToString(),cVB.nVB_CmdTimeout);
                // Both bulk copies below are enlisted in this one transaction on the shared
                // connection. A failure in either load rolls back the rows from both.
                oTna = cVB.oVB_ConnDB.BeginTransaction();
                // The adapter is built over the mapped list. If mapping failed, that list is
                // empty, the bulk copy writes zero rows, and the later merge leaves the live table
                // unchanged.
                oDataReader = new cDataReaderAdapter<cmlTFHMPdtFabricTmp>(C_PRCaListPdtFabric(poPdtFabric.roItem.raPdtFabric));
                using (SqlBulkCopy oSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTna))
                {
                    // Each column name the adapter reports is mapped to the destination column
                    // with the same name. Destination columns with no mapping get their default or
                    // NULL.
                    foreach (string tColName in oDataReader.ColumnNames)
                    {
                        oSqlBulk.ColumnMappings.Add(tColName, tColName);
                    }
                    // Rows go to the server in batches of 100; for example, 250 rows are sent as
                    // 100, 100 and 50. Because they run under oTna, a rollback removes every
                    // batch, not just the last one.
                    oSqlBulk.BatchSize = 100;
                    oSqlBulk.DestinationTableName = "dbo.TFHMPdtFabricTmp";
                    try
                    {
                        oSqlBulk.WriteToServer(oDataReader);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here undoes anything already written under this
                        // transaction, and the early return still runs the finally block below.
                        // For the fabric table that is nothing yet; for the language table below
                        // it includes the whole fabric load.
                        oTna.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFabric/TFHMPdtFabricTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                // The language rows load under the same transaction, so the two staging tables are
                // committed together or not at all.
                oDataReaderL = new cDataReaderAdapter<cmlTFHMPdtFabricTmp_L>(C_PRCaListPdtFabricLng(poPdtFabric.roItem.raPdtFabricLng));
                using (SqlBulkCopy oSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTna))
                {
                    foreach (string tColName in oDataReaderL.ColumnNames)
                    {
                        oSqlBulk.ColumnMappings.Add(tColName, tColName);
                    }
                    oSqlBulk.BatchSize = 100;
                    oSqlBulk.DestinationTableName = "dbo.TFHMPdtFabricTmp_L";
                    try
                    {
                        oSqlBulk.WriteToServer(oDataReaderL);
                    }
                    catch (Exception oEx)
                    {
                        oTna.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFabric/TFHMPdtFabricTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }
                // After this commit the staging rows are visible to the separate commands below.
                // If the merge later fails, these rows stay in the staging tables until the next
                // run truncates them.
                oTna.Commit();
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFHMPdtFabricTmp WITH(NOLOCK) ");
                // The newest update time in this download is stored in the shared
                // cVB.dVB_MaxDateDwn. The group download does the same thing, so whichever method
                // ran last decides the stored value.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());
                oSql.Clear();
                // The live-table merge runs as one server-side batch with its own BEGIN
                // TRANSACTION. Both the fabric table and its language table are therefore updated
                // together or not at all.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // This is replace-by-key: live rows whose FTFabCode appears in staging are
                // deleted, then all staging rows are inserted. For example, live F01,F02 plus
                // staged F02,F03 gives F01, the new F02, and F03. Live codes missing from the
                // download are kept.
                oSql.AppendLine("DELETE PFB ");
                oSql.AppendLine("FROM TFHMPdtFabric PFB WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtFabricTmp PFBT WITH(NOLOCK) ON PFB.FTFabCode = PFBT.FTFabCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtFabric");
                oSql.AppendLine("SELECT * FROM TFHMPdtFabricTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Language rows are matched on code plus FNLngID. A staged Thai name for F02
                // replaces only the Thai row for F02 and leaves its other languages in place.
                oSql.AppendLine("DELETE PFBL ");
                oSql.AppendLine("FROM TFHMPdtFabric_L PFBL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtFabricTmp_L PFBLT WITH(NOLOCK) ON PFBL.FTFabCode = PFBLT.FTFabCode");
                oSql.AppendLine("   AND PFBL.FNLngID = PFBLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtFabric_L");
                oSql.AppendLine("SELECT * FROM TFHMPdtFabricTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // After an error the open transaction is rolled back so neither live table is left
                // half-merged. THROW then re-raises the original error to the code that ran the
                // batch.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The outcome of the merge batch is returned as this method's result; a true here
                // means the staging load, commit and merge all completed.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // This catch handles failures outside the two inner try blocks, such as the setup
                // batch, BeginTransaction, a null roItem, or the merge query throwing. It logs the
                // error and reports false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFabric : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed here, which rolls it back if it is still pending;
                // the other locals are only dropped.
                if (oTna != null) oTna.Dispose();
                oSql = null;
                oTna = null;
                oDataReader = null;
                oDataReaderL = null;
            }

        }


        private List<cmlTFHMPdtFabricTmp> C_PRCaListPdtFabric(List<cmlResInfoPdtFabric> paoResPdtFabric)
        {
            List<cmlTFHMPdtFabricTmp> aoListPdtFabric = new List<cmlTFHMPdtFabricTmp>();
            try
            {
                // Each downloaded fabric becomes one staging row with the audit fields copied
                // unchanged. The same codes later drive the delete-then-insert merge, so a code
                // repeated in the download reaches the INSERT twice.
                aoListPdtFabric = paoResPdtFabric.Select(oItem => new cmlTFHMPdtFabricTmp
                {
                    FTFabCode = oItem.rtFabCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                // Errors are logged and the empty list is returned. C_DWNbPdtFabric then
                // bulk-loads zero fabric rows instead of stopping.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtFabric : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtFabric = null;
            }
            return aoListPdtFabric;
        }


        private List<cmlTFHMPdtFabricTmp_L> C_PRCaListPdtFabricLng(List<cmlResInfoPdtFabricLng> paoResPdtFabricLng)
        {
            List<cmlTFHMPdtFabricTmp_L> aoListPdtFabricLng = new List<cmlTFHMPdtFabricTmp_L>();
            try
            {
                // One row per fabric code and language id carries the localized name and remark.
                // These two fields form the key the language merge matches on.
                aoListPdtFabricLng = paoResPdtFabricLng.Select(oItem => new cmlTFHMPdtFabricTmp_L
                {
                    FTFabCode = oItem.rtFabCode,
                    FNLngID = oItem.rnLngID,
                    FTFabName = oItem.rtFabName,
                    FTFabRmk = oItem.rtFabRmk,
                }).ToList();
            }
            catch (Exception oEx)
            {
                // A failure here leaves the language staging table empty, while the fabric rows
                // may still load and merge.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtFabricLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtFabricLng = null;
            }
            return aoListPdtFabricLng;
        }



        // รายการสินค้า FGroup
        private bool C_DWNbPdtFGroup(cmlResItemOfcmlResFhmPdtGroupDwn poPdtFGroup)
        {
            StringBuilder oSql;
            SqlTransaction oTna = null;
            cDataReaderAdapter<cmlTFHMPdtF4GroupTmp> oDataReader;
            cDataReaderAdapter<cmlTFHMPdtF4GroupTmp_L> oDataReaderL;
            try
            {
                // The steps match C_DWNbPdtFabric, applied to the group tables. The staging tables
                // are created or rebuilt to the live column layout, then emptied before loading.
                oSql = new StringBuilder();
                oSql.Clear();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF4GroupTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF4GroupTmp FROM TFHMPdtF4Group with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF4GroupTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF4Group' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF4GroupTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF4GroupTmp FROM TFHMPdtF4Group with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF4GroupTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF4GroupTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF4GroupTmp_L FROM TFHMPdtF4Group_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF4GroupTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF4Group_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF4GroupTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF4GroupTmp_L FROM TFHMPdtF4Group_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF4GroupTmp_L");
                // The group setup runs outside the transaction started next, so its creates and
                // truncates stay in place even if a load fails.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                oTna = cVB.oVB_ConnDB.BeginTransaction();
                // The group rows come from roItem.raPdtGroup; a null roItem throws here and is
                // handled by the outer catch.
                oDataReader = new cDataReaderAdapter<cmlTFHMPdtF4GroupTmp>(C_PRCaListPdtFGroup(poPdtFGroup.roItem.raPdtGroup));
                using (SqlBulkCopy oSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTna))
                {
                    foreach (string tColName in oDataReader.ColumnNames)
                    {
                        oSqlBulk.ColumnMappings.Add(tColName, tColName);
                    }
                    // As in the fabric load, rows are sent in batches of 100 under the shared
                    // transaction.
                    oSqlBulk.BatchSize = 100;
                    oSqlBulk.DestinationTableName = "dbo.TFHMPdtF4GroupTmp";
                    try
                    {
                        oSqlBulk.WriteToServer(oDataReader);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here discards any group rows already written under oTna and
                        // returns false without merging.
                        oTna.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFGroup/TFHMPdtF4GroupTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                oDataReaderL = new cDataReaderAdapter<cmlTFHMPdtF4GroupTmp_L>(C_PRCaListPdtFGroupLng(poPdtFGroup.roItem.raPdtGroupLng));
                using (SqlBulkCopy oSqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTna))
                {
                    foreach (string tColName in oDataReaderL.ColumnNames)
                    {
                        oSqlBulk.ColumnMappings.Add(tColName, tColName);
                    }
                    oSqlBulk.BatchSize = 100;
                    oSqlBulk.DestinationTableName = "dbo.TFHMPdtF4GroupTmp_L";
                    try
                    {
                        oSqlBulk.WriteToServer(oDataReaderL);
                    }
                    catch (Exception oEx)
                    {
                        oTna.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFGroup/TFHMPdtF4GroupTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }
                // Committing makes both group staging tables final before the newest update time
                // is read from them.
                oTna.Commit();
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFHMPdtF4GroupTmp WITH(NOLOCK) ");
                // This overwrites the same shared value the fabric download sets.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());
                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Live groups whose FTPgpCode appears in staging are replaced by the staged rows,
                // and groups not in the download are left alone.
                oSql.AppendLine("DELETE PFG ");
                oSql.AppendLine("FROM TFHMPdtF4Group PFG WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtF4GroupTmp PFGT WITH(NOLOCK) ON PFG.FTPgpCode = PFGT.FTPgpCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtF4Group");
                oSql.AppendLine("SELECT * FROM TFHMPdtF4GroupTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE PFGL ");
                oSql.AppendLine("FROM TFHMPdtF4Group_L PFGL WITH(ROWLOCK)");
                // Group language rows are matched on both group code and language id, so only the
                // downloaded languages are replaced.
                oSql.AppendLine("INNER JOIN TFHMPdtF4GroupTmp_L PFGLT WITH(NOLOCK) ON PFGL.FTPgpCode = PFGLT.FTPgpCode");
                oSql.AppendLine("   AND PFGL.FNLngID = PFGLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtF4Group_L");
                oSql.AppendLine("SELECT * FROM TFHMPdtF4GroupTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The merge result becomes this method's result, and a THROW from the batch is
                // handled by the catch below.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Any unexpected failure is logged with this method's name and reported as false.
                // The finally block then disposes the transaction.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFGroup : " + oEx.Message, true);
                return false;
            }
            finally
            {
                if (oTna != null) oTna.Dispose();
                oSql = null;
                oTna = null;
                oDataReader = null;
                oDataReaderL = null;
            }

        }


        private List<cmlTFHMPdtF4GroupTmp> C_PRCaListPdtFGroup(List<cmlResInfoFhmPdtGroup> paoResPdtFGroup)
        {
            List<cmlTFHMPdtF4GroupTmp> aoListPdtFGroup = new List<cmlTFHMPdtF4GroupTmp>();
            try
            {
                // Each downloaded group maps to one staging row, copying the code, agency and
                // audit fields by name.
                aoListPdtFGroup = paoResPdtFGroup.Select(oItem => new cmlTFHMPdtF4GroupTmp
                {
                    FTPgpCode = oItem.rtPgpCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                // On failure the empty list is returned, so the group staging table receives no
                // rows.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtFGroup : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtFGroup = null;
            }
            return aoListPdtFGroup;
        }


        private List<cmlTFHMPdtF4GroupTmp_L> C_PRCaListPdtFGroupLng(List<cmlResInfoFhmPdtGroupLng> paoResPdtFGroupLng)
        {
            List<cmlTFHMPdtF4GroupTmp_L> aoListPdtFGroupLng = new List<cmlTFHMPdtF4GroupTmp_L>();
            try
            {
                // One row per group code and language id carries the localized name and remark
                // used by the language merge.
                aoListPdtFGroupLng = paoResPdtFGroupLng.Select(oItem => new cmlTFHMPdtF4GroupTmp_L
                {
                    FTPgpCode = oItem.rtPgpCode,
                    FNLngID = oItem.rnLngID,
                    FTPgpName = oItem.rtPgpName,
                    FTPgpRmk = oItem.rtPgpRmk,
                }).ToList();
            }
            catch (Exception oEx)
            {
                // Errors are logged and an empty list is returned, leaving existing live group
                // names unchanged.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtFGroupLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtFGroupLng = null;
            }
            return aoListPdtFGroupLng;
        }


    }



}
