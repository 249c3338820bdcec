/*
 * Downloaded nation, product-scale and price-adjustment records are loaded into SQL Server in two
 * stages: first into staging tables, then into the live tables. The response lists are first
 * converted into staging models, then bulk-copied inside one transaction into staging tables. A
 * T-SQL batch then deletes the live rows whose keys appear in staging and inserts every staged
 * row, so staged keys replace their live rows. Nation and scale loads reuse the shared open
 * connection cVB.oVB_ConnDB and record the newest staged update time in cVB.dVB_MaxDateDwn. The
 * price-adjustment load opens its own connection, can name its staging tables per call, stamps a
 * sync-date row, counts the merged detail lines into nC_ImpDone and drops its staging tables in
 * finally. Errors are logged through cLog and reported as false rather than thrown.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.AdjustPrice;
using TeldeVan.Models.Webservice.Respond.Nation;
using TeldeVan.Models.Webservice.Respond.ProductScale;
using TeldeVan.Models.Webservice.Respond.LimitRole;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region [AD-0000841] - New Function : No Dwn Message

        /// <summary>
        /// Each limit-role response item is copied field by field into a staging model, one output
        /// per input and in the same order. If the mapping throws, the error is logged and the
        /// empty list created up front is returned. A null list is one such case, because LINQ
        /// Select rejects a null source. Callers therefore get an empty list instead of an
        /// exception.
        /// </summary>
        private List<cmlTCNMLimitRoleTmp> C_PRCaListLimitRole(List<cmlResInfoLimitRole> paoLimitRole)
        {
            List<cmlTCNMLimitRoleTmp> aoResult = new List<cmlTCNMLimitRoleTmp>();

            try
            {
                // ToList forces the whole projection to run here, inside the try. Its result
                // replaces aoResult only when every item has mapped, so a failure never yields a
                // partial list.
                aoResult = paoLimitRole.Select(oItem => new cmlTCNMLimitRoleTmp
                {
                    FTLhdCode = oItem.rtLhdCode,
                    FTRolCode = oItem.rtRolCode,
                    FNLimSeq = oItem.rnLimSeq,
                    FCLimMin = oItem.rcLimMin,
                    FCLimMax = oItem.rcLimMax,
                    FTLimStaWarn = oItem.rtLimStaWarn,
                    FTLimMsgSpc = oItem.rtLimMsgSpc,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListLimitRole : " + oEx.Message, true);
            }
            finally
            {
                // Nulling the parameter only clears this method's copy of the reference; the
                // caller's list is unaffected.
                paoLimitRole = null;
            }

            return aoResult;
        }

        /// <summary>
        /// Fills TCNMNationTmp and TCNMNationTmp_L from the response, then replaces the matching
        /// live rows in TCNMNation and TCNMNation_L. Returns true only when the final merge batch
        /// succeeds. Failures in setup, bulk copy or merge are logged and yield false.
        /// </summary>
        private bool C_DWNbNation(cmlResItemOfcmlResNationDwn poNation)
        {
            StringBuilder oSql;
            SqlTransaction oTnx = null;
            cDataReaderAdapter<cmlTCNMNationTmp> oAdpater;
            cDataReaderAdapter<cmlTCNMNationTmp_L> oAdpaterLng;

            try
            {
                oSql = new StringBuilder();
                oSql.Clear();
                // If the staging table is absent, an empty clone of the live table is created. If
                // it exists but its column count differs from the live table's, it is dropped and
                // recreated. It is then truncated so it holds only this download's rows. The count
                // check matters because the later INSERT ... SELECT * copies columns by position.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMNationTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMNationTmp FROM TCNMNation with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMNationTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMNation' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMNationTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMNationTmp FROM TCNMNation with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMNationTmp");

                oSql.AppendLine("");

                // The language staging table is prepared the same way, cloned from TCNMNation_L
                // and compared against it by column count.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMNationTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMNationTmp_L FROM TCNMNation_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMNationTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMNation_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMNationTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMNationTmp_L FROM TCNMNation_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMNationTmp_L");

                // This setup runs before and outside the transaction, so both staging tables exist
                // and are empty before either bulk copy starts.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // Both bulk copies share this transaction, so either both staging tables receive
                // their rows or neither does. The shared connection must already be open for
                // BeginTransaction to succeed.
                oTnx = cVB.oVB_ConnDB.BeginTransaction();

                // The nation list is mapped by C_PRCaListNation and exposed to SqlBulkCopy through
                // the reader adapter.
                oAdpater = new cDataReaderAdapter<cmlTCNMNationTmp>(this.C_PRCaListNation(poNation.roItem.raoNation));
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx))
                {
                    // Columns are mapped by name, using the adapter's column names on both sides.
                    // Every adapter column must therefore exist under the same name in the staging
                    // table, and staging columns the adapter lacks get no value from the copy.
                    foreach (string tColName in oAdpater.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tColName, tColName);
                    }

                    // Rows are sent in batches of 100, so 250 nations go as 100, 100 and 50, all
                    // still under the one external transaction.
                    oBulk.BatchSize = 100; // Defaut = 0
                    oBulk.DestinationTableName = "dbo.TCNMNationTmp";


                    // Call to Bulk Copy
                    try
                    {
                        oBulk.WriteToServer(oAdpater);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back undoes any batches already written inside the transaction.
                        // The finally block still disposes the transaction after this early
                        // return.
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbNation/TCNMNationTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // The language rows are mapped by C_PRCaListNationLng and copied in the same
                // transaction, after the nation rows.
                oAdpaterLng = new cDataReaderAdapter<cmlTCNMNationTmp_L>(this.C_PRCaListNationLng(poNation.roItem.raoNationLng));
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx))
                {
                    foreach (string tColName in oAdpaterLng.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tColName, tColName);
                    }

                    oBulk.BatchSize = 100; // Defaut = 0
                    oBulk.DestinationTableName = "dbo.TCNMNationTmp_L";

                    // Call to Bulk Copy
                    try
                    {
                        oBulk.WriteToServer(oAdpaterLng);
                    }
                    catch (Exception oEx)
                    {
                        // A failure here also removes the rows already copied into TCNMNationTmp,
                        // because both copies share oTnx.
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbNation/TCNMNationTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                // The staged rows are committed before the merge, which runs as separate cDatabase
                // calls rather than through oTnx.
                oTnx.Commit();

                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMNationTmp WITH(NOLOCK) ");
                // The newest FDLastUpdOn among the staged nations is kept in the shared
                // cVB.dVB_MaxDateDwn, where later code can read it. The next download's value
                // overwrites it.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                // The merge deletes live nations whose FTNatCode appears in staging, then inserts
                // every staged row. For example, live A and B with staged B and C end as A, the
                // new B and C.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                oSql.AppendLine("DELETE NAT ");
                oSql.AppendLine("FROM TCNMNation NAT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMNationTmp NATT WITH(NOLOCK) ON NAT.FTNatCode = NATT.FTNatCode");

                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMNation");
                oSql.AppendLine("SELECT * FROM TCNMNationTmp WITH(NOLOCK) ");

                oSql.AppendLine();
                oSql.AppendLine();

                // Language rows are matched on FTNatCode and FNLngID together, so only the staged
                // languages of a nation are replaced. A staged Thai row for code A leaves A's
                // English row in place.
                oSql.AppendLine("DELETE NATL ");
                oSql.AppendLine("FROM TCNMNation_L NATL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMNationTmp_L NATLT WITH(NOLOCK) ON NATL.FTNatCode = NATLT.FTNatCode");
                oSql.AppendLine("   AND NATL.FNLngID = NATLT.FNLngID");

                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMNation_L");
                oSql.AppendLine("SELECT * FROM TCNMNationTmp_L WITH(NOLOCK) ");

                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                // On any error the open transaction is rolled back and THROW re-raises the error.
                // None of the four statements stays partly applied, and the failure reaches
                // C_SETbDataQuery.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The method's result is the outcome of this merge batch; staging contents remain
                // in place for the next call to truncate.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbNation : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // finally runs on every path, including the early returns after a failed bulk
                // copy, so the transaction object is always disposed.
                if (oTnx != null) oTnx.Dispose();
                oSql = null;
                oTnx = null;
                oAdpater = null;
                oAdpaterLng = null;
            }
        }

        /// <summary>
        /// Only the nation code and audit fields are mapped here; names and remarks come from the
        /// language list. As with the other mappers, an exception is logged and an empty list is
        /// returned.
        /// </summary>
        private List<cmlTCNMNationTmp> C_PRCaListNation(List<cmlResInfoNation> paoResNation)
        {
            List<cmlTCNMNationTmp> aoResult = new List<cmlTCNMNationTmp>();

            try
            {
                aoResult = paoResNation.Select(oItem => new cmlTCNMNationTmp
                {
                    FTNatCode = oItem.rtNatCode,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListNation : " + oEx.Message, true);
            }
            finally
            {
                paoResNation = null;
            }

            return aoResult;
        }

        /// <summary>
        /// Produces one staging row per nation and language pair, keyed by FTNatCode and FNLngID.
        /// It has the same log-and-return-empty behaviour on failure.
        /// </summary>
        private List<cmlTCNMNationTmp_L> C_PRCaListNationLng(List<cmlResInfoNationLng> paoResNationLng)
        {
            List<cmlTCNMNationTmp_L> aoResult = new List<cmlTCNMNationTmp_L>();

            try
            {
                aoResult = paoResNationLng.Select(oItem => new cmlTCNMNationTmp_L
                {
                    FTNatCode = oItem.rtNatCode,
                    FNLngID = oItem.rnLngID,
                    FTNatName = oItem.rtNatName,
                    FTNatRmk = oItem.rtNatRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListNationLng : " + oEx.Message, true);
            }
            finally
            {
                paoResNationLng = null;
            }

            return aoResult;
        }

        /// <summary>
        /// Follows the same staging-then-merge pattern as C_DWNbNation, for the single table
        /// TCNMPdtScale. The nation method's staging-table checks, bulk-copy settings and rollback
        /// handling apply here unchanged.
        /// </summary>
        private bool C_DWNbPdtScale(cmlResListOfcmlResPdtScale poPdtScale)
        {
            StringBuilder oSql;
            SqlTransaction oTnx = null;
            cDataReaderAdapter<cmlTCNMPdtScaleTmp> oAdpater;

            try
            {
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtScaleTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtScaleTmp FROM TCNMPdtScale with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtScaleTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtScale' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMPdtScaleTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtScaleTmp FROM TCNMPdtScale with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtScaleTmp");

                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // The items are mapped before the transaction starts. An empty list still produces
                // an empty staging table and a merge that changes nothing.
                List<cmlTCNMPdtScaleTmp> aoResPdtScale = this.C_PRCaListPdtScale(poPdtScale.raItems);

                oTnx = cVB.oVB_ConnDB.BeginTransaction();

                oAdpater = new cDataReaderAdapter<cmlTCNMPdtScaleTmp>(aoResPdtScale);
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx))
                {
                    foreach (string tColName in oAdpater.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(tColName, tColName);
                    }

                    oBulk.BatchSize = 100; // Defaut = 0
                    oBulk.DestinationTableName = "dbo.TCNMPdtScaleTmp";


                    // Call to Bulk Copy
                    try
                    {
                        oBulk.WriteToServer(oAdpater);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back discards the partial scale batches; the finally block
                        // disposes the transaction.
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtScale : " + oEx.Message, true);
                        return false;
                    }
                }

                oTnx.Commit();

                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtScaleTmp WITH(NOLOCK) ");
                // This overwrites the same shared cVB.dVB_MaxDateDwn that the nation download
                // sets, so the value reflects whichever download ran last.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                // Scales are matched on FTAgnCode and FTPdsCode together. The same scale code
                // under a different agency code therefore stays untouched.
                oSql.AppendLine("DELETE PDT ");
                oSql.AppendLine("FROM TCNMPdtScale PDT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtScaleTmp PDTT WITH(NOLOCK) ON PDT.FTAgnCode = PDTT.FTAgnCode");
                oSql.AppendLine("   AND PDT.FTPdsCode = PDTT.FTPdsCode");
                
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMPdtScale");
                oSql.AppendLine("SELECT * FROM TCNMPdtScaleTmp WITH(NOLOCK) ");

                oSql.AppendLine();
                
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The TRY/CATCH with THROW passes SQL errors back to C_SETbDataQuery, whose result
                // becomes this method's result.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtScale : " + oEx.Message, true);
                return false;
            }
            finally
            {
                if (oTnx != null) oTnx.Dispose();
                poPdtScale = null;
                oSql = null;
                oTnx = null;
                oAdpater = null;
            }
        }

        private List<cmlTCNMPdtScaleTmp> C_PRCaListPdtScale(List<cmlResInfoPdtScale> paoResPdtScale)
        {
            List<cmlTCNMPdtScaleTmp> aoResult = new List<cmlTCNMPdtScaleTmp>();

            try
            {
                // The barcode layout numbers are copied as received, with no check on lengths,
                // start positions or decimal counts.
                aoResult = paoResPdtScale.Select(oItem => new cmlTCNMPdtScaleTmp
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FTPdsCode = oItem.rtPdsCode,
                    FTPdsMatchStr = oItem.rtPdsMatchStr,
                    FNPdsLenBar = oItem.rnPdsLenBar,
                    FNPdsLenPdt = oItem.rnPdsLenPdt,
                    FNPdsPdtStart = oItem.rnPdsPdtStart,
                    FNPdsLenPri = oItem.rnPdsLenPri,
                    FNPdsPriStart = oItem.rnPdsPriStart,
                    FNPdsPriDec = oItem.rnPdsPriDec,
                    FNPdsLenWeight = oItem.rnPdsLenWeight,
                    FNPdsWeightStart = oItem.rnPdsWeightStart,
                    FNPdsWeightDec = oItem.rnPdsWeightDec,
                    FTPdsStaChkDigit = oItem.rtPdsStaChkDigit,
                    FTPdsStaUse = oItem.rtPdsStaUse,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtScale : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtScale = null;
            }

            return aoResult;
        }

        #endregion

        #region [AD-0000898] - IAS Interface

        /// <summary>
        /// Loads adjustment headers and details into staging tables, merges them into
        /// TCNTPdtAdjPriHD and TCNTPdtAdjPriDT, and stamps the sync-date row. Returns true on
        /// success. On failure it returns false with the reason in ptMsgErr, which is a bulk-copy
        /// message, the SQL error text or the exception message.
        /// </summary>
        public bool C_DWNbAdjustPrice(cmlResItemOfcmlResAdjPriDwn poAdjPri, out string ptMsgErr, string ptTranscationName = "")
        {
            StringBuilder oSql;
            cDatabase oDb;
            SqlTransaction oTnx;
            cDataReaderAdapter<cmlTCNTPdtAdjPriHDTmp> oAdpaterHD;
            cDataReaderAdapter<cmlTCNTPdtAdjPriDTTmp> oAdpaterDT;

            string tTCNTPdtAdjPriHDTmp = "";
            string tTCNTPdtAdjPriDTTmp = "";
            string tErrQry = "";
            List<string> atTTempTabel = new List<string>();

            try
            {
                // ptMsgErr is set first so the out parameter has a value on every return path,
                // including the early bulk-copy returns.
                ptMsgErr = "";
                new cLog().C_WRTxLog("cSyncData", MethodBase.GetCurrentMethod().Name + " : Start.", cVB.bVB_AlwPrnLog);

                oSql = new StringBuilder();
                oDb = new cDatabase();

                /* Create Table TCNTPdtAdjPriHDTmp
                                       */

                if (!string.IsNullOrEmpty(ptTranscationName))
                {
                    // A non-empty ptTranscationName gives the call its own staging tables, so
                    // calls with different names do not share staging. For example, "A1" yields
                    // TTmpAdjPriHDA1 and TTmpAdjPriDTA1; without a name the fixed staging names
                    // are used.
                    tTCNTPdtAdjPriHDTmp = "TTmpAdjPriHD" + ptTranscationName;
                    tTCNTPdtAdjPriDTTmp = "TTmpAdjPriDT" + ptTranscationName;
                }
                else
                {
                    tTCNTPdtAdjPriHDTmp = "TCNTPdtAdjPriHDTmp";
                    tTCNTPdtAdjPriDTTmp = "TCNTPdtAdjPriDTTmp";
                }

                // The names are recorded before the tables are created, so the finally block drops
                // them even when a later step fails.
                atTTempTabel.Add(tTCNTPdtAdjPriHDTmp);
                atTTempTabel.Add(tTCNTPdtAdjPriDTTmp);

                // Creating the staging tables is delegated to cDatabase, which receives the live
                // table name and the staging name.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtAdjPriHD", tTCNTPdtAdjPriHDTmp);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtAdjPriDT", tTCNTPdtAdjPriDTTmp);

                string tRes;
                // A dedicated connection from cVB.tVB_ConStr carries the bulk copies, and
                // ptTranscationName also names its transaction. The using blocks dispose the
                // transaction and connection even on an early return.
                using (SqlConnection oConn = new SqlConnection(cVB.tVB_ConStr))
                {
                    oConn.Open();

                    using (oTnx = oConn.BeginTransaction(ptTranscationName))
                    {
                        /* Case Data Table TCNTPdtAdjPriHDTmp
                        */

                        oAdpaterHD = new cDataReaderAdapter<cmlTCNTPdtAdjPriHDTmp>(C_PRCaListAdjPriHD(poAdjPri.roItem.raAdjPriHD));
                        using (SqlBulkCopy oBulk = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTnx))
                        {
                            foreach (string tColName in oAdpaterHD.ColumnNames)
                            {
                                oBulk.ColumnMappings.Add(tColName, tColName);
                            }

                            oBulk.BatchSize = 100; // Defaut = 0
                            // The staging name is bracket-quoted, giving for example
                            // dbo.[TTmpAdjPriHDA1], so the whole suffixed name is read as one
                            // identifier.
                            oBulk.DestinationTableName = "dbo." + C_GETtQuoteName(tTCNTPdtAdjPriHDTmp);

                            // Call to Bulk Copy
                            try
                            {
                                oBulk.WriteToServer(oAdpaterHD);
                            }
                            catch (Exception oEx)
                            {
                                // The rollback undoes any header batches already sent. ptMsgErr
                                // carries the staging table name and the exception text back to
                                // the caller.
                                oTnx.Rollback();
                                ptMsgErr = "Bulk Copy " + tTCNTPdtAdjPriHDTmp + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbAdjustPrice : " + ptMsgErr, true);
                                return false;

                            }
                        }

                        /* Case Data Table TCNTPdtAdjPriDTTmp
                        */

                        oAdpaterDT = new cDataReaderAdapter<cmlTCNTPdtAdjPriDTTmp>(C_PRCaListAdjPriDT(poAdjPri.roItem.raAdjPriDT));
                        using (SqlBulkCopy oBulk = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTnx))
                        {
                            foreach (string tColName in oAdpaterDT.ColumnNames)
                            {
                                oBulk.ColumnMappings.Add(tColName, tColName);
                            }

                            oBulk.BatchSize = 100; // Defaut = 0
                            oBulk.DestinationTableName = "dbo." + C_GETtQuoteName(tTCNTPdtAdjPriDTTmp);

                            // Call to Bulk Copy
                            try
                            {
                                oBulk.WriteToServer(oAdpaterDT);
                            }
                            catch (Exception oEx)
                            {
                                // A detail failure also removes the staged headers, since both
                                // copies share oTnx.
                                oTnx.Rollback();
                                ptMsgErr = "Bulk Copy " + tTCNTPdtAdjPriDTTmp + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog("cSyncData", "C_DWNbAdjustPrice : " + ptMsgErr, true);
                                return false;

                            }
                        }

                        // Committing makes the staged rows available to the merge batch, which
                        // runs through cDatabase and not on this connection.
                        oTnx.Commit();
                    }
                    oConn.Close();
                }

                oSql.Clear();
                // Both INSERTs name their columns explicitly in the INSERT and the SELECT, so
                // column order in the staging tables does not decide which live column gets each
                // value. Headers are replaced by FTXphDocNo alone; details by FTBchCode,
                // FTXphDocNo and FNXpdSeq together.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("");
                oSql.AppendLine("DELETE APHD");
                oSql.AppendLine("FROM TCNTPdtAdjPriHD APHD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + C_GETtQuoteName(tTCNTPdtAdjPriHDTmp) + " APHDTmp WITH(NOLOCK) ON");
                oSql.AppendLine("APHD.FTXphDocNo = APHDTmp.FTXphDocNo");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TCNTPdtAdjPriHD(");
                oSql.AppendLine("FTBchCode, FTXphDocNo, FTXphDocType, FTXphStaAdj, FDXphDocDate,");
                oSql.AppendLine("FTXphDocTime, FTXphRefInt, FDXphRefIntDate, FTXphName, FTPplCode,");
                oSql.AppendLine("FDXphDStart, FTXphTStart, FDXphDStop, FTXphTStop, FTXphPriType,");
                oSql.AppendLine("FTXphStaDoc, FTXphStaApv, FTXphStaPrcDoc, FNXphStaDocAct, FTXphStaDelMQ,");
                oSql.AppendLine("FTUsrCode, FTXphUsrApv, FTXphRmk, FDLastUpdOn, FTLastUpdBy,");
                oSql.AppendLine("FDCreateOn, FTCreateBy)");

                oSql.AppendLine("SELECT");
                oSql.AppendLine("FTBchCode, FTXphDocNo, FTXphDocType, FTXphStaAdj, FDXphDocDate,");
                oSql.AppendLine("FTXphDocTime, FTXphRefInt, FDXphRefIntDate, FTXphName, FTPplCode,");
                oSql.AppendLine("FDXphDStart, FTXphTStart, FDXphDStop, FTXphTStop, FTXphPriType,");
                oSql.AppendLine("FTXphStaDoc, FTXphStaApv, FTXphStaPrcDoc, FNXphStaDocAct, FTXphStaDelMQ,");
                oSql.AppendLine("FTUsrCode, FTXphUsrApv, FTXphRmk, FDLastUpdOn, FTLastUpdBy,");
                oSql.AppendLine("FDCreateOn, FTCreateBy");

                oSql.AppendLine("FROM " + C_GETtQuoteName(tTCNTPdtAdjPriHDTmp) + " WITH(NOLOCK)");
                // The detail delete and insert run in the same SQL transaction as the headers, so
                // headers and lines are replaced together or not at all.
                oSql.AppendLine("DELETE APDT");
                oSql.AppendLine("FROM TCNTPdtAdjPriDT APDT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + C_GETtQuoteName(tTCNTPdtAdjPriDTTmp) + " APDTTmp WITH(NOLOCK) ON");
                oSql.AppendLine("APDT.FTBchCode = APDTTmp.FTBchCode AND APDT.FTXphDocNo = APDTTmp.FTXphDocNo");
                oSql.AppendLine("AND APDT.FNXpdSeq = APDTTmp.FNXpdSeq");
                oSql.AppendLine("INSERT INTO TCNTPdtAdjPriDT(");
                oSql.AppendLine("FTBchCode, FTXphDocNo, FNXpdSeq, FTPdtCode, FTPunCode,");
                oSql.AppendLine("FCXpdPriceRet, FCXpdPriceWhs, FCXpdPriceNet, FTXpdShpTo, FTXpdBchTo,");
                oSql.AppendLine("FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine(")");
                oSql.AppendLine("SELECT");
                oSql.AppendLine("FTBchCode, FTXphDocNo, FNXpdSeq, FTPdtCode, FTPunCode");
                oSql.AppendLine(", FCXpdPriceRet, FCXpdPriceWhs, FCXpdPriceNet, FTXpdShpTo, FTXpdBchTo");
                oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine("FROM " + C_GETtQuoteName(tTCNTPdtAdjPriDTTmp) + " WITH(NOLOCK)");

                oSql.AppendLine("");
                oSql.AppendLine("COMMIT TRANSACTION");
                // The batch reports through one scalar: an empty string after commit, or
                // ERROR_MESSAGE() after rollback. This lets the caller tell success from failure
                // without an exception.
                oSql.AppendLine("SELECT ''");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("ROLLBACK TRAN;");
                oSql.AppendLine("");
                oSql.AppendLine("SELECT ERROR_MESSAGE()");
                oSql.AppendLine("END CATCH");

                // tErrQry receives any error reported by the query helper itself, which the else
                // branch uses when no scalar comes back.
                tRes = oDb.C_GEToDataQuery<string>(oSql.ToString(), out tErrQry);
                // Only an exact empty string counts as success; null falls to the else branch.
                if (tRes == "")
                {
                    oSql.Clear();
                    // After success, the sync row with FNSynSeqNo 134 receives the newest
                    // FDLastUpdOn in the live header table. If that table has no rows, ISNULL uses
                    // the server's current time.
                    oSql.AppendLine("UPDATE TSysSyncData WITH(ROWLOCK)");
                    oSql.AppendLine("SET FDSynLast = (SELECT TOP 1 ISNULL(MAX(FDLastUpdOn),GETDATE()) AS FDLastUpdOn FROM TCNTPdtAdjPriHD WITH(NOLOCK)) ");
                    oSql.AppendLine("WHERE FNSynSeqNo = 134 ");
                    oDb.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                    oSql.Clear();
                    // nC_ImpDone is set to the number of staged detail rows now found in
                    // TCNTPdtAdjPriDT by branch, document and sequence. For example, 5 staged
                    // lines that all merged give 5.
                    oSql.AppendLine("SELECT COUNT(TMP.FTXphDocNo) FROM " + C_GETtQuoteName(tTCNTPdtAdjPriDTTmp) + " TMP WITH(NOLOCK)");
                    oSql.AppendLine("INNER JOIN TCNTPdtAdjPriDT ADJ WITH(NOLOCK) ON ADJ.FTBchCode = TMP.FTBchCode ");
                    oSql.AppendLine("AND ADJ.FTXphDocNo = TMP.FTXphDocNo AND ADJ.FNXpdSeq = TMP.FNXpdSeq");
                    nC_ImpDone = new cDatabase().C_GEToDataQuery<long>(oSql.ToString());
                }
                else
                {
                    // A null or empty result means the batch returned no usable row, so the
                    // message written to tErrQry by the query helper is reported instead of the
                    // batch text.
                    if (string.IsNullOrEmpty(tRes))
                    {
                        ptMsgErr = tErrQry;
                    }
                    else
                    {
                        ptMsgErr = tRes;
                    }

                    return false;
                }

                // Start and end messages are written only when cVB.bVB_AlwPrnLog allows them,
                // whereas errors are always logged.
                new cLog().C_WRTxLog("cSyncData", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbAdjustPrice : " + oEx.Message, true);
                ptMsgErr = oEx.Message;
            }
            finally
            {
                // The staging tables are dropped on success, failure and exception alike. If an
                // exception occurs before any name is added, the list is empty and nothing is
                // dropped.
                if (atTTempTabel != null && atTTempTabel.Count > 0)
                {
                    new cDatabase().C_PRCxDropDatabaseTmp(atTTempTabel);
                }

                poAdjPri = null;
                oSql = null;
                oDb = null;
                oTnx = null;
                oAdpaterHD = null;
                oAdpaterDT = null;
            }

            // This point is reached only after the catch block above has run, so the method
            // returns false because an exception was logged and ptMsgErr was set.
            new cLog().C_WRTxLog("cSyncData", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return false;
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so SQL Server
        /// reads the result as one identifier. For example, "a]b" becomes "[a]]b]".
        /// </summary>
        private static string C_GETtQuoteName(string ptName)
        {
            return "[" + (ptName ?? "").Replace("]", "]]") + "]";
        }

        #endregion
    }
}
