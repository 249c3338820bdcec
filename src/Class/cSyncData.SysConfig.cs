/*
 * Copies system printer, system config, app config and receive-format records from web-service
 * responses into the local SQL Server database. The C_PRCa methods turn each response list into
 * row models. The C_DWNb methods first make sure each staging table (the target table name plus
 * "Tmp") exists with the target's columns and is empty. They then bulk-copy those rows into the
 * staging tables inside one client transaction. After that commit, one T-SQL batch replaces
 * matching target rows with the staged rows. C_DWNbSysConfig also writes cVB.dVB_MaxDateDwn from
 * the staged rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.System;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region cmlResSysPrinter

        /// <summary>
        /// Projects printer response items into cmlTSysPrinterTmp rows, one per item, in input
        /// order. If the projection throws (for example ArgumentNullException when the list is
        /// null), the error is logged and the empty list created first is returned instead, so
        /// callers get no partial result.
        /// </summary>
        private List<cmlTSysPrinterTmp> C_PRCaListSysPrinter(List<cmlResInfoSysPrn> paoResSysPrinter)
        {
            List<cmlTSysPrinterTmp> aoList = new List<cmlTSysPrinterTmp>();
            try
            {

                aoList = paoResSysPrinter.Select(oItem => new cmlTSysPrinterTmp()
                {
                    FTSppCode = oItem.rtSppCode,
                    FTSppRef = oItem.rtSppRef,
                    FTSppStaUse = oItem.rtSppStaUse,
                    FTSppType = oItem.rtSppType,
                    FTSppValue = oItem.rtSppValue,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysPrinter : " + oEx.Message, true);
            }
            finally
            {
                // Only clears this method's own reference; the caller's list is left as it was.
                paoResSysPrinter = null;
            }
            return aoList;
        }

        /// <summary>
        /// Projects printer-name response items into per-language rows keyed by language id and
        /// printer code. It handles failure the same way as C_PRCaListSysPrinter: the error is
        /// logged and an empty list comes back.
        /// </summary>
        private List<cmlTSysPrinterTmp_L> C_PRCaListSysPrinterLng(List<cmlResInfoSysPrnLng> paoResSysPrinterLng)
        {
            List<cmlTSysPrinterTmp_L> aoList = new List<cmlTSysPrinterTmp_L>();
            try
            {
                aoList = paoResSysPrinterLng.Select(oItem => new cmlTSysPrinterTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTSppCode = oItem.rtSppCode,
                    FTSppName = oItem.rtSppName
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysPrinterLng : " + oEx.Message, true);
            }
            finally
            {
                paoResSysPrinterLng = null;
            }
            return aoList;
        }

        #endregion

        #region cmlResSysConfig

        /// <summary>
        /// Returns true only when the staged config rows have been merged into TSysConfig,
        /// TSysConfig_L and TCNSAppConfig. It returns false if a bulk copy fails, if any step
        /// throws, or if the merge batch itself reports false. Steps must run in order: prepare
        /// staging tables, bulk copy in one transaction, commit, read the max date, then merge.
        /// </summary>
        private bool C_DWNbSysConfig(cmlResItemOfcmlResSysConfigDwn poSysConfig)
        {
            StringBuilder oSql;
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTSysConfigTmp> oTSysConfigTmp;
            cDataReaderAdapter<cmlTSysConfigTmp_L> oTSysConfigTmp_L;
            try
            {
                // Builds one batch that, for TSysConfigTmp and TSysConfigTmp_L, creates the
                // staging table when missing and empties it. SELECT TOP 0 * INTO copies the source
                // table's columns and column order but no rows.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysConfigTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysConfigTmp FROM TSysConfig with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // A staging table whose column count differs from its source is dropped and
                // re-cloned. Only the count is compared, so a change that keeps the same number of
                // columns leaves the existing staging table in place.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysConfigTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysConfig' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysConfigTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysConfigTmp FROM TSysConfig with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncating every run means the staging table holds only this download's rows
                // when the merge below runs.
                oSql.AppendLine("TRUNCATE TABLE TSysConfigTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysConfigTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysConfigTmp_L FROM TSysConfig_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysConfigTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysConfig_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysConfigTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysConfigTmp_L FROM TSysConfig_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TSysConfigTmp_L");
                // Runs outside the bulk-copy transaction, so the staging tables exist before
                // SqlBulkCopy needs them.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                #region Database Tmp

                // TCNSAppConfigTmp, the target of the third bulk copy, is not covered by the SQL
                // batch above; it is passed here together with its source table name.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNSAppConfig", "TCNSAppConfigTmp");

                #endregion


                // If the response list is null or the mapping throws, this is an empty list, and
                // the bulk copy then writes no rows.
                List<cmlTSysConfigTmp> aoTSysConfig = C_PRCaListSysConfig(poSysConfig.roItem.raConfig);
                // One transaction covers all three bulk copies. If any copy fails, none of the
                // staged rows stay.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();

                #region TSysConfigTmp
                // The adapter exposes the row list as an IDataReader for SqlBulkCopy, and its
                // ColumnNames drive the column mappings.
                oTSysConfigTmp = new cDataReaderAdapter<cmlTSysConfigTmp>(aoTSysConfig);

                using (SqlBulkCopy sbc = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {

                    // Columns are mapped by name to the same name. Each model property name must
                    // therefore match a staging-table column, which was cloned from TSysConfig.
                    foreach (string oColumnName in oTSysConfigTmp.ColumnNames)
                    {
                        sbc.ColumnMappings.Add(oColumnName, oColumnName);
                    }
                    // Rows are sent 100 per batch; 250 rows go as 100, 100 and 50, all inside the
                    // same transaction.
                    sbc.BatchSize = 100;
                    sbc.DestinationTableName = "dbo.TSysConfigTmp";
                    try
                    {
                        sbc.WriteToServer((System.Data.IDataReader)oTSysConfigTmp);
                    }
                    catch (Exception oEx)
                    {
                        // The rollback removes every staged row written so far in this
                        // transaction, including earlier tables. The finally block then disposes
                        // the transaction.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysConfig/TSysConfigTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region TSysConfigTmp_L
                // Per-language config rows go into TSysConfigTmp_L on the same transaction, with
                // the same name-for-name mapping.
                oTSysConfigTmp_L = new cDataReaderAdapter<cmlTSysConfigTmp_L>(C_PRCaListSysConfigLng(poSysConfig.roItem.raConfigLng));
                using (SqlBulkCopy sbc = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {

                    foreach (string oColumnName in oTSysConfigTmp_L.ColumnNames)
                    {
                        sbc.ColumnMappings.Add(oColumnName, oColumnName);
                    }
                    sbc.BatchSize = 100;
                    sbc.DestinationTableName = "dbo.TSysConfigTmp_L";
                    try
                    {
                        sbc.WriteToServer((System.Data.IDataReader)oTSysConfigTmp_L);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysConfig/TSysConfigTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region TCNSAppConfigTmp
                // App config rows go into TCNSAppConfigTmp; a failure here also rolls back the two
                // earlier copies.
                cDataReaderAdapter<cmlTCNSAppConfigTmp> oTCNSAppConfigTmp = new cDataReaderAdapter<cmlTCNSAppConfigTmp>(C_PRCaListTCNSAppConfig(poSysConfig.roItem.raAppConfig));
                using (SqlBulkCopy sbc = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {

                    foreach (string oColumnName in oTCNSAppConfigTmp.ColumnNames)
                    {
                        sbc.ColumnMappings.Add(oColumnName, oColumnName);
                    }
                    sbc.BatchSize = 100;
                    sbc.DestinationTableName = "dbo.TCNSAppConfigTmp";
                    try
                    {
                        sbc.WriteToServer((System.Data.IDataReader)oTCNSAppConfigTmp);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysConfig/TCNSAppConfigTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                // The staged rows are committed here, before the merge batch runs. If the merge
                // fails, the staged rows stay until the next run truncates them.
                oTransaction.Commit();

                oSql = new StringBuilder();
                // The latest FDLastUpdOn among the staged config rows becomes the shared download
                // watermark cVB.dVB_MaxDateDwn. The assignment happens whether or not the merge
                // below succeeds.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TSysConfigTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                // oSql still holds the MAX query, so it is cleared before the merge batch is
                // built.
                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine();

                // For the two system codes listed, the user value is blanked in staging before the
                // merge, so those TSysConfig rows arrive with an empty FTSysStaUsrValue whatever
                // the service sent.
                oSql.AppendLine("UPDATE TSysConfigTmp WITH(ROWLOCK) SET");
                oSql.AppendLine("FTSysStaUsrValue = '' ");
                oSql.AppendLine("WHERE FTSysCode in ('tCN_API2PSMaster','tCN_API2PSSale')");
                oSql.AppendLine();

                //Config
                oSql.AppendLine("DELETE CFG ");
                // Delete-then-insert upsert keyed on FTSysCode, FTSysApp, FTSysKey and FTSysSeq.
                // Target rows with no staged match stay, and matched rows are replaced whole.
                oSql.AppendLine("FROM TSysConfig CFG WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TSysConfigTmp CFGT WITH(NOLOCK) ON CFG.FTSysCode = CFGT.FTSysCode");
                oSql.AppendLine("   AND CFG.FTSysApp = CFGT.FTSysApp");
                oSql.AppendLine("   AND CFG.FTSysKey = CFGT.FTSysKey");
                oSql.AppendLine("   AND CFG.FTSysSeq = CFGT.FTSysSeq");
                oSql.AppendLine();
                // INSERT with SELECT * depends on staging and target having the same column order,
                // which the SELECT INTO clone above provides.
                oSql.AppendLine("INSERT INTO TSysConfig");
                oSql.AppendLine("SELECT * FROM TSysConfigTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                //Config_L            
                oSql.AppendLine("DELETE CFGL ");
                // The per-language table uses the same upsert, with FNLngID added to the key, so
                // each language's text is replaced on its own.
                oSql.AppendLine("FROM TSysConfig_L CFGL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TSysConfigTmp_L CFGLT WITH(NOLOCK) ON CFGL.FTSysCode = CFGLT.FTSysCode");
                oSql.AppendLine("   AND CFGL.FNLngID = CFGLT.FNLngID");
                oSql.AppendLine("   AND CFGL.FTSysApp = CFGLT.FTSysApp");
                oSql.AppendLine("   AND CFGL.FTSysKey = CFGLT.FTSysKey");
                oSql.AppendLine("   AND CFGL.FTSysSeq = CFGLT.FTSysSeq");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysConfig_L");
                oSql.AppendLine("SELECT * FROM TSysConfigTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                //TCNSAppConfig
                oSql.AppendLine("DELETE APP ");
                // App config rows are matched on FTCNKey plus FNCNSeq only; FTAppCode is not part
                // of the match.
                oSql.AppendLine("FROM TCNSAppConfig APP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNSAppConfigTmp APPTmp WITH(NOLOCK) ON APP.FTCNKey = APPTmp.FTCNKey AND APP.FNCNSeq = APPTmp.FNCNSeq");
                oSql.AppendLine();
                // The column order of TCNSAppConfigTmp comes from C_PRCxCreateDatabaseTmp, not
                // from the SELECT INTO in this method.
                oSql.AppendLine("INSERT INTO TCNSAppConfig");
                oSql.AppendLine("SELECT * FROM TCNSAppConfigTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // On any error inside the batch, the open server transaction is rolled back, so no
                // partial delete or insert is kept. THROW then raises the error again to the
                // client call.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The method's result is the result of running the merge batch.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysConfig : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing after a commit or rollback ends the transaction object; when
                // BeginTransaction was never reached, the reference is still null and the check
                // skips it.
                if (oTransaction != null) oTransaction.Dispose();
                // Nulling parameters and locals only affects references inside this method.
                poSysConfig = null;
                oSql = null;
                oTransaction = null;
                oTSysConfigTmp = null;
                oTSysConfigTmp_L = null;
            }
        }

        /// <summary>
        /// Projects config response items into cmlTSysConfigTmp rows, including the audit dates and
        /// users. On an exception it logs and returns an empty list, which leads to an empty bulk
        /// copy rather than a failure.
        /// </summary>
        private List<cmlTSysConfigTmp> C_PRCaListSysConfig(List<cmlResInfoSysConfig> paoResSysConfig)
        {
            List<cmlTSysConfigTmp> aoList = new List<cmlTSysConfigTmp>();
            try
            {

                aoList = paoResSysConfig.Select(oItem => new cmlTSysConfigTmp()
                {
                    FNSysMaxLength = oItem.rnSysMaxLength,
                    FTGmnCode = oItem.rtGmnCode,
                    FTSysApp = oItem.rtSysApp,
                    FTSysCode = oItem.rtSysCode,
                    FTSysKey = oItem.rtSysKey,
                    FTSysSeq = oItem.rtSysSeq,
                    FTSysStaAlwEdit = oItem.rtSysStaAlwEdit,
                    FTSysStaDataType = oItem.rtSysStaDataType,
                    FTSysStaDefRef = oItem.rtSysStaDefRef,
                    FTSysStaDefValue = oItem.rtSysStaDefValue,
                    FTSysStaUsrRef = oItem.rtSysStaUsrRef,
                    FTSysStaUsrValue = oItem.rtSysStaUsrValue,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysConfig : " + oEx.Message, true);
            }
            finally
            {
                paoResSysConfig = null;
            }
            return aoList;
        }

        /// <summary>
        /// Projects per-language config items, which carry name, description and remark, into rows
        /// whose key fields match the TSysConfig_L merge join.
        /// </summary>
        private List<cmlTSysConfigTmp_L> C_PRCaListSysConfigLng(List<cmlResInfoSysConfigLng> paoResSysConfigLng)
        {
            List<cmlTSysConfigTmp_L> aoList = new List<cmlTSysConfigTmp_L>();
            try
            {
                aoList = paoResSysConfigLng.Select(oItem => new cmlTSysConfigTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTSysApp = oItem.rtSysApp,
                    FTSysCode = oItem.rtSysCode,
                    FTSysKey = oItem.rtSysKey,
                    FTSysName = oItem.rtSysName,
                    FTSysSeq = oItem.rtSysSeq,
                    FTSysDesc = oItem.rtSysDesc,
                    FTSysRmk = oItem.rtSysRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysConfigLng : " + oEx.Message, true);
            }
            finally
            {
                paoResSysConfigLng = null;
            }
            return aoList;
        }

        /// <summary>
        /// Projects app config items into TCNSAppConfigTmp rows. FTCNKey and FNCNSeq fill the
        /// columns that the merge matches on.
        /// </summary>
        private List<cmlTCNSAppConfigTmp> C_PRCaListTCNSAppConfig(List<cmlResInfoAppConfig> paoResAppConfig)
        {
            List<cmlTCNSAppConfigTmp> aoList = new List<cmlTCNSAppConfigTmp>();
            try
            {
                aoList = paoResAppConfig.Select(oItem => new cmlTCNSAppConfigTmp()
                {
                    FTAppCode = oItem.rtAppCode,
                    FNCNSeq = oItem.rnCNSeq,
                    FTCNKey = oItem.rtCNKey,
                    FTCNStaOnline = oItem.rtCNStaOnline,
                    FTCNStaUse = oItem.rtCNStaUse,
                    FTCNStaValue = oItem.rtCNStaValue
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListTCNSAppConfig : " + oEx.Message, true);
            }
            finally
            {
                paoResAppConfig = null;
            }
            return aoList;
        }
        #endregion

        #region cmlResSysRcvFmt

        /// <summary>
        /// Follows the same stage-then-merge flow as C_DWNbSysConfig for TSysRcvFmt and
        /// TSysRcvFmt_L. The differences are the merge keys and how the download watermark is set.
        /// </summary>
        private bool C_DWNbSysRcvFmt(cmlResItemOfcmlResSysRcvFmtDwn poSysRcvFmt)
        {
            StringBuilder oSql;
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTSysRcvFmtTmp> oTSysRcvFmtTmp;
            cDataReaderAdapter<cmlTSysRcvFmtTmp_L> oTSysRcvFmtTmp_L;

            try
            {
                // Prepares both receive-format staging tables in the same way: create when
                // missing, re-clone when the column count differs from the source, then truncate.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysRcvFmtTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysRcvFmtTmp FROM TSysRcvFmt with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysRcvFmtTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysRcvFmt' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysRcvFmtTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysRcvFmtTmp FROM TSysRcvFmt with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TSysRcvFmtTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysRcvFmtTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysRcvFmtTmp_L FROM TSysRcvFmt_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysRcvFmtTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysRcvFmt_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysRcvFmtTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysRcvFmtTmp_L FROM TSysRcvFmt_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TSysRcvFmtTmp_L");
                // Runs before the transaction starts, so the bulk copies below find empty staging
                // tables.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // If the mapping fails or the list is null, this is an empty list, and the bulk
                // copy writes nothing for this table.
                List<cmlTSysRcvFmtTmp> olist = C_PRCaListSysRcvFmt(poSysRcvFmt.roItem.raSysRcvFmt);
                // Both receive-format bulk copies share this transaction, so a failure in the
                // second also removes the rows written by the first.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();

                #region TSysRcvFmtTmp
                oTSysRcvFmtTmp = new cDataReaderAdapter<cmlTSysRcvFmtTmp>(olist);

                // Same name-to-name mapping and 100-row batches as the config copies, so model
                // property names must match columns cloned from TSysRcvFmt.
                using (SqlBulkCopy sbc = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (string oColumnName in oTSysRcvFmtTmp.ColumnNames)
                    {
                        sbc.ColumnMappings.Add(oColumnName, oColumnName);
                    }
                    sbc.BatchSize = 100;
                    sbc.DestinationTableName = "dbo.TSysRcvFmtTmp";
                    try
                    {
                        sbc.WriteToServer((System.Data.IDataReader)oTSysRcvFmtTmp);
                    }
                    catch (Exception oEx)
                    {
                        // Both failure paths log the same message text. Only the exception message
                        // tells which table failed.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysRcvFmt : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region TSysRcvFmtTmp_L
                oTSysRcvFmtTmp_L = new cDataReaderAdapter<cmlTSysRcvFmtTmp_L>(C_PRCaListSysRcvFmtLng(poSysRcvFmt.roItem.raSysRcvFmtLng));

                using (SqlBulkCopy sbc = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (string oColumnName in oTSysRcvFmtTmp_L.ColumnNames)
                    {
                        sbc.ColumnMappings.Add(oColumnName, oColumnName);
                    }
                    sbc.BatchSize = 100;
                    sbc.DestinationTableName = "dbo.TSysRcvFmtTmp_L";
                    try
                    {
                        sbc.WriteToServer((System.Data.IDataReader)oTSysRcvFmtTmp_L);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysRcvFmt : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                // The staged rows become visible to the separate merge batch once this commit is
                // done.
                oTransaction.Commit();
                // oSql still holds the staging-setup SQL, so without Clear that setup would run
                // again ahead of the merge, truncating the staged rows.
                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE FMT ");
                oSql.AppendLine("FROM TSysRcvFmt FMT WITH(ROWLOCK)");
                // Receive-format rows are replaced whole by FTFmtCode, and target formats that are
                // not in the download stay.
                oSql.AppendLine("INNER JOIN TSysRcvFmtTmp FMTT WITH(NOLOCK) ON FMT.FTFmtCode = FMTT.FTFmtCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysRcvFmt");
                oSql.AppendLine("SELECT * FROM TSysRcvFmtTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("DELETE FMTL ");
                oSql.AppendLine("FROM TSysRcvFmt_L FMTL WITH(ROWLOCK)");
                // Names are matched by format code and language id, so only the languages that
                // were downloaded are replaced.
                oSql.AppendLine("INNER JOIN TSysRcvFmtTmp_L FMTLT WITH(NOLOCK) ON FMTL.FTFmtCode = FMTLT.FTFmtCode");
                oSql.AppendLine("   AND FMTL.FNLngID = FMTLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysRcvFmt_L");
                oSql.AppendLine("SELECT * FROM TSysRcvFmtTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // Unlike the config download, the watermark here is the local clock. It is set
                // before the merge runs, so it moves forward even when the merge returns false.
                cVB.dVB_MaxDateDwn = DateTime.Now;
                // True only if the whole merge batch commits; a THROW from its CATCH block comes
                // back as the batch's failure.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysRcvFmt : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed on every exit path, including the early returns
                // after a rollback.
                if (oTransaction != null) oTransaction.Dispose();
                poSysRcvFmt = null;
                oSql = null;
                oTransaction = null;
                oTSysRcvFmtTmp = null;
                oTSysRcvFmtTmp_L = null;
            }
        }

        /// <summary>
        /// Projects receive-format items into cmlTSysRcvFmtTmp rows. The rows have no audit-date
        /// fields, which is why C_DWNbSysRcvFmt cannot take its watermark from them.
        /// </summary>
        private List<cmlTSysRcvFmtTmp> C_PRCaListSysRcvFmt(List<cmlResInfoSysRcvFmt> paoResSysRcvFmt)
        {
            List<cmlTSysRcvFmtTmp> aoList = new List<cmlTSysRcvFmtTmp>();
            try
            {

                aoList = paoResSysRcvFmt.Select(oItem => new cmlTSysRcvFmtTmp()
                {
                    FTFmtCode = oItem.rtFmtCode,
                    FTFmtKbRef = oItem.rtFmtKbRef,
                    FTFmtRef = oItem.rtFmtRef,
                    FTFmtStaAlwKeySum = oItem.rtFmtStaAlwKeySum,
                    FTFmtStaUsed = oItem.rtFmtStaUsed
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysRcvFmt : " + oEx.Message, true);
            }
            finally
            {
                paoResSysRcvFmt = null;
            }
            return aoList;
        }

        /// <summary>
        /// Projects per-language format names into rows keyed by language id and format code. On an
        /// exception it logs and returns an empty list.
        /// </summary>
        private List<cmlTSysRcvFmtTmp_L> C_PRCaListSysRcvFmtLng(List<cmlResInfoSysRcvFmtLng> paoResSysRcvFmtLng)
        {
            List<cmlTSysRcvFmtTmp_L> aoList = new List<cmlTSysRcvFmtTmp_L>();
            try
            {
                aoList = paoResSysRcvFmtLng.Select(oItem => new cmlTSysRcvFmtTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTFmtCode = oItem.rtFmtCode,
                    FTFmtName = oItem.rtFmtName
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysRcvFmtLng : " + oEx.Message, true);
            }
            finally
            {
                paoResSysRcvFmtLng = null;
            }
            return aoList;
        }
        #endregion
    }
}
