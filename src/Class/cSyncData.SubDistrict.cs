/*
 * Loads sub-district master data from a web service response into SQL Server through two staging
 * tables. The main method first makes sure each staging table exists with the same column count as
 * its live table, and empties it. Two mapping helpers turn the response lists into row models, and
 * both sets of rows are bulk-copied into staging under one client transaction. It then stores the
 * newest update date in shared cVB state and replaces matching live rows from staging in a
 * server-side transaction. The work relies on the shared open connection and command timeout in
 * cVB.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.SubDistrict;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region TCNMSubDistrict
        /// <summary>
        /// Returns true only when the final merge query reports success. Any exception during
        /// preparation, mapping, bulk copy or merge is logged and gives false. For example, a null
        /// roItem throws inside the try and ends as false.
        /// </summary>
        private bool C_DWNbSubDistrict(cmlResItemOfcmlResSubDistDwn poSud)
        {
            StringBuilder oSql;
            SqlTransaction oTran = null;
            cDataReaderAdapter<cmlTCNMSubDistrictTmp> odrList;
            cDataReaderAdapter<cmlTCNMSubDistrictTmp_L> odrListLng;
            try
            {
                oSql = new StringBuilder();
                // The staging table is created empty from the live table's columns. It is dropped
                // and rebuilt when its column count differs from the live table's, so that the
                // later INSERT ... SELECT * lines up. Only the count is compared, not the column
                // names or types.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSubDistrictTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSubDistrictTmp FROM TCNMSubDistrict with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSubDistrictTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSubDistrict' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSubDistrictTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSubDistrictTmp FROM TCNMSubDistrict with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncation runs on every path, so each sync starts from an empty staging table
                // and rows from an earlier run are not merged again.
                oSql.AppendLine("TRUNCATE TABLE TCNMSubDistrictTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSubDistrictTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSubDistrictTmp_L FROM TCNMSubDistrict_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSubDistrictTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSubDistrict_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSubDistrictTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSubDistrictTmp_L FROM TCNMSubDistrict_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMSubDistrictTmp_L");
                // This preparation runs outside the bulk-copy transaction, so it stays in effect
                // even when a later copy fails.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // If mapping throws, the helper logs it and returns an empty list. The staging
                // table then stays empty and the merge leaves TCNMSubDistrict unchanged.
                List<cmlTCNMSubDistrictTmp> paoSudTmp = C_PRCaListSubDistrict(poSud.roItem.raSubDist);

                // Both bulk copies share this transaction, so a failure in either one rolls back
                // both staging loads together.
                oTran = cVB.oVB_ConnDB.BeginTransaction();
                odrList = new cDataReaderAdapter<cmlTCNMSubDistrictTmp>(paoSudTmp);
                using (var bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTran))
                {
                    // Each column name the adapter reports is mapped to a destination column of
                    // the same name. Staging columns must therefore match the model property
                    // names, while column order does not matter.
                    foreach (string toColmName in odrList.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(toColmName, toColmName);
                    }
                    // Rows are sent 100 at a time, so 250 rows go as 100, 100 and 50. Because of
                    // the outer transaction, no batch is committed before Commit.
                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMSubDistrictTmp";
                    try
                    {
                        bulk.WriteToServer(odrList);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here discards the staging load before returning false, and
                        // the finally block then disposes the transaction.
                        oTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", ("C_DWNbSubDistrict : " + oEx.Message), true);
                        return false;
                    }
                }

                odrListLng = new cDataReaderAdapter<cmlTCNMSubDistrictTmp_L>(C_PRCaListSubDistrictLng(poSud.roItem.raSubDistLng));
                using (var bulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTran))
                {
                    foreach (string toColmName in odrListLng.ColumnNames)
                    {
                        bulk.ColumnMappings.Add(toColmName, toColmName);
                    }
                    bulk.BatchSize = 100;
                    bulk.DestinationTableName = "dbo.TCNMSubDistrictTmp_L";
                    try
                    {
                        bulk.WriteToServer(odrListLng);
                    }
                    catch (Exception oEx)
                    {
                        oTran.Rollback();
                        new cLog().C_WRTxLog("cSyncData", ("C_DWNbSubDistrict : " + oEx.Message), true);
                        return false;
                    }
                }
                // Commit is reached only after both staging tables loaded without error.
                oTran.Commit();

                
                //หาวันที่ที่โหลดมาก่อน
                oSql.Clear();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSubDistrictTmp WITH(NOLOCK) ");
                // The newest FDLastUpdOn among the staged rows overwrites the shared
                // cVB.dVB_MaxDateDwn value.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                
                // The merge deletes, then inserts. Live rows whose FTSudCode appears in staging
                // are removed, then every staged row is inserted. Changed records replace old
                // ones, new ones are added, and live rows missing from staging are kept.
                oSql.AppendLine("DELETE SUD ");
                oSql.AppendLine("FROM TCNMSubDistrict SUD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSubDistrictTmp SUDT WITH(NOLOCK) ON SUD.FTSudCode = SUDT.FTSudCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMSubDistrict");
                oSql.AppendLine("SELECT * FROM TCNMSubDistrictTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                // Language rows match on both FTSudCode and FNLngID, so a staged name replaces
                // only the row for that same language.
                oSql.AppendLine("DELETE SUDL ");
                oSql.AppendLine("FROM TCNMSubDistrict_L SUDL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSubDistrictTmp_L SUDLT WITH(NOLOCK) ON SUDL.FTSudCode = SUDLT.FTSudCode");
                oSql.AppendLine("   AND SUDL.FNLngID = SUDLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMSubDistrict_L");
                oSql.AppendLine("SELECT * FROM TCNMSubDistrictTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Both live tables change in one server transaction, so they are updated together
                // or not at all.
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // On any error the open transaction is rolled back, and THROW re-raises it so the
                // client call sees the failure.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // The merge query's success flag becomes this method's result.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", ("C_DWNbSubDistrict : " + oEx.Message), true);
                return false;
            }
            finally
            {
                // The transaction is disposed on every path, whether it was committed, rolled back
                // or never reached.
                if (oTran != null) oTran.Dispose();
                poSud = null;
                oSql = null;
                oTran = null;
                odrList = null;
                odrListLng = null;
            }
        }

        /// <summary>
        /// Copies each response item field by field into a staging row, one row per item in the
        /// same order. If anything throws, including a null input list, the error is logged and an
        /// empty list is returned instead of throwing.
        /// </summary>
        private List<cmlTCNMSubDistrictTmp> C_PRCaListSubDistrict(List<cmlResInfoSubDist> paoResSud)
        {
            List<cmlTCNMSubDistrictTmp> aoRes = new List<cmlTCNMSubDistrictTmp>();

            try
            {
                aoRes = paoResSud.Select(oItem => new cmlTCNMSubDistrictTmp
                {
                    FTDstCode = oItem.rtDstCode,
                    FTSudCode = oItem.rtSudCode,
                    FTSudLatitude = oItem.rtSudLatitude,
                    FTSudLongitude = oItem.rtSudLongitude,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", ("C_PRCaListSubDistrict : " + oEx.Message), true);
            }
            finally
            {
                paoResSud = null;
            }

            return aoRes;
        }

        /// <summary>
        /// Builds language rows from each item's language ID, code and name. A failure is logged
        /// and returns an empty list, so the caller's bulk copy loads nothing rather than stopping.
        /// </summary>
        private List<cmlTCNMSubDistrictTmp_L> C_PRCaListSubDistrictLng(List<cmlResInfoSubDistLng> paoResSudLng)
        {
            List<cmlTCNMSubDistrictTmp_L> aoRes = new List<cmlTCNMSubDistrictTmp_L>();
            try
            {
                aoRes = paoResSudLng.Select(oItem => new cmlTCNMSubDistrictTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTSudCode = oItem.rtSudCode,
                    FTSudName = oItem.rtSudName
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", ("C_PRCaListSubDistrictLng : " + oEx.Message), true);
            }
            finally
            {
                paoResSudLng = null;
            }

            return aoRes;
        }
        #endregion
    }
}
