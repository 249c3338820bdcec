/*
 * Downloads country, job task and PdtCalAlw data from web service response objects into local SQL
 * Server tables, going through staging tables. Each public method prepares its staging tables and
 * maps the service items to staging row objects with a private list builder. It then bulk-copies
 * those rows inside one transaction on the shared connection cVB.oVB_ConnDB. After that
 * transaction commits, a T-SQL script in its own transaction deletes the live rows that match
 * staged keys, or every job task row, and inserts all staged rows. Each method also stores the
 * newest staged FDLastUpdOn in cVB.dVB_MaxDateDwn and reports success or a logged failure as a
 * Boolean.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Country;
using TeldeVan.Models.Webservice.Respond.JobTask;
using TeldeVan.Models.Webservice.Respond.PdtCalAlw;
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
        /// <summary>
        /// GetListCountry
        /// </summary>
        /// <param name="poCountry"></param>
        /// <returns></returns>
        public Boolean C_DWNbCountry(cmlResItemOfcmlResCountryDwn poCountry)
        {
            // Returns true only when both bulk copies, the merge script and the date read all
            // succeed; every failure is logged through cLog and reported as false rather than
            // thrown to the caller.
            StringBuilder loStbQuery;
            cDatabase loSql;
            // Starts as null so the finally block can tell whether a transaction was ever begun
            // before disposing it.
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTCNMCountryTmp> loCountryTmp;
            cDataReaderAdapter<cmlTCNMCountryTmp_L> loCountryLngTmp;

            try
            {
                loStbQuery = new StringBuilder();
                loSql = new cDatabase();

                // Create Database Tmp
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMCountry", "TCNMCountryTmp");
                // Both staging tables are prepared before the transaction begins, so this step is
                // not undone by any rollback below.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMCountry_L", "TCNMCountryTmp_L");

                // Both bulk copies share this transaction, so either both staging tables keep
                // their rows or, after a rollback, neither does.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                //=========== Country ==========\\
                // Bulk
                loCountryTmp = new cDataReaderAdapter<cmlTCNMCountryTmp>(C_PRCaListCountry(poCountry.roItem.raCountry));
                using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var lsItem in loCountryTmp.ColumnNames)
                    {
                        // Each source column maps to the staging column of the same name, so the
                        // row model's column names must match the staging table's column names.
                        loBulk.ColumnMappings.Add(lsItem, lsItem);
                    }

                    // Rows reach the server 100 at a time. With 250 countries that is batches of
                    // 100, 100 and 50, all inside the one transaction, so a failure in the last
                    // batch still undoes the first two on rollback.
                    loBulk.BatchSize = 100;
                    loBulk.DestinationTableName = "dbo.TCNMCountryTmp";
                    try
                    {
                        loBulk.WriteToServer(loCountryTmp);
                    }
                    catch (Exception oEx)
                    {
                        // The rollback undoes the rows written so far before returning false.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCountry/TCNMCountryTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //=========== CountryLng ==========\\


                // Bulk
                loCountryLngTmp = new cDataReaderAdapter<cmlTCNMCountryTmp_L>(C_PRCaListCountryLng(poCountry.roItem.raCountryLng));
                using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var lsItem in loCountryLngTmp.ColumnNames)
                    {
                        loBulk.ColumnMappings.Add(lsItem, lsItem);
                    }

                    loBulk.BatchSize = 100;
                    loBulk.DestinationTableName = "dbo.TCNMCountryTmp_L";
                    try
                    {
                        loBulk.WriteToServer(loCountryLngTmp);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here also discards the country rows copied above, because
                        // both copies belong to this transaction.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCountry/TCNMCountryTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }
                // Commit
                loTransaction.Commit();
                // The staging rows were committed just above, so if the merge script below fails
                // they stay in the staging tables while the live tables keep their old rows.
                loStbQuery.Clear();

                // Errors inside the script roll it back and are re-raised by THROW, so
                // C_SETbDataQuery logs the error and returns false, and so does the method, with
                // the live tables unchanged.
                loStbQuery.AppendLine("BEGIN TRY");
                loStbQuery.AppendLine("BEGIN TRANSACTION");
                loStbQuery.AppendLine();
                // Merge Table TCNMCountry
                loStbQuery.AppendLine("DELETE CTY ");
                loStbQuery.AppendLine("FROM TCNMCountry CTY WITH(ROWLOCK)");
                loStbQuery.AppendLine("INNER JOIN TCNMCountryTmp CTYTmp WITH(NOLOCK) ON CTY.FTCtyCode = CTYTmp.FTCtyCode");

                loStbQuery.AppendLine();

                // Every staging row is inserted; nothing in the script removes duplicate codes
                // within the staging table before this insert.
                loStbQuery.AppendLine("INSERT INTO TCNMCountry(FTCtyCode, FTVatCode, FNLngID, FTCtyLongitude, FTCtyLatitude ");
                loStbQuery.AppendLine(", FTCtyStaUse, FTRteIsoCode, FTCtyStaCtrlRate, FTCtyRefID ");
                loStbQuery.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FTCtyCode2) ");
                loStbQuery.AppendLine("SELECT FTCtyCode, FTVatCode, FNLngID, FTCtyLongitude, FTCtyLatitude ");
                loStbQuery.AppendLine(", FTCtyStaUse, FTRteIsoCode, FTCtyStaCtrlRate, FTCtyRefID ");
                loStbQuery.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FTCtyCode2");
                loStbQuery.AppendLine("FROM TCNMCountryTmp WITH(NOLOCK) ");
                loStbQuery.AppendLine();
                loStbQuery.AppendLine();

                // Merge Table TCNMCountry_L
                loStbQuery.AppendLine("DELETE CTYL ");
                loStbQuery.AppendLine("FROM TCNMCountry_L CTYL WITH(ROWLOCK)");
                loStbQuery.AppendLine("INNER JOIN TCNMCountryTmp_L CTYLTmp WITH(NOLOCK) ON CTYL.FTCtyCode = CTYLTmp.FTCtyCode ");

                loStbQuery.AppendLine();

                loStbQuery.AppendLine("INSERT INTO TCNMCountry_L (FTCtyCode, FNLngID, FTCtyName, FTCtyRmk) ");
                loStbQuery.AppendLine("SELECT FTCtyCode, FNLngID, FTCtyName, FTCtyRmk ");
                loStbQuery.AppendLine("FROM TCNMCountryTmp_L WITH(NOLOCK) ");
                loStbQuery.AppendLine();

                loStbQuery.AppendLine("COMMIT TRANSACTION");
                loStbQuery.AppendLine("END TRY");
                loStbQuery.AppendLine("BEGIN CATCH");
                loStbQuery.AppendLine("   IF(@@TRANCOUNT > 0)");
                loStbQuery.AppendLine("       ROLLBACK TRAN;");
                loStbQuery.AppendLine("   THROW;");
                loStbQuery.AppendLine("END CATCH");
                // The merge runs after the bulk-copy transaction has committed, in its own
                // transaction, with cVB.nVB_CmdTimeout as the command timeout.
                if (!loSql.C_SETbDataQuery(loStbQuery.ToString(), cVB.nVB_CmdTimeout))
                    return false;

                loStbQuery = new StringBuilder();
                // MAX gives NULL when the staging table is empty, and ISNULL then falls back to
                // the server's current time; with staged rows updated at 10:00 and 12:00 the
                // result is 12:00. An aggregate without GROUP BY yields exactly one row, so TOP 1
                // does not change the result.
                loStbQuery.AppendLine("SELECT TOP 1 ISNULL(MAX(FDLastUpdOn),GETDATE()) AS FDLastUpdOn FROM TCNMCountryTmp WITH(NOLOCK) ");
                // This shared value is overwritten by each download method that reaches this step,
                // so it holds the date from the latest such call.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loStbQuery.ToString());
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions not handled above, such as a rethrow from C_PRCaListCountry or a
                // failing date read, end here and become a false result.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbCountry : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposing an uncommitted SqlTransaction rolls it back, which covers paths that
                // leave the try before Commit without an explicit Rollback; after a commit or
                // rollback the dispose only frees it.
                if (loTransaction != null) loTransaction.Dispose();
                loStbQuery = null;
                loSql = null;
                // Setting the parameter and locals to null only drops this method's references;
                // the caller's poCountry object is unaffected.
                poCountry = null;
                loCountryTmp = null;
                loCountryLngTmp = null;
            }
        }
        /// <summary>
        /// Maps the service country items one-to-one onto staging rows. If the mapping throws, for
        /// example on a null list, it logs and rethrows, so the sync fails and writes no rows.
        /// </summary>
        private List<cmlTCNMCountryTmp> C_PRCaListCountry(List<cmlResInfoCountry> paoCountry)
        {
            List<cmlTCNMCountryTmp> laList = new List<cmlTCNMCountryTmp>();

            try
            {
                // Select is deferred, and ToList forces the mapping here, so an exception from a
                // null list or a null item is raised inside this try.
                laList = paoCountry.Select(oItem => new cmlTCNMCountryTmp
                {
                    FTCtyCode = oItem.rtCtyCode,
                    FTVatCode = oItem.rtVatCode,
                    FNLngID = oItem.rnLngID,
                    FTCtyLongitude = oItem.rtCtyLongitude,
                    FTCtyLatitude = oItem.rtCtyLatitude,
                    FTCtyStaUse = oItem.rtCtyStaUse,
                    FTRteIsoCode = oItem.rtRteIsoCode,
                    FTCtyStaCtrlRate = oItem.rtCtyStaCtrlRate,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTCtyRefID = oItem.rtCtyRefID,
                    FTCtyCode2 = oItem.rtCtyCode2
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCountry : " + ex.Message, true);
                throw;
            }
            finally
            {
                paoCountry = null;
            }
            return laList;
        }
        /// <summary>
        /// On any error the result is an empty list, not a partial one.
        /// </summary>
        private List<cmlTCNMCountryTmp_L> C_PRCaListCountryLng(List<cmlResInfoCountryLng> paoCountryLng)
        {
            // The assignment below never completes if the mapping throws, so a null paoCountryLng
            // or a null item yields zero rows instead of an exception.
            List<cmlTCNMCountryTmp_L> laList = new List<cmlTCNMCountryTmp_L>();

            try
            {
                laList = paoCountryLng.Select(oItem => new cmlTCNMCountryTmp_L
                {
                    FTCtyCode = oItem.rtCtyCode,
                    FNLngID = oItem.rnLngID,
                    FTCtyName = oItem.rtCtyName,
                    FTCtyRmk = oItem.rtCtyRmk
                }).ToList();
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller only sees an empty list and
                // carries on.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCountryLng : " + ex.Message, true);
            }
            finally
            {
                paoCountryLng = null;
            }
            return laList;
        }
        /// <summary>
        /// GetListJobTask
        /// </summary>
        /// <param name="poJobTask"></param>
        /// <returns></returns>
        public Boolean C_DWNbJobTask(cmlResItemOfcmlResJobTaskDwn poJobTask)
        {
            // Returns false after logging on any failure. True means the merge committed, so the
            // live job task table then holds exactly the staged rows.
            StringBuilder loStbQuery;
            cDatabase loSql;
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTCNSJobTaskTmp> loJobTaskTmp;

            try
            {
                loStbQuery = new StringBuilder();
                loSql = new cDatabase();

                // Create Database Tmp
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNSJobTask", "TCNSJobTaskTmp");

                // Only one table is copied, so this transaction covers that single bulk copy.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                //=========== JobTask ==========\\
                // Bulk
                loJobTaskTmp = new cDataReaderAdapter<cmlTCNSJobTaskTmp>(C_PRCaListJobTask(poJobTask.roItem.raJobTask));
                using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var lsItem in loJobTaskTmp.ColumnNames)
                    {
                        loBulk.ColumnMappings.Add(lsItem, lsItem);
                    }

                    loBulk.BatchSize = 100;
                    loBulk.DestinationTableName = "dbo.TCNSJobTaskTmp";
                    try
                    {
                        // A failure here rolls back the staged job tasks, and the merge never
                        // runs, so TCNSJobTask keeps its old rows.
                        loBulk.WriteToServer(loJobTaskTmp);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbJobTask/TCNSJobTaskTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commit
                loTransaction.Commit();
                // The staging rows are committed before the merge, so they stay in TCNSJobTaskTmp
                // even if the merge below fails.
                loStbQuery.Clear();

                loStbQuery.AppendLine("BEGIN TRY");
                loStbQuery.AppendLine("BEGIN TRANSACTION");
                loStbQuery.AppendLine();
                // Merge Table TCNSJobTask
                loStbQuery.AppendLine("DELETE JobTask ");
                loStbQuery.AppendLine("FROM TCNSJobTask JobTask WITH(ROWLOCK)");
                loStbQuery.AppendLine();

                // INSERT without a column list together with SELECT * matches columns by position,
                // so the staging table must have the same columns in the same order as
                // TCNSJobTask.
                loStbQuery.AppendLine("INSERT INTO TCNSJobTask");
                loStbQuery.AppendLine("SELECT * FROM TCNSJobTaskTmp WITH(NOLOCK) ");
                loStbQuery.AppendLine();

                loStbQuery.AppendLine("COMMIT TRANSACTION");
                loStbQuery.AppendLine("END TRY");
                loStbQuery.AppendLine("BEGIN CATCH");
                loStbQuery.AppendLine("   IF(@@TRANCOUNT > 0)");
                loStbQuery.AppendLine("       ROLLBACK TRAN;");
                loStbQuery.AppendLine("   THROW;");
                loStbQuery.AppendLine("END CATCH");
                // The script uses the same TRY/CATCH with THROW as the country merge, so a failure
                // here returns false and the delete above is rolled back with it.
                if (!loSql.C_SETbDataQuery(loStbQuery.ToString(), cVB.nVB_CmdTimeout))
                    return false;

                loStbQuery = new StringBuilder();
                // An empty staging table gives NULL from MAX, which is replaced by GETDATE();
                // otherwise the result is the newest FDLastUpdOn among the downloaded tasks.
                loStbQuery.AppendLine("SELECT TOP 1 ISNULL(MAX(FDLastUpdOn),GETDATE()) AS FDLastUpdOn FROM TCNSJobTaskTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loStbQuery.ToString());
                return true;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbJobTask : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposing rolls back the transaction if a mapping error left it open; otherwise
                // it only releases it.
                if (loTransaction != null) loTransaction.Dispose();
                loStbQuery = null;
                loSql = null;
                poJobTask = null;
                loJobTaskTmp = null;
            }
        }
        /// <summary>
        /// Maps the service job task items onto staging rows. On any error it logs and rethrows,
        /// so the merge does not run.
        /// </summary>
        private List<cmlTCNSJobTaskTmp> C_PRCaListJobTask(List<cmlResInfoJobTask> paoJobTask)
        {
            List<cmlTCNSJobTaskTmp> laList = new List<cmlTCNSJobTaskTmp>();

            try
            {
                // ToList forces the mapping inside the try, so a null list or null item is logged
                // and rethrown here. Properties not set in this initializer keep their C# defaults
                // in the staging rows.
                laList = paoJobTask.Select(oItem => new cmlTCNSJobTaskTmp
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FTJobRefTbl = oItem.rtJobRefTbl,
                    FDJobDateCfm = oItem.rdJobDateCfm,
                    FTJobStaUse = oItem.rtJobStaUse,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListJobTask : " + ex.Message, true);
                throw;
            }
            finally
            {
                paoJobTask = null;
            }
            return laList;
        }

        /// <summary>
        /// C_DWNbPdtCalAlw
        /// </summary>
        /// <param name="poPdtCalAlw"></param>
        /// <returns></returns>
        public Boolean C_DWNbPdtCalAlw(cmlResItempofcmlPdtCalAlw poPdtCalAlw)
        {
            // This method reports merge errors through a returned message rather than THROW. Every
            // failure path that is not an early return ends at the final return false.
            StringBuilder loStbQuery;
            cDatabase loSql;
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTCNTPdtCalAlwHDTmp> loPdtCalAlwHDTmp;
            cDataReaderAdapter<cmlTCNTPdtCalAlwHD_LTmp> loPdtCalAlwHDLngTmp;
            cDataReaderAdapter<cmlTCNTPdtCalAlwDTTmp> loPdtCalAlwDTTmp;
            try
            {
                loStbQuery = new StringBuilder();
                loSql = new cDatabase();
                // Create Database Tmp
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtCalAlwHD", "TCNTPdtCalAlwHDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtCalAlwHD_L", "TCNTPdtCalAlwHD_LTmp");
                // All three staging tables are prepared even when the HD_L list turns out to be
                // null below.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtCalAlwDT", "TCNTPdtCalAlwDTTmp");

                // The header, header-language and detail copies share this transaction, so a
                // failure in any one rolls back every row copied so far.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();
                // C_PRCaListPdtCalAlwHD logs and returns an empty list on error, including a null
                // input list, so a bad header list leads to a zero-row copy rather than an
                // exception.
                loPdtCalAlwHDTmp = new cDataReaderAdapter<cmlTCNTPdtCalAlwHDTmp>(C_PRCaListPdtCalAlwHD(poPdtCalAlw.roItem.raPdtCalAlwHD));
                using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var lsItem in loPdtCalAlwHDTmp.ColumnNames)
                    {
                        loBulk.ColumnMappings.Add(lsItem, lsItem);
                    }

                    loBulk.BatchSize = 100;
                    loBulk.DestinationTableName = "dbo.TCNTPdtCalAlwHDTmp";
                    try
                    {
                        loBulk.WriteToServer(loPdtCalAlwHDTmp);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtCalAlw/TCNTPdtCalAlwHDTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Only the header-language copy has a null check. When the list is null the copy
                // is skipped, but the merge below still deletes from and inserts out of
                // TCNTPdtCalAlwHD_LTmp.
                if (poPdtCalAlw.roItem.raPdtCalAlwHD_L != null)
                {
                    loPdtCalAlwHDLngTmp = new cDataReaderAdapter<cmlTCNTPdtCalAlwHD_LTmp>(C_PRCaListPdtCalAlwHD_L(poPdtCalAlw.roItem.raPdtCalAlwHD_L));
                    using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                    {
                        foreach (var lsItem in loPdtCalAlwHDLngTmp.ColumnNames)
                        {
                            loBulk.ColumnMappings.Add(lsItem, lsItem);
                        }

                        loBulk.BatchSize = 100;
                        loBulk.DestinationTableName = "dbo.TCNTPdtCalAlwHD_LTmp";
                        try
                        {
                            loBulk.WriteToServer(loPdtCalAlwHDLngTmp);
                        }
                        catch (Exception oEx)
                        {
                            loTransaction.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtCalAlw/TCNTPdtCalAlwHD_LTmp : " + oEx.Message, true);
                            return false;
                        }
                    }
                }

                // If the detail mapping fails, no detail rows are staged, so the merge deletes and
                // inserts no detail rows while the headers are still replaced.
                loPdtCalAlwDTTmp = new cDataReaderAdapter<cmlTCNTPdtCalAlwDTTmp>(C_PRCaListPdtCalAlwDT(poPdtCalAlw.roItem.raPdtCalAlwDT));
                using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (var lsItem in loPdtCalAlwDTTmp.ColumnNames)
                    {
                        loBulk.ColumnMappings.Add(lsItem, lsItem);
                    }

                    loBulk.BatchSize = 100;
                    loBulk.DestinationTableName = "dbo.TCNTPdtCalAlwDTTmp";
                    try
                    {
                        loBulk.WriteToServer(loPdtCalAlwDTTmp);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here also discards the header and header-language rows
                        // already copied.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCalPrice/TCNTPdtCalAlwDTTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commit makes all three staging tables durable before the date read and the
                // merge.
                loTransaction.Commit();
                loStbQuery = new StringBuilder();
                // This runs right after the commit and before the merge, so cVB.dVB_MaxDateDwn is
                // updated even when the merge below then fails.
                loStbQuery.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNTPdtCalAlwHDTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loStbQuery.ToString());

                // Clear empties the builder, so the SELECT above is not part of the merge script.
                loStbQuery.Clear();
                loStbQuery.AppendLine("BEGIN TRY");
                loStbQuery.AppendLine("BEGIN TRANSACTION");
                loStbQuery.AppendLine("");
                // Headers are upserted by the agency, branch and document number triple; live
                // headers whose triple is not staged stay untouched.
                loStbQuery.AppendLine("DELETE HD");
                loStbQuery.AppendLine("FROM TCNTPdtCalAlwHD HD WITH(ROWLOCK)");
                loStbQuery.AppendLine("INNER JOIN TCNTPdtCalAlwHDTmp HDTmp WITH(NOLOCK) ON");
                loStbQuery.AppendLine("HD.FTAgnCode = HDTmp.FTAgnCode AND HD.FTBchCode = HDTmp.FTBchCode AND HD.FTPahDocNo = HDTmp.FTPahDocNo");
                loStbQuery.AppendLine("");
                loStbQuery.AppendLine("INSERT INTO TCNTPdtCalAlwHD (FTAgnCode,FTBchCode,FTPahDocNo,FDPahStart,FDPahFinish,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy,FTPahTypeAlw)");
                loStbQuery.AppendLine("SELECT FTAgnCode,FTBchCode,FTPahDocNo,FDPahStart,FDPahFinish,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy,FTPahTypeAlw ");
                loStbQuery.AppendLine("FROM TCNTPdtCalAlwHDTmp  WITH(NOLOCK) ");

                // Header-language rows are deleted by document, not by language: every live
                // language row of a staged document is removed before the staged ones are
                // inserted.
                loStbQuery.AppendLine("DELETE HD");
                loStbQuery.AppendLine("FROM TCNTPdtCalAlwHD_L HD WITH(ROWLOCK)");
                loStbQuery.AppendLine("INNER JOIN TCNTPdtCalAlwHD_LTmp HDTmp WITH(NOLOCK) ON");
                loStbQuery.AppendLine("HD.FTAgnCode = HDTmp.FTAgnCode AND HD.FTBchCode = HDTmp.FTBchCode AND HD.FTPahDocNo = HDTmp.FTPahDocNo");
                loStbQuery.AppendLine("");
                loStbQuery.AppendLine("INSERT INTO TCNTPdtCalAlwHD_L (FTAgnCode,FTBchCode,FTPahDocNo,FNLngID,FTPahName,FTPmhRmk)");
                loStbQuery.AppendLine("SELECT FTAgnCode,FTBchCode,FTPahDocNo,FNLngID,FTPahName,FTPmhRmk");
                loStbQuery.AppendLine("FROM TCNTPdtCalAlwHD_LTmp  WITH(NOLOCK) ");

                loStbQuery.AppendLine("DELETE DT");
                loStbQuery.AppendLine("FROM TCNTPdtCalAlwDT DT WITH(ROWLOCK)");
                loStbQuery.AppendLine("INNER JOIN TCNTPdtCalAlwDTTmp DTTmp WITH(NOLOCK) ON");
                loStbQuery.AppendLine("DT.FTPahDocNo = DTTmp.FTPahDocNo AND DT.FTBchCode = DTTmp.FTBchCode AND DT.FTAgnCode = DTTmp.FTAgnCode");
                loStbQuery.AppendLine("");
                loStbQuery.AppendLine("INSERT INTO TCNTPdtCalAlwDT (FTAgnCode,FTBchCode,FTPahDocNo,FNPadSeqNo,FTPadType,FTPadDow,");
                loStbQuery.AppendLine("FDPadDateFrm,FDPadDateTo,FTPadStaAlw,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy) ");
                loStbQuery.AppendLine("SELECT FTAgnCode,FTBchCode,FTPahDocNo,FNPadSeqNo,FTPadType,FTPadDow, ");
                loStbQuery.AppendLine("FDPadDateFrm,FDPadDateTo,FTPadStaAlw,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy");
                loStbQuery.AppendLine("FROM TCNTPdtCalAlwDTTmp  WITH(NOLOCK) ");
                loStbQuery.AppendLine("");
                loStbQuery.AppendLine("COMMIT TRANSACTION");
                // On success the script's result is an empty string, which the check below treats
                // as success.
                loStbQuery.AppendLine("SELECT ''");
                loStbQuery.AppendLine("END TRY");
                loStbQuery.AppendLine("BEGIN CATCH");
                // The CATCH rolls back the script's transaction and returns the SQL Server error
                // text as the result instead of raising it.
                loStbQuery.AppendLine("ROLLBACK TRAN;");
                loStbQuery.AppendLine("");
                loStbQuery.AppendLine("SELECT ERROR_MESSAGE()");
                loStbQuery.AppendLine("END CATCH");

                // An empty or null result means the merge committed; any other text is the error
                // message from the CATCH branch.
                String lsExcp = loSql.C_GEToDataQuery<String>(loStbQuery.ToString());
                if (!string.IsNullOrEmpty(lsExcp))
                {
                     // Throwing the message sends it to the catch below, which logs it; control
                     // then passes through the finally to the final return false.
                     throw new Exception(lsExcp); 
                }
                return true;
            }
            catch (Exception ex)
            {
                // This catch does not return: after logging, execution continues through the
                // finally to the return false at the end.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbEvent : " + ex.Message, true);
            }
            finally
            {
                // Disposing rolls back a transaction still open after a mapping or bulk error that
                // ended in the catch; after a commit or rollback it only releases it.
                if (loTransaction != null) loTransaction.Dispose();
                poPdtCalAlw = null;
                loStbQuery = null;
                loSql = null;
                loTransaction = null;
                loPdtCalAlwHDTmp = null;
                loPdtCalAlwDTTmp = null;
            }
            // Reached only after the catch above has logged an exception; bulk-copy failures
            // return false earlier and success returns true inside the try.
            return false;
        }

        /// <summary>
        /// C_PRCaListPdtCalAlwHD
        /// </summary>
        /// <param name="paoPdtCalAlwHD"></param>
        /// <returns></returns>
        private List<cmlTCNTPdtCalAlwHDTmp> C_PRCaListPdtCalAlwHD(List<cmlResInfoPdtCalAlwHD> paoPdtCalAlwHD)
        {
            List<cmlTCNTPdtCalAlwHDTmp> laList = new List<cmlTCNTPdtCalAlwHDTmp>();

            try
            {
                // ToList forces the mapping inside the try, so a null list or null item is caught,
                // logged and turned into an empty result.
                laList = paoPdtCalAlwHD.Select(oItem => new cmlTCNTPdtCalAlwHDTmp
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FTBchCode = oItem.rtBchCode,
                    FTPahDocNo = oItem.rtPahDocNo,
                    FDPahStart = oItem.rdPahStart,
                    FDPahFinish = oItem.rdPahFinish,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTPahTypeAlw = oItem.rtPahTypeAlw
                }).ToList();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so C_DWNbPdtCalAlw goes on with zero
                // header rows.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCalPriceHD : " + ex.Message, true);
            }
            finally
            {
                paoPdtCalAlwHD = null;
            }
            return laList;
        }

        /// <summary>
        /// C_PRCaListPdtCalAlwHD_L
        /// </summary>
        /// <param name="paoPdtCalAlwHD_L"></param>
        /// <returns></returns>
        private List<cmlTCNTPdtCalAlwHD_LTmp> C_PRCaListPdtCalAlwHD_L(List<cmlResInfoPdtCalAlwHD_L> paoPdtCalAlwHD_L)
        {
            List<cmlTCNTPdtCalAlwHD_LTmp> laList = new List<cmlTCNTPdtCalAlwHD_LTmp>();

            try
            {
                // The caller passes only a non-null list, but a null item still throws here and
                // ends in the catch, giving an empty list.
                laList = paoPdtCalAlwHD_L.Select(oItem => new cmlTCNTPdtCalAlwHD_LTmp
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FTBchCode = oItem.rtBchCode,
                    FTPahDocNo = oItem.rtPahDocNo,
                    FNLngID = oItem.rnLngID,
                    FTPahName = oItem.rtPahName,
                    FTPmhRmk = oItem.rtPmhRmk
                }).ToList();
            }
            catch (Exception ex)
            {
                // Swallowing the error leaves the header-language staging table without new rows
                // while the other copies continue.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCalPriceHD_L : " + ex.Message, true);
            }
            finally
            {
                paoPdtCalAlwHD_L = null;
            }
            return laList;
        }

        /// <summary>
        /// C_PRCaListPdtCalAlwDT
        /// </summary>
        /// <param name="paoPdtCalAlwDT"></param>
        /// <returns></returns>
        private List<cmlTCNTPdtCalAlwDTTmp> C_PRCaListPdtCalAlwDT(List<cmlResInfoPdtCalAlwDT> paoPdtCalAlwDT)
        {
            List<cmlTCNTPdtCalAlwDTTmp> laList = new List<cmlTCNTPdtCalAlwDTTmp>();

            try
            {
                // ToList runs the mapping inside the try, so a null list or item ends in the catch
                // and the method returns the empty list created above.
                laList = paoPdtCalAlwDT.Select(oItem => new cmlTCNTPdtCalAlwDTTmp
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FTBchCode = oItem.rtBchCode,
                    FTPahDocNo = oItem.rtPahDocNo,
                    FNPadSeqNo = oItem.rnPadSeqNo,
                    FTPadType = oItem.rtPadType,
                    FTPadDow = oItem.rtPadDow,
                    FDPadDateFrm = oItem.rdPadDateFrm,
                    FDPadDateTo = oItem.rdPadDateTo,
                    FTPadStaAlw = oItem.rtPadStaAlw,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller bulk-copies zero detail rows
                // and still proceeds to the merge.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCalPriceDT : " + ex.Message, true);
            }
            finally
            {
                paoPdtCalAlwDT = null;
            }
            return laList;
        }
    }
}
