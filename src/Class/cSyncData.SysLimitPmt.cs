/*
 * Downloads promotion, POS hardware and printer master data from web-service responses into the
 * local SQL Server tables, and maps limit and promotion response items into staging-row models.
 * Each download method first makes sure a staging table (the "Tmp" name) exists with the same
 * column count as its live table and empties it. It then bulk-copies the mapped rows into staging
 * inside one client transaction on the shared cVB.oVB_ConnDB connection and commits. Last, it runs
 * a server-side TRY/CATCH batch that deletes live rows whose keys appear in staging and inserts
 * every staging row. The downloads also write the shared cVB.dVB_MaxDateDwn, and a failing step is
 * logged and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.System;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        /// <summary>
        /// Maps each limit-header response item to a staging header row, copying code, condition
        /// type, sequence, use and min/max flags one to one. The list is assigned only after ToList
        /// finishes, so a null input or a null item causes an exception that is logged, and the
        /// empty list is returned rather than a partial one.
        /// </summary>
        private List<cmlTCNSLimitHDTmp> C_PRCaListSysLimitHD(List<cmlResInfoSysLimitHD> paoLimitHD)
        {
            List<cmlTCNSLimitHDTmp> aoSysLimitHD = new List<cmlTCNSLimitHDTmp>();

            try
            {
                aoSysLimitHD = paoLimitHD.Select(oItem => new cmlTCNSLimitHDTmp()
                {
                    FTLhdCode = oItem.rtLhdCode,
                    FTLhdCondType = oItem.rtLhdCondType,
                    FTLhdStaAlwSeq = oItem.rtLhdStaAlwSeq,
                    FTLhdStaUse = oItem.rtLhdStaUse,
                    FTLhdStaMinMax = oItem.rtLhdStaMinMax,
                }).ToList();
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysLimitHD : " + oExn.Message, true);
            }
            finally
            {
                // Nulling the parameter clears only this method's copy of the reference; the
                // caller's list is left as it was.
                paoLimitHD = null;
            }

            return aoSysLimitHD;
        }

        /// <summary>
        /// Maps language-specific limit-header names, keyed by header code and FNLngID, with the
        /// same failure rule: any exception during mapping is logged and the empty list is
        /// returned.
        /// </summary>
        private List<cmlTCNSLimitHDTmp_L> C_PRCaListSysLimitHDLng(List<cmlResInfoSysLimitHDLng> paoLimitHDLng)
        {
            List<cmlTCNSLimitHDTmp_L> aoSysLimitHDLng = new List<cmlTCNSLimitHDTmp_L>();

            try
            {
                aoSysLimitHDLng = paoLimitHDLng.Select(oItem => new cmlTCNSLimitHDTmp_L()
                {
                    FTLhdCode = oItem.rtLhdCode,
                    FNLngID = oItem.rnLngID,
                    FTLhdName = oItem.rtLhdName,
                }).ToList();
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysLimitHDLng : " + oExn.Message, true);
            }
            finally
            {
                paoLimitHDLng = null;
            }

            return aoSysLimitHDLng;
        }
        /// <summary>
        /// Maps limit-detail items; FTLhdCode ties each detail to its header, and FNLdtSign is
        /// copied as given. An exception during mapping is logged and leaves the empty list.
        /// </summary>
        private List<cmlTCNSLimitDTTmp> C_PRCaListSysLimitDT(List<cmlResInfoSysLimitDT> paoLimitDT)
        {
            List<cmlTCNSLimitDTTmp> aoSysLimitDT = new List<cmlTCNSLimitDTTmp>();

            try
            {
                aoSysLimitDT = paoLimitDT.Select(oItem => new cmlTCNSLimitDTTmp()
                {
                    FTLhdCode = oItem.rtLhdCode,
                    FTGdtCallByName = oItem.rtGdtCallByName,
                    FTLdtRefCode = oItem.rtLdtRefCode,
                    FNLdtSign = oItem.rnLdtSign,
                    FTLhdStaUse = oItem.rtLhdStaUse,
                }).ToList();
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysLimitDT : " + oExn.Message, true);
            }
            finally
            {
                paoLimitDT = null;
            }

            return aoSysLimitDT;
        }


        /// <summary>
        /// Loads promotion records and their language rows into TSysPmt and TSysPmt_L in three
        /// stages: rebuild and empty the staging tables, bulk-load the response into them under one
        /// transaction, then merge staging into the live tables in one server-side transaction.
        /// Returns false when any stage throws or a bulk copy fails, otherwise whatever the merge
        /// call reports.
        /// </summary>
        private bool C_DWNbSysPmt(cmlResItemOfcmlResSysPmtDwn poSysPmt)
        {
            StringBuilder oSql;
            // Declared outside the try so the finally block can dispose it; it stays null if a
            // failure happens before the transaction is opened.
            SqlTransaction oSqlTran = null;
            cDataReaderAdapter<cmlTSysPmtTmp> oResultSet;
            cDataReaderAdapter<cmlTSysPmtTmp_L> oResultSetLng;

            try
            {
                oSql = new StringBuilder();
                // Creates the staging table as an empty copy of the live table's columns when it
                // is missing. When it exists, only the column counts are compared: a different
                // count drops and recreates it, while a change that keeps the same count leaves
                // the staging table as it is.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysPmtTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysPmtTmp FROM TSysPmt with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPmtTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPmt' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysPmtTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysPmtTmp FROM TSysPmt with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Emptied on every run so the staging table holds only this download's rows, which
                // the later merge and MAX query depend on.
                oSql.AppendLine("TRUNCATE TABLE TSysPmtTmp");
                oSql.AppendLine("");

                // Same create-or-rebuild-then-truncate step for the language staging table, sent
                // in the same batch.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysPmtTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysPmtTmp_L FROM TSysPmt_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPmtTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPmt_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysPmtTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysPmtTmp_L FROM TSysPmt_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TSysPmtTmp_L");

                // Runs the setup batch before any rows are loaded, because the bulk copies below
                // need both staging tables to exist.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // If the mapping fails it returns an empty list, so the bulk copy below runs with
                // no rows instead of stopping here.
                List<cmlTSysPmtTmp> oCst = C_PRCaListSysPmt(poSysPmt.roItem.raSysPmt);

                // Both bulk copies enlist in this transaction on the shared connection, so header
                // and language staging rows are committed together or rolled back together.
                oSqlTran = cVB.oVB_ConnDB.BeginTransaction();
                oResultSet = new cDataReaderAdapter<cmlTSysPmtTmp>(oCst);
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTran))
                {
                    // Maps every adapter column to the destination column of the same name, so
                    // model property names must match the staging table's column names.
                    foreach (string oCol in oResultSet.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(oCol, oCol);
                    }

                    // Rows are sent in batches of 100; for example, 250 rows go as 100, 100 and
                    // 50. Because an external transaction is supplied, the batches are not
                    // committed one by one.
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TSysPmtTmp";
                    try
                    {
                        oBulk.WriteToServer(oResultSet);
                    }
                    catch (Exception oExn)
                    {
                        // Rolling back discards whatever reached the staging table before the
                        // failure; the transaction itself is disposed in finally.
                        oSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysPmt : " + oExn.Message, true);
                        return false;
                    }
                }

                // The language list goes through the same mapping, adapter and name-for-name
                // column mapping as the header list.
                oResultSetLng = new cDataReaderAdapter<cmlTSysPmtTmp_L>(C_PRCaListSysPmtLng(poSysPmt.roItem.raSysPmtLng));
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTran))
                {
                    foreach (string oCol in oResultSetLng.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(oCol, oCol);
                    }

                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TSysPmtTmp_L";
                    try
                    {
                        oBulk.WriteToServer(oResultSetLng);
                    }
                    catch (Exception oExn)
                    {
                        // A failure in the language copy also rolls back the header rows already
                        // loaded, since both copies share the transaction.
                        oSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysPmt : " + oExn.Message, true);
                        return false;
                    }
                }
                // Makes the staging load final before the MAX query and the merge batch run as
                // separate calls.
                oSqlTran.Commit();

                oSql = new StringBuilder();
                // The latest update date among the downloaded rows is stored in the shared
                // cVB.dVB_MaxDateDwn. It is read from staging, so it reflects this download only.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TSysPmtTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                // Deleting live rows whose FTSpmCode appears in staging and then inserting all
                // staging rows acts as an upsert: listed codes are replaced, new codes are added,
                // and live codes absent from the download are kept.
                oSql.AppendLine("DELETE SPM ");
                oSql.AppendLine("FROM TSysPmt SPM WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TSysPmtTmp SPMT WITH(NOLOCK) ON SPM.FTSpmCode = SPMT.FTSpmCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysPmt");
                // SELECT * matches columns by position; this lines up because the staging table
                // was created from the live table with SELECT INTO, which keeps the column order.
                oSql.AppendLine("SELECT * FROM TSysPmtTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                // Language rows are matched on both code and FNLngID, so for a code only the
                // languages present in the download are replaced.
                oSql.AppendLine("DELETE SPML ");
                oSql.AppendLine("FROM TSysPmt_L SPML WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TSysPmtTmp_L SPMLT WITH(NOLOCK) ON SPML.FTSpmCode = SPMLT.FTSpmCode");
                oSql.AppendLine("   AND SPML.FNLngID = SPMLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysPmt_L");
                oSql.AppendLine("SELECT * FROM TSysPmtTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                // On any error the open transaction is rolled back and THROW re-raises the error,
                // so neither live table is left half-merged and the failure reaches the calling
                // code.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The method's result is whatever the merge call reports.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysPmt : " + oExn.Message, true);
                return false;
            }
            finally
            {
                // Disposing after Commit or Rollback releases the transaction; the null
                // assignments below only drop local references.
                if (oSqlTran != null) oSqlTran.Dispose();
                // Cleared references only.
                poSysPmt = null;
                oSql = null;
                oSqlTran = null;
                oResultSet = null;
                oResultSetLng = null;
            }
        }
        /// <summary>
        /// Maps promotion response items to staging rows field by field, including the create and
        /// update audit fields. The FDLastUpdOn set here is what the MAX query in C_DWNbSysPmt
        /// reads. Exceptions are logged and give an empty list.
        /// </summary>
        private List<cmlTSysPmtTmp> C_PRCaListSysPmt(List<cmlResInfoSysPmt> paoResSysPmt)
        {
            List<cmlTSysPmtTmp> aoSysSet = new List<cmlTSysPmtTmp>();

            try
            {
                aoSysSet = paoResSysPmt.Select(oItem => new cmlTSysPmtTmp()
                {
                    FNSpmLimitGrpRcv = oItem.rnSpmLimitGrpRcv ,
                    FTSpmCode = oItem.rtSpmCode ,
                    FTSpmStaAllPdt = oItem.rtSpmStaAllPdt ,
                    FTSpmStaAlwOffline = oItem.rtSpmStaAlwOffline ,
                    FTSpmStaBuy = oItem.rtSpmStaBuy ,
                    FTSpmStaChkCst = oItem.rtSpmStaChkCst ,
                    FTSpmStaChkCstDOB = oItem.rtSpmStaChkCstDOB ,
                    FTSpmStaChkLimitGet = oItem.rtSpmStaChkLimitGet ,
                    FTSpmStaExceptPmt = oItem.rtSpmStaExceptPmt ,
                    FTSpmStaGetDisAmt = oItem.rtSpmStaGetDisAmt ,
                    FTSpmStaGetDisPer = oItem.rtSpmStaGetDisPer ,
                    FTSpmStaGetNewPri = oItem.rtSpmStaGetNewPri ,
                    FTSpmStaGetPoint = oItem.rtSpmStaGetPoint ,
                    FTSpmStaGrpBoth = oItem.rtSpmStaGrpBoth ,
                    FTSpmStaGrpBuy = oItem.rtSpmStaGrpBuy ,
                    FTSpmStaGrpRcv = oItem.rtSpmStaGrpRcv ,
                    FTSpmStaGrpReject = oItem.rtSpmStaGrpReject ,
                    FTSpmStaRcv = oItem.rtSpmStaRcv ,
                    FTSpmStaRcvFree = oItem.rtSpmStaRcvFree ,
                    FTSpmStaUseRange = oItem.rtSpmStaUseRange ,
                    FTSpmType = oItem.rtSpmType ,

                    FDCreateOn = oItem.rdCreateOn ,
                    FDLastUpdOn = oItem.rdLastUpdOn ,
                    FTCreateBy =  oItem.rtCreateBy ,
                    FTLastUpdBy = oItem.rtLastUpdBy ,
                }).ToList();
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysPmt : " + oExn.Message, true);
            }
            finally
            {
                paoResSysPmt = null;
            }

            return aoSysSet;
        }
        /// <summary>
        /// Maps promotion language rows (code, FNLngID, name, remark). On an exception it logs and
        /// returns the empty list.
        /// </summary>
        private List<cmlTSysPmtTmp_L> C_PRCaListSysPmtLng(List<cmlResInfoSysPmtLng> paoResSysPmtLng)
        {
            List<cmlTSysPmtTmp_L> aoSysSet = new List<cmlTSysPmtTmp_L>();

            try
            {
                aoSysSet = paoResSysPmtLng.Select(oItem => new cmlTSysPmtTmp_L()
                {
                    FNLngID = oItem.rnLngID ,
                    FTSpmCode = oItem.rtSpmCode ,
                    FTSpmName = oItem.rtSpmName ,
                    FTSpmRmk = oItem.rtSpmRmk ,
                }).ToList();
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysPmtLng : " + oExn.Message, true);
            }
            finally
            {
                paoResSysPmtLng = null;
            }

            return aoSysSet;
        }

        /// <summary>
        /// Loads POS hardware records into TSysPosHW through a single staging table. It uses the
        /// same rebuild, bulk-load and merge steps as C_DWNbSysPmt, but has no language table.
        /// </summary>
        private bool C_DWNbSysPosHW(cmlResListOfcmlResInfoSysPosHW poSysPosHW)
        {
            StringBuilder oSql;
            SqlTransaction oSqlTran = null;
            cDataReaderAdapter<cmlTSysPosHW> oResultSet;

            try
            {
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysPosHWTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysPosHWTmp FROM TSysPosHW with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPosHWTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPosHW' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysPosHWTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysPosHWTmp FROM TSysPosHW with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TSysPosHWTmp");
                oSql.AppendLine("");

                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // Items are taken from raItems on the response directly; a mapping failure gives
                // an empty list and the bulk copy proceeds with no rows.
                List<cmlTSysPosHW> oWah = C_PRCaListSysPosHW(poSysPosHW.raItems);

                oSqlTran = cVB.oVB_ConnDB.BeginTransaction();
                oResultSet = new cDataReaderAdapter<cmlTSysPosHW>(oWah);
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTran))
                {
                    foreach (string oCol in oResultSet.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(oCol, oCol);
                    }

                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TSysPosHWTmp";
                    try
                    {
                        oBulk.WriteToServer(oResultSet);
                    }
                    catch (Exception oExn)
                    {
                        oSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysPosHW : " + oExn.Message, true);
                        return false;
                    }
                }
                // Commits the staging rows before the merge batch is built and sent.
                oSqlTran.Commit();

                // The builder from the setup step is cleared and reused for the merge batch.
                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                // Upsert by FTShwCode: matching live rows are deleted, then every staging row is
                // inserted.
                oSql.AppendLine("DELETE SED ");
                oSql.AppendLine("FROM TSysPosHW SED WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TSysPosHWTmp SEDT WITH(NOLOCK) ON SED.FTShwCode = SEDT.FTShwCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysPosHW");
                oSql.AppendLine("SELECT * FROM TSysPosHWTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // Here the shared download date is set to the current local time rather than to a
                // value from the data. It is set before the merge batch runs, so it changes even
                // when the merge fails.
                cVB.dVB_MaxDateDwn = DateTime.Now;

                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysPosHW : " + oExn.Message, true);
                return false;
            }
            finally
            {
                if (oSqlTran != null) oSqlTran.Dispose();
                poSysPosHW = null;
                oSql = null;
                oSqlTran = null;
                oResultSet = null;
            }
        }
        /// <summary>
        /// Maps hardware response items, copying the code, hardware key, both name fields, the
        /// allow flags and the system value. An exception is logged and gives an empty list.
        /// </summary>
        private List<cmlTSysPosHW> C_PRCaListSysPosHW(List<cmlResInfoSysPosHW> paoResPosHW)
        {
            List<cmlTSysPosHW> aoSysSet = new List<cmlTSysPosHW>();

            try
            {
                aoSysSet = paoResPosHW.Select(oItem => new cmlTSysPosHW()
                {
                    FTShwCode = oItem.rtShwCode,
                    FTShwHWKey = oItem.rtShwHWKey,
                    FTShwName = oItem.rtShwName,
                    FTShwNameEng = oItem.rtShwNameEng,
                    FTShwStaAlwBT = oItem.rtShwStaAlwBT,
                    FTShwStaAlwCom = oItem.rtShwStaAlwCom,
                    FTShwStaAlwPrinter = oItem.rtShwStaAlwPrinter,
                    FTShwStaAlwTCP = oItem.rtShwStaAlwTCP,
                    FTShwSystem = oItem.rtShwSystem,
                }).ToList();
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysPosHW : " + oExn.Message, true);
            }
            finally
            {
                paoResPosHW = null;
            }

            return aoSysSet;
        }
        /// <summary>
        /// Loads printer records and their language rows into TSysPrinter and TSysPrinter_L, using
        /// the same three stages as C_DWNbSysPmt. The merge keys are FTSppCode and, for language
        /// rows, FTSppCode together with FNLngID.
        /// </summary>
        private bool C_DWNbSysPrinter(cmlResItemOfcmlResSysPrnDwn poSysPrinter)
        {
            StringBuilder oSql;
            SqlTransaction oSqlTran = null;
            cDataReaderAdapter<cmlTSysPrinterTmp> oResultSet;
            cDataReaderAdapter<cmlTSysPrinterTmp_L> oResultSetLng;

            try
            {
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysPrinterTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysPrinterTmp FROM TSysPrinter with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPrinterTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPrinter' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysPrinterTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysPrinterTmp FROM TSysPrinter with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TSysPrinterTmp");
                oSql.AppendLine("");

                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysPrinterTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysPrinterTmp_L FROM TSysPrinter_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPrinterTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysPrinter_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysPrinterTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysPrinterTmp_L FROM TSysPrinter_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TSysPrinterTmp_L");

                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // Printer rows come from roItem.raSysPrn; the language rows from
                // roItem.raSysPrnLng are mapped just before their own bulk copy.
                List<cmlTSysPrinterTmp> oCst = C_PRCaListSysPrinter(poSysPrinter.roItem.raSysPrn);

                // One transaction covers both printer bulk copies, so a failure in either leaves
                // both staging tables without this run's rows.
                oSqlTran = cVB.oVB_ConnDB.BeginTransaction();
                oResultSet = new cDataReaderAdapter<cmlTSysPrinterTmp>(oCst);
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTran))
                {
                    foreach (string oCol in oResultSet.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(oCol, oCol);
                    }

                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TSysPrinterTmp";
                    try
                    {
                        oBulk.WriteToServer(oResultSet);
                    }
                    catch (Exception oExn)
                    {
                        oSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysPrinter : " + oExn.Message, true);
                        return false;
                    }
                }

                oResultSetLng = new cDataReaderAdapter<cmlTSysPrinterTmp_L>(C_PRCaListSysPrinterLng(poSysPrinter.roItem.raSysPrnLng));
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTran))
                {
                    foreach (string oCol in oResultSetLng.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(oCol, oCol);
                    }

                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TSysPrinterTmp_L";
                    try
                    {
                        oBulk.WriteToServer(oResultSetLng);
                    }
                    catch (Exception oExn)
                    {
                        // A failure in the language copy also undoes the printer rows already
                        // copied, since both copies share the transaction.
                        oSqlTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysPrinter : " + oExn.Message, true);
                        return false;
                    }
                }
                // Commits the staging rows before the MAX query and the merge batch run.
                oSqlTran.Commit();

                oSql = new StringBuilder();
                // The latest FDLastUpdOn from printer staging becomes the shared download date.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TSysPrinterTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                // Upsert by FTSppCode: printer rows listed in staging replace the live ones, and
                // unlisted live rows are kept.
                oSql.AppendLine("DELETE SPP ");
                oSql.AppendLine("FROM TSysPrinter SPP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TSysPrinterTmp SPPT WITH(NOLOCK) ON SPP.FTSppCode = SPPT.FTSppCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysPrinter");
                oSql.AppendLine("SELECT * FROM TSysPrinterTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                // Language rows are replaced only for the code and FNLngID pairs present in the
                // download.
                oSql.AppendLine("DELETE SPPL ");
                oSql.AppendLine("FROM TSysPrinter_L SPPL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TSysPrinterTmp_L SPPLT WITH(NOLOCK) ON SPPL.FTSppCode = SPPLT.FTSppCode");
                oSql.AppendLine("   AND SPPL.FNLngID = SPPLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysPrinter_L");
                oSql.AppendLine("SELECT * FROM TSysPrinterTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // The rollback and THROW keep the two live printer tables from being left
                // half-merged and pass the error back to the caller.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oExn)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysPrinter : " + oExn.Message, true);
                return false;
            }
            finally
            {
                // Releases the transaction whether it was committed or rolled back; the
                // assignments below only drop local references.
                if (oSqlTran != null) oSqlTran.Dispose();
                poSysPrinter = null;
                oSql = null;
                oSqlTran = null;
                oResultSet = null;
                oResultSetLng = null;
            }
        }

    }
}
