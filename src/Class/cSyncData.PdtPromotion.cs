/*
 * Downloads product promotion data into the local SQL Server database by staging it in eleven temp
 * tables and then merging it into the matching main tables. The method first runs one SQL batch
 * that creates, rebuilds or empties every temp table. It then bulk-copies each non-null list from
 * the response into its temp table inside a single client transaction on the shared connection
 * cVB.oVB_ConnDB. After that commit it records the newest FDLastUpdOn of the staged headers in
 * cVB.dVB_MaxDateDwn. Last, it runs a server-side transaction that replaces main-table rows per
 * branch code and document number. Any failure is logged and reported as false.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.ProductPromotion;

namespace TeldeVan.Class {
    public partial class cSyncData {

        #region DWNbPdtPromotion
        /// <summary>
        /// Get Product Promotion And ADD
        /// </summary>
        private bool C_DWNbPdtPromotion(cmlResItemOfcmlResPdtPmtDwn poPdtPmt) {
            // Returns true only when staging, commit and merge all succeed, with the final result
            // taken from C_SETbDataQuery. Every failure path writes a cLog entry and returns false
            // instead of throwing. The connection cVB.oVB_ConnDB must already be open, because the
            // method begins a transaction on it and enlists every bulk copy in that transaction.
            var loSql = new StringBuilder();  //Query Sql
            // Stays null until BeginTransaction succeeds, so the finally block can tell whether
            // there is a transaction to dispose. An exception in the setup SQL leaves it null.
            SqlTransaction loTransaction = null;

            // Each adapter wraps the list produced by the matching C_PRCaList method so
            // SqlBulkCopy can read it as a data source. Its ColumnNames also drive the column
            // mappings. The adapters are only assigned inside their null-checked blocks, so a
            // table whose list is null never gets an adapter.
            cDataReaderAdapter<cmlTCNTPdtPmtHDTmp> poDataPmtHD;
            cDataReaderAdapter<cmlTCNTPdtPmtDTTmp> poDataPmtDT;
            cDataReaderAdapter<cmlTCNTPdtPmtCBTmp> poDataPmtCB;
            cDataReaderAdapter<cmlTCNTPdtPmtCGTmp> poDataPmtCG;
            cDataReaderAdapter<cmlTCNTPdtPmtHD_LTmp> poDataPmtHD_L;
            cDataReaderAdapter<cmlTCNTPdtPmtHDBchTmp> poDataPmtHDBch;
            cDataReaderAdapter<cmlTCNTPdtPmtHDCstTmp> poDataPmtHDCst;
            cDataReaderAdapter<cmlTCNTPdtPmtHDCstPriTmp> poDataPmtHDCstPri;
            cDataReaderAdapter<cmlTCNTPdtPmtHDChnTmp> poDataPmtHDChn;
            cDataReaderAdapter<cmlTCNTPdtPmtHDCstLevTmp> poDataPmtHDCstLev;
            cDataReaderAdapter<cmlTCNTPdtPmtHDPayTmp> poDataPmtHDPay;
            try {
                //Create or clear the promotion temp tables, rebuilding them when their structure differs from the main tables.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtHDTmp'))");
                loSql.AppendLine("   BEGIN");
                // SELECT TOP 0 * INTO copies the column list of the main table and no rows. The
                // temp table therefore starts with the same column names, order and count as its
                // main table.
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtHDTmp FROM TCNTPdtPmtHD with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // Only the column counts are compared. If the main table gains a column (say 21
                // columns against 20 in the temp table), the temp table is dropped and cloned
                // again. A temp table with the same count but different column names or types is
                // kept as it is.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHD' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtHDTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtHDTmp FROM TCNTPdtPmtHD with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");

                // Runs whether the table was just created, rebuilt or already existed. The temp
                // table therefore holds only rows from this download and never leftovers from an
                // earlier sync.
                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDTmp"); //IF EXISTS then clear

                loSql.AppendLine("");

                // Detail table staging follows the same create, rebuild-on-count-mismatch, then
                // truncate pattern as the header table.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtDTTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtDTTmp FROM TCNTPdtPmtDT with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtDTTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtDT' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtDTTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtDTTmp FROM TCNTPdtPmtDT with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");

                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtDTTmp"); //IF EXISTS then clear

                loSql.AppendLine("");

                // The same create, rebuild and truncate pattern repeats for each of the remaining
                // nine temp tables. Each one is cloned from the main table of the same name
                // without the Tmp suffix.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtCBTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtCBTmp FROM TCNTPdtPmtCB with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtCBTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtCB' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtCBTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtCBTmp FROM TCNTPdtPmtCB with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");

                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtCBTmp"); //IF EXISTS then clear

                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtCGTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtCGTmp FROM TCNTPdtPmtCG with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtCGTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtCG' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtCGTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtCGTmp FROM TCNTPdtPmtCG with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");

                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtCGTmp"); //IF EXISTS then clear

                // The underscore in the HD_L name is part of the table name and must match exactly
                // in the clone, the bulk-copy destination and the merge.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtHD_LTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtHD_LTmp FROM TCNTPdtPmtHD_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHD_LTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHD_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtHD_LTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtHD_LTmp FROM TCNTPdtPmtHD_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");

                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtHD_LTmp"); //IF EXISTS then clear

                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtHDBchTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtHDBchTmp FROM TCNTPdtPmtHDBch with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDBchTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDBch' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtHDBchTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtHDBchTmp FROM TCNTPdtPmtHDBch with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");

                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDBchTmp"); //IF EXISTS then clear

                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtHDCstTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtHDCstTmp FROM TCNTPdtPmtHDCst with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDCstTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDCst' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtHDCstTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtHDCstTmp FROM TCNTPdtPmtHDCst with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");

                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDCstTmp"); //IF EXISTS then clear

                // The clone source here is TCNTPdtPmtHDCstPri, which the merge below fills back
                // from TCNTPdtPmtHDCstPriTmp.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtHDCstPriTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtHDCstPriTmp FROM TCNTPdtPmtHDCstPri with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDCstPriTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDCstPri' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtHDCstPriTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtHDCstPriTmp FROM TCNTPdtPmtHDCstPri with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDCstPriTmp"); //IF EXISTS then clear
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtHDChnTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtHDChnTmp FROM TCNTPdtPmtHDChn with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDChnTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDChn' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtHDChnTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtHDChnTmp FROM TCNTPdtPmtHDChn with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDChnTmp"); //IF EXISTS then clear
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtHDCstLevTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtHDCstLevTmp FROM TCNTPdtPmtHDCstLev with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDCstLevTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDCstLev' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtHDCstLevTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtHDCstLevTmp FROM TCNTPdtPmtHDCstLev with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDCstLevTmp"); //IF EXISTS then clear

                // This is the last temp table in the setup batch, so a column-count change on
                // TCNTPdtPmtHDPay only causes a rebuild here.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtPmtHDPayTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTPdtPmtHDPayTmp FROM TCNTPdtPmtHDPay with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDPayTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtPmtHDPay' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTPdtPmtHDPayTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTPdtPmtHDPayTmp FROM TCNTPdtPmtHDPay with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");

                loSql.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDPayTmp"); //IF EXISTS then clear

                // The whole setup batch runs in one call before BeginTransaction. Table creation,
                // rebuilds and truncation are therefore outside loTransaction, and a later
                // rollback does not restore the rows the truncates removed.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout); //Exc Query

                //Call Transaction For Bulk data========================================================
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                // A null header list skips the bulk copy, which leaves TCNTPdtPmtHDTmp empty after
                // the truncate. Every merge DELETE joins on this header temp table, so an empty
                // table means no main-table rows are deleted for any table.
                if (poPdtPmt.roItem.raPdtPmtHD != null) {
                    //=========================================================================
                    poDataPmtHD = new cDataReaderAdapter<cmlTCNTPdtPmtHDTmp>(C_PRCaListPdtPmtHD(poPdtPmt.roItem.raPdtPmtHD));
                    // Passing loTransaction enlists this copy in the same transaction as the other
                    // ten. All staged rows are kept together on Commit or discarded together on
                    // Rollback.
                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        // Columns are mapped by name, one to one. Every name the adapter exposes
                        // must exist in the temp table, and since that table is a clone of the
                        // main table, a property with no matching column makes WriteToServer fail.
                        foreach (string psColumn in poDataPmtHD.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        // Rows go to the server in groups of 100; for example, 250 headers are
                        // sent as 100, 100 and 50. All groups sit inside loTransaction, so a
                        // failure in the third group still discards the first two on rollback.
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtHDTmp";
                        try {
                            // The adapter is read row by row here. Any exception from the
                            // conversion or from the server is caught just below, not by the outer
                            // catch.
                            loSqlBulkCopy.WriteToServer(poDataPmtHD);
                        } catch (Exception Ex) {
                            // Rolling back discards every temp-table row copied so far in this
                            // call. The method then returns false before Commit, the max-date read
                            // and the merge, so the main tables are left unchanged.
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            // The message names the temp table, so the log shows which of the
                            // eleven copies failed.
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtHDTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The detail rows are staged on their own. Which main-table detail rows the merge
                // deletes is decided by the header temp table, not by this list.
                if (poPdtPmt.roItem.raPdtPmtDT != null) {
                    //=========================================================================
                    poDataPmtDT = new cDataReaderAdapter<cmlTCNTPdtPmtDTTmp>(C_PRCaListPdtPmtDT(poPdtPmt.roItem.raPdtPmtDT));

                    // The detail copy shares the header copy's transaction, so a header copy that
                    // succeeded is also discarded if this copy fails.
                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtDT.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtDTTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtDT);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtDTTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The CB and CG copies are staged here in CB-then-CG order, while the merge
                // processes CG before CB. Both run inside one server transaction, so that order
                // change has no effect on the outcome.
                if (poPdtPmt.roItem.raPdtPmtCB != null) {
                    //=========================================================================
                    poDataPmtCB = new cDataReaderAdapter<cmlTCNTPdtPmtCBTmp>(C_PRCaListPdtPmtCB(poPdtPmt.roItem.raPdtPmtCB));

                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtCB.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtCBTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtCB);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtCBTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // A null CG list leaves TCNTPdtPmtCGTmp empty. The merge still deletes the CG rows
                // of every staged header and inserts nothing back for them.
                if (poPdtPmt.roItem.raPdtPmtCG != null) {
                    //=========================================================================
                    poDataPmtCG = new cDataReaderAdapter<cmlTCNTPdtPmtCGTmp>(C_PRCaListPdtPmtCG(poPdtPmt.roItem.raPdtPmtCG));

                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtCG.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtCGTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtCG);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtCGTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The HD_L rows are staged into their own temp table and merged with the same
                // branch-and-document key as the header.
                if (poPdtPmt.roItem.raPdtPmtHD_L != null) {
                    //=========================================================================
                    poDataPmtHD_L = new cDataReaderAdapter<cmlTCNTPdtPmtHD_LTmp>(C_PRCaListPdtPmtHD_L(poPdtPmt.roItem.raPdtPmtHD_L));

                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtHD_L.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtHD_LTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtHD_L);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtHD_LTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The destination names here, as in every block, carry the dbo schema, while the
                // setup and merge SQL use unqualified names. Both resolve to the same table only
                // when the connection's default schema is dbo.
                if (poPdtPmt.roItem.raPdtPmtHDBch != null) {
                    //=========================================================================
                    poDataPmtHDBch = new cDataReaderAdapter<cmlTCNTPdtPmtHDBchTmp>(C_PRCaListPdtPmtHDBch(poPdtPmt.roItem.raPdtPmtHDBch));

                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtHDBch.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtHDBchTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtHDBch);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtHDBchTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The customer rows follow the same stage-then-replace path. A failure here rolls
                // back the header, detail, CB, CG, HD_L and branch rows already copied in this
                // call.
                if (poPdtPmt.roItem.raPdtPmtHDCst != null) {
                    //=========================================================================
                    poDataPmtHDCst = new cDataReaderAdapter<cmlTCNTPdtPmtHDCstTmp>(C_PRCaListPdtPmtHDCst(poPdtPmt.roItem.raPdtPmtHDCst));

                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtHDCst.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtHDCstTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtHDCst);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtHDCstTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The CstPri list goes to TCNTPdtPmtHDCstPriTmp. The merge later deletes from and
                // inserts into TCNTPdtPmtHDCstPri using that staged content.
                if (poPdtPmt.roItem.raPdtPmtHDCstPri != null) {
                    //=========================================================================
                    poDataPmtHDCstPri = new cDataReaderAdapter<cmlTCNTPdtPmtHDCstPriTmp>(C_PRCaListPdtPmtHDCstPri(poPdtPmt.roItem.raPdtPmtHDCstPri));

                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtHDCstPri.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtHDCstPriTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtHDCstPri);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtHDCstPriTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The channel rows use the same pattern. The log text on failure carries the
                // TCNTPdtPmtHDChnTmp name.
                if (poPdtPmt.roItem.raPdtPmtHDChn != null) {
                    //=========================================================================
                    poDataPmtHDChn = new cDataReaderAdapter<cmlTCNTPdtPmtHDChnTmp>(C_PRCaListPdtPmtHDChn(poPdtPmt.roItem.raPdtPmtHDChn));

                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtHDChn.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtHDChnTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtHDChn);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtHDChnTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The customer level rows are the tenth staged table. Reaching this point means
                // the nine copies before it all succeeded within the open transaction.
                if (poPdtPmt.roItem.raPdtPmtHDCstLev != null) {
                    //=========================================================================
                    poDataPmtHDCstLev = new cDataReaderAdapter<cmlTCNTPdtPmtHDCstLevTmp>(C_PRCaListPdtPmtHDCstLev(poPdtPmt.roItem.raPdtPmtHDCstLev));

                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtHDCstLev.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtHDCstLevTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtHDCstLev);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtHDCstLevTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // The payment rows are the last bulk copy. Once this block finishes without an
                // exception, all non-null lists are staged and the transaction is ready to commit.
                if (poPdtPmt.roItem.raPdtPmtHDPay != null) {
                    //=========================================================================
                    poDataPmtHDPay = new cDataReaderAdapter<cmlTCNTPdtPmtHDPayTmp>(C_PRCaListPdtPmtHDPay(poPdtPmt.roItem.raPdtPmtHDPay));

                    // This copy uses the same loTransaction as the others, so it commits or rolls
                    // back with them.
                    using (SqlBulkCopy loSqlBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction)) {
                        foreach (string psColumn in poDataPmtHDPay.ColumnNames) {
                            loSqlBulkCopy.ColumnMappings.Add(psColumn, psColumn);
                        }
                        loSqlBulkCopy.BatchSize = 100; //การกำหนด Batch ของ Sqlbulk  
                        loSqlBulkCopy.DestinationTableName = "dbo.TCNTPdtPmtHDPayTmp";
                        try {
                            loSqlBulkCopy.WriteToServer(poDataPmtHDPay);
                        } catch (Exception Ex) {
                            loTransaction.Rollback(); //หากเกิด error ให้ทำการ Rollback
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion/TCNTPdtPmtHDPayTmp : " + Ex.Message, true);
                            return false;
                        }
                    }
                }

                // After Commit the staged rows are visible to the separate cDatabase queries
                // below. The Dispose in the finally block then has nothing left to roll back.
                loTransaction.Commit(); //หากดำเนินการเสร็จ ให้ Commit

                //Get Date TCNTPdtPmtHDTmp NewData
                loSql.Clear();
                // SQL returns NULL for MAX when the header temp table is empty, which happens when
                // the header list was null or had no rows.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNTPdtPmtHDTmp WITH(NOLOCK) ");
                // The value is stored in the shared cVB field before the merge runs, so it stays
                // set even when the merge below returns false.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                //=========================================================
                loSql.Clear();
                // The merge runs as one server-side batch in its own transaction, separate from
                // loTransaction, so all deletes and inserts across the eleven tables apply
                // together or not at all.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");//เริ่ม Begin Trans

                // Any main header row whose branch code and document number match a staged header
                // is removed, and then every staged header is inserted. A header downloaded again
                // therefore replaces the stored copy instead of causing a duplicate.
                loSql.AppendLine("DELETE PMH ");
                loSql.AppendLine("FROM TCNTPdtPmtHD PMH WITH(ROWLOCK)");//เพิ่ม RowLock
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMHT WITH(NOLOCK) ON PMH.FTBchCode = PMHT.FTBchCode");
                loSql.AppendLine("   AND PMH.FTPmhDocNo = PMHT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtHD");
                // INSERT with SELECT * relies on the temp and main tables having the same column
                // count and order. The setup batch keeps that true by cloning each temp table from
                // its main table and rebuilding it when the counts differ.
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtHDTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // The detail delete is keyed on the header temp table, not on the detail temp
                // table. If a stored document has 5 detail rows and the download carries its
                // header with 3 detail rows, the document ends with exactly those 3.
                loSql.AppendLine("DELETE PMD ");
                loSql.AppendLine("FROM TCNTPdtPmtDT PMD WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMDT WITH(NOLOCK) ON PMD.FTBchCode = PMDT.FTBchCode");
                loSql.AppendLine("   AND PMD.FTPmhDocNo = PMDT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtDT");
                // Every staged detail row is inserted whether or not its document appears in the
                // header temp table. A detail row without a staged header is added without any
                // earlier delete for its key.
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtDTTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // The CG rows are replaced per document in the same way: all CG rows of each
                // staged header are removed, and then the contents of the CG temp table are
                // inserted.
                loSql.AppendLine("DELETE PMCG ");
                loSql.AppendLine("FROM TCNTPdtPmtCG PMCG WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMCGT WITH(NOLOCK) ON PMCG.FTBchCode = PMCGT.FTBchCode");
                loSql.AppendLine("   AND PMCG.FTPmhDocNo = PMCGT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtCG");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtCGTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // The CB rows are replaced per document as well, keyed on branch code and document
                // number from the header temp table.
                loSql.AppendLine("DELETE PMCB ");
                loSql.AppendLine("FROM TCNTPdtPmtCB PMCB WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMCBT WITH(NOLOCK) ON PMCB.FTBchCode = PMCBT.FTBchCode");
                loSql.AppendLine("   AND PMCB.FTPmhDocNo = PMCBT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtCB");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtCBTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // The HD_L rows of each staged header are removed, and then all staged HD_L rows
                // are added.
                loSql.AppendLine("DELETE PMHD_L ");
                loSql.AppendLine("FROM TCNTPdtPmtHD_L PMHD_L WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMHD_LT WITH(NOLOCK) ON PMHD_L.FTBchCode = PMHD_LT.FTBchCode");
                loSql.AppendLine("   AND PMHD_L.FTPmhDocNo = PMHD_LT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtHD_L");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtHD_LTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // The customer rows are replaced per staged header document.
                loSql.AppendLine("DELETE PMHDCst ");
                loSql.AppendLine("FROM TCNTPdtPmtHDCst PMHDCst WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMHDCstT WITH(NOLOCK) ON PMHDCst.FTBchCode = PMHDCstT.FTBchCode");
                loSql.AppendLine("   AND PMHDCst.FTPmhDocNo = PMHDCstT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtHDCst");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtHDCstTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // The CstPri rows are replaced per staged header document, using the alias
                // PMHDPri.
                loSql.AppendLine("DELETE PMHDPri ");
                loSql.AppendLine("FROM TCNTPdtPmtHDCstPri PMHDPri WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMHDPriT WITH(NOLOCK) ON PMHDPri.FTBchCode = PMHDPriT.FTBchCode");
                loSql.AppendLine("   AND PMHDPri.FTPmhDocNo = PMHDPriT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtHDCstPri");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtHDCstPriTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // The branch rows are replaced per staged header document.
                loSql.AppendLine("DELETE PMHDBch ");
                loSql.AppendLine("FROM TCNTPdtPmtHDBch PMHDBch WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMHDBchT WITH(NOLOCK) ON PMHDBch.FTBchCode = PMHDBchT.FTBchCode");
                loSql.AppendLine("   AND PMHDBch.FTPmhDocNo = PMHDBchT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtHDBch");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtHDBchTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // The channel rows are replaced per staged header document.
                loSql.AppendLine("DELETE PMHDChn ");
                loSql.AppendLine("FROM TCNTPdtPmtHDChn PMHDChn WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMHDChnT WITH(NOLOCK) ON PMHDChn.FTBchCode = PMHDChnT.FTBchCode");
                loSql.AppendLine("   AND PMHDChn.FTPmhDocNo = PMHDChnT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtHDChn");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtHDChnTmp WITH(NOLOCK) ");

                // The customer level rows are replaced per staged header document.
                loSql.AppendLine("DELETE PMHDLev ");
                loSql.AppendLine("FROM TCNTPdtPmtHDCstLev PMHDLev WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMHDLevT WITH(NOLOCK) ON PMHDLev.FTBchCode = PMHDLevT.FTBchCode");
                loSql.AppendLine("   AND PMHDLev.FTPmhDocNo = PMHDLevT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtHDCstLev");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtHDCstLevTmp WITH(NOLOCK) ");

                // The payment rows are the last table merged, using the same header-keyed delete
                // followed by a full insert from the temp table.
                loSql.AppendLine("DELETE PMHDPay ");
                loSql.AppendLine("FROM TCNTPdtPmtHDPay PMHDPay WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtPmtHDTmp PMHDPayT WITH(NOLOCK) ON PMHDPay.FTBchCode = PMHDPayT.FTBchCode");
                loSql.AppendLine("   AND PMHDPay.FTPmhDocNo = PMHDPayT.FTPmhDocNo");

                loSql.AppendLine("INSERT INTO TCNTPdtPmtHDPay");
                loSql.AppendLine("SELECT * FROM TCNTPdtPmtHDPayTmp WITH(NOLOCK) ");

                loSql.AppendLine("");
                loSql.AppendLine("");

                // Execution reaches this line only when no statement above raised an error.
                // Committing here makes all eleven replacements visible at once.
                loSql.AppendLine("COMMIT TRANSACTION"); // ให้ Commit หากผ่าน Try Catch โดยไม่เป็น Exception
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                // The rollback is guarded by @@TRANCOUNT because an error could occur when no
                // transaction is open, and ROLLBACK without an open transaction raises its own
                // error.
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)"); // IF Begin Trans > 0 ทำการ Rollback
                loSql.AppendLine("       ROLLBACK TRAN;");
                // THROW re-raises the original error to the caller, so the failure is not
                // swallowed after the rollback. If the exception reaches this method, the outer
                // catch logs it and returns false.
                loSql.AppendLine("   THROW;");  // ส่ง error กลับให้ C#
                loSql.AppendLine("END CATCH");
                //=========================================================

                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            } catch (Exception Ex) {
                // This catch handles failures outside the per-table copy blocks: the setup SQL,
                // BeginTransaction, list conversion, Commit, the max-date query, and the merge
                // when its error propagates. It logs the message without a table name and returns
                // false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPromotion : " + Ex.Message, true);
                return false;
            } finally {
                // Disposing the transaction rolls it back when it was neither committed nor rolled
                // back. The assignments only clear local references and do not dispose the adapters.
                if (loTransaction != null) loTransaction.Dispose();
                poPdtPmt = null;
                loSql = null;
                loTransaction = null;
                poDataPmtHD = null;
                poDataPmtDT = null;
                poDataPmtCB = null;
                poDataPmtCG = null;
                poDataPmtHD_L = null;
                poDataPmtHDBch = null;
                poDataPmtHDCst = null;
                poDataPmtHDCstPri = null;
                poDataPmtHDChn = null;
                poDataPmtHDCstLev = null;
            }
        }
        #endregion DWNbPdtPromotion
    }
}
