/*
 * Downloads branch master data from a web-service response into the local SQL Server database in
 * two stages. The first stage makes sure a set of staging tables exists with the same column count
 * as their live tables, and empties them. Branch, branch-language, image, address-language and
 * branch AOT config rows are then bulk-copied into those staging tables inside one client
 * transaction on the shared connection `cVB.oVB_ConnDB`. The second stage is a single server-side
 * script that deletes matching live rows by key and inserts everything from staging. The
 * projection methods below turn response items into staging row objects for the bulk copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond;
using System.Data.SqlClient;
using TeldeVan.Models.Webservice.Respond.Branch;
using TeldeVan.Models.Webservice.Respond.UrlCenter;
using System.Data;
using TeldeVan.Models.DatabaseTmp;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {   
       

        #region DWN



        /// <summary>
        /// Returns true only when every bulk copy succeeds and the final merge script reports
        /// success. Any failure logs a message and returns false. The staging tables must be
        /// prepared and truncated before the bulk copies, and the copies must be committed before
        /// the merge script reads them, so the order of the steps below matters.
        /// </summary>
        private bool C_DWNbBranch(cmlResItemOfcmlResBchDwn poBch)
        {
            // `loBuilder` is reused: first for the staging-table preparation script, then for the
            // max-date query and the merge script.
            StringBuilder loBuilder;
            // Starts as null so the `finally` block only disposes a transaction that was actually
            // begun.
            SqlTransaction loSql = null;
            cDataReaderAdapter<cmlTCNMBranchTmp> DataReader;
            cDataReaderAdapter<cmlTCNMBranchTmp_L> DataReader_L;
            cDataReaderAdapter<cmlTCNMImgObjTmp> DataReader_IMG;
            cDataReaderAdapter<cmlTCNMAddressTmp_L> DataReader_Add_L;
            cDataReaderAdapter<cmlTCNMBchAotConfigTmp> DataReaderAotTmp;
            try
            {
                loBuilder = new StringBuilder();
                // The same pattern repeats for each staging table. If the table is missing,
                // `SELECT TOP 0 * INTO` creates an empty copy of the live table's columns.
                loBuilder.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMBranchTmp'))");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("\t    SELECT TOP 0 * INTO TCNMBranchTmp FROM TCNMBranch with(nolock)");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("ELSE");
                loBuilder.AppendLine("   BEGIN");
                // Only the number of columns is compared, not their names or types. For example,
                // if the live table gains one column (25 against 24), the staging table is dropped
                // and recreated from the live table.
                loBuilder.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMBranchTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMBranch' ),0)");
                loBuilder.AppendLine("       BEGIN");
                loBuilder.AppendLine("   \t    DROP TABLE TCNMBranchTmp");
                loBuilder.AppendLine("   \t    SELECT TOP 0 * INTO TCNMBranchTmp FROM TCNMBranch with(nolock)");
                loBuilder.AppendLine("       END");
                loBuilder.AppendLine("   END");
                // Truncating makes each run start from an empty staging table. The merge later
                // copies the whole staging content, so leftover rows from an earlier run would be
                // re-inserted.
                loBuilder.AppendLine("TRUNCATE TABLE TCNMBranchTmp");
                loBuilder.AppendLine("");
                // Language staging table for branch names, prepared with the same
                // create-or-recreate-then-truncate pattern.
                loBuilder.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMBranchTmp_L'))");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("\t    SELECT TOP 0 * INTO TCNMBranchTmp_L FROM TCNMBranch_L with(nolock)");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("ELSE");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMBranchTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMBranch_L' ),0)");
                loBuilder.AppendLine("       BEGIN");
                loBuilder.AppendLine("   \t    DROP TABLE TCNMBranchTmp_L");
                loBuilder.AppendLine("   \t    SELECT TOP 0 * INTO TCNMBranchTmp_L FROM TCNMBranch_L with(nolock)");
                loBuilder.AppendLine("       END");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("TRUNCATE TABLE TCNMBranchTmp_L");
                loBuilder.AppendLine("");
                // Image staging table, prepared the same way.
                loBuilder.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgObjTmp'))");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("\t    SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("ELSE");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObjTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObj' ),0)");
                loBuilder.AppendLine("       BEGIN");
                loBuilder.AppendLine("   \t    DROP TABLE TCNMImgObjTmp");
                loBuilder.AppendLine("   \t    SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                loBuilder.AppendLine("       END");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("TRUNCATE TABLE TCNMImgObjTmp");
                loBuilder.AppendLine("");
                // Address-language staging table, prepared the same way.
                loBuilder.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMAddressTmp_L'))");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("\t    SELECT TOP 0 * INTO TCNMAddressTmp_L FROM TCNMAddress_L with(nolock)");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("ELSE");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAddressTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAddress_L' ),0)");
                loBuilder.AppendLine("       BEGIN");
                loBuilder.AppendLine("   \t    DROP TABLE TCNMAddressTmp_L");
                loBuilder.AppendLine("   \t    SELECT TOP 0 * INTO TCNMAddressTmp_L FROM TCNMAddress_L with(nolock)");
                loBuilder.AppendLine("       END");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("TRUNCATE TABLE TCNMAddressTmp_L");
                loBuilder.AppendLine("");


                // URL object staging table, prepared and emptied with the same pattern.
                loBuilder.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTUrlObjectTmp'))");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("\t    SELECT TOP 0 * INTO TCNTUrlObjectTmp FROM TCNTUrlObject with(nolock)");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("ELSE");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUrlObjectTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUrlObject' ),0)");
                loBuilder.AppendLine("       BEGIN");
                loBuilder.AppendLine("   \t    DROP TABLE TCNTUrlObjectTmp");
                loBuilder.AppendLine("   \t    SELECT TOP 0 * INTO TCNTUrlObjectTmp FROM TCNTUrlObject with(nolock)");
                loBuilder.AppendLine("       END");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("TRUNCATE TABLE TCNTUrlObjectTmp");
                loBuilder.AppendLine("");


                // URL object login staging table, prepared and emptied with the same pattern.
                loBuilder.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTUrlObjectLoginTmp'))");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("\t    SELECT TOP 0 * INTO TCNTUrlObjectLoginTmp FROM TCNTUrlObjectLogin with(nolock)");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("ELSE");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUrlObjectLoginTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUrlObjectLogin' ),0)");
                loBuilder.AppendLine("       BEGIN");
                loBuilder.AppendLine("   \t    DROP TABLE TCNTUrlObjectLoginTmp");
                loBuilder.AppendLine("   \t    SELECT TOP 0 * INTO TCNTUrlObjectLoginTmp FROM TCNTUrlObjectLogin with(nolock)");
                loBuilder.AppendLine("       END");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("TRUNCATE TABLE TCNTUrlObjectLoginTmp");
                // Branch AOT config staging table, prepared the same way. The AOT bulk copy below
                // writes into it.
                loBuilder.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMBchAotConfigTmp'))");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("\t    SELECT TOP 0 * INTO TCNMBchAotConfigTmp FROM TCNMBchAotConfig with(nolock)");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("ELSE");
                loBuilder.AppendLine("   BEGIN");
                loBuilder.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMBchAotConfigTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMBchAotConfig' ),0)");
                loBuilder.AppendLine("       BEGIN");
                loBuilder.AppendLine("   \t    DROP TABLE TCNMBchAotConfigTmp");
                loBuilder.AppendLine("   \t    SELECT TOP 0 * INTO TCNMBchAotConfigTmp FROM TCNMBchAotConfig with(nolock)");
                loBuilder.AppendLine("       END");
                loBuilder.AppendLine("   END");
                loBuilder.AppendLine("TRUNCATE TABLE TCNMBchAotConfigTmp");
                loBuilder.AppendLine("");



                // The preparation script runs before the transaction is begun, so the create, drop
                // and truncate steps are not undone by a later rollback.
                new cDatabase().C_SETxDataQuery(loBuilder.ToString(), cVB.nVB_CmdTimeout);
                // The response rows are mapped into staging objects before the transaction opens,
                // so the mapping work does not happen while the transaction is open.
                List<cmlTCNMBranchTmp> loData = C_PRCaListBranch(poBch.roItem.raBch);
                // All five bulk copies below enlist in this one transaction. Either every staging
                // table is filled, or, on a caught copy failure, all of them are rolled back
                // together.
                loSql = cVB.oVB_ConnDB.BeginTransaction();
                DataReader = new cDataReaderAdapter<cmlTCNMBranchTmp>(loData);
                // Passing the external transaction makes the bulk copy run inside it rather than
                // in its own internal transaction.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSql))
                {
                    // Each adapter column is mapped to a destination column of the same name.
                    // Staging column order therefore does not matter, but every mapped name must
                    // exist in the staging table.
                    foreach (var prop in DataReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(prop, prop);
                    }
                    // Rows are sent in batches of 100; 250 rows go as 100, 100 and 50. Because the
                    // transaction is external, the batches only become permanent at the commit
                    // below.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMBranchTmp";
                    try
                    {
                        // `WriteToServer` reads the rows through the adapter.
                        bulkCopy.WriteToServer(DataReader);
                    }
                    catch (Exception oEx)
                    {
                        // The rollback discards whatever earlier copies in this method had staged.
                        // The log message names the failing table. No live table has been touched
                        // yet.
                        loSql.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBranch/TCNMBranchTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Branch-language rows follow the same copy, rollback-on-failure and log pattern,
                // inside the same transaction.
                List<cmlTCNMBranchTmp_L> loData_L = C_PRCaListBranchLng(poBch.roItem.raBchLng);
                DataReader_L = new cDataReaderAdapter<cmlTCNMBranchTmp_L>(loData_L);
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSql))
                {
                    foreach (var prop in DataReader_L.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(prop, prop);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMBranchTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(DataReader_L);
                    }
                    catch (Exception oEx)
                    {
                        loSql.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBranch/TCNMBranchTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }



                // Image rows follow the same copy pattern.
                List<cmlTCNMImgObjTmp> loData_IMG = C_PRCaListImageObject(poBch.roItem.raImage);
                DataReader_IMG = new cDataReaderAdapter<cmlTCNMImgObjTmp>(loData_IMG);
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSql))
                {
                    foreach (var prop in DataReader_IMG.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(prop, prop);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMImgObjTmp";
                    try
                    {
                        bulkCopy.WriteToServer(DataReader_IMG);
                    }
                    catch (Exception oEx)
                    {
                        loSql.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBranch/TCNMImgObjTmp : " + oEx.Message, true);
                        return false;
                    }
                }



                // Address-language rows follow the same copy pattern.
                List<cmlTCNMAddressTmp_L> loData_Add_L = C_PRCaListAddressLng(poBch.roItem.raAddrLng);
                DataReader_Add_L = new cDataReaderAdapter<cmlTCNMAddressTmp_L>(loData_Add_L);
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSql))
                {
                    foreach (var prop in DataReader_Add_L.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(prop, prop);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMAddressTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(DataReader_Add_L);
                    }
                    catch (Exception oEx)
                    {
                        loSql.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBranch/TCNMAddressTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }


                //Branch Aot
                List<cmlTCNMBchAotConfigTmp> lodataAotTmp = C_PRCaListBchAotConfig(poBch.roItem.raTCNMBchAotConfig);
                // A null or empty agency code is replaced with an empty string. The staged row,
                // and through the merge the live row, then carries an empty string rather than
                // NULL.
                foreach (cmlTCNMBchAotConfigTmp item in lodataAotTmp)
                {
                    if (string.IsNullOrEmpty(item.FTAgnCode))
                    {
                        item.FTAgnCode = "";
                    }
                }
                // AOT config rows are copied last, in the same transaction.
                DataReaderAotTmp = new cDataReaderAdapter<cmlTCNMBchAotConfigTmp>(lodataAotTmp);
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSql))
                {
                    foreach (var prop in DataReaderAotTmp.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(prop, prop);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMBchAotConfigTmp";
                    try
                    {
                        bulkCopy.WriteToServer(DataReaderAotTmp);
                    }
                    catch (Exception oEx)
                    {
                        loSql.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbBranch/TCNMBchAotConfigTmp : " + oEx.Message, true);
                        return false;
                    }
                }






                // After the commit the staging tables hold the full download, while the live
                // tables are still unchanged.
                loSql.Commit();


                loBuilder = new StringBuilder();

                // The newest `FDLastUpdOn` among the downloaded branches is stored in
                // `cVB.dVB_MaxDateDwn`. The query runs after the commit, so it sees the staged
                // rows.
                loBuilder.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMBranchTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loBuilder.ToString());

                // The builder is cleared so the merge script does not include the max-date query.
                loBuilder.Clear();
                // The whole merge runs in one server-side transaction. The CATCH block rolls it
                // back and `THROW` re-raises the error to the caller, so a partial merge is not
                // left behind.
                loBuilder.AppendLine("BEGIN TRY");
                loBuilder.AppendLine("BEGIN TRANSACTION");
                // Replace-by-key: every live branch whose `FTBchCode` appears in staging is
                // deleted, then all staged branches are inserted. A staged branch with a new code
                // is simply added. Live branches absent from the download are left alone.
                loBuilder.AppendLine("DELETE BCH ");
                loBuilder.AppendLine("FROM TCNMBranch BCH WITH(ROWLOCK)");
                loBuilder.AppendLine("INNER JOIN TCNMBranchTmp BCHT WITH(NOLOCK) ON BCH.FTBchCode = BCHT.FTBchCode");
                loBuilder.AppendLine();
                loBuilder.AppendLine("INSERT INTO TCNMBranch");
                // `SELECT *` depends on staging and live tables having the same column order. That
                // holds because the staging table is created from the live table with `SELECT TOP
                // 0 * INTO`.
                loBuilder.AppendLine("SELECT * FROM TCNMBranchTmp WITH(NOLOCK) ");
                loBuilder.AppendLine("");
                loBuilder.AppendLine();
                // Branch names are keyed by branch code plus language, so only the languages
                // present in the download are replaced.
                loBuilder.AppendLine("DELETE BCHL ");
                loBuilder.AppendLine("FROM TCNMBranch_L BCHL WITH(ROWLOCK)");
                loBuilder.AppendLine("INNER JOIN TCNMBranchTmp_L BCHLT WITH(NOLOCK) ON BCHL.FTBchCode = BCHLT.FTBchCode");
                loBuilder.AppendLine("   AND  BCHL.FNLngID = BCHLT.FNLngID");
                loBuilder.AppendLine();
                loBuilder.AppendLine("INSERT INTO TCNMBranch_L");
                loBuilder.AppendLine("SELECT * FROM TCNMBranchTmp_L WITH(NOLOCK) ");
                loBuilder.AppendLine("");
                loBuilder.AppendLine();
                // Images are matched on reference id and table only, not sequence. If staging has
                // one image for a given reference and table, every live image for that pair is
                // deleted, whatever its `FNImgSeq`, before the staged rows are inserted.
                loBuilder.AppendLine("DELETE IMG ");
                loBuilder.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                loBuilder.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                loBuilder.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable");
                loBuilder.AppendLine();
                // An explicit column list is used here, so the insert does not depend on column
                // order.
                loBuilder.AppendLine("INSERT INTO TCNMImgObj(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                loBuilder.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy FROM TCNMImgObjTmp WITH(NOLOCK) ");
                loBuilder.AppendLine();
                loBuilder.AppendLine();
                // Addresses are matched on group type, reference code, reference number and
                // language together.
                loBuilder.AppendLine("DELETE ADDR ");
                loBuilder.AppendLine("FROM TCNMAddress_L ADDR WITH(ROWLOCK)");
                loBuilder.AppendLine("INNER JOIN TCNMAddressTmp_L ADDRT WITH(NOLOCK) ON ADDR.FTAddGrpType = ADDRT.FTAddGrpType");
                loBuilder.AppendLine("   AND ADDR.FTAddRefCode = ADDRT.FTAddRefCode");
                loBuilder.AppendLine("   AND ADDR.FTAddRefNo = ADDRT.FTAddRefNo");
                loBuilder.AppendLine("   AND ADDR.FNLngID = ADDRT.FNLngID");
                loBuilder.AppendLine();
                loBuilder.AppendLine("INSERT INTO TCNMAddress_L");
                loBuilder.AppendLine("(FNLngID,FTAddGrpType,FTAddRefCode,FTAddRefNo,FTAddName,FTAddTaxNo,FTAddRmk,FTAddCountry,FTAddVersion,");
                loBuilder.AppendLine("FTAddV1No,FTAddV1Soi,FTAddV1Village,FTAddV1Road,FTAddV1SubDist,FTAddV1DstCode,FTAddV1PvnCode,FTAddV1PostCode,FTAddV2Desc1,");
                loBuilder.AppendLine("FTAddV2Desc2,FTAddWebsite,FTAddLongitude,FTAddLatitude,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy,FTAddTel,FTAddFax)");
                loBuilder.AppendLine("SELECT FNLngID,FTAddGrpType,FTAddRefCode,FTAddRefNo,FTAddName,FTAddTaxNo,FTAddRmk,FTAddCountry,FTAddVersion,");
                loBuilder.AppendLine("FTAddV1No,FTAddV1Soi,FTAddV1Village,FTAddV1Road,FTAddV1SubDist,FTAddV1DstCode,FTAddV1PvnCode,FTAddV1PostCode,FTAddV2Desc1,");
                loBuilder.AppendLine("FTAddV2Desc2,FTAddWebsite,FTAddLongitude,FTAddLatitude,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy,FTAddTel,FTAddFax");
                loBuilder.AppendLine("FROM TCNMAddressTmp_L WITH(NOLOCK)");
                loBuilder.AppendLine();
                loBuilder.AppendLine();

                // AOT config rows are replaced per branch code, so all live rows for a downloaded
                // branch are removed before the staged ones are inserted.
                loBuilder.AppendLine("DELETE AOT ");
                loBuilder.AppendLine("FROM TCNMBchAotConfig AOT WITH(ROWLOCK)");
                loBuilder.AppendLine("INNER JOIN TCNMBchAotConfigTmp AOTT WITH(NOLOCK) ON AOT.FTBchCode = AOTT.FTBchCode");
                loBuilder.AppendLine();
                loBuilder.AppendLine("INSERT INTO TCNMBchAotConfig");
                loBuilder.AppendLine("(FTBchCode,FTBchRCShopCode,FTBchRCCompanyCode,FTBchRCRcServerUrl");
                loBuilder.AppendLine(",FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy,FTAgnCode)");
                loBuilder.AppendLine("SELECT FTBchCode,FTBchRCShopCode,FTBchRCCompanyCode,FTBchRCRcServerUrl");
                loBuilder.AppendLine(",FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy,FTAgnCode");
                loBuilder.AppendLine("FROM TCNMBchAotConfigTmp");
                loBuilder.AppendLine();
                loBuilder.AppendLine();

                loBuilder.AppendLine("COMMIT TRANSACTION");
                loBuilder.AppendLine("END TRY");
                loBuilder.AppendLine("BEGIN CATCH");
                // The rollback only runs when a transaction is still open, since the error may
                // have occurred after SQL Server already ended it.
                loBuilder.AppendLine("   IF(@@TRANCOUNT > 0)");
                loBuilder.AppendLine("       ROLLBACK TRAN;");
                loBuilder.AppendLine("   THROW;");
                loBuilder.AppendLine("END CATCH");

                // The method's result is the success flag reported by `C_SETbDataQuery` for the
                // merge script.
                return new cDatabase().C_SETbDataQuery(loBuilder.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk-copy catches: the preparation script, the
                // mapping, column mapping setup, the max-date query or the merge call. These
                // return false after logging.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbBranch : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed whether it was committed, rolled back or left
                // pending. The remaining assignments only clear local references.
                if (loSql != null) loSql.Dispose();
                poBch = null;
                loBuilder = null;
                loSql = null;
                DataReader = null;
                DataReader_L = null;
                DataReader_IMG = null;
                DataReader_Add_L = null;
                DataReaderAotTmp = null;
            }
        }

        /// <summary>
        /// Builds one staging branch row per response item, in the same order, copying each field
        /// one to one.
        /// </summary>
        public List<cmlTCNMBranchTmp> C_PRCaListBranch(List<cmlResInfoBch> paoResBch)
        {
            List<cmlTCNMBranchTmp> loData = new List<cmlTCNMBranchTmp>();
            try
            {
                // `Select` throws if `paoResBch` is null, and that case lands in the catch below.
                loData = paoResBch.Select((oItem) => new cmlTCNMBranchTmp
                {
                    FDBchSaleStart = oItem.rdBchSaleStart,
                    FDBchSaleStop = oItem.rdBchSaleStop,
                    FDBchStart = oItem.rdBchStart,
                    FDBchStop = oItem.rdBchStop,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTBchCode = oItem.rtBchCode,
                    FTBchPriority = oItem.rtBchPriority,
                    FTBchRefID = oItem.rtBchRefID,
                    FTBchRegNo = oItem.rtBchRegNo,
                    FTBchStaActive = oItem.rtBchStaActive,
                    FTBchType = oItem.rtBchType,
                    FTBchUriSrvMQ = oItem.rtBchUriSrvMQ,
                    FTBchUriSrvSG = oItem.rtBchUriSrvSG,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTBchStaHQ = oItem.rtBchStaHQ,
                    FTPplCode = oItem.rtPplCode,
                    FTWahCode = oItem.rtWahCode,
                    FNBchDefLang = oItem.rnBchDefLang,
                    FTAgnCode = oItem.rtAgnCode,
                    FTMerCode = oItem.rtMerCode,
                    FTCtyCode = oItem.rtCtyCode,
                    FTSmgCode = oItem.rtSmgCode
                }).ToList();
            }
            catch (Exception oEx)
            {
                // On any exception the log is written and the initial empty list is returned. The
                // caller then bulk-copies zero rows rather than failing.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListBranch : " + oEx.Message, true);
            }
            finally
            {
                // Setting the parameter to null only clears this method's local copy of the
                // reference; the caller's list is unaffected.
                paoResBch = null;
            }
            return loData;
        }

        /// <summary>
        /// Builds one staging branch-language row per response item, keeping language id, branch
        /// code, name and remark. A null list or a failing item yields an empty list after logging.
        /// </summary>
        public List<cmlTCNMBranchTmp_L> C_PRCaListBranchLng(List<cmlResInfoBchLng> paoResBchLng)
        {
            List<cmlTCNMBranchTmp_L> loData = new List<cmlTCNMBranchTmp_L>();
            try
            {
                // Item order is kept, so the bulk copy writes rows in the order the response
                // listed them.
                loData = paoResBchLng.Select((oItem) => new cmlTCNMBranchTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTBchCode = oItem.rtBchCode,
                    FTBchName = oItem.rtBchName,
                    FTBchRmk = oItem.rtBchRmk,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListBranchLng : " + oEx.Message, true);
            }
            finally
            {
                paoResBchLng = null;
            }
            return loData;
        }

        /// <summary>
        /// Builds staging URL object rows from the response items. A null list or any exception
        /// yields the empty list after logging.
        /// </summary>
        private List<cmlTCNTUrlObjectTmp> C_PRCaListUrlObject(List<cmlResTCNTUrlObject> paoResBchLng)
        {
            List<cmlTCNTUrlObjectTmp> loData = new List<cmlTCNTUrlObjectTmp>();
            try
            {
                // The logo is passed through `cSP().SP_PRCtBase64Image` together with a key made
                // by concatenating reference id, table and key, plus the label "Logo". In C# a
                // null part concatenates as an empty string, so a null key part does not throw.
                loData = paoResBchLng.Select((oItem) => new cmlTCNTUrlObjectTmp
                {
                    FNUrlID = oItem.rnUrlID,
                    FTUrlRefID = oItem.rtUrlRefID,
                    FNUrlSeq = oItem.rnUrlSeq,
                    FNUrlType = oItem.rnUrlType,
                    FTUrlTable = oItem.rtUrlTable,
                    FTUrlKey = oItem.rtUrlKey,
                    FTUrlAddress = oItem.rtUrlAddress,
                    FTUrlPort = oItem.rtUrlPort,
                    FTUrlLogo = new cSP().SP_PRCtBase64Image(oItem.rtUrlLogo, oItem.rtUrlRefID + oItem.rtUrlTable + oItem.rtUrlKey, "Logo"),
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUrlObject : " + oEx.Message, true);
            }
            finally
            {
                paoResBchLng = null;
            }
            return loData;
        }

        /// <summary>
        /// Builds staging URL object login rows, one per response item, copying the address, host,
        /// credential, key, status and remark fields unchanged.
        /// </summary>
        private List<cmlTCNTUrlObjectLoginTmp> C_PRCaListUrlObjectLogin(List<cmlResTCNTUrlObjectLogin> paoResBchLng)
        {
            List<cmlTCNTUrlObjectLoginTmp> loData = new List<cmlTCNTUrlObjectLoginTmp>();

            try
            {
                // A null input list makes `Select` throw, so the catch logs and the initial empty
                // list is returned.
                loData = paoResBchLng.Select((oItem) => new cmlTCNTUrlObjectLoginTmp
                {
                    FTUrlRefID = oItem.rtUrlRefID,
                    FTUrlAddress = oItem.rtUrlAddress,
                    FTUolVhost = oItem.rtUolVhost,
                    FTUolUser = oItem.rtUolUser,
                    FTUolPassword = oItem.rtUolPassword,
                    FTUolKey = oItem.rtUolKey,
                    FTUolStaActive = oItem.rtUolStaActive,
                    FTUolgRmk = oItem.rtUolgRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUrlObjectLogin : " + oEx.Message, true);
            }
            finally
            {
                paoResBchLng = null;
            }
            return loData;
        }
        #endregion







    }
}
