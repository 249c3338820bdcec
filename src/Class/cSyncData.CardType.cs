/*
 * Downloads card-type and coupon-list master data from web service responses into SQL Server in
 * the same staged way. Each download method first makes sure a staging copy of each real table
 * exists and has the same column count, then empties it. It maps the response items to staging
 * models and bulk-copies the main and language rows under one client transaction. It then stores
 * the newest FDLastUpdOn from the main staging table in cVB.dVB_MaxDateDwn, and runs a server-side
 * T-SQL transaction that replaces matching real rows with the staged ones. Both methods share the
 * connection cVB.oVB_ConnDB and the timeout cVB.nVB_CmdTimeout, and they log errors and return
 * false on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using TeldeVan.Models.DatabaseTmp;
using System.Reflection;
using TeldeVan.Models.Webservice.Respond.CardType;
using TeldeVan.Models.Webservice.Respond.CardCouponList;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        /// <summary>
        /// Returns the result of the final merge query, or false when a bulk copy fails or an
        /// exception reaches the outer catch. Steps must run in order: prepare staging, fill
        /// staging and commit, read the max date, then merge, because the merge reads whatever the
        /// staging tables hold at that moment.
        /// </summary>
        private bool C_DWNbCardType(cmlResItemOfcmlResCardTypeDwn poCardType)
        {
            StringBuilder loSb;
            SqlTransaction loTran;
            cDataReaderAdapter<cmlTFNMCardTypeTmp> loDrAdapter;
            cDataReaderAdapter<cmlTFNMCardTypeTmp_L> loDrAdapter_L;
            try
            {
                loSb = new StringBuilder();
                // SELECT TOP 0 * INTO copies the column layout of TFNMCardType into a new table
                // with no rows, so the staging table mirrors the real one without any copied data.
                loSb.AppendLine($"IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCardTypeTmp'))");
                loSb.AppendLine($"   BEGIN");
                loSb.AppendLine($"       SELECT TOP 0 * INTO TFNMCardTypeTmp FROM TFNMCardType with(nolock)");
                loSb.AppendLine($"   END");
                loSb.AppendLine($"ELSE");
                loSb.AppendLine($"   BEGIN");
                // Only the number of columns is compared, so the staging copy is dropped and
                // rebuilt when a column is added to or removed from TFNMCardType.
                loSb.AppendLine($"       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCardTypeTmp' )," +
                    $"0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCardType' ),0) ");
                loSb.AppendLine($"       BEGIN");
                loSb.AppendLine($"           DROP TABLE TFNMCardTypeTmp");
                loSb.AppendLine($"           SELECT TOP 0 * INTO TFNMCardTypeTmp FROM TFNMCardType with(nolock)");
                loSb.AppendLine($"       END");
                loSb.AppendLine($"   END");
                // TRUNCATE runs whether the table was just created, rebuilt or reused, so staging
                // holds only rows from this download.
                loSb.AppendLine($"TRUNCATE TABLE TFNMCardTypeTmp");
                loSb.AppendLine($"");
                // The language staging table goes through the same create, compare and truncate
                // steps against TFNMCardType_L.
                loSb.AppendLine($"IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCardTypeTmp_L'))");
                loSb.AppendLine($"   BEGIN");
                loSb.AppendLine($"       SELECT TOP 0 * INTO TFNMCardTypeTmp_L FROM TFNMCardType_L with(nolock)");
                loSb.AppendLine($"   END");
                loSb.AppendLine($"ELSE");
                loSb.AppendLine($"   BEGIN");
                loSb.AppendLine($"       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCardTypeTmp_L' ),0) <> " +
                    $"ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCardType_L' ),0) ");
                loSb.AppendLine($"       BEGIN");
                loSb.AppendLine($"           DROP TABLE TFNMCardTypeTmp_L");
                loSb.AppendLine($"           SELECT TOP 0 * INTO TFNMCardTypeTmp_L FROM TFNMCardType_L with(nolock)");
                loSb.AppendLine($"       END");
                loSb.AppendLine($"   END");
                loSb.AppendLine($"TRUNCATE TABLE TFNMCardTypeTmp_L");
                // The preparation batch runs on its own, before and outside the bulk-copy
                // transaction, so its changes are already in place when the copies begin.
                new cDatabase().C_SETxDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);

                // If mapping throws, the helper logs and returns an empty list, so the copy below
                // writes no rows and the method carries on.
                List<cmlTFNMCardTypeTmp> laoListTmp = C_PRCaListCardType(poCardType.roItem.raCardType);

                // One transaction covers both bulk copies, so the main and language staging tables
                // are committed together or not at all.
                loTran = cVB.oVB_ConnDB.BeginTransaction();
                loDrAdapter = new cDataReaderAdapter<cmlTFNMCardTypeTmp>(laoListTmp);
                using (SqlBulkCopy sqlCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran))
                {
                    // Each adapter column is mapped to the staging column with the same name, so
                    // the model property names must match the staging column names.
                    foreach (string colName in loDrAdapter.ColumnNames)
                    {
                        sqlCopy.ColumnMappings.Add(colName, colName);
                    }

                    // Rows go to the server in batches of 100, so 250 rows are sent as 100, 100
                    // and 50. Because the copy is enlisted in loTran, a failure in any batch is
                    // still undone by the rollback below.
                    sqlCopy.BatchSize = 100;
                    sqlCopy.DestinationTableName = "dbo.TFNMCardTypeTmp";

                    try
                    {
                        sqlCopy.WriteToServer(loDrAdapter);
                    }
                    catch (Exception ex)
                    {
                        // Rolling back here discards this copy before the method returns false,
                        // and nothing reaches the real tables.
                        loTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
                        return false;
                    }
                }
                // The language rows are mapped inline and copied under the same transaction as the
                // main rows.
                loDrAdapter_L = new cDataReaderAdapter<cmlTFNMCardTypeTmp_L>(C_PRCaListCardTypeLng(poCardType.roItem.raCardTypeLng));
                using (SqlBulkCopy sqlCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran))
                {
                    foreach (string colName in loDrAdapter_L.ColumnNames)
                    {
                        sqlCopy.ColumnMappings.Add(colName, colName);
                    }

                    sqlCopy.BatchSize = 100;
                    sqlCopy.DestinationTableName = "dbo.TFNMCardTypeTmp_L";

                    try
                    {
                        sqlCopy.WriteToServer(loDrAdapter_L);
                    }
                    catch (Exception ex)
                    {
                        // This rollback also undoes the rows already written to TFNMCardTypeTmp by
                        // the first copy.
                        loTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
                        return false;
                    }
                }
                // Both staging tables become visible to the merge query only after this commit.
                loTran.Commit();

               
                loSb = new StringBuilder();
                // The maximum is taken from the staging table before the merge, so it reflects
                // only the rows in this download. The shared cVB.dVB_MaxDateDwn is overwritten,
                // and the coupon-list download below writes to it as well.
                loSb.AppendLine($"SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMCardTypeTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSb.ToString());

                loSb.Clear();

                // Upate data from tmp to Real
                loSb.AppendLine($"BEGIN TRY");
                // The merge deletes then inserts inside one server transaction, which acts as an
                // upsert keyed on FTCtyCode. For example, if the real table holds A and B and
                // staging holds a newer A and C, the result is the new A, B and C. Real rows with
                // no staged match are kept.
                loSb.AppendLine($"BEGIN TRANSACTION");
                // Main table : Old Data
                loSb.AppendLine($"DELETE CTY ");
                loSb.AppendLine($"FROM TFNMCardType CTY WITH(ROWLOCK)");
                loSb.AppendLine($"INNER JOIN TFNMCardTypeTmp CTYT WITH(NOLOCK) ON CTY.FTCtyCode = CTYT.FTCtyCode");
                loSb.AppendLine($"");

                // Main Table : Add new data
                loSb.AppendLine($"INSERT INTO TFNMCardType");
                // INSERT with SELECT * matches columns by position. That works because staging was
                // created from the real table by SELECT INTO, and the column-count check keeps the
                // two layouts the same size.
                loSb.AppendLine($"SELECT * FROM TFNMCardTypeTmp WITH(NOLOCK) ");
                loSb.AppendLine($"");
                loSb.AppendLine($"");

                // Lng Table : Old Data
                loSb.AppendLine($"DELETE CTYL ");
                loSb.AppendLine($"FROM TFNMCardType_L CTYL WITH(ROWLOCK)");
                loSb.AppendLine($"INNER JOIN TFNMCardTypeTmp_L CTYLT WITH(NOLOCK) ON CTYL.FTCtyCode = CTYLT.FTCtyCode");
                // Language rows are matched on both the card type code and the language ID, so
                // only the languages present in staging are replaced for a code.
                loSb.AppendLine($"   AND  CTYL.FNLngID = CTYLT.FNLngID");
                loSb.AppendLine($"");

                // Lng Table : Add new Data
                loSb.AppendLine($"INSERT INTO TFNMCardType_L");
                loSb.AppendLine($"SELECT * FROM TFNMCardTypeTmp_L WITH(NOLOCK) ");
                loSb.AppendLine($"");
                loSb.AppendLine($"");
                loSb.AppendLine($"COMMIT TRANSACTION");
                loSb.AppendLine($"END TRY");
                loSb.AppendLine($"BEGIN CATCH");
                // The check on @@TRANCOUNT avoids a rollback error when the failure happened
                // before or after the open transaction. THROW then re-raises the error so the
                // batch fails instead of ending quietly.
                loSb.AppendLine($"   IF(@@TRANCOUNT > 0)");
                loSb.AppendLine($"       ROLLBACK TRAN;");
                loSb.AppendLine($"   THROW;");
                loSb.AppendLine($"END CATCH");
                return new cDatabase().C_SETbDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Exceptions from the preparation batch, the max-date query or the merge call end
                // up here and are logged with the class and method name.
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
                return false;
            }
            finally
            {
                poCardType = null;
                loSb = null;
                loTran = null;
                loDrAdapter = null;
                loDrAdapter_L = null;
            }
        }

        /// <summary>
        /// Projects each response card type into a staging row, copying ten fields one by one. When
        /// the projection throws, for example on a null input list, the error is logged and the
        /// empty list made at the start is returned.
        /// </summary>
        private List<cmlTFNMCardTypeTmp> C_PRCaListCardType(List<cmlResInfoCardType> paoResCardType)
        {
            List<cmlTFNMCardTypeTmp> loReturn = new List<cmlTFNMCardTypeTmp>();
            try
            {
                loReturn = paoResCardType.Select(oItem => new cmlTFNMCardTypeTmp
                {
                    FCCtyDeposit = oItem.rcCtyDeposit,
                    FCCtyTopupAuto = oItem.rcCtyTopupAuto,
                    FNCtyExpiredType = oItem.rnCtyExpiredType,
                    FNCtyExpirePeriod = oItem.rnCtyExpirePeriod,
                    FTCtyStaAlwRet = oItem.rtCtyStaAlwRet,
                    FTCtyCode = oItem.rtCtyCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }

            finally
            {
                paoResCardType = null;
            }
            return loReturn;
        }

        /// <summary>
        /// Builds the language staging rows (language ID, code, name and remark) in the same way.
        /// On an exception it returns an empty list, so the caller still commits the main rows with
        /// no language rows.
        /// </summary>
        private List<cmlTFNMCardTypeTmp_L> C_PRCaListCardTypeLng(List<cmlResInfoCardTypeLng> paoResCardTypeLng)
        {
            List<cmlTFNMCardTypeTmp_L> loReturn = new List<cmlTFNMCardTypeTmp_L>();
            try
            {
                loReturn = paoResCardTypeLng.Select(oItem => new cmlTFNMCardTypeTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTCtyCode = oItem.rtCtyCode,
                    FTCtyName = oItem.rtCtyName,
                    FTCtyRmk = oItem.rtCtyRmk
                }).ToList();

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }

            finally
            {
                paoResCardTypeLng = null;
            }
            return loReturn;
        }

        /// <summary>
        /// Follows the same prepare, bulk-copy, max-date and merge steps as the card type download.
        /// Here the tables are TFNMCrdSolvenixList and its _L table, the rows come from
        /// raCrdSolvenixList and raCrdSolvenixListLng, and rows are keyed by FTCclCode.
        /// </summary>
        private bool C_DWNbCouponList(cmlResItemOfcmlResCrdSolvenixListDwn poCrdSolvenixList)
        {
            StringBuilder loSb;
            SqlTransaction loTran;
            cDataReaderAdapter<cmlTFNMCrdSolvenixListTmp> loDrAdapter;
            cDataReaderAdapter<cmlTFNMCrdSolvenixListTmp_L> loDrAdapter_L;
            try
            {
                loSb = new StringBuilder();
                loSb.AppendLine($"IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCrdSolvenixListTmp'))");
                loSb.AppendLine($"   BEGIN");
                loSb.AppendLine($"       SELECT TOP 0 * INTO TFNMCrdSolvenixListTmp FROM TFNMCrdSolvenixList with(nolock)");
                loSb.AppendLine($"   END");
                loSb.AppendLine($"ELSE");
                loSb.AppendLine($"   BEGIN");
                // As above, only the column counts of the staging and real tables are compared
                // before the staging copy is dropped and rebuilt.
                loSb.AppendLine($"       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCrdSolvenixListTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCrdSolvenixList' ),0) ");
                loSb.AppendLine($"       BEGIN");
                loSb.AppendLine($"           DROP TABLE TFNMCrdSolvenixListTmp");
                loSb.AppendLine($"           SELECT TOP 0 * INTO TFNMCrdSolvenixListTmp FROM TFNMCrdSolvenixList with(nolock)");
                loSb.AppendLine($"       END");
                loSb.AppendLine($"   END");
                loSb.AppendLine($"TRUNCATE TABLE TFNMCrdSolvenixListTmp");
                loSb.AppendLine($"");
                loSb.AppendLine($"IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCrdSolvenixListTmp_L'))");
                loSb.AppendLine($"   BEGIN");
                loSb.AppendLine($"       SELECT TOP 0 * INTO TFNMCrdSolvenixListTmp_L FROM TFNMCrdSolvenixList_L with(nolock)");
                loSb.AppendLine($"   END");
                loSb.AppendLine($"ELSE");
                loSb.AppendLine($"   BEGIN");
                loSb.AppendLine($"       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCrdSolvenixListTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCrdSolvenixList_L' ),0) ");
                loSb.AppendLine($"       BEGIN");
                loSb.AppendLine($"           DROP TABLE TFNMCrdSolvenixListTmp_L");
                loSb.AppendLine($"           SELECT TOP 0 * INTO TFNMCrdSolvenixListTmp_L FROM TFNMCrdSolvenixList_L with(nolock)");
                loSb.AppendLine($"       END");
                loSb.AppendLine($"   END");
                loSb.AppendLine($"TRUNCATE TABLE TFNMCrdSolvenixListTmp_L");
                new cDatabase().C_SETxDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);

                // An exception during mapping leaves this list empty, and the copy then writes no
                // coupon rows.
                List<cmlTFNMCrdSolvenixListTmp> laoListTmp = C_PRCaListCouponList(poCrdSolvenixList.roItem.raCrdSolvenixList);

                // Both coupon bulk copies share this transaction, so a failure in either one rolls
                // back both staging tables.
                loTran = cVB.oVB_ConnDB.BeginTransaction();
                loDrAdapter = new cDataReaderAdapter<cmlTFNMCrdSolvenixListTmp>(laoListTmp);
                using (SqlBulkCopy sqlCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran))
                {
                    foreach (string colName in loDrAdapter.ColumnNames)
                    {
                        sqlCopy.ColumnMappings.Add(colName, colName);
                    }

                    // Batches of 100 rows still belong to loTran, so a failure in a later batch
                    // also removes earlier batches.
                    sqlCopy.BatchSize = 100;
                    sqlCopy.DestinationTableName = "dbo.TFNMCrdSolvenixListTmp";

                    try
                    {
                        sqlCopy.WriteToServer(loDrAdapter);
                    }
                    catch (Exception ex)
                    {
                        loTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
                        return false;
                    }
                }
                loDrAdapter_L = new cDataReaderAdapter<cmlTFNMCrdSolvenixListTmp_L>(C_PRCaListCouponListLng(poCrdSolvenixList.roItem.raCrdSolvenixListLng));
                using (SqlBulkCopy sqlCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran))
                {
                    foreach (string colName in loDrAdapter_L.ColumnNames)
                    {
                        sqlCopy.ColumnMappings.Add(colName, colName);
                    }

                    sqlCopy.BatchSize = 100;
                    sqlCopy.DestinationTableName = "dbo.TFNMCrdSolvenixListTmp_L";

                    try
                    {
                        sqlCopy.WriteToServer(loDrAdapter_L);
                    }
                    catch (Exception ex)
                    {
                        // Rolling back here also removes the main coupon rows copied just before.
                        loTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
                        return false;
                    }
                }
                loTran.Commit();


                loSb = new StringBuilder();
                loSb.AppendLine($"SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMCrdSolvenixListTmp WITH(NOLOCK) ");
                // This overwrites any value stored in cVB.dVB_MaxDateDwn by the card type
                // download, so the method that runs last decides the stored date.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSb.ToString());

                loSb.Clear();

                // Upate data from tmp to Real
                loSb.AppendLine($"BEGIN TRY");
                loSb.AppendLine($"BEGIN TRANSACTION");
                // Main table : Old Data
                loSb.AppendLine($"DELETE CCL ");
                loSb.AppendLine($"FROM TFNMCrdSolvenixList CCL WITH(ROWLOCK)");
                loSb.AppendLine($"INNER JOIN TFNMCrdSolvenixListTmp CCLT WITH(NOLOCK) ON CCL.FTCclCode = CCLT.FTCclCode");
                loSb.AppendLine($"");

                // Main Table : Add new data
                loSb.AppendLine($"INSERT INTO TFNMCrdSolvenixList");
                loSb.AppendLine($"SELECT * FROM TFNMCrdSolvenixListTmp WITH(NOLOCK) ");
                loSb.AppendLine($"");
                loSb.AppendLine($"");

                // Lng Table : Old Data
                loSb.AppendLine($"DELETE CCLL ");
                loSb.AppendLine($"FROM TFNMCrdSolvenixList_L CCLL WITH(ROWLOCK)");
                loSb.AppendLine($"INNER JOIN TFNMCrdSolvenixListTmp_L CCLLT WITH(NOLOCK) ON CCLL.FTCclCode = CCLLT.FTCclCode");
                // Language rows are replaced per coupon code and language ID pair.
                loSb.AppendLine($"   AND CCLL.FNLngID = CCLLT.FNLngID");
                loSb.AppendLine($"");

                // Lng Table : Add new Data
                loSb.AppendLine($"INSERT INTO TFNMCrdSolvenixList_L");
                loSb.AppendLine($"SELECT * FROM TFNMCrdSolvenixListTmp_L WITH(NOLOCK) ");
                loSb.AppendLine($"");
                loSb.AppendLine($"");
                loSb.AppendLine($"COMMIT TRANSACTION");
                loSb.AppendLine($"END TRY");
                loSb.AppendLine($"BEGIN CATCH");
                // Rolls back any open merge transaction and re-raises the error, so a partial
                // delete without its insert never persists.
                loSb.AppendLine($"   IF(@@TRANCOUNT > 0)");
                loSb.AppendLine($"       ROLLBACK TRAN;");
                loSb.AppendLine($"   THROW;");
                loSb.AppendLine($"END CATCH");
                return new cDatabase().C_SETbDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
                return false;
            }
            finally
            {
                poCrdSolvenixList = null;
                loSb = null;
                loTran = null;
                loDrAdapter = null;
                loDrAdapter_L = null;
            }
        }

        /// <summary>
        /// Copies nine coupon fields, including the amount, start and end dates and usage status,
        /// into staging rows. On an exception it logs and returns an empty list.
        /// </summary>
        private List<cmlTFNMCrdSolvenixListTmp> C_PRCaListCouponList(List<cmlResInfoCrdSolvenixList> paoResCrdSolvenixList)
        {
            List<cmlTFNMCrdSolvenixListTmp> loReturn = new List<cmlTFNMCrdSolvenixListTmp>();
            try
            {
                loReturn = paoResCrdSolvenixList.Select(oItem => new cmlTFNMCrdSolvenixListTmp
                {
                    FCCclAmt = oItem.rcCclAmt,
                    FDCclEndDate = oItem.rdCclEndDate,
                    FDCclStartDate = oItem.rdCclStartDate,
                    FTCclCode = oItem.rtCclCode,
                    FTCclStaUse = oItem.rtCclStaUse,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }

            finally
            {
                paoResCrdSolvenixList = null;
            }
            return loReturn;
        }

        /// <summary>
        /// Maps the coupon language rows (language ID, code, name and print condition). On an
        /// exception it returns an empty list, so only the main coupon rows get staged.
        /// </summary>
        private List<cmlTFNMCrdSolvenixListTmp_L> C_PRCaListCouponListLng(List<cmlResInfoCrdSolvenixListLng> paoResCrdSolvenixListLng)
        {
            List<cmlTFNMCrdSolvenixListTmp_L> loReturn = new List<cmlTFNMCrdSolvenixListTmp_L>();
            try
            {
                loReturn = paoResCrdSolvenixListLng.Select(oItem => new cmlTFNMCrdSolvenixListTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTCclCode = oItem.rtCclCode,
                    FTCclName = oItem.rtCclName,
                    FTCclPrnCond = oItem.rtCclPrnCond
                }).ToList();

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }

            finally
            {
                paoResCrdSolvenixListLng = null;
            }
            return loReturn;
        }
    }
}
