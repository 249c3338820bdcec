/*
 * Loads a downloaded customer payload into SQL Server in two stages: first into staging tables
 * whose names end in Tmp or Tmp_L, then from those into the matching master tables. C_DWNbCustomer
 * makes sure each of the eight staging tables exists with its master's column count and is empty.
 * It then bulk-copies the lists that the C_PRCaList* helpers build from poCst.roItem, all inside
 * one transaction on the shared cVB.oVB_ConnDB connection. Next it stores the newest staged
 * FDLastUpdOn in cVB.dVB_MaxDateDwn and runs one T-SQL batch that replaces master rows by key with
 * the staged rows. Exceptions raised inside the body are caught, logged and turned into a false
 * result.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Customer;
using System;
using System.Text;
using System.Data.SqlClient;

#region Class
namespace TeldeVan.Class
{
   public partial class cSyncData
    {

        /// <summary>
        /// Returns true only when the staging commit and the master merge both finish without an
        /// error. Any exception in the body, including a non-empty result from the merge batch, is
        /// logged under "cSyncData" and yields false. poCst.roItem is read directly, so it must be
        /// non-null; a null there throws at the first list read, before any transaction exists, and
        /// ends in the false path.
        /// </summary>
        public Boolean C_DWNbCustomer(cmlResItemOfcmlResCstDwn poCst)
        {
            // Holds three scripts in turn: the staging-table checks, then the max-date query, then
            // the master merge.
            StringBuilder loSb = null;
            // Stays null until the bulk-copy stage begins, so the finally block skips disposal
            // when a failure happens before that point.
            SqlTransaction loTnx = null;
            // Each adapter wraps one prepared list so SqlBulkCopy can stream it, and its
            // ColumnNames drive the column mappings. These seven are cleared in finally, while the
            // tax-address adapter is declared where it is used.
            cDataReaderAdapter<cmlTCNMCstTmp> loDRACst = null;
            cDataReaderAdapter<cmlTCNMCstTmp_L> loDRACstLng = null;
            cDataReaderAdapter<cmlTCNMCstCardTmp> loDRACstCard = null;
            cDataReaderAdapter<cmlTCNMCstContactTmp_L> loDRACstContactLng = null;
            cDataReaderAdapter<cmlTCNMCstCreditTmp> loDRACstCredit = null;
            cDataReaderAdapter<cmlTCNMCstRFIDTmp_L> loDRACstRFIDLng = null;
            cDataReaderAdapter<cmlTCNTCstPoint> loDRACstPoint = null;
            



            try
            {
                loSb = new StringBuilder();

                #region CheckTable

                // Each block below applies the same rule to one staging table. If the table is
                // missing, it is created as an empty copy of its master (SELECT TOP 0 * INTO
                // copies the columns but no rows). Otherwise it is dropped and recreated when its
                // column count differs from the master's, and then it is truncated. This keeps the
                // staging layout in step with the master, so the later SELECT * inserts line up
                // column for column, and every run starts with zero staged rows.
                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstTmp'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMCstTmp FROM TCNMCst with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                // The comparison is by number of columns: a master with 40 columns and a staging
                // table with 39, for example, triggers the drop and rebuild. ISNULL turns a
                // missing count into 0.
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCst' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMCstTmp");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMCstTmp FROM TCNMCst with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                // Truncation comes after the IF/ELSE, so a table that already existed, a rebuilt
                // one and a new one all end up empty.
                loSb.AppendLine("TRUNCATE TABLE TCNMCstTmp");
                loSb.AppendLine("");

                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstTmp_L'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMCstTmp_L FROM TCNMCst_L with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCst_L' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMCstTmp_L");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMCstTmp_L FROM TCNMCst_L with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMCstTmp_L");
                loSb.AppendLine("");

                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstCardTmp'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMCstCardTmp FROM TCNMCstCard with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstCardTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstCard' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMCstCardTmp");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMCstCardTmp FROM TCNMCstCard with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMCstCardTmp");
                loSb.AppendLine("");

                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstContactTmp_L'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMCstContactTmp_L FROM TCNMCstContact_L with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstContactTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstContact_L' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMCstContactTmp_L");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMCstContactTmp_L FROM TCNMCstContact_L with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMCstContactTmp_L");
                loSb.AppendLine("");

                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstCreditTmp'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMCstCreditTmp FROM TCNMCstCredit with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstCreditTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstCredit' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMCstCreditTmp");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMCstCreditTmp FROM TCNMCstCredit with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMCstCreditTmp");
                loSb.AppendLine("");

                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCstRFIDTmp_L'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMCstRFIDTmp_L FROM TCNMCstRFID_L with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstRFIDTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCstRFID_L' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMCstRFIDTmp_L");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMCstRFIDTmp_L FROM TCNMCstRFID_L with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMCstRFIDTmp_L");
                loSb.AppendLine("");
                // Same create, rebuild and truncate pattern for the point staging table and, right
                // after it, the tax-address staging table.
                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTCstPointTmp'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNTCstPointTmp FROM TCNTCstPoint with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTCstPointTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTCstPoint' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNTCstPointTmp");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNTCstPointTmp FROM TCNTCstPoint with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNTCstPointTmp");
                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMTaxAddressTmp_L'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMTaxAddressTmp_L FROM TCNMTaxAddress_L with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMTaxAddressTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMTaxAddress_L' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMTaxAddressTmp_L");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMTaxAddressTmp_L FROM TCNMTaxAddress_L with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMTaxAddressTmp_L");
                // All eight checks go to the server as one script using the shared command
                // timeout. This has to run before the bulk copies, which expect each staging table
                // to exist and be empty.
                new cDatabase().C_SETxDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);

                #endregion CheckTable

                #region Tmp

                // The customer list is built before the transaction opens, so a failure here
                // leaves nothing to roll back.
                var lraCst = C_PRCaListCst(poCst.roItem.raCst);

                // One transaction covers all eight bulk copies. Each copy enlists it, and Commit
                // is reached only after the last copy succeeds, so a failure in any copy also
                // undoes the rows written by the earlier ones.
                loTnx = cVB.oVB_ConnDB.BeginTransaction();

                loDRACst = new cDataReaderAdapter<cmlTCNMCstTmp>(lraCst);
                using (SqlBulkCopy loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    // Maps every adapter column to the destination column of the same name, so the
                    // order of the list's fields need not match the table. Destination columns
                    // left unmapped get their default or NULL. A name with no matching destination
                    // column makes WriteToServer fail, which takes the rollback path below.
                    foreach (String lcColumn in loDRACst.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }
                    // Rows are sent in batches of 100; for example, 250 rows go as 100, 100 and
                    // 50. Because the copy runs inside loTnx, batches already sent are still
                    // undone if the transaction rolls back.
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMCstTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(loDRACst);
                    }
                    catch (Exception oEx)
                    {
                        // On a failed write, the whole staging transaction is rolled back, the
                        // error is logged with the target table name, and the method returns at
                        // once. The later copies and the master merge do not run.
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer/TCNMCstTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // The remaining seven copies repeat the same steps, changing only the list, the
                // adapter type and the destination table. A new table's block should keep this
                // shape so that its failure also rolls back loTnx.
                var lraCstLng = C_PRCaListCstLng(poCst.roItem.raCstLng);
                
                loDRACstLng = new cDataReaderAdapter<cmlTCNMCstTmp_L>(lraCstLng);
                using (SqlBulkCopy loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (String lcColumn in loDRACstLng.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMCstTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(loDRACstLng);
                    }
                    catch (Exception ex)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer/TCNMCstTmp_L : " + ex.Message, true);
                        return false;
                    }
                }
               
                
                var lraCstCard = C_PRCaListCstCard(poCst.roItem.raCstCard);
                
                loDRACstCard = new cDataReaderAdapter<cmlTCNMCstCardTmp>(lraCstCard);
                using (SqlBulkCopy loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (String lcColumn in loDRACstCard.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMCstCardTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(loDRACstCard);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer/TCNMCstCardTmp : " + oEx.Message, true);
                        return false;
                    }
                }



                // Contacts are staged with every adapter column, but the merge below copies only a
                // named column list from this table.
                var lraCstContactLng = C_PRCaListCstContactLng(poCst.roItem.raCstContactLng);
               
                
                loDRACstContactLng = new cDataReaderAdapter<cmlTCNMCstContactTmp_L>(lraCstContactLng);
                using (SqlBulkCopy loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (String lcColumn in loDRACstContactLng.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMCstContactTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(loDRACstContactLng);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer/TCNMCstContactTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }



                var lraCstCredit = C_PRCaListCstCredit(poCst.roItem.raCstCredit);
                
                loDRACstCredit = new cDataReaderAdapter<cmlTCNMCstCreditTmp>(lraCstCredit);
                using (SqlBulkCopy loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (String lcColumn in loDRACstCredit.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMCstCreditTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(loDRACstCredit);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer/TCNMCstCreditTmp : " + oEx.Message, true);
                        return false;
                    }
                }


               
                
                var lraCstRFIDLng = C_PRCaListCstRFIDLng(poCst.roItem.raCstRFIDLng);
                
                loDRACstRFIDLng = new cDataReaderAdapter<cmlTCNMCstRFIDTmp_L>(lraCstRFIDLng);
                using (SqlBulkCopy loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (String lcColumn in loDRACstRFIDLng.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMCstRFIDTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(loDRACstRFIDLng);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer/TCNMCstRFIDTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                // Point rows are staged into TCNTCstPointTmp, whose merge key below has four
                // columns rather than the customer code alone.
                var loDraCstPoint = C_PRCaListCstPoint(poCst.roItem.raCstPoint);

                loDRACstPoint = new cDataReaderAdapter<cmlTCNTCstPoint>(loDraCstPoint);
                using (SqlBulkCopy loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (String lcColumn in loDRACstPoint.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNTCstPointTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(loDRACstPoint);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer/TCNTCstPointTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // The tax-address copy joins the same transaction as the others, so a failure here
                // also rolls back all the customer data staged above.
                var loTaxAddrLng = C_PRCaListTaxAddr(poCst.roItem.raTaxAddr);
                cDataReaderAdapter<cmlTCNMTaxAddressTmp_L> loDRATaxAddrLng = new cDataReaderAdapter<cmlTCNMTaxAddressTmp_L>(loTaxAddrLng);
                using (SqlBulkCopy loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTnx))
                {
                    foreach (String lcColumn in loDRATaxAddrLng.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMTaxAddressTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(loDRATaxAddrLng);
                    }
                    catch (Exception oEx)
                    {
                        loTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer/TCNMTaxAddressTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }
                // Staged rows become permanent only here; reaching this line means all eight
                // staging tables hold this payload's rows.
                loTnx.Commit();
                #endregion Tmp

                #region Master
                loSb = new StringBuilder();
                // Reads the newest FDLastUpdOn among the staged customers. It runs after the
                // commit, so the staged rows are visible to it.
                loSb.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMCstTmp WITH(NOLOCK) ");
                // Stored in shared cVB state before the merge runs, so this value is updated even
                // if the merge that follows fails.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSb.ToString());

                loSb.Clear();
                // The merge is a single server-side batch with its own TRY and transaction; it
                // does not use loTnx, which has already committed. An error caught by the CATCH
                // block rolls back every master change made so far in the batch.
                loSb.AppendLine("BEGIN TRY");
                loSb.AppendLine("BEGIN TRANSACTION");
                //-- TCNMCst ---------------------------------------------------------------------------------------------------
                loSb.AppendLine("DELETE CST ");
                // Each table uses delete-then-insert by key: master rows whose key appears in
                // staging are deleted, then every staged row is inserted. For example, master
                // codes A and B with staged codes B and C leave A untouched, replace B with the
                // staged version, and add C.
                loSb.AppendLine("FROM TCNMCst CST WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMCstTmp CSTT WITH(NOLOCK) ON CST.FTCstCode = CSTT.FTCstCode");
                loSb.AppendLine("");

                loSb.AppendLine("INSERT INTO TCNMCst");
                // SELECT * depends on the staging table having the master's columns in the same
                // order. The check step above provides this by creating staging tables with SELECT
                // TOP 0 * INTO from the master.
                loSb.AppendLine("SELECT * FROM TCNMCstTmp WITH(NOLOCK) ");
                loSb.AppendLine("");
                loSb.AppendLine("");
                //-- TCNMCst_L -------------------------------------------------------------------------------------------------
                loSb.AppendLine("DELETE CSTL ");
                loSb.AppendLine("FROM TCNMCst_L CSTL WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMCstTmp_L CSTLT WITH(NOLOCK) ON CSTL.FTCstCode = CSTLT.FTCstCode");
                // Localized customer rows are keyed by customer code and language ID, so only the
                // languages present in staging are replaced; other languages for the same customer
                // stay.
                loSb.AppendLine("   AND CSTL.FNLngID = CSTLT.FNLngID");
                loSb.AppendLine("");

                loSb.AppendLine("INSERT INTO TCNMCst_L");
                loSb.AppendLine("SELECT * FROM TCNMCstTmp_L WITH(NOLOCK) ");
                loSb.AppendLine("");
                loSb.AppendLine("");
                //-- TCNMCstCard -----------------------------------------------------------------------------------------------
                loSb.AppendLine("DELETE CCD ");
                loSb.AppendLine("FROM TCNMCstCard CCD WITH(ROWLOCK)");
                // Cards are matched on the customer code alone, so every existing card of a staged
                // customer is removed before the staged cards are inserted, even when fewer cards
                // are staged.
                loSb.AppendLine("INNER JOIN TCNMCstCardTmp CCDT WITH(NOLOCK) ON CCD.FTCstCode = CCDT.FTCstCode");
                loSb.AppendLine("");

                loSb.AppendLine("INSERT INTO TCNMCstCard");
                loSb.AppendLine("SELECT * FROM TCNMCstCardTmp WITH(NOLOCK) ");
                loSb.AppendLine("");
                loSb.AppendLine("");
                //-- TCNMCstContact_L ------------------------------------------------------------------------------------------
                loSb.AppendLine("DELETE CCNL ");
                loSb.AppendLine("FROM TCNMCstContact_L CCNL WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMCstContactTmp_L CCNLT WITH(NOLOCK) ON CCNL.FTCstCode = CCNLT.FTCstCode");
                loSb.AppendLine("   AND CCNL.FNLngID = CCNLT.FNLngID");
                // Contacts are keyed by customer, language and sequence, so other contact
                // sequences of the same customer are kept.
                loSb.AppendLine("   AND CCNL.FNCtrSeq = CCNLT.FNCtrSeq");
                loSb.AppendLine("");

                loSb.AppendLine("INSERT INTO TCNMCstContact_L");
                // The insert names its columns instead of using SELECT *, so only these twelve
                // columns are copied, and any other column of TCNMCstContact_L gets its default or
                // NULL. The INSERT and SELECT lists pair up by position and must stay in the same
                // order.
                loSb.AppendLine("(FTCstCode, FNLngID, FNCtrSeq, FTCtrName, FTCtrFax, FTCtrTel, FTCtrEmail, FTCtrRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                loSb.AppendLine("SELECT FTCstCode, FNLngID, FNCtrSeq, FTCtrName, FTCtrFax, FTCtrTel, FTCtrEmail, FTCtrRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                loSb.AppendLine("FROM TCNMCstContactTmp_L WITH(NOLOCK) ");
                loSb.AppendLine("");
                loSb.AppendLine("");
                //-- TCNMCstCredit ---------------------------------------------------------------------------------------------
                loSb.AppendLine("DELETE CCT ");
                loSb.AppendLine("FROM TCNMCstCredit CCT WITH(ROWLOCK)");
                // Credit rows, like cards, are replaced as a whole for each staged customer code.
                loSb.AppendLine("INNER JOIN TCNMCstCreditTmp CCTT WITH(NOLOCK) ON CCT.FTCstCode = CCTT.FTCstCode");
                loSb.AppendLine("");

                loSb.AppendLine("INSERT INTO TCNMCstCredit");
                loSb.AppendLine("SELECT * FROM TCNMCstCreditTmp WITH(NOLOCK) ");
                loSb.AppendLine("");
                loSb.AppendLine("");
                //-- TCNMCstRFID_L ---------------------------------------------------------------------------------------------
                loSb.AppendLine("DELETE CSR ");
                loSb.AppendLine("FROM TCNMCstRFID_L CSR WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMCstRFIDTmp_L CSRT WITH(NOLOCK) ON CSR.FTCstCode = CSRT.FTCstCode");
                loSb.AppendLine("   AND CSR.FNLngID = CSRT.FNLngID");
                // RFID rows are keyed by customer, language and FTCstID.
                loSb.AppendLine("   AND CSR.FTCstID = CSRT.FTCstID");
                loSb.AppendLine("");

                loSb.AppendLine("INSERT INTO TCNMCstRFID_L");
                loSb.AppendLine("SELECT * FROM TCNMCstRFIDTmp_L WITH(NOLOCK) ");
                loSb.AppendLine("");
                loSb.AppendLine("");
                //-- TCNTCstPoint -----------------------------------------------------------------------------------------------
                loSb.AppendLine("DELETE CPT ");
                loSb.AppendLine("FROM TCNTCstPoint CPT WITH(ROWLOCK)");
                // Point rows are keyed by branch, customer, FTPntRefDoc and FTSplCode, so a
                // customer's points are replaced row by row rather than as a whole set.
                loSb.AppendLine("INNER JOIN TCNTCstPointTmp CPTT WITH(NOLOCK) ON CPT.FTBchCode = CPTT.FTBchCode");
                loSb.AppendLine("   AND CPT.FTCstCode = CPTT.FTCstCode");
                loSb.AppendLine("   AND CPT.FTPntRefDoc = CPTT.FTPntRefDoc");
                loSb.AppendLine("   AND CPT.FTSplCode = CPTT.FTSplCode");
                loSb.AppendLine("");

                loSb.AppendLine("INSERT INTO TCNTCstPoint");
                loSb.AppendLine("SELECT * FROM TCNTCstPointTmp WITH(NOLOCK) ");
                loSb.AppendLine("");

                #region New Function ที่อยู่ในออก อี-ใบกำกับภาษี
                loSb.AppendLine("DELETE TAX ");
                loSb.AppendLine("FROM TCNMTaxAddress_L TAX WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMTaxAddressTmp_L TAXT WITH(NOLOCK) ON ");
                // Tax addresses are keyed by FTAddTaxNo and language. FTCstCode is copied but not
                // matched, so a tax number staged under a different customer still replaces the
                // existing row for that number and language.
                loSb.AppendLine("   TAX.FTAddTaxNo = TAXT.FTAddTaxNo");
                loSb.AppendLine("   AND TAX.FNLngID = TAXT.FNLngID");
                loSb.AppendLine("");

                loSb.AppendLine("INSERT INTO TCNMTaxAddress_L");
                // Named column list as with contacts: the INSERT and SELECT lists each have 33
                // columns and are paired by position, so a column added to one list must be added
                // at the same place in the other.
                loSb.AppendLine("( FTAddTaxNo, FNLngID, FTCstCode, FTAddName ");
                loSb.AppendLine(", FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion ");
                loSb.AppendLine(", FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist ");
                loSb.AppendLine(", FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1, FTAddV2Desc2 ");
                loSb.AppendLine(", FTAddWebsite, FTAddLongitude, FTAddLatitude, FTAddStaBusiness, FTAddStaHQ ");
                loSb.AppendLine(", FTAddStaBchCode, FTAddTel, FTAddFax, FTAddRefNo, FDLastUpdOn ");
                loSb.AppendLine(", FTLastUpdBy, FDCreateOn, FTCreateBy, FTVatStaOffline )");
                loSb.AppendLine("SELECT FTAddTaxNo, FNLngID, FTCstCode, FTAddName ");
                loSb.AppendLine(", FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion ");
                loSb.AppendLine(", FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist ");
                loSb.AppendLine(", FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1, FTAddV2Desc2 ");
                loSb.AppendLine(", FTAddWebsite, FTAddLongitude, FTAddLatitude, FTAddStaBusiness, FTAddStaHQ ");
                loSb.AppendLine(", FTAddStaBchCode, FTAddTel, FTAddFax, FTAddRefNo, FDLastUpdOn ");
                loSb.AppendLine(", FTLastUpdBy, FDCreateOn, FTCreateBy, FTVatStaOffline ");
                loSb.AppendLine("FROM TCNMTaxAddressTmp_L  WITH(NOLOCK) ");
                loSb.AppendLine("");
                #endregion

                loSb.AppendLine("");


                // On success the batch returns an empty string as its result, and the C# check
                // below treats that as success.
                loSb.AppendLine("SELECT ''");
                loSb.AppendLine("COMMIT TRANSACTION");
                loSb.AppendLine("END TRY");
                loSb.AppendLine("BEGIN CATCH");
                // The CATCH rolls back the merge transaction if it is still open and selects
                // ERROR_MESSAGE(), so the error text becomes the batch's result instead of the
                // empty string.
                loSb.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSb.AppendLine("       ROLLBACK TRAN;");
                loSb.AppendLine("SELECT ERROR_MESSAGE() ");
                loSb.AppendLine("   THROW;");
                loSb.AppendLine("END CATCH");

                // Reads the batch's result as a string; an empty value means the merge committed.
                String lcResult = new cDatabase().C_GEToDataQuery<String>(loSb.ToString());
                if (!String.IsNullOrEmpty(lcResult))
                {
                    // A non-empty result is raised as an exception carrying the server's message,
                    // so it takes the same log-and-false path as other failures. By then the
                    // staging commit has already happened, so the staging tables keep this
                    // payload's rows.
                    throw new Exception(lcResult);
                }
                #endregion Master
                return true;
            }
            catch (Exception oException)
            {
                // Every exception from the body ends here, is logged with the method name as
                // prefix, and reaches the caller only as false. A failed bulk copy does not arrive
                // here, because it returns from its own catch after rolling back.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbCustomer : " + oException.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed, which rolls it back if it is still pending. The
                // other locals are only cleared; the adapters are not disposed.
                if (loTnx != null) loTnx.Dispose();
                // Setting poCst to null changes only this method's copy of the reference; the
                // caller's object stays as it was.
                poCst = null;
                loSb = null;
                loTnx = null;
                loDRACst = null;
                loDRACstLng = null;
                loDRACstCard = null;
                loDRACstContactLng = null;
                loDRACstCredit = null;
                loDRACstRFIDLng = null;
                loDRACstPoint = null;
            }
        }

        #region Local function

        #endregion
    }
}
#endregion Class
