/*
 * Copies product master data from web-service response lists into SQL Server by way of staging
 * tables. Each download method first makes sure a staging table and its language staging table
 * exist with the same column count as their live tables, and empties both. It then maps the
 * response items to row models with the C_PRCa helpers and bulk-copies both lists inside one
 * transaction on the shared connection cVB.oVB_ConnDB. After commit it stores the newest staged
 * FDLastUpdOn in cVB.dVB_MaxDateDwn and runs one server-side batch that replaces matching live
 * rows by key.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.ProductFashion;
using TeldeVan.Models.Webservice.Respond.ProductFashionDCS;
using TeldeVan.Models.Webservice.Respond.ProductFashionSeason;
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
        /// Maps each response item field for field onto a staging row model, so the result has the
        /// same count and order as the input. If the input is null or the projection throws, the
        /// error is logged and the empty list created first is returned, so callers get zero rows
        /// instead of an exception.
        /// </summary>
        private List<cmlTFHMPdtFhnTmp> C_PRCaListPdtFhn(List<cmlResInfoFhmPdtFhn> paoResPdtFhn)
        {
            List<cmlTFHMPdtFhnTmp> aoList = new List<cmlTFHMPdtFhnTmp>();
            try
            {
                aoList = paoResPdtFhn.Select(oItem => new cmlTFHMPdtFhnTmp()
                {
                    FTPdtCode = oItem.rtPdtCode,
                    FTDepCode = oItem.rtDepCode,
                    FTClsCode = oItem.rtClsCode,
                    FTSclCode = oItem.rtSclCode,
                    FTFhnModNo = oItem.rtFhnModNo,
                    FTCmlCode = oItem.rtCmlCode,
                    FTPgpCode = oItem.rtPgpCode,
                    FTFhnGender = oItem.rtFhnGender,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtFhn : " + ex.Message, true);
            }
            finally
            {
                // Clears only the local parameter; the caller's list reference is not affected.
                paoResPdtFhn = null;
            }
            return aoList;
        }

        /// <summary>
        /// Uses the same mapping pattern for colour/size rows: one staging row per response item,
        /// or an empty list when the input is null or the projection fails.
        /// </summary>
        private List<cmlTFHMPdtColorSizeTmp> C_PRCaListPdtColorSize(List<cmlResInfoFhmPdtClrSz> paoResPdtClrSz)
        {
            List<cmlTFHMPdtColorSizeTmp> aoList = new List<cmlTFHMPdtColorSizeTmp>();
            try
            {
                aoList = paoResPdtClrSz.Select(oItem => new cmlTFHMPdtColorSizeTmp()
                {
                    FTPdtCode = oItem.rtPdtCode,
                    FTFhnRefCode = oItem.rtFhnRefCode,
                    FNFhnSeq = oItem.rnFhnSeq,
                    FTSeaCode = oItem.rtSeaCode,
                    FTFabCode = oItem.rtFabCode,
                    FTClrCode = oItem.rtClrCode,
                    FTPszCode = oItem.rtPszCode,
                    FCFhnCostStd = oItem.rcFhnCostStd,
                    FDFhnStart = oItem.rdFhnStart,
                    FCFhnCostOth = oItem.rcFhnCostOth,
                    FTFhnStaActive = oItem.rtFhnStaActive,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtColorSize : " + ex.Message, true);
            }
            finally
            {
                paoResPdtClrSz = null;
            }
            return aoList;
        }

        /// <summary>
        /// Loads season and season-language rows into TFHMPdtSeasonTmp and TFHMPdtSeasonTmp_L, then
        /// merges them into TFHMPdtSeason and TFHMPdtSeason_L. Returns false when a bulk copy
        /// fails, after rolling back both staging loads, or when any other exception is caught.
        /// Otherwise it returns what C_SETbDataQuery reports for the merge batch. A null roItem in
        /// the response ends in the outer catch.
        /// </summary>
        private bool C_DWNbPdtFSeason(cmlResItemOfcmlResPdtSeasonDwn poPdtFSeason)
        {
            StringBuilder ooSql;
            SqlTransaction oTrn = null;
            // The adapters expose the mapped lists to SqlBulkCopy as data readers and supply the
            // column names used for the name-based mappings.
            cDataReaderAdapter<cmlTFHMPdtSeasonTmp> oListReader;
            cDataReaderAdapter<cmlTFHMPdtSeasonTmp_L> oListReaderLng;
            try
            {
                ooSql = new StringBuilder();

                // The staging table is created as an empty copy of the live table with SELECT TOP
                // 0 * INTO, so its columns match the live table in name and order. The later
                // INSERT ... SELECT * depends on that positional match.
                ooSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtSeasonTmp'))");
                ooSql.AppendLine("   BEGIN");
                ooSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtSeasonTmp FROM TFHMPdtSeason with(nolock)");
                ooSql.AppendLine("   END");
                ooSql.AppendLine("ELSE");
                ooSql.AppendLine("   BEGIN");
                // When the column counts differ, for example after a column is added to
                // TFHMPdtSeason, the staging table is dropped and rebuilt from the live schema.
                ooSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtSeasonTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtSeason' ),0) ");
                ooSql.AppendLine("       BEGIN");
                ooSql.AppendLine("           DROP TABLE TFHMPdtSeasonTmp");
                ooSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtSeasonTmp FROM TFHMPdtSeason with(nolock)");
                ooSql.AppendLine("       END");
                ooSql.AppendLine("   END");
                // The truncate runs after every branch, so rows left from an earlier run never
                // reach this merge.
                ooSql.AppendLine("TRUNCATE TABLE TFHMPdtSeasonTmp");
                ooSql.AppendLine("");
                // Repeats the create-or-rebuild-then-empty steps for the language staging table
                // against TFHMPdtSeason_L.
                ooSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtSeasonTmp_L'))");
                ooSql.AppendLine("   BEGIN");
                ooSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtSeasonTmp_L FROM TFHMPdtSeason_L with(nolock)");
                ooSql.AppendLine("   END");
                ooSql.AppendLine("ELSE");
                ooSql.AppendLine("   BEGIN");
                ooSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtSeasonTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtSeason_L' ),0) ");
                ooSql.AppendLine("       BEGIN");
                ooSql.AppendLine("           DROP TABLE TFHMPdtSeasonTmp_L");
                ooSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtSeasonTmp_L FROM TFHMPdtSeason_L with(nolock)");
                ooSql.AppendLine("       END");
                ooSql.AppendLine("   END");
                ooSql.AppendLine("TRUNCATE TABLE TFHMPdtSeasonTmp_L");

                // The preparation runs as its own batch before the transaction starts, so the
                // DROP, SELECT INTO and TRUNCATE steps are not undone by the rollbacks below.
                new cDatabase().C_SETxDataQuery(ooSql.ToString(), cVB.nVB_CmdTimeout);
                // One transaction covers both bulk copies, so a failure in the language load also
                // removes the season rows already written to staging.
                oTrn = cVB.oVB_ConnDB.BeginTransaction();
                oListReader = new cDataReaderAdapter<cmlTFHMPdtSeasonTmp>(C_PRCaListPdtFSeason(poPdtFSeason.roItem.raPdtSeason));
                // The transaction is passed in because the connection has an open local
                // transaction, and SqlBulkCopy on that connection must run inside it.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, (SqlBulkCopyOptions.Default), oTrn))
                {
                    // Columns are mapped by name from the model, so property order need not match
                    // the table's column order. Table columns with no matching property get their
                    // defaults or NULL.
                    foreach (string ocolumn in oListReader.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(ocolumn, ocolumn);
                    }
                    // Rows are sent in batches of 100. For example, 250 mapped rows go as 100, 100
                    // and 50, all under oTrn, so a failure in the third batch still rolls back the
                    // first two.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFHMPdtSeasonTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oListReader);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back and returns early; the finally block still disposes the
                        // transaction.
                        oTrn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFSeason : " + ex.Message, true);
                        return false;
                    }
                }

                // Loads the language rows under the same transaction, with the same name mapping
                // and batch size as the season rows.
                oListReaderLng = new cDataReaderAdapter<cmlTFHMPdtSeasonTmp_L>(C_PRCaListPdtFSeasonLng(poPdtFSeason.roItem.raPdtSeasonLng));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrn))
                {
                    foreach (string ocolumn in oListReaderLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(ocolumn, ocolumn);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFHMPdtSeasonTmp_L";
                    try
                    {
                        oBulkCopy.WriteToServer(oListReaderLng);
                    }
                    catch (Exception ex)
                    {
                        oTrn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFSeason : " + ex.Message, true);
                        return false;
                    }
                }
                // Commits both staging loads before the max-date query and the merge batch read
                // them.
                oTrn.Commit();
                ooSql = new StringBuilder();
                // The newest FDLastUpdOn among the staged season rows becomes the shared
                // cVB.dVB_MaxDateDwn. It is set before the merge runs, so it changes even when the
                // merge later returns false.
                ooSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFHMPdtSeasonTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(ooSql.ToString());

                ooSql.Clear();
                // Wraps the whole merge in one server-side transaction, so the live tables see
                // either every delete and insert or none of them.
                ooSql.AppendLine("BEGIN TRY");
                ooSql.AppendLine("BEGIN TRANSACTION");

                // Delete-then-insert works as an upsert keyed on FTSeaCode plus FTSeaChain.
                // Example: live holds A/1 and B/1, and staging holds A/1 and C/2. The delete
                // removes the live A/1, and the insert adds the new A/1 and C/2. B/1 stays,
                // because rows missing from staging are never deleted.
                ooSql.AppendLine("DELETE SEA ");
                ooSql.AppendLine("FROM TFHMPdtSeason SEA WITH(ROWLOCK)");
                ooSql.AppendLine("INNER JOIN TFHMPdtSeasonTmp SEAT WITH(NOLOCK) ON SEA.FTSeaCode = SEAT.FTSeaCode");
                ooSql.AppendLine("   AND SEA.FTSeaChain = SEAT.FTSeaChain");
                ooSql.AppendLine();
                ooSql.AppendLine("INSERT INTO TFHMPdtSeason");
                // SELECT * with no column list relies on the staging and live tables sharing
                // column order, which the SELECT TOP 0 * INTO rebuild above provides.
                ooSql.AppendLine("SELECT * FROM TFHMPdtSeasonTmp WITH(NOLOCK) ");
                ooSql.AppendLine();
                ooSql.AppendLine();

                // Language rows are keyed on FTSeaCode, FTSeaChain and FNLngID, so each language's
                // text for a season is replaced separately, and languages absent from staging keep
                // their rows.
                ooSql.AppendLine("DELETE SEAL ");
                ooSql.AppendLine("FROM TFHMPdtSeason_L SEAL WITH(ROWLOCK)");
                ooSql.AppendLine("INNER JOIN TFHMPdtSeasonTmp_L SEALT WITH(NOLOCK) ON SEAL.FTSeaCode = SEALT.FTSeaCode");
                ooSql.AppendLine("   AND SEAL.FTSeaChain = SEALT.FTSeaChain");
                ooSql.AppendLine("   AND SEAL.FNLngID = SEALT.FNLngID");
                ooSql.AppendLine();
                ooSql.AppendLine("INSERT INTO TFHMPdtSeason_L");
                ooSql.AppendLine("SELECT * FROM TFHMPdtSeasonTmp_L WITH(NOLOCK) ");
                ooSql.AppendLine();
                ooSql.AppendLine();

                ooSql.AppendLine("COMMIT TRANSACTION");
                ooSql.AppendLine("END TRY");
                // On any error, the open transaction is rolled back and THROW re-raises the
                // original error to the caller of the batch. This keeps a delete from being kept
                // without its matching insert.
                ooSql.AppendLine("BEGIN CATCH");
                ooSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                ooSql.AppendLine("       ROLLBACK TRAN;");
                ooSql.AppendLine("   THROW;");
                ooSql.AppendLine("END CATCH");

                // The method's result for the normal path is the success flag of this merge batch.
                return new cDatabase().C_SETbDataQuery(ooSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Catches failures outside the two bulk copies, such as a null response item or an
                // error from the preparation or max-date queries.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtFSeason : " + ex.Message, true);
                return false;
            }
            finally
            {
                // SqlTransaction.Dispose rolls back a transaction that was neither committed nor
                // rolled back, so an exception between BeginTransaction and Commit leaves no
                // staged rows.
                if (oTrn != null) oTrn.Dispose();
                poPdtFSeason = null;
                ooSql = null;
                oTrn = null;
                oListReader = null;
                oListReaderLng = null;
            }
        }
        /// <summary>
        /// Turns each response season into one staging row, copying the level, parent, chain and
        /// audit fields unchanged. Returns an empty list when the input is null or the projection
        /// fails.
        /// </summary>
        private List<cmlTFHMPdtSeasonTmp> C_PRCaListPdtFSeason(List<cmlResInfoFhmPdtSeason> paoResPdtFSeason)
        {
            List<cmlTFHMPdtSeasonTmp> aoList = new List<cmlTFHMPdtSeasonTmp>();
            try
            {
                aoList = paoResPdtFSeason.Select(oItem => new cmlTFHMPdtSeasonTmp()
                {
                    FTSeaCode = oItem.rtSeaCode,
                    FTSeaChain = oItem.rtSeaChain,
                    FTAgnCode = oItem.rtAgnCode,
                    FNSeaLevel = oItem.rnSeaLevel,
                    FTSeaParent = oItem.rtSeaParent,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy

                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtFSeason : " + ex.Message, true);
            }
            finally
            {
                paoResPdtFSeason = null;
            }
            return aoList;
        }
        /// <summary>
        /// Turns each season-language item into one staging row carrying its language ID, names and
        /// remark. Returns an empty list when the input is null or the projection fails.
        /// </summary>
        private List<cmlTFHMPdtSeasonTmp_L> C_PRCaListPdtFSeasonLng(List<cmlResInfoFhmPdtSeasonLng> paoResPdtFSeasonLng)
        {
            List<cmlTFHMPdtSeasonTmp_L> aoList = new List<cmlTFHMPdtSeasonTmp_L>();
            try
            {
                aoList = paoResPdtFSeasonLng.Select(oItem => new cmlTFHMPdtSeasonTmp_L()
                {
                    FTSeaCode = oItem.rtSeaCode,
                    FTSeaChain = oItem.rtSeaChain,
                    FNLngID = oItem.rnLngID,
                    FTSeaName = oItem.rtSeaName,
                    FTSeaChainName = oItem.rtSeaChainName,
                    FTSeaRmk = oItem.rtSeaRmk
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtFSeasonLng : " + ex.Message, true);
            }
            finally
            {
                paoResPdtFSeasonLng = null;
            }
            return aoList;
        }

        /// <summary>
        /// Follows the same staging and merge flow as the season download, but for TCNMPdtF0DCS and
        /// TCNMPdtF0DCS_L. Returns false when a bulk copy fails or any exception is caught.
        /// Otherwise it returns what C_SETbDataQuery reports for the merge batch.
        /// </summary>
        private bool C_DWNbPdtF0DCS(cmlResItemOfcmlResPdtDCSDwn poPdtF0DCS)
        {
            StringBuilder ooSql;
            SqlTransaction oTrn = null;
            cDataReaderAdapter<cmlTCNMPdtF0DCSTmp> oListReader;
            cDataReaderAdapter<cmlTCNMPdtF0DCSTmp_L> oListReaderLng;
            try
            {
                ooSql = new StringBuilder();

                // Creates or rebuilds the DCS staging tables from the live schema when they are
                // missing or differ in column count, then empties both.
                ooSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtF0DCSTmp'))");
                ooSql.AppendLine("   BEGIN");
                ooSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtF0DCSTmp FROM TCNMPdtF0DCS with(nolock)");
                ooSql.AppendLine("   END");
                ooSql.AppendLine("ELSE");
                ooSql.AppendLine("   BEGIN");
                ooSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtF0DCSTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtF0DCS' ),0) ");
                ooSql.AppendLine("       BEGIN");
                ooSql.AppendLine("           DROP TABLE TCNMPdtF0DCSTmp");
                ooSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtF0DCSTmp FROM TCNMPdtF0DCS with(nolock)");
                ooSql.AppendLine("       END");
                ooSql.AppendLine("   END");
                ooSql.AppendLine("TRUNCATE TABLE TCNMPdtF0DCSTmp");
                ooSql.AppendLine("");
                ooSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtF0DCSTmp_L'))");
                ooSql.AppendLine("   BEGIN");
                ooSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtF0DCSTmp_L FROM TCNMPdtF0DCS_L with(nolock)");
                ooSql.AppendLine("   END");
                ooSql.AppendLine("ELSE");
                ooSql.AppendLine("   BEGIN");
                ooSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtF0DCSTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtF0DCS_L' ),0) ");
                ooSql.AppendLine("       BEGIN");
                ooSql.AppendLine("           DROP TABLE TCNMPdtF0DCSTmp_L");
                ooSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtF0DCSTmp_L FROM TCNMPdtF0DCS_L with(nolock)");
                ooSql.AppendLine("       END");
                ooSql.AppendLine("   END");
                ooSql.AppendLine("TRUNCATE TABLE TCNMPdtF0DCSTmp_L");

                // Runs as a separate batch before the transaction, so the staging schema changes
                // are never rolled back.
                new cDatabase().C_SETxDataQuery(ooSql.ToString(), cVB.nVB_CmdTimeout);

                // Mapping happens before BeginTransaction. A mapping failure yields an empty list,
                // so the load writes zero rows and the merge changes nothing.
                List<cmlTCNMPdtF0DCSTmp> oList = C_PRCaListPdtF0DCS(poPdtF0DCS.roItem.raPdtDCS);
                oTrn = cVB.oVB_ConnDB.BeginTransaction();
                oListReader = new cDataReaderAdapter<cmlTCNMPdtF0DCSTmp>(oList);

                // Uses the same name-based mappings and batches of 100 as the season load, all
                // under oTrn.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, (SqlBulkCopyOptions.Default), oTrn))
                {
                    foreach (string ocolumn in oListReader.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(ocolumn, ocolumn);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMPdtF0DCSTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oListReader);
                    }
                    catch (Exception ex)
                    {
                        // A failed DCS load rolls back the transaction and stops before the
                        // language rows are attempted.
                        oTrn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtF0DCS : " + ex.Message, true);
                        return false;
                    }
                }

                // Loads the language rows under the same transaction, so a failure here also
                // removes the DCS rows staged above.
                oListReaderLng = new cDataReaderAdapter<cmlTCNMPdtF0DCSTmp_L>(C_PRCaListPdtF0DCSLng(poPdtF0DCS.roItem.raPdtDCSLng));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrn))
                {
                    foreach (string ocolumn in oListReaderLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(ocolumn, ocolumn);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMPdtF0DCSTmp_L";
                    try
                    {
                        oBulkCopy.WriteToServer(oListReaderLng);
                    }
                    catch (Exception ex)
                    {
                        oTrn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtF0DCS : " + ex.Message, true);
                        return false;
                    }
                }
                // Commits both staging loads before they are read by the max-date query and the
                // merge.
                oTrn.Commit();
                ooSql = new StringBuilder();
                ooSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtF0DCSTmp WITH(NOLOCK) ");
                // Overwrites whatever the season download stored, so the last of the two downloads
                // to reach this point decides cVB.dVB_MaxDateDwn.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(ooSql.ToString());

                ooSql.Clear();
                ooSql.AppendLine("BEGIN TRY");
                ooSql.AppendLine("BEGIN TRANSACTION");

                // Keyed on FTDcsCode alone. A staged code X replaces live X, and live codes absent
                // from staging remain.
                ooSql.AppendLine("DELETE DCS ");
                ooSql.AppendLine("FROM TCNMPdtF0DCS DCS WITH(ROWLOCK)");
                ooSql.AppendLine("INNER JOIN TCNMPdtF0DCSTmp DCST WITH(NOLOCK) ON DCS.FTDcsCode = DCST.FTDcsCode");
                ooSql.AppendLine();
                ooSql.AppendLine("INSERT INTO TCNMPdtF0DCS");
                ooSql.AppendLine("SELECT * FROM TCNMPdtF0DCSTmp WITH(NOLOCK) ");
                ooSql.AppendLine();
                ooSql.AppendLine();

                // Language rows are keyed on FTDcsCode and FNLngID, so each language's name and
                // remark for a code is replaced separately.
                ooSql.AppendLine("DELETE DCSL ");
                ooSql.AppendLine("FROM TCNMPdtF0DCS_L DCSL WITH(ROWLOCK)");
                ooSql.AppendLine("INNER JOIN TCNMPdtF0DCSTmp_L DCSLT WITH(NOLOCK) ON DCSL.FTDcsCode = DCSLT.FTDcsCode");
                ooSql.AppendLine("   AND DCSL.FNLngID = DCSLT.FNLngID");
                ooSql.AppendLine();
                ooSql.AppendLine("INSERT INTO TCNMPdtF0DCS_L");
                ooSql.AppendLine("SELECT * FROM TCNMPdtF0DCSTmp_L WITH(NOLOCK) ");
                ooSql.AppendLine();
                ooSql.AppendLine();

                // Rolls back the whole merge on any error and re-raises it with THROW.
                ooSql.AppendLine("COMMIT TRANSACTION");
                ooSql.AppendLine("END TRY");
                ooSql.AppendLine("BEGIN CATCH");
                ooSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                ooSql.AppendLine("       ROLLBACK TRAN;");
                ooSql.AppendLine("   THROW;");
                ooSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(ooSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Catches a null response item or a failing preparation, max-date or merge call;
                // the finally block disposes any open transaction.
                new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtF0DCS : " + ex.Message, true);
                return false;
            }
            finally
            {
                if (oTrn != null) oTrn.Dispose();
                poPdtF0DCS = null;
                ooSql = null;
                oTrn = null;
                oListReader = null;
                oListReaderLng = null;
            }
        }
        /// <summary>
        /// Turns each response DCS item into one staging row with its class, department and
        /// subclass codes and audit fields. Returns an empty list on null input or any projection
        /// error.
        /// </summary>
        private List<cmlTCNMPdtF0DCSTmp> C_PRCaListPdtF0DCS(List<cmlResInfoPdtDCS> paoResPdtF0DCS)
        {
            List<cmlTCNMPdtF0DCSTmp> aoList = new List<cmlTCNMPdtF0DCSTmp>();
            try
            {
                aoList = paoResPdtF0DCS.Select(oItem => new cmlTCNMPdtF0DCSTmp()
                {
                    FTClsCode = oItem.rtClsCode,
                    FTDcsCode = oItem.rtDcsCode,
                    FTDepCode = oItem.rtDepCode,
                    FTSclCode = oItem.rtSclCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtF0DCS : " + ex.Message, true);
            }
            finally
            {
                paoResPdtF0DCS = null;
            }
            return aoList;
        }
        /// <summary>
        /// Turns each DCS language item into one staging row with its language ID, name and remark.
        /// Returns an empty list on null input or any projection error.
        /// </summary>
        private List<cmlTCNMPdtF0DCSTmp_L> C_PRCaListPdtF0DCSLng(List<cmlResInfoPdtDCSLng> paoResPdtF0DCSLng)
        {
            List<cmlTCNMPdtF0DCSTmp_L> aoList = new List<cmlTCNMPdtF0DCSTmp_L>();
            try
            {
                aoList = paoResPdtF0DCSLng.Select(oItem => new cmlTCNMPdtF0DCSTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTDcsCode = oItem.rtDcsCode,
                    FTDcsName = oItem.rtDcsName,
                    FTDcsRmk = oItem.rtDcsRmk
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtF0DCSLng : " + ex.Message, true);
            }
            finally
            {
                paoResPdtF0DCSLng = null;
            }
            return aoList;
        }

    }
}
