/*
 * Loads a downloaded product response into nine product-related tables in two phases, staging and
 * then merge. One SQL batch first makes sure each staging table (the live table name plus Tmp)
 * exists with as many columns as its live table, and empties it. The response arrays are then
 * turned into lists by the C_PRCaList helpers and bulk-copied into those staging tables inside one
 * client-side transaction on the shared connection cVB.oVB_ConnDB. After that commit, the newest
 * FDLastUpdOn of the staged products is cached in cVB.dVB_MaxDateDwn. A single server-side batch
 * then replaces matching live rows with the staged rows inside its own transaction, and each
 * failure path logs through cLog and returns false.
 */
using TeldeVan.Models.Webservice.Respond.Product;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using TeldeVan.Models.DatabaseTmp;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Returns the result of the final merge batch, or false when a bulk copy fails (after
        /// rolling back the staging transaction) or when any other step throws. The order matters:
        /// staging tables are prepared, filled and committed before the merge, because the merge
        /// reads only the Tmp tables and applies whatever rows they hold.
        /// </summary>
        private Boolean C_DWNbProduct(cmlResItemOfcmlResPdtItemDwn poPdt)
        {
            // One builder is reused for three scripts: the staging-table setup batch, the max-date
            // query and the merge batch.
            StringBuilder oSql;
            // Starts as null so the outer catch can tell whether a transaction was begun before
            // the failure.
            SqlTransaction oTranDB = null;
            // Each adapter wraps the list of model rows for one staging table, so SqlBulkCopy can
            // read it as a data reader, and supplies the column names used for mapping.
            cDataReaderAdapter<cmlTCNMPdtTmp> oAdaptPdt;
            cDataReaderAdapter<cmlTCNMPdtTmp_L> oAdaptPdtL;
            cDataReaderAdapter<cmlTCNMPdtBarTmp> oAdaptBar;
            cDataReaderAdapter<cmlTCNMPdtPackSizeTmp> oAdaptPackSize;
            cDataReaderAdapter<cmlTCNMImgPdtTmp> oAdaptImgPdt;
            cDataReaderAdapter<cmlTCNMPdtSpcBchTmp> oAdaptPdtSpcBch;
            cDataReaderAdapter<cmlTCNTPdtSetTmp> oAdaptPdtSet;
            cDataReaderAdapter<cmlTFHMPdtFhnTmp> oAdaptPdtFhn;
            cDataReaderAdapter<cmlTFHMPdtColorSizeTmp> oAdaptPdtColorSize;

            try
            {
                //Create Temp Table
                oSql = new StringBuilder();
                // Every staging table gets the same three steps: create it as an empty copy of the
                // live table when missing, rebuild it when its column count differs from the live
                // table's, then truncate it so it holds only this download's rows.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtTmp'))");
                oSql.AppendLine("   BEGIN");
                // SELECT TOP 0 * INTO copies the live table's columns and types without any rows;
                // the nolock hint avoids waiting on locks held on the live table.
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNMPdtTmp FROM TCNMPdt with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only the column counts are compared. For example, if TCNMPdt has 41 columns and
                // TCNMPdtTmp has 40, the staging table is dropped and recreated; a change that
                // keeps the count leaves it as it is.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdt' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNMPdtTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMPdtTmp FROM TCNMPdt with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncation runs whether the table was just created, rebuilt or reused, so rows
                // left over from an earlier download never reach the merge.
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtTmp");

                oSql.AppendLine("");
                // Same steps for the language rows staged in TCNMPdtTmp_L.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNMPdtTmp_L FROM TCNMPdt_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdt_L' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNMPdtTmp_L");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMPdtTmp_L FROM TCNMPdt_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtTmp_L");

                oSql.AppendLine("");
                // Same steps for the barcode staging table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtBarTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNMPdtBarTmp FROM TCNMPdtBar with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtBarTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtBar' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNMPdtBarTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMPdtBarTmp FROM TCNMPdtBar with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtBarTmp");

                oSql.AppendLine("");
                // Same steps for the pack-size staging table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtPackSizeTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNMPdtPackSizeTmp FROM TCNMPdtPackSize with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPackSizeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPackSize' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNMPdtPackSizeTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMPdtPackSizeTmp FROM TCNMPdtPackSize with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtPackSizeTmp");

                oSql.AppendLine("");
                // Same steps for the image staging table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgPdtTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNMImgPdtTmp FROM TCNMImgPdt with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPdtTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPdt' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNMImgPdtTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMImgPdtTmp FROM TCNMImgPdt with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMImgPdtTmp");

                oSql.AppendLine("");
                // Same steps for the TCNMPdtSpcBch staging table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtSpcBchTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNMPdtSpcBchTmp FROM TCNMPdtSpcBch with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtSpcBchTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtSpcBch' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNMPdtSpcBchTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNMPdtSpcBchTmp FROM TCNMPdtSpcBch with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtSpcBchTmp");

                oSql.AppendLine("");
                // Same steps for the product-set staging table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTPdtSetTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TCNTPdtSetTmp FROM TCNTPdtSet with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtSetTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTPdtSet' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TCNTPdtSetTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TCNTPdtSetTmp FROM TCNTPdtSet with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNTPdtSetTmp");

                oSql.AppendLine("");
                // Same steps for the TFHMPdtFhn staging table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtFhnTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TFHMPdtFhnTmp FROM TFHMPdtFhn with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFhnTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFhn' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TFHMPdtFhnTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TFHMPdtFhnTmp FROM TFHMPdtFhn with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtFhnTmp");

                oSql.AppendLine("");
                // Same steps for the colour/size staging table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtColorSizeTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("	    SELECT TOP 0 * INTO TFHMPdtColorSizeTmp FROM TFHMPdtColorSize with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtColorSizeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtColorSize' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   	    DROP TABLE TFHMPdtColorSizeTmp");
                oSql.AppendLine("   	    SELECT TOP 0 * INTO TFHMPdtColorSizeTmp FROM TFHMPdtColorSize with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtColorSizeTmp");

                // The whole setup script runs as one batch before the transaction begins. A later
                // rollback therefore does not undo creation or truncation, and each staging table
                // is left existing and empty.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                //tCNMPdt
                List<cmlTCNMPdtTmp> aoPdt = C_PRCaListProduct(poPdt.roItem.raPdt);
                # region Begin commit
                // SqlConnection.BeginTransaction requires the shared connection to be open
                // already. Every bulk copy below is tied to this transaction, so the nine loads
                // succeed or are undone together.
                oTranDB = cVB.oVB_ConnDB.BeginTransaction();

                // The adapter is built from the product list converted from raPdt just above.
                oAdaptPdt = new cDataReaderAdapter<cmlTCNMPdtTmp>(aoPdt);

                // The bulk copy gets both the connection and the transaction so its rows join
                // oTranDB; the using block disposes it after the write or after the catch returns.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    // Columns are mapped by name, so each model property name must match a staging
                    // column name. With explicit mappings, staging columns that have no matching
                    // property are left at their default or NULL.
                    foreach (string nColumnName in oAdaptPdt.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    // Rows are sent in batches of 100. For example, 250 products go as 100, 100
                    // and 50, and all of them stay uncommitted until oTranDB commits.
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMPdtTmp";

                    try
                    {
                        // WriteToServer reads every row from the adapter and inserts it into
                        // dbo.TCNMPdtTmp under the transaction.
                        oBulk.WriteToServer(oAdaptPdt);
                    }
                    catch (Exception oEx)
                    {
                        // The rollback removes the rows from this copy and from any earlier copies
                        // in the same transaction. Returning here skips the merge, so the live
                        // tables are not touched.
                        oTranDB.Rollback();
                        // The message names the staging table that failed, which separates the
                        // nine otherwise identical error paths in the log.
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TCNMPdtTmp : " + oEx.Message, true);
                        return false;
                    }
                }


                //TCNMPdtL
                oAdaptPdtL = new cDataReaderAdapter<cmlTCNMPdtTmp_L>(C_PRCaListProductLng(poPdt.roItem.raPdtLng));

                // Language rows come from raPdtLng and go through the same bulk-copy steps into
                // dbo.TCNMPdtTmp_L within the same transaction.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    foreach (string nColumnName in oAdaptPdtL.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMPdtTmp_L";

                    try
                    {
                        oBulk.WriteToServer(oAdaptPdtL);
                    }
                    catch (Exception oEx)
                    {
                        oTranDB.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TCNMPdtTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }



                //tCNMPdtBar
                oAdaptBar = new cDataReaderAdapter<cmlTCNMPdtBarTmp>(C_PRCaListProductBar(poPdt.roItem.raPdtBar));

                // Barcode rows come from raPdtBar and are copied the same way into
                // dbo.TCNMPdtBarTmp.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    foreach (string nColumnName in oAdaptBar.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMPdtBarTmp";

                    try
                    {
                        oBulk.WriteToServer(oAdaptBar);
                    }
                    catch (Exception oEx)
                    {
                        oTranDB.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TCNMPdtBarTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //tCNPdtPackSize
                oAdaptPackSize = new cDataReaderAdapter<cmlTCNMPdtPackSizeTmp>(C_PRCaListProductPackSize(poPdt.roItem.raPdtPackSize));

                // Pack-size rows come from raPdtPackSize and are copied into
                // dbo.TCNMPdtPackSizeTmp.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    foreach (string nColumnName in oAdaptPackSize.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMPdtPackSizeTmp";

                    try
                    {
                        oBulk.WriteToServer(oAdaptPackSize);
                    }
                    catch (Exception oEx)
                    {
                        oTranDB.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TCNMPdtPackSizeTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //tCNImgPdt
                oAdaptImgPdt = new cDataReaderAdapter<cmlTCNMImgPdtTmp>(C_PRCaListImagePdt(poPdt.roItem.raImgPdt));

                // Image rows come from raImgPdt and are copied into dbo.TCNMImgPdtTmp.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    foreach (string nColumnName in oAdaptImgPdt.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMImgPdtTmp";

                    try
                    {
                        oBulk.WriteToServer(oAdaptImgPdt);
                    }
                    catch (Exception oEx)
                    {
                        oTranDB.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TCNMImgPdtTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //TCNMPdtSpcBch
                oAdaptPdtSpcBch = new cDataReaderAdapter<cmlTCNMPdtSpcBchTmp>(C_PRCaListPdtSpcBch(poPdt.roItem.raTCNMPdtSpcBch));

                // Rows from raTCNMPdtSpcBch are copied into dbo.TCNMPdtSpcBchTmp.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    foreach (string nColumnName in oAdaptPdtSpcBch.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMPdtSpcBchTmp";

                    try
                    {
                        oBulk.WriteToServer(oAdaptPdtSpcBch);
                    }
                    catch (Exception oEx)
                    {
                        oTranDB.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TCNMPdtSpcBchTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //TCNTPdtSet
                oAdaptPdtSet = new cDataReaderAdapter<cmlTCNTPdtSetTmp>(C_PRCaListPdtSet(poPdt.roItem.raPdtSet));

                // Product-set rows come from raPdtSet and are copied into dbo.TCNTPdtSetTmp.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    foreach (string nColumnName in oAdaptPdtSet.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNTPdtSetTmp";

                    try
                    {
                        oBulk.WriteToServer(oAdaptPdtSet);
                    }
                    catch (Exception oEx)
                    {
                        oTranDB.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TCNTPdtSetTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //TFHMPdtFhn
                oAdaptPdtFhn = new cDataReaderAdapter<cmlTFHMPdtFhnTmp>(C_PRCaListPdtFhn(poPdt.roItem.raPdtFhn));

                // Rows from raPdtFhn are copied into dbo.TFHMPdtFhnTmp.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    foreach (string nColumnName in oAdaptPdtFhn.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TFHMPdtFhnTmp";

                    try
                    {
                        oBulk.WriteToServer(oAdaptPdtFhn);
                    }
                    catch (Exception oEx)
                    {
                        oTranDB.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TFHMPdtFhnTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //TFHMPdtColorSize
                oAdaptPdtColorSize = new cDataReaderAdapter<cmlTFHMPdtColorSizeTmp>(C_PRCaListPdtColorSize(poPdt.roItem.raPdtColorSize));

                // Colour/size rows come from raPdtColorSize and are the last of the nine copies in
                // this transaction.
                using (var oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDB))
                {
                    foreach (string nColumnName in oAdaptPdtColorSize.ColumnNames)
                        oBulk.ColumnMappings.Add(nColumnName, nColumnName);
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TFHMPdtColorSizeTmp";

                    try
                    {
                        oBulk.WriteToServer(oAdaptPdtColorSize);
                    }
                    catch (Exception oEx)
                    {
                        oTranDB.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct/TFHMPdtColorSizeTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // This line is reached only when all nine copies have succeeded. After it, the
                // staging tables hold the complete download and the merge can read them.
                oTranDB.Commit();
                #endregion End commit

                //Cache setting value
                oSql = new StringBuilder();
                // Reads the newest product update time among the staged rows only. If no products
                // were staged, MAX returns SQL NULL.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtTmp WITH(NOLOCK) ");
                // The value is cached in the shared cVB field before the merge runs, so it is set
                // even if the merge then fails.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                // The builder is cleared so the merge script does not start with the max-date
                // query.
                oSql.Clear();
                // The merge runs as one server-side transaction, so the live tables are updated
                // all together or not at all.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Delete-then-insert replaces rows by FTPdtCode. For example, if P001 exists live
                // and is staged, the live row is deleted and the staged row inserted; live
                // products not in the download stay unchanged.
                oSql.AppendLine("DELETE PDT ");
                oSql.AppendLine("FROM TCNMPdt PDT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtTmp PDTT WITH(NOLOCK) ON PDT.FTPdtCode = PDTT.FTPdtCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdt");
                // SELECT * relies on TCNMPdtTmp having the same column order as TCNMPdt, which
                // holds when the staging table was built from it with SELECT INTO.
                oSql.AppendLine("SELECT * FROM TCNMPdtTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Language rows are matched on product code and FNLngID. A staged P001 row for
                // language 1 replaces only that row and leaves P001's other languages alone.
                oSql.AppendLine("DELETE PDTL ");
                oSql.AppendLine("FROM TCNMPdt_L PDTL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtTmp_L PDTLT WITH(NOLOCK) ON PDTL.FTPdtCode = PDTLT.FTPdtCode");
                oSql.AppendLine("   AND PDTL.FNLngID = PDTLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdt_L");
                oSql.AppendLine("SELECT * FROM TCNMPdtTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Barcodes are matched on product code, FTBarCode and FNBarRefSeq together.
                oSql.AppendLine("DELETE BAR ");
                oSql.AppendLine("FROM TCNMPdtBar BAR WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtBarTmp BART WITH(NOLOCK) ON BAR.FTPdtCode = BART.FTPdtCode");
                oSql.AppendLine("   AND BAR.FTBarCode = BART.FTBarCode AND BAR.FNBarRefSeq = BART.FNBarRefSeq ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtBar");
                oSql.AppendLine("SELECT * FROM TCNMPdtBarTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Pack sizes are matched on product code and FTPunCode.
                oSql.AppendLine("DELETE PPS ");
                oSql.AppendLine("FROM TCNMPdtPackSize PPS WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtPackSizeTmp PPST WITH(NOLOCK) ON PPS.FTPdtCode = PPST.FTPdtCode");
                oSql.AppendLine("   AND PPS.FTPunCode = PPST.FTPunCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtPackSize");
                oSql.AppendLine("SELECT * FROM TCNMPdtPackSizeTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                // Only live image rows whose FTImgTable is 'TCNMPdt' can be deleted. Images of
                // other tables that share an FTImgRefID and FTImgKey are kept.
                oSql.AppendLine("DELETE IPT ");
                oSql.AppendLine("FROM TCNMImgPdt IPT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMImgPdtTmp IPTT WITH(NOLOCK) ON IPT.FTImgRefID = IPTT.FTImgRefID");
                oSql.AppendLine("   AND IPT.FTImgKey = IPTT.FTImgKey AND IPT.FTImgTable = 'TCNMPdt'");
                oSql.AppendLine();
                // Images, and the tables below, are inserted with explicit column lists, so a
                // column present only in the live table is not filled from staging.
                oSql.AppendLine("INSERT INTO TCNMImgPdt(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy FROM TCNMImgPdtTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                // TCNMPdtSpcBch is matched on product code alone. If P001 has three live rows and
                // one staged row, P001 ends up with just that one row.
                oSql.AppendLine("DELETE PSB ");
                oSql.AppendLine("FROM TCNMPdtSpcBch PSB WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtSpcBchTmp PSBT WITH(NOLOCK) ON PSB.FTPdtCode = PSBT.FTPdtCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtSpcBch(FTPdtCode,FTBchCode,FTMerCode,FTAgnCode,FTMgpCode,FCPdtMin,FTShpCode,FTPdtRmk,FTPahDocNo)");
                oSql.AppendLine("SELECT FTPdtCode,FTBchCode,FTMerCode,FTAgnCode,FTMgpCode,FCPdtMin,FTShpCode,FTPdtRmk,FTPahDocNo FROM TCNMPdtSpcBchTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                // Product sets are matched on FTPdtCode and FTPdtCodeSet.
                oSql.AppendLine("DELETE DTSet ");
                oSql.AppendLine("FROM TCNTPdtSet DTSet WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNTPdtSetTmp DTSetT WITH(NOLOCK) ON DTSet.FTPdtCode = DTSetT.FTPdtCode");
                oSql.AppendLine("AND DTSet.FTPdtCodeSet = DTSetT.FTPdtCodeSet");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNTPdtSet(FTPdtCode, FTPdtCodeSet, FCPstQty, FDLastUpdOn,FTLastUpdBy, FDCreateOn, FTCreateBy, FTPunCode, FCXsdFactor )");
                oSql.AppendLine("SELECT FTPdtCode, FTPdtCodeSet, FCPstQty, FDLastUpdOn,FTLastUpdBy, FDCreateOn, FTCreateBy, FTPunCode, FCXsdFactor FROM TCNTPdtSetTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                // TFHMPdtFhn is matched on product code alone, so all live rows for a staged
                // product are replaced.
                oSql.AppendLine("DELETE FHN ");
                oSql.AppendLine("FROM TFHMPdtFhn FHN WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtFhnTmp FHNT WITH(NOLOCK) ON FHN.FTPdtCode = FHNT.FTPdtCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtFhn(FTPdtCode, FTDepCode, FTClsCode, FTSclCode, FTPgpCode, FTCmlCode, FTFhnModNo, FTFhnGender ");
                oSql.AppendLine("   , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                oSql.AppendLine("SELECT FTPdtCode, FTDepCode, FTClsCode, FTSclCode, FTPgpCode, FTCmlCode, FTFhnModNo, FTFhnGender ");
                oSql.AppendLine("   , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtFhnTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                // Colour/size rows are matched on product code and FTFhnRefCode.
                oSql.AppendLine("DELETE PCS ");
                oSql.AppendLine("FROM TFHMPdtColorSize PCS WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtColorSizeTmp PCST WITH(NOLOCK) ON PCS.FTPdtCode = PCST.FTPdtCode");
                oSql.AppendLine("   AND PCS.FTFhnRefCode = PCST.FTFhnRefCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtColorSize(FTPdtCode, FTFhnRefCode, FNFhnSeq, FTSeaCode, FTFabCode, FTClrCode, FTPszCode ");
                oSql.AppendLine("   , FCFhnCostStd, FDFhnStart, FTFhnStaActive, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                oSql.AppendLine("SELECT FTPdtCode, FTFhnRefCode, FNFhnSeq, FTSeaCode, FTFabCode, FTClrCode, FTPszCode ");
                oSql.AppendLine("   , FCFhnCostStd, FDFhnStart, FTFhnStaActive, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtColorSizeTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // ROLLBACK runs only when a transaction is still open, and THROW re-raises the
                // original error so the caller sees the failure.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The merge result becomes the method's result. The staging tables keep their rows
                // afterwards until the next call truncates them.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

            }
            catch (Exception oEx)
            {
                // A transaction exists only if the failure came after BeginTransaction; the
                // per-table catches return before this point, so this branch handles errors from
                // the other steps.
                if (oTranDB != null)
                    oTranDB.Dispose();
                // This is the catch-all log entry, marked with the method name only.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbProduct : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // These assignments clear only the method's own references; poPdt is passed by
                // value, so the caller's object is unaffected.
                poPdt = null;
                oSql = null;
                oTranDB = null;
                oAdaptPdt = null;
                oAdaptPdtL = null;
                oAdaptBar = null;
                oAdaptPackSize = null;
            }
        }
    }

}
