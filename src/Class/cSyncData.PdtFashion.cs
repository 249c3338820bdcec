/*
 * Moves one fashion product download from the web service response into SQL Server by way of
 * staging tables. A setup batch first makes sure each staging table exists, has as many columns as
 * its live table and is empty. The response lists are then streamed into those tables through
 * SqlBulkCopy on the shared cVB connection, all under one client transaction that is committed
 * only after every copy succeeds. The newest staged product update date is then stored in cVB.
 * Finally, one T-SQL batch replaces the matching live rows from staging inside its own server
 * transaction.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using TeldeVan.Models.Webservice.Respond.ProductFashion;
using TeldeVan.Models.DatabaseTmp;
using System.IO.Compression;
using System.Net.Http;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Downloads fashion product master data in two phases. First the response lists are
        /// bulk-copied into staging tables (the ones ending in Tmp) inside one client transaction.
        /// Then one server-side script replaces the matching live rows from those staging tables.
        /// Returns true only when both phases finish. Every failure is logged and returns false, so
        /// no exception leaves this method.
        /// </summary>
        private bool C_DWNbPdtFashion(cmlResItemOfcmlResPdtFhnDwn poPdtFhn)
        {
            // One builder carries three scripts in turn: the staging setup, the date query and the
            // merge. Each is sent to the server whole, as one batch, so its statements run in the
            // order they were appended.
            StringBuilder oSql;
            // Starts as null because the finally block reads it, and C# needs a definite value
            // there. It is still null when the setup batch throws, so finally then has no
            // transaction to dispose.
            SqlTransaction oDbTrans = null;
            // Declared before the try, unlike the other readers, because the finally block assigns
            // it and a finally block can only reach variables declared outside the try.
            cDataReaderAdapter<cmlTFHMPdtFhnTmp> oPdtFhnReader;
            try
            {
                oSql = new StringBuilder();

                oSql.Clear();
                // Each staging table gets the same three steps. It is created empty from its live
                // table when missing. It is recreated when its column count differs from the live
                // table. It is then truncated, so it holds only this download's rows. SELECT TOP 0
                // INTO copies the live table's columns and types but no rows.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtFhnTmp'))");
                // object_id returns NULL for a table that does not exist. The sys.tables lookup
                // then matches no row and NOT EXISTS is true, so the first run against a new
                // database takes this branch.
                oSql.AppendLine("   BEGIN");
                // SELECT INTO copies column names, types and nullability, but no indexes, keys or
                // constraints. The staging table therefore accepts repeated codes, and only rows
                // that are identical in every inserted column are later dropped by DISTINCT.
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtFhnTmp FROM TFHMPdtFhn with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only the number of columns is compared here, not their names or types. A live
                // table whose columns changed but kept the same count keeps its old staging table.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFhnTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFhn' ),0) ");
                // Example: if a column is added to TFHMPdtFhn, it then has one column more than
                // TFHMPdtFhnTmp. The counts differ, so the staging table is dropped and rebuilt
                // with the new shape. When both counts are equal, the existing staging table is
                // kept as it is.
                oSql.AppendLine("       BEGIN");
                // Dropping also discards any rows the staging table still held. Nothing is lost,
                // because the table would be truncated a few lines later anyway.
                oSql.AppendLine("           DROP TABLE TFHMPdtFhnTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtFhnTmp FROM TFHMPdtFhn with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncating on every run means the merge below only ever sees rows from the
                // current response. Rows left over from an earlier failed run are never merged.
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtFhnTmp");
                oSql.AppendLine("");
                // The colour/size staging table gets the same create, rebuild and truncate steps.
                // A block copied for another table needs every table name changed, including the
                // quoted names inside object_id and the TABLE_NAME filters.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtColorSizeTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtColorSizeTmp FROM TFHMPdtColorSize with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtColorSizeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtColorSize' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtColorSizeTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtColorSizeTmp FROM TFHMPdtColorSize with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtColorSizeTmp");
                oSql.AppendLine("");
                // Class rows are staged here. Their language rows get a staging table of their own
                // in the next block, so the two can differ in shape.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF2ClassTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF2ClassTmp FROM TFHMPdtF2Class with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF2ClassTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF2Class' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF2ClassTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF2ClassTmp FROM TFHMPdtF2Class with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF2ClassTmp");
                oSql.AppendLine("");
                // The _L tables are staged the same way. Each staging table is built from its own
                // live _L table, so the language columns match that table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF2ClassTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF2ClassTmp_L FROM TFHMPdtF2Class_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF2ClassTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF2Class_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF2ClassTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF2ClassTmp_L FROM TFHMPdtF2Class_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF2ClassTmp_L");
                // No blank line separates this block from the previous TRUNCATE, and T-SQL needs
                // none. AppendLine already ends each statement with a line break, and the batch
                // runs the statements in order.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF3SubClassTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF3SubClassTmp FROM TFHMPdtF3SubClass with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF3SubClassTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF3SubClass' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF3SubClassTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF3SubClassTmp FROM TFHMPdtF3SubClass with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF3SubClassTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF3SubClassTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF3SubClassTmp_L FROM TFHMPdtF3SubClass_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF3SubClassTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF3SubClass_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF3SubClassTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF3SubClassTmp_L FROM TFHMPdtF3SubClass_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF3SubClassTmp_L");
                // The blocks run in the order they were appended, but their order does not matter.
                // Each block touches only its own pair of tables.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF1DepartTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF1DepartTmp FROM TFHMPdtF1Depart with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF1DepartTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF1Depart' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF1DepartTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF1DepartTmp FROM TFHMPdtF1Depart with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF1DepartTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF1DepartTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF1DepartTmp_L FROM TFHMPdtF1Depart_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF1DepartTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF1Depart_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF1DepartTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF1DepartTmp_L FROM TFHMPdtF1Depart_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF1DepartTmp_L");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtFabricTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtFabricTmp FROM TFHMPdtFabric with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFabricTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtFabric' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtFabricTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtFabricTmp FROM TFHMPdtFabric with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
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
                // Season staging copies every season column, including FTSeaChain. The merge uses
                // that column together with FTSeaCode to find the live rows to replace.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtSeasonTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtSeasonTmp FROM TFHMPdtSeason with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtSeasonTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtSeason' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtSeasonTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtSeasonTmp FROM TFHMPdtSeason with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtSeasonTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtSeasonTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtSeasonTmp_L FROM TFHMPdtSeason_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtSeasonTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtSeason_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtSeasonTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtSeasonTmp_L FROM TFHMPdtSeason_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtSeasonTmp_L");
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
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF5ComLinesTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF5ComLinesTmp FROM TFHMPdtF5ComLines with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF5ComLinesTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF5ComLines' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF5ComLinesTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF5ComLinesTmp FROM TFHMPdtF5ComLines with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF5ComLinesTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF5ComLinesTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF5ComLinesTmp_L FROM TFHMPdtF5ComLines_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF5ComLinesTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF5ComLines_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TFHMPdtF5ComLinesTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF5ComLinesTmp_L FROM TFHMPdtF5ComLines_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TFHMPdtF5ComLinesTmp_L");
                oSql.AppendLine("");
                // The image staging table follows the same create, check and truncate rule as the
                // fashion tables. It is filled and merged in the same pass.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgPdtTmp'))");
                oSql.AppendLine("   BEGIN");
                // The tab characters inside these strings are only whitespace in the SQL text and
                // change nothing.
                oSql.AppendLine("\t    SELECT TOP 0 * INTO TCNMImgPdtTmp FROM TCNMImgPdt with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPdtTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPdt' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   \t    DROP TABLE TCNMImgPdtTmp");
                oSql.AppendLine("   \t    SELECT TOP 0 * INTO TCNMImgPdtTmp FROM TCNMImgPdt with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // This TRUNCATE ends the setup batch. If the setup call throws, no client
                // transaction has started yet, so the outer catch logs the error and oDbTrans is
                // still null in finally.
                oSql.AppendLine("TRUNCATE TABLE TCNMImgPdtTmp");

                // The whole staging setup runs as one batch before the client transaction begins.
                // Every staging table therefore exists with the live table's shape before any bulk
                // copy targets it.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);


                // One transaction covers all fourteen bulk copies. A failure in any of them rolls
                // back every staging row loaded so far in this run, so the merge never starts from
                // a partly filled set.
                oDbTrans = cVB.oVB_ConnDB.BeginTransaction();

                // The reader exposes the converted list as a data reader. The bulk copy pulls rows
                // from it one at a time, so the list is not sent as a single block.
                oPdtFhnReader = new cDataReaderAdapter<cmlTFHMPdtFhnTmp>(C_PRCaListPdtFhn(poPdtFhn.roItem.raPdt));
                // Every SqlBulkCopy is given the shared connection and the open transaction. While
                // a transaction is open on a SqlConnection, work sent on that connection has to be
                // enlisted in it. The connection also had to be open already when BeginTransaction
                // ran.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    // Columns are mapped by name, with the same name on both sides. Every column
                    // name the reader reports must exist in the staging table, or WriteToServer
                    // throws. Staging columns the reader does not report are left to their
                    // defaults or null.
                    foreach (string col in oPdtFhnReader.ColumnNames)
                    {
                        // Mapping names are matched case-sensitively, so a reader column called
                        // ftpdtcode would not match FTPdtCode. Once any mapping is added, only
                        // mapped columns are copied. Without mappings, SqlBulkCopy would pair
                        // columns by position instead.
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    // Rows are sent in batches of 100. For example, 250 rows go as 100, 100 and
                    // 50. Because an outside transaction is passed in, the batches do not commit
                    // on their own. They stay pending until the Commit below.
                    bulkCopy.BatchSize = 100;
                    // The table is qualified with dbo, while the setup script above uses
                    // unqualified names. Both refer to the same table only while the login's
                    // default schema is dbo.
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtFhnTmp";
                    // Only WriteToServer is wrapped, so the catch below sees copy errors for this
                    // table alone and can name it in the log.
                    try
                    {
                        // An empty list writes no rows. The staging table then stays empty after
                        // the truncate, and the merge changes nothing for that table.
                        bulkCopy.WriteToServer(oPdtFhnReader);
                    }
                    catch (Exception oEx)
                    {
                        // The transaction is rolled back here, before returning false, so the
                        // staged rows from earlier copies are discarded. The message names the
                        // staging table, so the log shows which list failed.
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtFhnTmp : " + oEx.Message, true);
                        // Returning from inside the using disposes this SqlBulkCopy first. The
                        // outer finally then disposes the rolled-back transaction.
                        return false;
                    }
                }


                // Colour/size variants are staged the same way. The same transaction is passed in,
                // so a failure here also discards the products already staged.
                cDataReaderAdapter<cmlTFHMPdtColorSizeTmp> oPdtColorSizeReader;
                // raPdtColorSize feeds this table through C_PRCaListPdtColorSize. The reader is
                // created only after the product copy has succeeded, so nothing is converted for
                // tables the run never reaches.
                oPdtColorSizeReader = new cDataReaderAdapter<cmlTFHMPdtColorSizeTmp>(C_PRCaListPdtColorSize(poPdtFhn.roItem.raPdtColorSize));
                // A new SqlBulkCopy is built for each table. Mappings and settings from the
                // previous copy are not carried over, so each block sets its own.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    // The colour/size reader reports its own column list, which need not overlap
                    // the product reader's at all.
                    foreach (string col in oPdtColorSizeReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    // BulkCopyTimeout is left at its default of 30 seconds, while the setup batch
                    // is given cVB.nVB_CmdTimeout. A single WriteToServer call that runs longer
                    // times out and ends in the catch below.
                    bulkCopy.BatchSize = 100;
                    // The merge matches these rows on FTPdtCode plus FTFhnRefCode. A staged row
                    // with NULL in either column matches no live row, because NULL never equals
                    // NULL in a join, yet that row is still inserted.
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtColorSizeTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtColorSizeReader);
                    }
                    catch (Exception oEx)
                    {
                        // If Rollback itself throws, for instance when the transaction is no
                        // longer usable after the failed copy, that new exception goes to the
                        // outer catch. It is then logged there in place of this message.
                        oDbTrans.Rollback();
                        // The text before the colon names the method and the staging table, so
                        // each failing copy leaves a distinct log entry.
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtColorSizeTmp : " + oEx.Message, true);
                        return false;
                    }
                }


                // Class rows and class language rows are staged and merged independently. A class
                // that arrives with no language rows in this download is still replaced.
                cDataReaderAdapter<cmlTFHMPdtF2ClassTmp> oPdtF2ClassReader;
                // raPdtClass feeds this table through C_PRCaListPdtF2Class.
                oPdtF2ClassReader = new cDataReaderAdapter<cmlTFHMPdtF2ClassTmp>(C_PRCaListPdtF2Class(poPdtFhn.roItem.raPdtClass));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtF2ClassReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    // The merge replaces live classes by FTClsCode alone. FTAgnCode and the audit
                    // columns come across as staged.
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF2ClassTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtF2ClassReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF2ClassTmp : " + oEx.Message, true);
                        return false;
                    }
                }


                // The language rows for classes are staged separately from the class rows. The
                // merge joins them on class code plus language id.
                cDataReaderAdapter<cmlTFHMPdtF2ClassTmp_L> oPdtF2ClassLngReader;
                // raPdtClassLng feeds the class language staging table through
                // C_PRCaListPdtF2ClassLng.
                oPdtF2ClassLngReader = new cDataReaderAdapter<cmlTFHMPdtF2ClassTmp_L>(C_PRCaListPdtF2ClassLng(poPdtFhn.roItem.raPdtClassLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtF2ClassLngReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    // The merge joins this table to TFHMPdtF2Class_L on FTClsCode and FNLngID
                    // together.
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF2ClassTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtF2ClassLngReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF2ClassTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }


                cDataReaderAdapter<cmlTFHMPdtF3SubClassTmp> oPdtF3SubClassReader;
                // raPdtSubClass feeds the sub-class staging table. Live sub-classes are later
                // replaced by FTSclCode.
                oPdtF3SubClassReader = new cDataReaderAdapter<cmlTFHMPdtF3SubClassTmp>(C_PRCaListPdtF3SubClass(poPdtFhn.roItem.raPdtSubClass));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtF3SubClassReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF3SubClassTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtF3SubClassReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF3SubClassTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                cDataReaderAdapter<cmlTFHMPdtF3SubClassTmp_L> oPdtF3SubClassLngReader;
                // Sub-class language rows are later matched on FTSclCode plus FNLngID.
                oPdtF3SubClassLngReader = new cDataReaderAdapter<cmlTFHMPdtF3SubClassTmp_L>(C_PRCaListPdtF3SubClassLng(poPdtFhn.roItem.raPdtSubClassLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtF3SubClassLngReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF3SubClassTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtF3SubClassLngReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        // A failure here also discards every staged class and product row, since
                        // none of them has been committed yet.
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF3SubClassTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }


                cDataReaderAdapter<cmlTFHMPdtF1DepartTmp> oPdtF1DepartReader;
                // raPdtDepart feeds the department staging table. Live departments are later
                // replaced by FTDepCode.
                oPdtF1DepartReader = new cDataReaderAdapter<cmlTFHMPdtF1DepartTmp>(C_PRCaListPdtF1Depart(poPdtFhn.roItem.raPdtDepart));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtF1DepartReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF1DepartTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtF1DepartReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF1DepartTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                cDataReaderAdapter<cmlTFHMPdtF1DepartTmp_L> oPdtF1DepartLngReader;
                // Department language rows are later matched on FTDepCode plus FNLngID.
                oPdtF1DepartLngReader = new cDataReaderAdapter<cmlTFHMPdtF1DepartTmp_L>(C_PRCaListPdtF1DepartLng(poPdtFhn.roItem.raPdtDepartLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtF1DepartLngReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF1DepartTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtF1DepartLngReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF1DepartTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }


                cDataReaderAdapter<cmlTFHMPdtFabricTmp> oPdtFabricReader;
                // raPdtFabric feeds the fabric staging table. Live fabrics are later replaced by
                // FTFabCode.
                oPdtFabricReader = new cDataReaderAdapter<cmlTFHMPdtFabricTmp>(C_PRCaListPdtFabric(poPdtFhn.roItem.raPdtFabric));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtFabricReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtFabricTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtFabricReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtFabricTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                cDataReaderAdapter<cmlTFHMPdtFabricTmp_L> oPdtFabricLngReader;
                // Fabric language rows are later matched on FTFabCode plus FNLngID.
                oPdtFabricLngReader = new cDataReaderAdapter<cmlTFHMPdtFabricTmp_L>(C_PRCaListPdtFabricLng(poPdtFhn.roItem.raPdtFabricLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtFabricLngReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtFabricTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtFabricLngReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtFabricTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }


                cDataReaderAdapter<cmlTFHMPdtSeasonTmp> oPdtSeasonReader;
                // raPdtSeason feeds the season staging table through C_PRCaListPdtFSeason. Each
                // staged row needs both FTSeaCode and FTSeaChain to replace its live row.
                oPdtSeasonReader = new cDataReaderAdapter<cmlTFHMPdtSeasonTmp>(C_PRCaListPdtFSeason(poPdtFhn.roItem.raPdtSeason));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtSeasonReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtSeasonTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtSeasonReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtSeasonTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                cDataReaderAdapter<cmlTFHMPdtSeasonTmp_L> oPdtSeasonLngReader;
                // Season language rows carry a three-part key: FTSeaCode, FTSeaChain and FNLngID.
                oPdtSeasonLngReader = new cDataReaderAdapter<cmlTFHMPdtSeasonTmp_L>(C_PRCaListPdtFSeasonLng(poPdtFhn.roItem.raPdtSeasonLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtSeasonLngReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtSeasonTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtSeasonLngReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtSeasonTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }


                cDataReaderAdapter<cmlTFHMPdtF4GroupTmp> oPdtF4GroupReader;
                // raPdtGroup feeds the group staging table through C_PRCaListPdtFGroup. Live
                // groups are later replaced by FTPgpCode.
                oPdtF4GroupReader = new cDataReaderAdapter<cmlTFHMPdtF4GroupTmp>(C_PRCaListPdtFGroup(poPdtFhn.roItem.raPdtGroup));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtF4GroupReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF4GroupTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtF4GroupReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF4GroupTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                cDataReaderAdapter<cmlTFHMPdtF4GroupTmp_L> oPdtF4GroupLngReader;
                // Group language rows are later matched on FTPgpCode plus FNLngID.
                oPdtF4GroupLngReader = new cDataReaderAdapter<cmlTFHMPdtF4GroupTmp_L>(C_PRCaListPdtFGroupLng(poPdtFhn.roItem.raPdtGroupLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtF4GroupLngReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF4GroupTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtF4GroupLngReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF4GroupTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }


                cDataReaderAdapter<cmlTFHMPdtF5ComLinesTmp> oPdtComLinesReader;
                // raPdtComLines feeds the line staging table. Live lines are later replaced by
                // FTCmlCode.
                oPdtComLinesReader = new cDataReaderAdapter<cmlTFHMPdtF5ComLinesTmp>(C_PRCaListPdtComLines(poPdtFhn.roItem.raPdtComLines));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtComLinesReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF5ComLinesTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtComLinesReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF5ComLinesTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                cDataReaderAdapter<cmlTFHMPdtF5ComLinesTmp_L> oPdtComLinesLngReader;
                // Line language rows are later matched on FTCmlCode plus FNLngID.
                oPdtComLinesLngReader = new cDataReaderAdapter<cmlTFHMPdtF5ComLinesTmp_L>(C_PRCaListPdtComLinesLng(poPdtFhn.roItem.raPdtComLinesLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtComLinesLngReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TFHMPdtF5ComLinesTmp_L";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtComLinesLngReader);
                    }
                    catch (Exception oEx)
                    {
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TFHMPdtF5ComLinesTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                // Images are staged last. Their failure still rolls back every fashion table
                // staged above.
                cDataReaderAdapter<cmlTCNMImgPdtTmp> oPdtImagePdtReader;
                // raImgPdt feeds the image staging table. The merge later matches images on
                // FTImgRefID and FTImgKey, and deletes only live rows whose FTImgTable is
                // 'TFHMPdtColorSize'.
                oPdtImagePdtReader = new cDataReaderAdapter<cmlTCNMImgPdtTmp>(C_PRCaListImagePdt(poPdtFhn.roItem.raImgPdt));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTrans))
                {
                    foreach (string col in oPdtImagePdtReader.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(col, col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMImgPdtTmp";
                    try
                    {
                        bulkCopy.WriteToServer(oPdtImagePdtReader);
                    }
                    catch (Exception oEx)
                    {
                        // A rollback here is the last chance to discard this run's staged rows.
                        // After the commit below, nothing in this method removes them.
                        oDbTrans.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion/TCNMImgPdtTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Committing makes the staged rows visible to the queries below. Those queries run
                // through cDatabase, outside this transaction. From here on, a merge failure
                // leaves the staging tables filled but does not change the live tables.
                oDbTrans.Commit();

                //Find MaxDate in Temp
                oSql = new StringBuilder();
                // The latest update date is taken from the product staging table only. It is read
                // before the merge runs. Variant, class, image and other rows do not affect it.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFHMPdtFhnTmp WITH(NOLOCK) ");
                // The date is written to shared cVB state before the merge runs. It therefore
                // keeps this value even when the merge below then fails.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());


                oSql.Clear();
                // The merge runs as one server-side transaction inside TRY/CATCH. All live tables
                // are replaced together, or none are.
                oSql.AppendLine("BEGIN TRY");
                // This server transaction is separate from the client transaction committed
                // earlier. It spans every delete and insert below, up to COMMIT TRANSACTION.
                oSql.AppendLine("BEGIN TRANSACTION");
                // Live products are replaced by deleting every row whose FTPdtCode appears in
                // staging, then inserting all staging rows. Live rows with codes not in this
                // download are kept.
                oSql.AppendLine("DELETE FHN ");
                // Example: live holds P1 and P2, and staging holds P2 and P3. The delete removes
                // P2, the insert adds P2 and P3, and P1 is left untouched.
                oSql.AppendLine("FROM TFHMPdtFhn FHN WITH(ROWLOCK)");
                // A live row that matches several staging rows with the same code is still deleted
                // only once.
                oSql.AppendLine("INNER JOIN TFHMPdtFhnTmp FHNT WITH(NOLOCK) ON FHN.FTPdtCode = FHNT.FTPdtCode");
                oSql.AppendLine();
                // The column list is fixed here. A column added to the live table reaches staging
                // through the column-count rebuild, but it is not copied until it is named here.
                // If a named column is missing from either table, SQL Server rejects the whole
                // batch while compiling it, and no delete runs.
                oSql.AppendLine("INSERT INTO TFHMPdtFhn (FTPdtCode, FTDepCode, FTClsCode, FTSclCode, FTPgpCode, FTCmlCode, FTFhnModNo, FTFhnGender ");
                oSql.AppendLine("   , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ) ");
                // DISTINCT drops only rows that are identical in every listed column. Two staging
                // rows with the same code but different values both get inserted.
                oSql.AppendLine("SELECT DISTINCT FTPdtCode, FTDepCode, FTClsCode, FTSclCode, FTPgpCode, FTCmlCode, FTFhnModNo, FTFhnGender ");
                oSql.AppendLine("  , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                // Every staging row is inserted, not only those that matched a delete, so codes
                // that are new to the live table are added as well.
                oSql.AppendLine("FROM TFHMPdtFhnTmp  WITH(NOLOCK) ");
                oSql.AppendLine();


                // Variants are keyed on product code plus FTFhnRefCode. Other variants of the same
                // product that are not in staging stay in the live table.
                oSql.AppendLine("DELETE PCS ");
                // ROWLOCK asks for row locks on the live table instead of page or table locks. SQL
                // Server can still escalate them.
                oSql.AppendLine("FROM TFHMPdtColorSize PCS WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtColorSizeTmp PCST WITH(NOLOCK) ON PCS.FTPdtCode = PCST.FTPdtCode");
                // Example: live holds P1 with FTFhnRefCode R1 and R2, and staging holds P1 with
                // R1. Only the R1 row is deleted and reinserted, and R2 stays.
                oSql.AppendLine("   AND PCS.FTFhnRefCode = PCST.FTFhnRefCode ");
                oSql.AppendLine();
                // FNFhnSeq, FCFhnCostStd and FTFhnStaActive are not part of the key, so their
                // staged values simply replace the live ones.
                oSql.AppendLine("INSERT INTO TFHMPdtColorSize (FTPdtCode, FTFhnRefCode, FNFhnSeq, FTSeaCode, FTFabCode, FTClrCode, FTPszCode, FCFhnCostStd ");
                oSql.AppendLine(", FDFhnStart, FTFhnStaActive, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ) ");
                oSql.AppendLine("SELECT DISTINCT FTPdtCode, FTFhnRefCode, FNFhnSeq, FTSeaCode, FTFabCode, FTClrCode, FTPszCode, FCFhnCostStd ");
                oSql.AppendLine("   , FDFhnStart, FTFhnStaActive, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtColorSizeTmp  WITH(NOLOCK) ");
                oSql.AppendLine();

                // Classes, sub-classes, departments, fabrics, groups and lines are all replaced by
                // their single code column. The delete must come before the insert so the insert
                // does not add a second row with the same code.
                oSql.AppendLine("DELETE CLS ");
                // Example: live classes C1 and C2 and staged class C2 leave C1 alone and rewrite
                // C2.
                oSql.AppendLine("FROM TFHMPdtF2Class CLS WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtF2ClassTmp CLST WITH(NOLOCK) ON CLS.FTClsCode = CLST.FTClsCode");
                oSql.AppendLine();
                // FTAgnCode is copied as staged. A class that arrives with a different FTAgnCode
                // overwrites the live value rather than adding a second row.
                oSql.AppendLine("INSERT INTO TFHMPdtF2Class (FTClsCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT DISTINCT FTClsCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtF2ClassTmp  WITH(NOLOCK) ");
                oSql.AppendLine();


                oSql.AppendLine();
                // Language rows are keyed on code plus FNLngID. A download that carries only one
                // language leaves the live rows in other languages unchanged.
                oSql.AppendLine("DELETE CLSL ");
                // Class language rows are cleared only here, never by the class delete above. A
                // class staged without language rows keeps the names it already had.
                oSql.AppendLine("FROM TFHMPdtF2Class_L CLSL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtF2ClassTmp_L CLSLT WITH(NOLOCK) ON CLSL.FTClsCode = CLSLT.FTClsCode");
                oSql.AppendLine("   AND CLSL.FNLngID = CLSLT.FNLngID");
                oSql.AppendLine();
                // FTClsName and FTClsRmk come from staging as they are, and the live values for
                // the same code and language are gone by now.
                oSql.AppendLine("INSERT INTO TFHMPdtF2Class_L (FTClsCode, FNLngID, FTClsName, FTClsRmk )");
                oSql.AppendLine("SELECT DISTINCT FTClsCode, FNLngID, FTClsName, FTClsRmk ");
                oSql.AppendLine("FROM TFHMPdtF2ClassTmp_L  WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("DELETE SCL ");
                // Live sub-classes whose FTSclCode is staged are removed first, so the insert
                // below leaves one row per code unless staging repeats a code with other values.
                oSql.AppendLine("FROM TFHMPdtF3SubClass SCL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtF3SubClassTmp SCLT WITH(NOLOCK) ON SCL.FTSclCode = SCLT.FTSclCode");
                oSql.AppendLine();
                // Sub-class rows are written independently of classes. Nothing in this script
                // checks that a class referred to elsewhere exists.
                oSql.AppendLine("INSERT INTO TFHMPdtF3SubClass (FTSclCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                oSql.AppendLine("SELECT DISTINCT FTSclCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtF3SubClassTmp  WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                oSql.AppendLine("DELETE SCLL ");
                oSql.AppendLine("FROM TFHMPdtF3SubClass_L SCLL WITH(ROWLOCK)");
                // Example: live holds S1 in languages 1 and 2, and staging holds S1 in language 1.
                // Only the language 1 row is replaced.
                oSql.AppendLine("INNER JOIN TFHMPdtF3SubClassTmp_L SCLLT WITH(NOLOCK) ON SCLL.FTSclCode = SCLLT.FTSclCode");
                oSql.AppendLine("   AND SCLL.FNLngID = SCLLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtF3SubClass_L (FTSclCode, FNLngID, FTSclName, FTSclRmk)");
                oSql.AppendLine("SELECT DISTINCT FTSclCode, FNLngID, FTSclName, FTSclRmk ");
                oSql.AppendLine("FROM TFHMPdtF3SubClassTmp_L  WITH(NOLOCK) ");


                oSql.AppendLine();


                oSql.AppendLine("DELETE DEP ");
                // Departments are replaced by FTDepCode. Live departments not in this download are
                // kept.
                oSql.AppendLine("FROM TFHMPdtF1Depart DEP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtF1DepartTmp DEPT WITH(NOLOCK) ON DEP.FTDepCode = DEPT.FTDepCode");
                oSql.AppendLine();
                // As with the other master tables, the audit columns FDCreateOn and FTCreateBy
                // also come from staging, so the live creation values are replaced.
                oSql.AppendLine("INSERT INTO TFHMPdtF1Depart (FTDepCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT DISTINCT FTDepCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtF1DepartTmp  WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE DEPL ");
                oSql.AppendLine("FROM TFHMPdtF1Depart_L DEPL WITH(ROWLOCK)");
                // Department language rows are keyed on FTDepCode plus FNLngID, independently of
                // the department rows above.
                oSql.AppendLine("INNER JOIN TFHMPdtF1DepartTmp_L DEPLT WITH(NOLOCK) ON DEPL.FTDepCode = DEPLT.FTDepCode");
                oSql.AppendLine("   AND DEPL.FNLngID = DEPLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtF1Depart_L (FTDepCode, FNLngID, FTDepName, FTDepRmk) ");
                oSql.AppendLine("SELECT DISTINCT FTDepCode, FNLngID, FTDepName, FTDepRmk ");
                oSql.AppendLine("FROM TFHMPdtF1DepartTmp_L  WITH(NOLOCK) ");

                // Fabrics are replaced by FTFabCode. Example: live F1 and F2 with staged F2 and F3
                // leave F1, rewrite F2 and add F3.
                oSql.AppendLine("DELETE PFB ");
                oSql.AppendLine("FROM TFHMPdtFabric PFB WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtFabricTmp PFBT WITH(NOLOCK) ON PFB.FTFabCode = PFBT.FTFabCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtFabric (FTFabCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                oSql.AppendLine("SELECT DISTINCT FTFabCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtFabricTmp  WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                oSql.AppendLine("DELETE PFBL ");
                oSql.AppendLine("FROM TFHMPdtFabric_L PFBL WITH(ROWLOCK)");
                // Fabric names and remarks are replaced per language. A fabric staged in one
                // language keeps its live rows in every other language.
                oSql.AppendLine("INNER JOIN TFHMPdtFabricTmp_L PFBLT WITH(NOLOCK) ON PFBL.FTFabCode = PFBLT.FTFabCode");
                oSql.AppendLine("   AND PFBL.FNLngID = PFBLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtFabric_L (FTFabCode, FNLngID, FTFabName, FTFabRmk) ");
                oSql.AppendLine("SELECT DISTINCT FTFabCode, FNLngID, FTFabName, FTFabRmk ");
                oSql.AppendLine("FROM TFHMPdtFabricTmp_L  WITH(NOLOCK) ");

                // Seasons are keyed on FTSeaCode and FTSeaChain together. The same season code
                // under a different chain is a separate row and is not deleted.
                oSql.AppendLine("DELETE SEA ");
                oSql.AppendLine("FROM TFHMPdtSeason SEA WITH(ROWLOCK)");
                // Example: live holds season S1 under chains A and B, and staging holds S1 under
                // chain A. Only the chain A row is deleted and reinserted.
                oSql.AppendLine("INNER JOIN TFHMPdtSeasonTmp SEAT WITH(NOLOCK) ON SEA.FTSeaCode = SEAT.FTSeaCode");
                oSql.AppendLine("   AND SEA.FTSeaChain = SEAT.FTSeaChain");
                oSql.AppendLine();
                // FNSeaLevel and FTSeaParent are copied as staged and play no part in matching.
                oSql.AppendLine("INSERT INTO TFHMPdtSeason (FTSeaCode, FTSeaChain, FNSeaLevel, FTSeaParent, FTAgnCode ");
                oSql.AppendLine("   , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ) ");
                oSql.AppendLine("SELECT DISTINCT FTSeaCode, FTSeaChain, FNSeaLevel, FTSeaParent, FTAgnCode ");
                oSql.AppendLine("   , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtSeasonTmp  WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Season language rows add FNLngID to that two-column key.
                oSql.AppendLine("DELETE SEAL ");
                oSql.AppendLine("FROM TFHMPdtSeason_L SEAL WITH(ROWLOCK)");
                // Example: live holds (S1, A, language 1) and (S1, A, language 2), and staging
                // holds (S1, A, language 1). Only the first row is replaced.
                oSql.AppendLine("INNER JOIN TFHMPdtSeasonTmp_L SEALT WITH(NOLOCK) ON SEAL.FTSeaCode = SEALT.FTSeaCode");
                oSql.AppendLine("   AND SEAL.FTSeaChain = SEALT.FTSeaChain");
                oSql.AppendLine("   AND SEAL.FNLngID = SEALT.FNLngID");
                oSql.AppendLine();
                // FTSeaChainName sits in the language rows, so each language carries its own chain
                // name.
                oSql.AppendLine("INSERT INTO TFHMPdtSeason_L (FTSeaCode, FTSeaChain, FNLngID, FTSeaName, FTSeaChainName, FTSeaRmk) ");
                oSql.AppendLine("SELECT DISTINCT FTSeaCode, FTSeaChain, FNLngID, FTSeaName, FTSeaChainName, FTSeaRmk ");
                oSql.AppendLine("FROM TFHMPdtSeasonTmp_L  WITH(NOLOCK) ");

                oSql.AppendLine();

                oSql.AppendLine("DELETE PFG ");
                // Groups are replaced by FTPgpCode. Groups missing from this download stay in the
                // live table.
                oSql.AppendLine("FROM TFHMPdtF4Group PFG WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtF4GroupTmp PFGT WITH(NOLOCK) ON PFG.FTPgpCode = PFGT.FTPgpCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtF4Group (FTPgpCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                oSql.AppendLine("SELECT DISTINCT FTPgpCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtF4GroupTmp  WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE PFGL ");
                oSql.AppendLine("FROM TFHMPdtF4Group_L PFGL WITH(ROWLOCK)");
                // Group language rows are matched on FTPgpCode plus FNLngID.
                oSql.AppendLine("INNER JOIN TFHMPdtF4GroupTmp_L PFGLT WITH(NOLOCK) ON PFGL.FTPgpCode = PFGLT.FTPgpCode");
                oSql.AppendLine("   AND PFGL.FNLngID = PFGLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtF4Group_L (FTPgpCode, FNLngID, FTPgpName, FTPgpRmk) ");
                oSql.AppendLine("SELECT DISTINCT FTPgpCode, FNLngID, FTPgpName, FTPgpRmk ");
                oSql.AppendLine("FROM TFHMPdtF4GroupTmp_L  WITH(NOLOCK) ");

                oSql.AppendLine();


                oSql.AppendLine("DELETE PCL ");
                // Lines are replaced by FTCmlCode. Lines missing from this download stay in the
                // live table.
                oSql.AppendLine("FROM TFHMPdtF5ComLines PCL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFHMPdtF5ComLinesTmp PCLT WITH(NOLOCK) ON PCL.FTCmlCode = PCLT.FTCmlCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFHMPdtF5ComLines (FTCmlCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                oSql.AppendLine("SELECT DISTINCT FTCmlCode, FTAgnCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TFHMPdtF5ComLinesTmp  WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE PCLL ");
                oSql.AppendLine("FROM TFHMPdtF5ComLines_L PCLL WITH(ROWLOCK)");
                // Line language rows are matched on FTCmlCode plus FNLngID.
                oSql.AppendLine("INNER JOIN TFHMPdtF5ComLinesTmp_L PCLLT WITH(NOLOCK) ON PCLL.FTCmlCode = PCLLT.FTCmlCode");
                oSql.AppendLine("   AND PCLL.FNLngID = PCLLT.FNLngID");
                oSql.AppendLine();
                // This is the last master-data insert. Everything before it in the TRY block has
                // already run inside the open server transaction.
                oSql.AppendLine("INSERT INTO TFHMPdtF5ComLines_L (FTCmlCode, FNLngID, FTCmlName, FTCmlRmk) ");
                oSql.AppendLine("SELECT DISTINCT FTCmlCode, FNLngID, FTCmlName, FTCmlRmk ");
                oSql.AppendLine("FROM TFHMPdtF5ComLinesTmp_L  WITH(NOLOCK) ");


                oSql.AppendLine();



                //Temp Update
                oSql.AppendLine("DELETE IPT ");
                // Only live images with FTImgTable 'TFHMPdtColorSize' are deleted. Images of other
                // tables that share the same FTImgRefID and FTImgKey are kept. The insert still
                // copies every staging row, whatever its FTImgTable is.
                oSql.AppendLine("FROM TCNMImgPdt IPT WITH(ROWLOCK)");
                // FNImgSeq is not part of the join. Example: live holds sequences 1, 2 and 3 for
                // one FTImgRefID and FTImgKey, and staging holds sequences 1 and 2. All three live
                // rows are deleted and two are inserted.
                oSql.AppendLine("INNER JOIN TCNMImgPdtTmp IPTT WITH(NOLOCK) ON IPT.FTImgRefID = IPTT.FTImgRefID");
                oSql.AppendLine("   AND IPT.FTImgKey = IPTT.FTImgKey AND IPT.FTImgTable = 'TFHMPdtColorSize'");
                oSql.AppendLine();
                // FTImgObj and FNImgSeq come across as staged, so after the merge the live
                // sequence numbers for a matched image key are exactly those in the download.
                oSql.AppendLine("INSERT INTO TCNMImgPdt (FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj ");
                oSql.AppendLine("   , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ) ");
                oSql.AppendLine("SELECT DISTINCT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj ");
                oSql.AppendLine("   , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                // Image rows are the last statements in the transaction, so an image failure also
                // undoes every fashion table replaced above.
                oSql.AppendLine("FROM TCNMImgPdtTmp  WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // The commit is reached only when every delete and insert above has succeeded.
                oSql.AppendLine("COMMIT TRANSACTION");
                // Control reaches END TRY only after COMMIT. Any error raised in the TRY block
                // with severity above 10 jumps to CATCH instead.
                oSql.AppendLine("END TRY");
                // Inside CATCH, the open server transaction from BEGIN TRANSACTION may still be
                // active, depending on where the error struck.
                oSql.AppendLine("BEGIN CATCH");
                // The rollback runs only when a transaction is still open, so the CATCH block does
                // not raise a second error of its own.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                // The semicolon matters here. THROW must follow a statement that ends in a
                // semicolon, or SQL Server parses it as part of that statement.
                oSql.AppendLine("       ROLLBACK TRAN;");
                // THROW re-raises the original error to the client. The query call then throws,
                // and the outer catch logs the message and returns false.
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("   SELECT ERROR_MESSAGE(); ");
                // The batch ends here. The client sees either success with no rows from the merge
                // or the error re-raised by THROW.
                oSql.AppendLine("END CATCH");

                // Any non-empty text returned by the script is treated as an error message and
                // turned into an exception. That sends it to the same logging path as the other
                // failures.
                string ErrMsg = new cDatabase().C_GEToDataQuery<String>(oSql.ToString());
                // Both a null and an empty result pass this check and lead to returning true.
                if (!String.IsNullOrEmpty(ErrMsg))
                {
                    // The thrown exception is caught by the catch below, so its message is logged
                    // under the method name without a table suffix.
                    throw new Exception(ErrMsg);
                }

                // Reached only after staging, commit, the date update and the merge have all
                // completed. The finally block still runs before the value returns.
                return true;
            }
            catch (Exception oEx)
            {
                // Any failure not handled above ends here. This includes staging setup, the date
                // query and the merge. It is logged with the method name and reported as false.
                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtFashion : " + oEx.Message, true);
                // false here covers failures both before and after the commit. A caller cannot
                // tell from the result whether staging was left filled.
                return false;
            }
            finally
            {
                // Disposing a SqlTransaction that was neither committed nor rolled back rolls it
                // back. This covers exceptions thrown outside the per-table catches after
                // BeginTransaction. On a committed or rolled-back transaction, Dispose changes
                // nothing.
                if (oDbTrans != null) oDbTrans.Dispose();
                // The parameter holds its own copy of the reference, so clearing it leaves the
                // caller's response object untouched.
                poPdtFhn = null;
                oSql = null;
                oDbTrans = null;
                oPdtFhnReader = null;
            }
        }
    }
}
