/*
 * Downloaded reason and receive master data goes into staging tables, and the live tables are then
 * overwritten key by key. Each download method first prepares and empties its temp tables. It then
 * bulk-copies the mapped rows into them inside one client transaction on the shared connection
 * cVB.oVB_ConnDB and commits. It records the latest FDLastUpdOn in cVB.dVB_MaxDateDwn. Last, it
 * runs one T-SQL script that deletes matching live rows and inserts the staged ones. The
 * C_PRCaList helpers turn web-service response items into temp-table row objects, and on any error
 * they log it and return an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.Reason;
using TeldeVan.Models.Webservice.Respond.Receive;
namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Returns true only if every bulk copy succeeds and C_SETbDataQuery reports success for
        /// the merge script. Any failure is logged under "C_DWNbReason" and gives false. The steps
        /// must run in order: prepare the temp tables, stage the rows in one transaction, commit,
        /// read the max date, then merge. The merge reads the temp tables, so it needs the staged
        /// rows committed first.
        /// </summary>
        private bool C_DWNbReason(cmlResItemOfcmlResRsnDwn poRsn)
        {
            StringBuilder oSql;
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTCNMRsnTmp> oAdapter;
            cDataReaderAdapter<cmlTCNMRsnTmp_L> oAdapterLng;
            cDataReaderAdapter<cmlTSysRsnGrp_L> oAdapterGrpLng;
            try
            {
                //Sql Script
                oSql = new StringBuilder();

                ////Check Data Base Tmp
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMRsnTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMRsnTmp FROM TCNMRsn with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only column counts are compared, by table name alone. For example, if TCNMRsn
                // gains an eleventh column while TCNMRsnTmp still has ten, the temp table is
                // dropped and re-cloned. A renamed column with an unchanged count is not detected.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMRsnTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMRsn' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMRsnTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMRsnTmp FROM TCNMRsn with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncating makes every run start with empty staging, so the merge below only
                // sees rows from this download.
                oSql.AppendLine("TRUNCATE TABLE TCNMRsnTmp");
                oSql.AppendLine("");

                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMRsnTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMRsnTmp_L FROM TCNMRsn_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMRsnTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMRsn_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMRsnTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMRsnTmp_L FROM TCNMRsn_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMRsnTmp_L");
                oSql.AppendLine("");
                
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysRsnGrpTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TSysRsnGrpTmp_L FROM TSysRsnGrp_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysRsnGrpTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysRsnGrp_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TSysRsnGrpTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TSysRsnGrpTmp_L FROM TSysRsnGrp_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TSysRsnGrpTmp_L");

                // This prepare-and-truncate batch runs on its own before the client transaction
                // begins, so the bulk copies always write into tables that already exist and are
                // empty.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                //cmlTCNMRsnTmp
                List<cmlTCNMRsnTmp> oRsnTmp = C_PRCaListReason(poRsn.roItem.raRsn);
                // All three bulk copies below share this one transaction. A failure in any of them
                // rolls back the rows already staged by the earlier copies.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();
                oAdapter = new cDataReaderAdapter<cmlTCNMRsnTmp>(oRsnTmp);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    // Columns are mapped by identical name, from the adapter's property names to
                    // the destination columns. Each property name must exist as a column in the
                    // temp table, or WriteToServer throws.
                    foreach (var sCols in oAdapter.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(sCols, sCols);
                    }
                    // Rows are sent in batches of 100. For example, 250 rows go as 100, 100 and
                    // 50, and all of them stay inside the external transaction until Commit.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMRsnTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oAdapter);
                    }
                    catch (Exception oEx)
                    {
                        // The rollback discards every row staged so far in this transaction. The
                        // method then returns false without running the merge, and finally
                        // disposes the transaction.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbReason : " + oEx.Message, true);
                        return false;
                    }
                }

                //cmlTCNMRsnTmp_L
                oAdapterLng = new cDataReaderAdapter<cmlTCNMRsnTmp_L>(C_PRCaListReasonLng(poRsn.roItem.raRsnLng));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (var sCols in oAdapterLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(sCols, sCols);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMRsnTmp_L";
                    try
                    {
                        oBulkCopy.WriteToServer(oAdapterLng);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbReason : " + oEx.Message, true);
                        return false;
                    }
                }

                //cmlTSysRsnGrp_L
                oAdapterGrpLng = new cDataReaderAdapter<cmlTSysRsnGrp_L>(C_PRCaListReasonGroup(poRsn.roItem.raRsnGrpLng));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (var sCols in oAdapterGrpLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(sCols, sCols);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TSysRsnGrpTmp_L";
                    try
                    {
                        oBulkCopy.WriteToServer(oAdapterGrpLng);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbReason : " + oEx.Message, true);
                        return false;
                    }
                }

                // This commit is reached only when all three copies succeeded. It makes the staged
                // rows permanent before the merge script reads them.
                oTransaction.Commit();

                //Max Date
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMRsnTmp WITH(NOLOCK) ");
                // The maximum is taken from the staged header rows and stored in shared state
                // before the merge runs. The stored value therefore reflects this download whether
                // or not the merge later succeeds.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                //Update Data Main
                oSql.Clear();
                // The whole merge runs in one server-side transaction. Either every delete and
                // insert for the three tables takes effect, or none does.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // This is an upsert done as delete-then-insert. For example, if live TCNMRsn holds
                // codes 001 and 002 and staging holds 002 and 003, then 002 is deleted and
                // re-inserted from staging, 003 is added, and 001 is left untouched.
                oSql.AppendLine("DELETE RSN ");
                oSql.AppendLine("FROM TCNMRsn RSN WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMRsnTmp RSNT WITH(NOLOCK) ON RSN.FTRsnCode = RSNT.FTRsnCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMRsn");
                // SELECT * depends on the temp table having the same column order as TCNMRsn. That
                // holds because the temp table was cloned from it with SELECT TOP 0 * INTO.
                oSql.AppendLine("SELECT * FROM TCNMRsnTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                oSql.AppendLine("DELETE RSNL ");
                oSql.AppendLine("FROM TCNMRsn_L RSNL WITH(ROWLOCK)");
                // Language rows are keyed by reason code plus FNLngID, so only the staged language
                // variants are replaced. Other languages for the same code survive.
                oSql.AppendLine("INNER JOIN TCNMRsnTmp_L RSNLT WITH(NOLOCK) ON RSNL.FTRsnCode = RSNLT.FTRsnCode");
                oSql.AppendLine("   AND  RSNL.FNLngID = RSNLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMRsn_L");
                oSql.AppendLine("SELECT * FROM TCNMRsnTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                oSql.AppendLine("DELETE RSG ");
                oSql.AppendLine("FROM TSysRsnGrp_L RSG WITH(ROWLOCK)");
                // Group language rows are matched on group code plus FNLngID and are replaced the
                // same way.
                oSql.AppendLine("INNER JOIN  TSysRsnGrpTmp_L RSGT WITH(NOLOCK) ON RSG.FTRsgCode = RSGT.FTRsgCode");
                oSql.AppendLine("   AND RSG.FNLngID = RSGT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TSysRsnGrp_L");
                oSql.AppendLine("SELECT * FROM TSysRsnGrpTmp_L WITH(NOLOCK) ");

                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                // On any error, the open transaction is rolled back and THROW re-raises the error,
                // so it reaches C_SETbDataQuery instead of being swallowed by the CATCH block.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The merge outcome decides the method's result. The staged rows and the max date
                // remain in place whether the merge succeeds or fails.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // This catch handles failures outside the bulk-copy blocks, such as the prepare
                // script, a null response, or the max-date query. It logs them and returns false.
                new cLog().C_WRTxLog(GetType().Name, "C_DWNbReason : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a SqlTransaction that was neither committed nor rolled back rolls it
                // back. This covers an exception thrown between BeginTransaction and Commit
                // outside the inner catches.
                if (oTransaction != null) oTransaction.Dispose();
                // Clearing these references only affects local variables; it does not close the
                // shared connection.
                poRsn = null;
                oSql = null;
                oTransaction = null;
                oAdapter = null;
                oAdapterLng = null;
                oAdapterGrpLng = null;
            }
        }
        /// <summary>
        /// Each response row is projected into a temp row, one to one. Only the listed fields are
        /// set, and the rest keep their defaults. A null input throws inside the try, is logged,
        /// and gives the empty list created up front.
        /// </summary>
        private List<cmlTCNMRsnTmp> C_PRCaListReason(List<cmlResInfoRsn> paoResRsn)
        {
            List<cmlTCNMRsnTmp> aoListRsn = new List<cmlTCNMRsnTmp>();
            try
            {
                //Read cmlResTbl to Tmp
                aoListRsn = paoResRsn.Select(oItem => new cmlTCNMRsnTmp()
                {
                    FTRsgCode = oItem.rtRsgCode,
                    FTRsnCode = oItem.rtRsnCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();

            }
            catch (Exception oEx)
            {
                // The error is logged but not rethrown, so the caller goes on and stages zero rows
                // for this table.
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListReason : " + oEx.Message, true);
            }
            finally
            {
                paoResRsn = null;
            }
            return aoListRsn;
        }
        /// <summary>
        /// Each language row is projected one to one. On error the empty list is returned, as in
        /// C_PRCaListReason.
        /// </summary>
        private List<cmlTCNMRsnTmp_L> C_PRCaListReasonLng(List<cmlResInfoRsnLng> paoResRsnLng)
        {
            List<cmlTCNMRsnTmp_L> aoListRsnLng = new List<cmlTCNMRsnTmp_L>();
            try
            {
                //Read cmlResTbl to Tmp
                aoListRsnLng = paoResRsnLng.Select(oItem => new cmlTCNMRsnTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTRsnCode = oItem.rtRsnCode,
                    FTRsnName = oItem.rtRsnName,
                    FTRsnRmk = oItem.rtRsnRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListReasonLng : " + oEx.Message, true);
            }
            finally
            {
                paoResRsnLng = null;
            }
            return aoListRsnLng;
        }
        /// <summary>
        /// Each reason-group language row is projected one to one. On error the empty list is
        /// returned, so no group rows are staged.
        /// </summary>
        private List<cmlTSysRsnGrp_L> C_PRCaListReasonGroup(List<cmlResInfoRsnGrpLng> paoResRsnGrp)
        {
            List<cmlTSysRsnGrp_L> aoListGroup = new List<cmlTSysRsnGrp_L>();
            try
            {
                //Read cmlResTbl to Tmp
                aoListGroup = paoResRsnGrp.Select(oItem => new cmlTSysRsnGrp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTRsgCode = oItem.rtRsgCode,
                    FTRsgName = oItem.rtRsgName,
                    FTRsgRmk = oItem.rtRsgRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListReasonGroup : " + oEx.Message, true);
            }
            finally
            {
                paoResRsnGrp = null;
            }
            return aoListGroup;
        }

        /// <summary>
        /// Follows the same stage-commit-merge sequence as C_DWNbReason, but for five tables, and
        /// its log messages name the temp table that failed. The temp tables are prepared through
        /// C_PRCxCreateDatabaseTmp rather than an inline script. It returns true only if every bulk
        /// copy succeeds and C_SETbDataQuery reports success for the merge.
        /// </summary>
        private bool C_DWNbReceive(cmlResItemOfcmlResRcvDwn poRcv)
        {
            StringBuilder oSql;
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTFNMRcvTmp> oAdapter;
            cDataReaderAdapter<cmlTFNMRcvTmp_L> oAdapterLng;
            try
            {
                //Sql Script
                oSql = new StringBuilder();

                ////Check Data Base Tmp
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNMRcv", "TFNMRcvTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNMRcv_L", "TFNMRcvTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNMRcvSpc", "TFNMRcvSpcTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNMRcvSpcConfig", "TFNMRcvSpcConfigTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMImgObj", "TCNMImgObjTmp");

                //cmlTFNMRcvTmp
                List<cmlTFNMRcvTmp> poRcvTmp = C_PRCaListReceive(poRcv.roItem.raRcv);
                // The five bulk copies below share this transaction. If any one fails, the rows
                // staged by all earlier copies are rolled back together.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();
                oAdapter = new cDataReaderAdapter<cmlTFNMRcvTmp>(poRcvTmp);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (var sCols in oAdapter.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(sCols, sCols);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFNMRcvTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oAdapter);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbReceive/TFNMRcvTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                ////cmlTFNMRcvTmp_L
                oAdapterLng = new cDataReaderAdapter<cmlTFNMRcvTmp_L>(C_PRCaListReceiveLng(poRcv.roItem.raRcvLng));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (var sCols in oAdapterLng.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(sCols, sCols);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFNMRcvTmp_L";
                    try
                    {
                        oBulkCopy.WriteToServer(oAdapterLng);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbReceive/TFNMRcvTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                //cmlTFNMRcvSpcTmp
                cDataReaderAdapter<cmlTFNMRcvSpcTmp> oAdapterSpc = new cDataReaderAdapter<cmlTFNMRcvSpcTmp>(C_PRCaListReceiveSpc(poRcv.roItem.raRcvSpc));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (var sCols in oAdapterSpc.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(sCols, sCols);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFNMRcvSpcTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oAdapterSpc);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbReceive/TFNMRcvSpcTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //cmlTFNMRcvSpcConfigTmp
                cDataReaderAdapter<cmlTFNMRcvSpcConfigTmp> oAdapterCfg = new cDataReaderAdapter<cmlTFNMRcvSpcConfigTmp>(C_PRCaListReceiveSpcConfig(poRcv.roItem.raRcvSpcConfig));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (var sCols in oAdapterCfg.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(sCols, sCols);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TFNMRcvSpcConfigTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oAdapterCfg);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbReceive/TFNMRcvSpcConfigTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //cmlTCNMImgObjTmp
                cDataReaderAdapter<cmlTCNMImgObjTmp> oAdapterImg = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImageObjectRcv(poRcv.roItem.raImage));
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (var sCols in oAdapterImg.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(sCols, sCols);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMImgObjTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oAdapterImg);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbReceive/TCNMImgObjTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // The commit is reached only after all five copies succeed, and the merge below
                // depends on the staged rows being committed.
                oTransaction.Commit();

                //Max Date
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMRcvTmp WITH(NOLOCK) ");
                // The max date comes from the receive header staging only. The child and image
                // tables do not affect it.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                //Update Data Main
                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Receive headers are replaced by FTRcvCode using delete-then-insert.
                oSql.AppendLine("DELETE RCV ");
                oSql.AppendLine("FROM TFNMRcv RCV WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNMRcvTmp RCVT WITH(NOLOCK) ON RCV.FTRcvCode = RCVT.FTRcvCode");
                oSql.AppendLine();
                // The explicit column lists mean the insert does not depend on the temp table's
                // column order. Any main-table column not listed here gets its default value.
                oSql.AppendLine("INSERT INTO TFNMRcv (FTRcvCode, FTFmtCode, FTAgnCode, FTRcvStaUse, FTRcvStaShwInSlip");
                oSql.AppendLine(", FTRcv4Ret, FTRcv4ChkOut, FTAppStaAlwRet, FTAppStaAlwCancel, FTAppStaPayLast");
                oSql.AppendLine(", FTRcvRefID, FTRcvRefEdc, FTRcvRefDoc, FNRcvQtySlip, FTRcvStaCshOrCrd");
                oSql.AppendLine(", FTRcvStaAlwAccPoint, FTRcvStaAlwDrawer, FTRcvStaReason, FTRcvStaShwSum, FTRcvRefExt");
                oSql.AppendLine(", FNRcvQtyCopy, FCRcvPayMin, FCRcvPayMax, FTRcvStaReqSign");
                oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy,FTRcvStaAllRte,FTRcvRefRate)");
                oSql.AppendLine("SELECT FTRcvCode, FTFmtCode, FTAgnCode, FTRcvStaUse, FTRcvStaShwInSlip");
                oSql.AppendLine(", FTRcv4Ret, FTRcv4ChkOut, FTAppStaAlwRet, FTAppStaAlwCancel, FTAppStaPayLast");
                oSql.AppendLine(", FTRcvRefID, FTRcvRefEdc, FTRcvRefDoc, FNRcvQtySlip, FTRcvStaCshOrCrd");
                oSql.AppendLine(", FTRcvStaAlwAccPoint, FTRcvStaAlwDrawer, FTRcvStaReason, FTRcvStaShwSum, FTRcvRefExt");
                oSql.AppendLine(", FNRcvQtyCopy, FCRcvPayMin, FCRcvPayMax, FTRcvStaReqSign");
                oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy,FTRcvStaAllRte,FTRcvRefRate");
                oSql.AppendLine("FROM TFNMRcvTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                oSql.AppendLine("DELETE RCVL ");
                oSql.AppendLine("FROM TFNMRcv_L RCVL WITH(ROWLOCK)");
                // Language rows are deleted for every receive code in the header staging table
                // TFNMRcvTmp, not only the codes in TFNMRcvTmp_L. All languages for those codes
                // are then replaced by whatever TFNMRcvTmp_L holds.
                oSql.AppendLine("INNER JOIN TFNMRcvTmp RCVT WITH(NOLOCK) ON RCVL.FTRcvCode = RCVT.FTRcvCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TFNMRcv_L");
                // This SELECT * relies on TFNMRcvTmp_L matching the column order of TFNMRcv_L.
                oSql.AppendLine("SELECT * FROM TFNMRcvTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                oSql.AppendLine("   DELETE SPC ");
                oSql.AppendLine("   FROM TFNMRcvSpc SPC WITH(ROWLOCK)");
                // Special rows are removed for every staged header code, which wipes all existing
                // children of each downloaded receive. All staged TFNMRcvSpc rows are then
                // inserted.
                oSql.AppendLine("   INNER JOIN TFNMRcvTmp RCVT WITH(NOLOCK) ON SPC.FTRcvCode = RCVT.FTRcvCode");
                oSql.AppendLine();
                oSql.AppendLine("   INSERT INTO TFNMRcvSpc (FTRcvCode,FTAppCode,FTBchCode,FTMerCode,FTShpCode,FTAggCode,FTPdtRmk,");
                oSql.AppendLine("   FTPosCode, FNRcvSeq, FTAppStaAlwRet,FTAppStaAlwCancel,FTAppStaPayLast)");
                oSql.AppendLine("   SELECT FTRcvCode,FTAppCode,FTBchCode,FTMerCode,FTShpCode,FTAggCode,FTPdtRmk,");
                oSql.AppendLine("   FTPosCode, FNRcvSeq,FTAppStaAlwRet,FTAppStaAlwCancel,FTAppStaPayLast");
                oSql.AppendLine("   FROM TFNMRcvSpcTmp WITH(NOLOCK) ");

                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("   DELETE CFG ");
                oSql.AppendLine("   FROM TFNMRcvSpcConfig CFG WITH(ROWLOCK)");
                // Config rows follow the same rule as the special rows: they are cleared by header
                // code and then refilled from TFNMRcvSpcConfigTmp.
                oSql.AppendLine("   INNER JOIN TFNMRcvTmp RCVT WITH(NOLOCK) ON CFG.FTRcvCode = RCVT.FTRcvCode");
                oSql.AppendLine();
                oSql.AppendLine("   INSERT INTO TFNMRcvSpcConfig ");
                oSql.AppendLine("   (FTRcvCode, FNRcvSeq, FNSysSeq, FTSysKey,");
                oSql.AppendLine("   FTSysStaUsrValue, FTSysStaUsrRef)");
                oSql.AppendLine("   SELECT FTRcvCode, FNRcvSeq, FNSysSeq, FTSysKey,");
                oSql.AppendLine("   FTSysStaUsrValue, FTSysStaUsrRef");
                oSql.AppendLine("   FROM TFNMRcvSpcConfigTmp WITH(NOLOCK) ");

                oSql.AppendLine();
                oSql.AppendLine("DELETE IMG ");
                oSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                // Images use a four-part key: reference ID, sequence, table and key. Only images
                // whose exact key was staged are replaced.
                oSql.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                oSql.AppendLine("AND IMG.FNImgSeq = IMGT.FNImgSeq AND IMG.FTImgTable = IMGT.FTImgTable AND IMG.FTImgKey = IMGT.FTImgKey");
                oSql.AppendLine();
                // FNImgID is set on the staged rows but is not in this column list, so the merge
                // does not copy it into TCNMImgObj.
                oSql.AppendLine("INSERT INTO TCNMImgObj(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy FROM TCNMImgObjTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // As in C_DWNbReason, the result is the merge outcome, and the staged data and max
                // date persist either way.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_DWNbReceive : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Dispose rolls back any transaction still open, for example after an exception
                // thrown outside the inner catch blocks.
                if (oTransaction != null) oTransaction.Dispose();
                poRcv = null;
                oSql = null;
                oTransaction = null;
                oAdapter = null;
                oAdapterLng = null;
            }
        }
        /// <summary>
        /// Each image row is projected one to one. A null or empty rtImgObj is stored as an empty
        /// string without calling cSP. Otherwise the whole item is passed to SP_PRCtBase64ImageObj
        /// to produce FTImgObj.
        /// </summary>
        private List<cmlTCNMImgObjTmp> C_PRCaListImageObjectRcv(List<cmlResInfoImgObj> paoResImgObj)
        {
            var aoListImgTmp = new List<cmlTCNMImgObjTmp>();
            try
            {
                //Read cmlResTbl to Tmp
                aoListImgTmp = paoResImgObj.Select(oItem => new cmlTCNMImgObjTmp()
                {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FNImgID = oItem.rnImgID,
                    FNImgSeq = oItem.rnImgSeq,
                    FTImgKey = oItem.rtImgKey,
                    FTImgObj = string.IsNullOrEmpty(oItem.rtImgObj) ? "" : new cSP().SP_PRCtBase64ImageObj(oItem),
                    FTImgRefID = oItem.rtImgRefID,
                    FTImgTable = oItem.rtImgTable,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                // An exception from the projection, including one thrown by SP_PRCtBase64ImageObj
                // for any item, discards the whole list. The caller then stages no image rows at
                // all.
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListImageObjectRcv : " + oEx.Message, true);
            }
            finally
            {
                paoResImgObj = null;
            }
            return aoListImgTmp;
        }
    }
}
