/*
 * Converts area, province and district rows from web service responses into staging models, and
 * for provinces and districts loads them into the local SQL Server tables. Each download method
 * first makes sure empty staging tables exist with the live table's column count, then converts
 * the response lists with the matching helper. It bulk-copies both the main and the language rows
 * into staging inside one transaction on the shared connection cVB.oVB_ConnDB. It then records the
 * newest FDLastUpdOn in cVB.dVB_MaxDateDwn and runs a server-side script that replaces matching
 * live rows with the staged ones. Every helper catches and logs its own errors, so a failure shows
 * up as an empty list or a false return rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Area;
using TeldeVan.Models.Webservice.Respond.Province;
using TeldeVan.Models.Webservice.Respond.District;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region Area/Dwn

        /// <summary>
        /// Maps each area response item field by field onto a staging model; only the audit fields
        /// and FTAreCode are carried over. If the source is null or mapping throws, the error is
        /// logged and an empty list comes back, so callers cannot tell a failure from a response
        /// with no areas.
        /// </summary>
        private List<cmlTCNMAreaTmp> C_PRCaListArea(List<cmlResInfoArea> paoResArea)
        {
            List<cmlTCNMAreaTmp> aoArea = new List<cmlTCNMAreaTmp>();
            try
            {
                // ToList forces the projection to run inside the try, so any exception from
                // reading an item is caught here rather than later, when the list is consumed.
                aoArea = paoResArea.Select(oItem => new cmlTCNMAreaTmp()
                {
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FDCreateOn = oItem.rdCreateOn,
                    FTAreCode = oItem.rtAreCode

                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListArea : " + ex.Message, true);
            } finally
            {
                // Assigning null clears only this method's copy of the reference; the caller's
                // list is not changed.
                paoResArea = null;
            }
            return aoArea;
        }

        /// <summary>
        /// Builds the language rows for areas: one row per response item, keyed by area code and
        /// language id. Like the other helpers, it returns an empty list after logging if the input
        /// is null or mapping fails.
        /// </summary>
        private List<cmlTCNMAreaTmp_L> C_PRCaListAreaLng(List<cmlResInfoAreaLng> paoResAreaLng)
        {
            List<cmlTCNMAreaTmp_L> aoArea = new List<cmlTCNMAreaTmp_L>();
            try
            {
                aoArea = paoResAreaLng.Select(oItem => new cmlTCNMAreaTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTAreCode = oItem.rtAreCode,
                    FTAreName = oItem.rtAreName

                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListAreaLng : " + ex.Message, true);
            }
            finally
            {
                paoResAreaLng = null;
            }
            return aoArea;
        }

        #endregion

        #region Province

        /// <summary>
        /// Downloads provinces: prepares staging tables, bulk-loads the main and language rows,
        /// stores the newest update date, then merges staging into TCNMProvince and TCNMProvince_L.
        /// It returns false on any logged failure, otherwise the result of the merge script. The
        /// order matters, because the merge reads whatever the bulk copies committed to staging.
        /// </summary>
        private bool C_DWNbProvince(cmlResItemOfcmlResPvnDwn poPvn)
        {
            StringBuilder asSql;
            SqlTransaction poTransaction = null;
            cDataReaderAdapter<cmlTCNMProvinceTmp> aoDataReader;
            cDataReaderAdapter<cmlTCNMProvinceTmp_L> aoDataReaderL;

            try
            {
                asSql = new StringBuilder();
                // SELECT TOP 0 * INTO copies the live table's columns and their order without any
                // rows, which is what lets the later INSERT ... SELECT * line up column for
                // column.
                asSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMProvinceTmp'))");
                asSql.AppendLine("   BEGIN");
                asSql.AppendLine("       SELECT TOP 0 * INTO TCNMProvinceTmp FROM TCNMProvince with(nolock)");
                asSql.AppendLine("   END");
                asSql.AppendLine("ELSE");
                asSql.AppendLine("   BEGIN");
                // Only the number of columns is compared. If the live table gained or lost a
                // column, staging is dropped and rebuilt; a change that keeps the count the same
                // leaves the old staging table in place.
                asSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMProvinceTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMProvince' ),0) ");
                asSql.AppendLine("       BEGIN");
                asSql.AppendLine("           DROP TABLE TCNMProvinceTmp");
                asSql.AppendLine("           SELECT TOP 0 * INTO TCNMProvinceTmp FROM TCNMProvince with(nolock)");
                asSql.AppendLine("       END");
                asSql.AppendLine("   END");
                // Truncation runs on every call, whether the table was just created or already
                // existed, so rows from an earlier download never reach the merge.
                asSql.AppendLine("TRUNCATE TABLE TCNMProvinceTmp");
                asSql.AppendLine("");
                asSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMProvinceTmp_L'))");
                asSql.AppendLine("   BEGIN");
                asSql.AppendLine("       SELECT TOP 0 * INTO TCNMProvinceTmp_L FROM TCNMProvince_L with(nolock)");
                asSql.AppendLine("   END");
                asSql.AppendLine("ELSE");
                asSql.AppendLine("   BEGIN");
                asSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMProvinceTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMProvince_L' ),0) ");
                asSql.AppendLine("       BEGIN");
                asSql.AppendLine("           DROP TABLE TCNMProvinceTmp_L");
                asSql.AppendLine("           SELECT TOP 0 * INTO TCNMProvinceTmp_L FROM TCNMProvince_L with(nolock)");
                asSql.AppendLine("       END");
                asSql.AppendLine("   END");
                asSql.AppendLine("TRUNCATE TABLE TCNMProvinceTmp_L");
                // This setup script runs on its own, outside the transaction that is begun below,
                // so staging tables exist and are empty before any bulk copy starts.
                new cDatabase().C_SETxDataQuery(asSql.ToString(), cVB.nVB_CmdTimeout);

                // Converted before the transaction opens; a conversion failure yields an empty
                // list, and the bulk copy then simply writes no rows.
                var aoPvn = C_PRCaListProvince(poPvn.roItem.raPvn);
                // Both bulk copies join this transaction, so the main and language staging tables
                // are either both loaded or both rolled back.
                poTransaction = cVB.oVB_ConnDB.BeginTransaction();

                #region SBC

                aoDataReader = new cDataReaderAdapter<cmlTCNMProvinceTmp>(aoPvn);
                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    // Each column name the adapter exposes is mapped to a destination column of
                    // the same name, so model property names must match the staging table's column
                    // names.
                    Action pfMappingSBC = delegate ()
                    {
                        foreach (var tColumn in aoDataReader.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);
                        }
                    };
                    pfMappingSBC();
                    // Rows are sent in batches of 100; for example, 250 provinces go over as 100,
                    // 100 and 50. Because an external transaction is supplied, the batches only
                    // become permanent at Commit.
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMProvinceTmp";

                    try
                    {
                        // Write Data
                        oSBC.WriteToServer(aoDataReader);
                    }
                    catch (Exception ex)
                    {
                        // Rolling back here also discards nothing else, since no other work has
                        // joined the transaction yet; the finally block still disposes the
                        // transaction after this return.
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProvince : " + ex.Message, true);
                        return false;
                    }
                }

                #endregion

                #region SBCL

                // A failure in the second copy rolls back the first copy's rows too, because both
                // share poTransaction.
                aoDataReaderL = new cDataReaderAdapter<cmlTCNMProvinceTmp_L>(C_PRCaListProvinceLng(poPvn.roItem.raPvnLng));
                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    Action pfMappingSBC = delegate ()
                    {
                        foreach (var tColumn in aoDataReaderL.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);
                        }
                    };
                    pfMappingSBC();
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMProvinceTmp_L";

                    try
                    {
                        // Write Data
                        oSBC.WriteToServer(aoDataReaderL);
                    }
                    catch (Exception ex)
                    {
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbProvince : " + ex.Message, true);
                        return false;
                    }
                }

                #endregion

                // Commit makes the staged rows visible to the separate queries that follow, which
                // run through new cDatabase instances rather than this transaction.
                poTransaction.Commit();

                asSql = new StringBuilder();
                asSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMProvinceTmp WITH(NOLOCK) ");
                // The max date is stored before the merge runs, so cVB.dVB_MaxDateDwn holds the
                // staged maximum even if the merge then returns false.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(asSql.ToString());

                asSql.Clear();
                // The merge runs as a single server-side transaction: for each code present in
                // staging, the live row is deleted and the staged row inserted, which acts as an
                // upsert where staged values replace live ones entirely.
                asSql.AppendLine("BEGIN TRY");
                asSql.AppendLine("BEGIN TRANSACTION");
                asSql.AppendLine("DELETE PVN ");
                asSql.AppendLine("FROM TCNMProvince PVN WITH(ROWLOCK)");
                asSql.AppendLine("INNER JOIN TCNMProvinceTmp PVNT WITH(NOLOCK) ON PVN.FTPvnCode = PVNT.FTPvnCode");
                asSql.AppendLine();
                // SELECT * relies on staging having the live table's column order, which the
                // SELECT INTO setup above provides.
                asSql.AppendLine("INSERT INTO TCNMProvince");
                asSql.AppendLine("SELECT * FROM TCNMProvinceTmp WITH(NOLOCK) ");
                asSql.AppendLine();
                asSql.AppendLine();
                // Language rows are matched on both province code and language id, so only the
                // languages present in the download are replaced; other languages for the same
                // province stay.
                asSql.AppendLine("DELETE PVNL ");
                asSql.AppendLine("FROM TCNMProvince_L PVNL WITH(ROWLOCK)");
                asSql.AppendLine("INNER JOIN TCNMProvinceTmp_L PVNLT WITH(NOLOCK) ON PVNL.FTPvnCode = PVNLT.FTPvnCode");
                asSql.AppendLine("   AND PVNL.FNLngID = PVNLT.FNLngID");
                asSql.AppendLine();
                asSql.AppendLine("INSERT INTO TCNMProvince_L");
                asSql.AppendLine("SELECT * FROM TCNMProvinceTmp_L WITH(NOLOCK) ");
                asSql.AppendLine();
                asSql.AppendLine();
                asSql.AppendLine("COMMIT TRANSACTION");
                asSql.AppendLine("END TRY");
                asSql.AppendLine("BEGIN CATCH");
                // On any error, the open transaction is rolled back and THROW re-raises the
                // original error to the client call below.
                asSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                asSql.AppendLine("       ROLLBACK TRAN;");
                asSql.AppendLine("   THROW;");
                asSql.AppendLine("END CATCH");

                // The merge's outcome becomes this method's result; the outer catch covers
                // exceptions thrown before this point or raised by this call.
                return new cDatabase().C_SETbDataQuery(asSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // This handler catches failures in staging setup, in conversion, and in the
                // max-date read.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbProvince : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposing is needed on every path: after Commit, after Rollback, or when an
                // exception happened before either one.
                if (poTransaction != null) poTransaction.Dispose();
                poPvn = null;
                asSql = null;
                poTransaction = null;
                aoDataReader = null;
                aoDataReaderL = null;
            }
        }

        /// <summary>
        /// Carries over the province code, coordinates, zone code and audit fields from each
        /// response item. A null input or mapping error is logged and gives an empty list.
        /// </summary>
        private List<cmlTCNMProvinceTmp> C_PRCaListProvince(List<cmlResInfoPvn> paoResPvn)
        {
            List<cmlTCNMProvinceTmp> aoProvince = new List<cmlTCNMProvinceTmp>();
            try
            {
                aoProvince = paoResPvn.Select(oItem => new cmlTCNMProvinceTmp()
                {
                    FTPvnCode = oItem.rtPvnCode,
                    FTPvnLatitude = oItem.rtPvnLatitude,
                    FTPvnLongitude = oItem.rtPvnLongitude,
                    FTZneCode = oItem.rtZneCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTCreateBy = oItem.rtCreateBy

                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListProvince : " + ex.Message, true);
            }
            finally
            {
                paoResPvn = null;
            }
            return aoProvince;
        }

        /// <summary>
        /// Produces one language row per item, keyed by province code and language id, which is the
        /// pair the merge uses to replace language rows.
        /// </summary>
        private List<cmlTCNMProvinceTmp_L> C_PRCaListProvinceLng(List<cmlResInfoPvnLng> paoResPvnLng)
        {
            List<cmlTCNMProvinceTmp_L> aoProvinceL = new List<cmlTCNMProvinceTmp_L>();
            try
            {
                aoProvinceL = paoResPvnLng.Select(oItem => new cmlTCNMProvinceTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTPvnCode = oItem.rtPvnCode,
                    FTPvnName = oItem.rtPvnName

                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListProvinceLng : " + ex.Message, true);
            }
            finally
            {
                paoResPvnLng = null;
            }
            return aoProvinceL;
        }

        #endregion

        #region District

        /// <summary>
        /// Same sequence as the province download but for TCNMDistrict and TCNMDistrict_L, with
        /// rows matched on FTDstCode. Its log messages name the staging table whose bulk copy
        /// failed.
        /// </summary>
        private bool C_DWNbDistrict(cmlResItemOfcmlResDistrictDwn poDst)
        {
            StringBuilder asSql;
            SqlTransaction poTransaction = null;
            cDataReaderAdapter<cmlTCNMDistrictTmp> aoDataReader;
            cDataReaderAdapter<cmlTCNMDistrictTmp_L> aoDataReaderL;

            try
            {
                asSql = new StringBuilder();
                // Staging rules match the province setup: created from the live table's columns,
                // rebuilt when the column count differs, and always truncated.
                asSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMDistrictTmp'))");
                asSql.AppendLine("   BEGIN");
                asSql.AppendLine("       SELECT TOP 0 * INTO TCNMDistrictTmp FROM TCNMDistrict with(nolock)");
                asSql.AppendLine("   END");
                asSql.AppendLine("ELSE");
                asSql.AppendLine("   BEGIN");
                asSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMDistrictTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMDistrict' ),0) ");
                asSql.AppendLine("       BEGIN");
                asSql.AppendLine("           DROP TABLE TCNMDistrictTmp");
                asSql.AppendLine("           SELECT TOP 0 * INTO TCNMDistrictTmp FROM TCNMDistrict with(nolock)");
                asSql.AppendLine("       END");
                asSql.AppendLine("   END");
                asSql.AppendLine("TRUNCATE TABLE TCNMDistrictTmp");
                asSql.AppendLine("");
                asSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMDistrictTmp_L'))");
                asSql.AppendLine("   BEGIN");
                asSql.AppendLine("       SELECT TOP 0 * INTO TCNMDistrictTmp_L FROM TCNMDistrict_L with(nolock)");
                asSql.AppendLine("   END");
                asSql.AppendLine("ELSE");
                asSql.AppendLine("   BEGIN");
                asSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMDistrictTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMDistrict_L' ),0) ");
                asSql.AppendLine("       BEGIN");
                asSql.AppendLine("           DROP TABLE TCNMDistrictTmp_L");
                asSql.AppendLine("           SELECT TOP 0 * INTO TCNMDistrictTmp_L FROM TCNMDistrict_L with(nolock)");
                asSql.AppendLine("       END");
                asSql.AppendLine("   END");
                asSql.AppendLine("TRUNCATE TABLE TCNMDistrictTmp_L");
                new cDatabase().C_SETxDataQuery(asSql.ToString(), cVB.nVB_CmdTimeout);

                // The response property names raDistrinct and raDistrinctLng are used as they
                // stand.
                var aoDst = C_PRCaListDistrict(poDst.roItem.raDistrinct);
                poTransaction = cVB.oVB_ConnDB.BeginTransaction();

                #region SBC

                aoDataReader = new cDataReaderAdapter<cmlTCNMDistrictTmp>(aoDst);
                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    Action pfMappingSBC = delegate ()
                    {
                        foreach (var tColumn in aoDataReader.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);
                        }
                    };
                    pfMappingSBC();
                    // As with provinces, batches of 100 are committed only together with the
                    // transaction.
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMDistrictTmp";

                    try
                    {
                        // Write Data
                        oSBC.WriteToServer(aoDataReader);
                    }
                    catch (Exception ex)
                    {
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbDistrict/TCNMDistrictTmp : " + ex.Message, true);
                        return false;
                    }
                }

                #endregion

                #region SBCL

                // The language copy shares the transaction, so its failure also undoes the
                // district rows already bulk-copied.
                aoDataReaderL = new cDataReaderAdapter<cmlTCNMDistrictTmp_L>(C_PRCaListDistrictLng(poDst.roItem.raDistrinctLng));
                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransaction))
                {
                    Action pfMappingSBC = delegate ()
                    {
                        foreach (var tColumn in aoDataReaderL.ColumnNames)
                        {
                            oSBC.ColumnMappings.Add(tColumn, tColumn);
                        }
                    };
                    pfMappingSBC();
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMDistrictTmp_L";

                    try
                    {
                        // Write Data
                        oSBC.WriteToServer(aoDataReaderL);
                    }
                    catch (Exception ex)
                    {
                        poTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbDistrict/TCNMDistrictTmp_L : " + ex.Message, true);
                        return false;
                    }
                }

                #endregion

                poTransaction.Commit();

                asSql = new StringBuilder();
                // Reads the newest update date from district staging and overwrites the same
                // shared cVB.dVB_MaxDateDwn value the province download sets.
                asSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMDistrictTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(asSql.ToString());

                asSql.Clear();
                asSql.AppendLine("BEGIN TRY");
                asSql.AppendLine("BEGIN TRANSACTION");
                // Districts are replaced by district code alone; the province code they belong to
                // plays no part in matching.
                asSql.AppendLine("DELETE DST ");
                asSql.AppendLine("FROM TCNMDistrict DST WITH(ROWLOCK)");
                asSql.AppendLine("INNER JOIN TCNMDistrictTmp DSTT WITH(NOLOCK) ON DST.FTDstCode = DSTT.FTDstCode");
                asSql.AppendLine();
                asSql.AppendLine("INSERT INTO TCNMDistrict");
                asSql.AppendLine("SELECT * FROM TCNMDistrictTmp WITH(NOLOCK) ");
                asSql.AppendLine();
                asSql.AppendLine();
                // District language rows are matched on district code plus language id, leaving
                // languages that are not in the download untouched.
                asSql.AppendLine("DELETE DSTL ");
                asSql.AppendLine("FROM TCNMDistrict_L DSTL WITH(ROWLOCK)");
                asSql.AppendLine("INNER JOIN TCNMDistrictTmp_L DSTLT WITH(NOLOCK) ON DSTL.FTDstCode = DSTLT.FTDstCode");
                asSql.AppendLine("   AND DSTL.FNLngID = DSTLT.FNLngID");
                asSql.AppendLine();
                asSql.AppendLine("INSERT INTO TCNMDistrict_L");
                asSql.AppendLine("SELECT * FROM TCNMDistrictTmp_L WITH(NOLOCK) ");
                asSql.AppendLine();
                asSql.AppendLine();
                asSql.AppendLine("COMMIT TRANSACTION");
                asSql.AppendLine("END TRY");
                asSql.AppendLine("BEGIN CATCH");
                asSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                asSql.AppendLine("       ROLLBACK TRAN;");
                asSql.AppendLine("   THROW;");
                asSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(asSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbDistrict : " + ex.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed whichever way the method exits, and the other
                // nulling only clears local references.
                if (poTransaction != null) poTransaction.Dispose();
                poDst = null;
                asSql = null;
                poTransaction = null;
                aoDataReader = null;
                aoDataReaderL = null;
            }
        }

        /// <summary>
        /// Carries over the province and district codes, coordinates, postal field and audit
        /// fields. On null input or a mapping error it logs and returns an empty list.
        /// </summary>
        private List<cmlTCNMDistrictTmp> C_PRCaListDistrict(List<cmlResInfoDistrict> paoResDst)
        {
            List<cmlTCNMDistrictTmp> aoDistrict = new List<cmlTCNMDistrictTmp>();
            try
            {
                aoDistrict = paoResDst.Select(oItem => new cmlTCNMDistrictTmp()
                {
                    FTPvnCode = oItem.rtPvnCode,
                    FTDstCode = oItem.rtDstCode,
                    FTDstLatitude = oItem.rtDstLatitude,
                    FTDstLongitude = oItem.rtDstLongitude,
                    FTDstPost = oItem.rtDstPost,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FDCreateOn = oItem.rdCreateOn

                }).ToList();
            } catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListDistrict : " + ex.Message, true);
            }
            finally
            {
                paoResDst = null;
            }
            return aoDistrict;
        }

        /// <summary>
        /// One language row per item, keyed by district code and language id; an empty list comes
        /// back after logging on failure.
        /// </summary>
        private List<cmlTCNMDistrictTmp_L> C_PRCaListDistrictLng(List<cmlResInfoDistrictLng> paoResDstLng)
        {
            List<cmlTCNMDistrictTmp_L> aoDistrictL = new List<cmlTCNMDistrictTmp_L>();
            try
            {
                aoDistrictL = paoResDstLng.Select(oItem => new cmlTCNMDistrictTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTDstCode = oItem.rtDstCode,
                    FTDstName = oItem.rtDstName

                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListDistrictLng : " + ex.Message, true);
            }
            finally
            {
                paoResDstLng = null;
            }
            return aoDistrictL;
        }
        #endregion
    }
}
