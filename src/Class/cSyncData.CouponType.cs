/*
 * Downloads coupon-type and voucher master data into SQL Server, and maps web-service response
 * items to the row models used for staging. Each download method first makes sure that empty
 * staging (Tmp) tables exist with the same column count as their target tables, then truncates
 * them. It bulk-copies the mapped rows into them inside one client-side transaction on the shared
 * connection `cVB.oVB_ConnDB`. It records the newest `FDLastUpdOn` in `cVB.dVB_MaxDateDwn`, then
 * runs one server-side script that replaces matching target rows with the staged ones. The
 * `C_PRCaList*` methods are plain projections that return an empty list when the projection
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Coupon;
using TeldeVan.Models.Webservice.Respond.Voucher;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Projects each response item to one staging row, copying each `rt*`/`rn*` property to the
        /// `FT*`/`FN*` column of the same meaning. The result keeps the input's order and count.
        /// </summary>
        private List<cmlTFNTCouponHDTmp_L> C_PRCaListCouponHD_L(List<cmlResInfoSolvenixHD_L> paoResSolvenixHD_L)
        {
            List<cmlTFNTCouponHDTmp_L> aoSolvenixHD_L = new List<cmlTFNTCouponHDTmp_L>();
            try
            {
                // `ToList` runs the whole projection before the assignment, so `aoSolvenixHD_L` is
                // replaced only when every item maps. A null input list makes `Select` throw
                // `ArgumentNullException`, which is caught below.
                aoSolvenixHD_L = paoResSolvenixHD_L.Select(oItem => new cmlTFNTCouponHDTmp_L
                {
                    FTBchCode = oItem.rtBchCode,
                    FTCphDocNo = oItem.rtCphDocNo,
                    FNLngID = oItem.rnLngID,
                    FTSolvenixName = oItem.rtSolvenixName,
                    FTSolvenixMsg1 = oItem.rtSolvenixMsg1,
                    FTSolvenixMsg2 = oItem.rtSolvenixMsg2,
                    FTSolvenixCond = oItem.rtSolvenixCond
                }).ToList();
                return aoSolvenixHD_L;
            }
            catch (Exception oEx)
            {
                // Because the assignment above never completed, this returns the empty list
                // created at the start, so a caller that bulk-copies it writes zero rows.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCouponHD_L : " + oEx.Message, true);
                return aoSolvenixHD_L;
            }
            finally
            {
                // Nulling a parameter only clears this method's local reference; the caller's list
                // is unaffected.
                paoResSolvenixHD_L = null;
            }
        }

        #region Coupon

        //insert table tmp จากนั้น move to original
        private bool C_DWNbCouponType(cmlResItemOfcmlResSolvenixTypeDwn poSolvenixType)
        {
            // Loads coupon types and their language rows from `poSolvenixType.roItem` into
            // `TFNMCouponTypeTmp` and `TFNMCouponTypeTmp_L`, then moves them into `TFNMCouponType`
            // and `TFNMCouponType_L`. It returns false on any caught failure, and otherwise
            // returns whatever the final move query reports.
            StringBuilder oSQL = new StringBuilder();
            SqlTransaction oKnTransaction = null;
            cDataReaderAdapter<cmlTFNMCouponTypeTmp> oDBTbAdapter;
            cDataReaderAdapter<cmlTFNMCouponTypeTmp_L> oDBTbAdapter_L;

            try
            {
                // For each staging table, the script creates it as an empty copy of its target
                // (`SELECT TOP 0 * INTO` copies the columns but no rows) if it does not exist yet.
                // The later `INSERT INTO target SELECT * FROM Tmp` needs the staging table to line
                // up column for column with the target.
                oSQL = new StringBuilder();
                oSQL.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCouponTypeTmp'))");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       SELECT TOP 0 * INTO TFNMCouponTypeTmp FROM TFNMCouponType with(nolock)");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("ELSE");
                oSQL.AppendLine("   BEGIN");
                // Only the number of columns is compared. For example, 12 columns in the target
                // and 11 in Tmp causes a drop and re-create from the current target.
                oSQL.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCouponTypeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCouponType' ),0) ");
                oSQL.AppendLine("       BEGIN");
                oSQL.AppendLine("           DROP TABLE TFNMCouponTypeTmp");
                oSQL.AppendLine("           SELECT TOP 0 * INTO TFNMCouponTypeTmp FROM TFNMCouponType with(nolock)");
                oSQL.AppendLine("       END");
                oSQL.AppendLine("   END");
                // Truncating every run leaves only this download's rows in Tmp, which both the MAX
                // query and the move script rely on.
                oSQL.AppendLine("TRUNCATE TABLE TFNMCouponTypeTmp");
                oSQL.AppendLine("");
                oSQL.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMCouponTypeTmp_L'))");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       SELECT TOP 0 * INTO TFNMCouponTypeTmp_L FROM TFNMCouponType_L with(nolock)");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("ELSE");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCouponTypeTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMCouponType_L' ),0) ");
                oSQL.AppendLine("       BEGIN");
                oSQL.AppendLine("           DROP TABLE TFNMCouponTypeTmp_L");
                oSQL.AppendLine("           SELECT TOP 0 * INTO TFNMCouponTypeTmp_L FROM TFNMCouponType_L with(nolock)");
                oSQL.AppendLine("       END");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("TRUNCATE TABLE TFNMCouponTypeTmp_L");
                // Runs before the transaction is opened, so the Tmp tables exist and are empty by
                // the time the bulk copies target them.
                new cDatabase().C_SETxDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);

                #region Header

                // One transaction covers both bulk copies, so a failure in the detail copy also
                // undoes the header rows. `BeginTransaction` requires the shared connection to be
                // open already.
                oKnTransaction = cVB.oVB_ConnDB.BeginTransaction();
                // `WriteToServer` is given this adapter, so it must act as a data reader over the
                // mapped list. If mapping failed, the list is empty and nothing is written.
                oDBTbAdapter = new cDataReaderAdapter<cmlTFNMCouponTypeTmp>(C_PRCaListCouponType(poSolvenixType.roItem.raSolvenixType));
                using (var copier = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oKnTransaction))
                {
                    // Mapping each source column to the destination column of the same name makes
                    // the copy match by name, not by ordinal. Any `Tmp` column with no matching
                    // adapter column is left unset.
                    foreach (var sColumnName in oDBTbAdapter.ColumnNames)
                    {
                        copier.ColumnMappings.Add(sColumnName, sColumnName);
                    }

                    // The bulk copy sends rows to the server in batches of 100; all batches still
                    // belong to the enclosing transaction.
                    copier.BatchSize = 100;
                    copier.DestinationTableName = "dbo.TFNMCouponTypeTmp";
                    try
                    {
                        // Send it to the server
                        copier.WriteToServer(oDBTbAdapter);
                    }
                    catch (Exception oEx)
                    {
                        // Rolls back before returning false; the `finally` block then disposes the
                        // transaction.
                        oKnTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCoupon : " + oEx.Message, true);
                        return false;
                    }
                }

                #endregion

                #region Detail

                // The language rows go through the same steps into `TFNMCouponTypeTmp_L` on the
                // same transaction.
                oDBTbAdapter_L = new cDataReaderAdapter<cmlTFNMCouponTypeTmp_L>(C_PRCaListCouponTypeLng(poSolvenixType.roItem.raSolvenixTypeLng));
                using (var copier = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oKnTransaction))
                {
                    foreach (var sColumnName in oDBTbAdapter_L.ColumnNames)
                    {
                        copier.ColumnMappings.Add(sColumnName, sColumnName);
                    }

                    copier.BatchSize = 100;
                    copier.DestinationTableName = "dbo.TFNMCouponTypeTmp_L";
                    try
                    {
                        // Send it to the server
                        copier.WriteToServer(oDBTbAdapter_L);
                    }
                    catch (Exception oEx)
                    {
                        oKnTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbCoupon : " + oEx.Message, true);
                        return false;
                    }
                }

                #endregion

                // Staging rows become visible to other commands only after this commit, which must
                // come before the MAX query and the move script.
                oKnTransaction.Commit();

                #region Get Max Last Update

                oSQL = new StringBuilder();
                // The MAX is taken from the staging table, so it reflects only the rows downloaded
                // in this run.
                oSQL.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMCouponTypeTmp WITH(NOLOCK) ");
                // `cVB.dVB_MaxDateDwn` is shared state that the voucher download also writes;
                // whichever method runs last sets its value.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSQL.ToString());

                #endregion

                #region Move Tmp

                oSQL.Clear();

                // The move runs as one server-side transaction: every delete and insert commits
                // together, or none do.
                oSQL.AppendLine("BEGIN TRY");
                oSQL.AppendLine("BEGIN TRANSACTION");

                // Header
                oSQL.AppendLine("DELETE CPT ");
                // Target rows whose `FTCptCode` appears in Tmp are deleted, and then all Tmp rows
                // are inserted. This replaces existing codes and adds new ones. Target codes not
                // present in Tmp are kept.
                oSQL.AppendLine("FROM TFNMCouponType CPT WITH(ROWLOCK)");
                oSQL.AppendLine("INNER JOIN TFNMCouponTypeTmp CPTT WITH(NOLOCK) ON CPT.FTCptCode = CPTT.FTCptCode");
                oSQL.AppendLine();
                oSQL.AppendLine("INSERT INTO TFNMCouponType");
                // `SELECT *` inserts by column position, which is why the staging table is rebuilt
                // from the target whenever their column counts differ.
                oSQL.AppendLine("SELECT * FROM TFNMCouponTypeTmp WITH(NOLOCK) ");
                oSQL.AppendLine();
                oSQL.AppendLine();

                // Detail
                oSQL.AppendLine("DELETE CPTL ");
                oSQL.AppendLine("FROM TFNMCouponType_L CPTL WITH(ROWLOCK)");
                oSQL.AppendLine("INNER JOIN TFNMCouponTypeTmp_L CPTLT WITH(NOLOCK) ON CPTL.FTCptCode = CPTLT.FTCptCode");
                // Language rows match on code and language id together. Example: if the target
                // holds code A with languages 1 and 3 and Tmp holds A with 1 and 2, only A/1 is
                // deleted. Then A/1 and A/2 are inserted, and A/3 remains.
                oSQL.AppendLine("   AND  CPTL.FNLngID = CPTLT.FNLngID");
                oSQL.AppendLine();
                oSQL.AppendLine("INSERT INTO TFNMCouponType_L");
                oSQL.AppendLine("SELECT * FROM TFNMCouponTypeTmp_L WITH(NOLOCK) ");
                oSQL.AppendLine();
                oSQL.AppendLine();

                oSQL.AppendLine("COMMIT TRANSACTION");
                oSQL.AppendLine("END TRY");
                oSQL.AppendLine("BEGIN CATCH");
                // On any error, rolls back an open transaction and `THROW` re-raises the original
                // error to the client.
                oSQL.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSQL.AppendLine("       ROLLBACK TRAN;");
                oSQL.AppendLine("   THROW;");
                oSQL.AppendLine("END CATCH");

                #endregion

                // The method's result comes from this call once the staging commit has succeeded.
                return new cDatabase().C_SETbDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbCouponType : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a `SqlTransaction` that was neither committed nor rolled back rolls it
                // back. This covers exceptions thrown after `BeginTransaction` outside the inner
                // catches.
                if (oKnTransaction != null) oKnTransaction.Dispose();
                // These assignments clear only local references; the caller's objects are
                // unaffected.
                poSolvenixType = null;
                oSQL = null;
                oKnTransaction = null;
                oDBTbAdapter = null;
                oDBTbAdapter_L = null;
            }

        }

        /// <summary>
        /// Maps coupon response items to `cmlTFNMCouponTmp` rows, one per item in the same order. A
        /// null or failing input gives an empty list after logging.
        /// </summary>
        private List<cmlTFNMCouponTmp> C_PRCaListCoupon(List<cmlResInfoSolvenix> paoResSolvenix)
        {
            List<cmlTFNMCouponTmp> aoSolvenix = new List<cmlTFNMCouponTmp>();
            try
            {
                aoSolvenix = paoResSolvenix.Select(oItem => new cmlTFNMCouponTmp
                {
                    FCSolvenixBalance = oItem.rcSolvenixBalance,
                    FCSolvenixSalePri = oItem.rcSolvenixSalePri,
                    FCSolvenixValue = oItem.rcSolvenixValue,
                    FDSolvenixExpired = oItem.rdSolvenixExpired,
                    FTSolvenixBarCode = oItem.rtSolvenixBarCode,
                    FTSolvenixCode = oItem.rtSolvenixCode,
                    FTSolvenixComBook = oItem.rtSolvenixComBook,
                    FTSolvenixStaBook = oItem.rtSolvenixStaBook,
                    FTSolvenixStaSale = oItem.rtSolvenixStaSale,
                    FTSolvenixStaUse = oItem.rtSolvenixStaUse,
                    FTCptCode = oItem.rtCptCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
                return aoSolvenix;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCoupon : " + oEx.Message, true);
                return aoSolvenix;
            }
            finally
            {
                paoResSolvenix = null;
            }
        }
        /// <summary>
        /// Maps coupon language items (language id, code, name, remark) to `cmlTFNMCouponTmp_L`
        /// rows, returning an empty list on failure.
        /// </summary>
        private List<cmlTFNMCouponTmp_L> C_PRCaListCouponLng(List<cmlResInfoSolvenixLng> paoResSolvenixLng)
        {
            List<cmlTFNMCouponTmp_L> aoSolvenixLng = new List<cmlTFNMCouponTmp_L>();
            try
            {
                aoSolvenixLng = paoResSolvenixLng.Select(oItem => new cmlTFNMCouponTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTSolvenixCode = oItem.rtSolvenixCode,
                    FTSolvenixName = oItem.rtSolvenixName,
                    FTSolvenixRemark = oItem.rtSolvenixRemark
                }).ToList();
                return aoSolvenixLng;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCouponLng : " + oEx.Message, true);
                return aoSolvenixLng;
            }
            finally
            {
                paoResSolvenixLng = null;
            }
        }
        /// <summary>
        /// Supplies the header rows that `C_DWNbCouponType` bulk-copies into `TFNMCouponTypeTmp`.
        /// Its `FDLastUpdOn` values later feed the MAX query.
        /// </summary>
        private List<cmlTFNMCouponTypeTmp> C_PRCaListCouponType(List<cmlResInfoSolvenixType> paoResSolvenixType)
        {
            List<cmlTFNMCouponTypeTmp> aoSolvenixType = new List<cmlTFNMCouponTypeTmp>();
            try
            {
                aoSolvenixType = paoResSolvenixType.Select(oItem => new cmlTFNMCouponTypeTmp
                {
                    FTCptStaUse = oItem.rtCptStaUse,
                    FTCptCode = oItem.rtCptCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTCptType = oItem.rtCptType,
                    FTCptStaChk = oItem.rtCptStaChk,
                    FTCptStaChkHQ = oItem.rtCptStaChkHQ
                }).ToList();
                return aoSolvenixType;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCouponType : " + oEx.Message, true);
                return aoSolvenixType;
            }
            finally
            {
                paoResSolvenixType = null;
            }
        }
        /// <summary>
        /// Supplies the language rows that `C_DWNbCouponType` bulk-copies into
        /// `TFNMCouponTypeTmp_L`, keyed in the move script by `FTCptCode` and `FNLngID`.
        /// </summary>
        private List<cmlTFNMCouponTypeTmp_L> C_PRCaListCouponTypeLng(List<cmlResInfoSolvenixType_L> paoResSolvenixTypeLng)
        {
            List<cmlTFNMCouponTypeTmp_L> aoSolvenixTypeLng = new List<cmlTFNMCouponTypeTmp_L>();
            try
            {
                aoSolvenixTypeLng = paoResSolvenixTypeLng.Select(oItem => new cmlTFNMCouponTypeTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTCptCode = oItem.rtCptCode,
                    FTCptName = oItem.rtCptName,
                    FTCptRemark = oItem.rtCptRemark
                }).ToList();
                return aoSolvenixTypeLng;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCouponTypeLng : " + oEx.Message, true);
                return aoSolvenixTypeLng;
            }
            finally
            {
                paoResSolvenixTypeLng = null;
            }
        }

        #endregion

        #region Voucher

        //insert table tmp จากนั้น move to original
        private bool C_DWNbVoucher(cmlResItemOfcmlResVchDwn poVch)
        {
            // Uses the same stage-then-move steps as `C_DWNbCouponType`, but for four tables:
            // vouchers, voucher language rows, voucher types and voucher-type language rows. All
            // four are taken from `poVch.roItem`. It returns false on any caught failure.
            StringBuilder oSQL = new StringBuilder();
            SqlTransaction oKnTransaction = null;
            cDataReaderAdapter<cmlTFNMVoucherTmp> oDBTbAdapter;
            cDataReaderAdapter<cmlTFNMVoucherTmp_L> oDBTbAdapter_L;
            cDataReaderAdapter<cmlTFNMVoucherTypeTmp> oDBTbAdapter_VoucherType;
            cDataReaderAdapter<cmlTFNMVoucherTypeTmp_L> oDBTbAdapter_VoucherType_L;

            try
            {
                oSQL = new StringBuilder();
                // Prepares the four staging tables in one script. Each is created from its target
                // if absent, rebuilt if its column count differs, and truncated.
                oSQL.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMVoucherTmp'))");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       SELECT TOP 0 * INTO TFNMVoucherTmp FROM TFNMVoucher with(nolock)");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("ELSE");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMVoucherTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMVoucher' ),0) ");
                oSQL.AppendLine("       BEGIN");
                oSQL.AppendLine("           DROP TABLE TFNMVoucherTmp");
                oSQL.AppendLine("           SELECT TOP 0 * INTO TFNMVoucherTmp FROM TFNMVoucher with(nolock)");
                oSQL.AppendLine("       END");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("TRUNCATE TABLE TFNMVoucherTmp");
                oSQL.AppendLine("");
                oSQL.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMVoucherTmp_L'))");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       SELECT TOP 0 * INTO TFNMVoucherTmp_L FROM TFNMVoucher_L with(nolock)");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("ELSE");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMVoucherTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMVoucher_L' ),0) ");
                oSQL.AppendLine("       BEGIN");
                oSQL.AppendLine("           DROP TABLE TFNMVoucherTmp_L");
                oSQL.AppendLine("           SELECT TOP 0 * INTO TFNMVoucherTmp_L FROM TFNMVoucher_L with(nolock)");
                oSQL.AppendLine("       END");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("TRUNCATE TABLE TFNMVoucherTmp_L");
                oSQL.AppendLine("");
                oSQL.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMVoucherTypeTmp'))");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       SELECT TOP 0 * INTO TFNMVoucherTypeTmp FROM TFNMVoucherType with(nolock)");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("ELSE");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMVoucherTypeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMVoucherType' ),0) ");
                oSQL.AppendLine("       BEGIN");
                oSQL.AppendLine("           DROP TABLE TFNMVoucherTypeTmp");
                oSQL.AppendLine("           SELECT TOP 0 * INTO TFNMVoucherTypeTmp FROM TFNMVoucherType with(nolock)");
                oSQL.AppendLine("       END");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("TRUNCATE TABLE TFNMVoucherTypeTmp");
                oSQL.AppendLine("");
                oSQL.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMVoucherTypeTmp_L'))");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       SELECT TOP 0 * INTO TFNMVoucherTypeTmp_L FROM TFNMVoucherType_L with(nolock)");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("ELSE");
                oSQL.AppendLine("   BEGIN");
                oSQL.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMVoucherTypeTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMVoucherType_L' ),0) ");
                oSQL.AppendLine("       BEGIN");
                oSQL.AppendLine("           DROP TABLE TFNMVoucherTypeTmp_L");
                oSQL.AppendLine("           SELECT TOP 0 * INTO TFNMVoucherTypeTmp_L FROM TFNMVoucherType_L with(nolock)");
                oSQL.AppendLine("       END");
                oSQL.AppendLine("   END");
                oSQL.AppendLine("TRUNCATE TABLE TFNMVoucherTypeTmp_L");
                new cDatabase().C_SETxDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);

                // The voucher rows are mapped before the transaction opens. The other three lists
                // are mapped inline where each adapter is built.
                List<cmlTFNMVoucherTmp> aoVchTmp = C_PRCaListVoucher(poVch.roItem.raVch);

                #region Header

                // All four bulk copies share this transaction, so a failure in any one of them
                // rolls back the rows staged by the others.
                oKnTransaction = cVB.oVB_ConnDB.BeginTransaction();
                oDBTbAdapter = new cDataReaderAdapter<cmlTFNMVoucherTmp>(aoVchTmp);
                using (var copier = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oKnTransaction))
                {
                    foreach (var sColumnName in oDBTbAdapter.ColumnNames)
                    {
                        copier.ColumnMappings.Add(sColumnName, sColumnName);
                    }

                    copier.BatchSize = 100;
                    copier.DestinationTableName = "dbo.TFNMVoucherTmp";
                    try
                    {
                        // Send it to the server
                        copier.WriteToServer(oDBTbAdapter);
                    }
                    catch (Exception oEx)
                    {
                        oKnTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbVoucher : " + oEx.Message, true);
                        return false;
                    }
                }

                #endregion

                #region Detail

                oDBTbAdapter_L = new cDataReaderAdapter<cmlTFNMVoucherTmp_L>(C_PRCaListVoucherLng(poVch.roItem.raVchLng));
                using (var copier = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oKnTransaction))
                {
                    foreach (var sColumnName in oDBTbAdapter_L.ColumnNames)
                    {
                        copier.ColumnMappings.Add(sColumnName, sColumnName);
                    }

                    copier.BatchSize = 100;
                    copier.DestinationTableName = "dbo.TFNMVoucherTmp_L";
                    try
                    {
                        // Send it to the server
                        copier.WriteToServer(oDBTbAdapter_L);
                    }
                    catch (Exception oEx)
                    {
                        oKnTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbVoucher : " + oEx.Message, true);
                        return false;
                    }
                }

                #endregion

                #region Voucher Type

                // Voucher types go into `TFNMVoucherTypeTmp` with the same name-based column
                // mapping and batch size.
                oDBTbAdapter_VoucherType = new cDataReaderAdapter<cmlTFNMVoucherTypeTmp>(C_PRCaListVoucherType(poVch.roItem.raVchType));
                using (var copier = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oKnTransaction))
                {
                    foreach (var sColumnName in oDBTbAdapter_VoucherType.ColumnNames)
                    {
                        copier.ColumnMappings.Add(sColumnName, sColumnName);
                    }

                    copier.BatchSize = 100;
                    copier.DestinationTableName = "dbo.TFNMVoucherTypeTmp";
                    try
                    {
                        // Send it to the server
                        copier.WriteToServer(oDBTbAdapter_VoucherType);
                    }
                    catch (Exception oEx)
                    {
                        oKnTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbVoucher : " + oEx.Message, true);
                        return false;
                    }
                }

                // Voucher-type language rows go into `TFNMVoucherTypeTmp_L`, the last of the four
                // copies before the commit.
                oDBTbAdapter_VoucherType_L = new cDataReaderAdapter<cmlTFNMVoucherTypeTmp_L>(C_PRCaListVoucherTypeLng(poVch.roItem.raVchTypeLng));
                using (var copier = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oKnTransaction))
                {
                    foreach (var sColumnName in oDBTbAdapter_VoucherType_L.ColumnNames)
                    {
                        copier.ColumnMappings.Add(sColumnName, sColumnName);
                    }

                    copier.BatchSize = 100;
                    copier.DestinationTableName = "dbo.TFNMVoucherTypeTmp_L";
                    try
                    {
                        // Send it to the server
                        copier.WriteToServer(oDBTbAdapter_VoucherType_L);
                    }
                    catch (Exception oEx)
                    {
                        oKnTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbVoucher : " + oEx.Message, true);
                        return false;
                    }
                }

                #endregion

                // Commits all four staged tables at once; the move script below reads them after
                // this point.
                oKnTransaction.Commit();

                #region Get Max Last Update

                oSQL = new StringBuilder();
                // Only `TFNMVoucherTmp` is used for the maximum, so update times on the type
                // tables do not affect `cVB.dVB_MaxDateDwn`.
                oSQL.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMVoucherTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSQL.ToString());

                #endregion

                #region Move Tmp

                oSQL.Clear();

                oSQL.AppendLine("BEGIN TRY");
                oSQL.AppendLine("BEGIN TRANSACTION");

                // Header
                oSQL.AppendLine("DELETE VOC ");
                // Vouchers are replaced by `FTVocCode`: matching target rows are deleted, then
                // every staged voucher is inserted.
                oSQL.AppendLine("FROM TFNMVoucher VOC WITH(ROWLOCK)");
                oSQL.AppendLine("INNER JOIN TFNMVoucherTmp VOCT WITH(NOLOCK) ON VOC.FTVocCode = VOCT.FTVocCode");
                oSQL.AppendLine();
                oSQL.AppendLine("INSERT INTO TFNMVoucher");
                oSQL.AppendLine("SELECT * FROM TFNMVoucherTmp WITH(NOLOCK) ");
                oSQL.AppendLine();
                oSQL.AppendLine();

                // Detail
                oSQL.AppendLine("DELETE VOCL ");
                oSQL.AppendLine("FROM TFNMVoucher_L VOCL WITH(ROWLOCK)");
                // Voucher language rows are replaced per code and language pair, so languages
                // absent from Tmp stay in the target.
                oSQL.AppendLine("INNER JOIN TFNMVoucherTmp_L VOCLT WITH(NOLOCK) ON VOCL.FTVocCode = VOCLT.FTVocCode");
                oSQL.AppendLine("   AND  VOCL.FNLngID = VOCLT.FNLngID");
                oSQL.AppendLine();
                oSQL.AppendLine("INSERT INTO TFNMVoucher_L");
                oSQL.AppendLine("SELECT * FROM TFNMVoucherTmp_L WITH(NOLOCK) ");
                oSQL.AppendLine();
                oSQL.AppendLine();

                // Voucher Type
                oSQL.AppendLine("DELETE VOT ");
                oSQL.AppendLine("FROM TFNMVoucherType VOT WITH(ROWLOCK)");
                // Voucher types are replaced by `FTVotCode` in the same transaction as the
                // vouchers.
                oSQL.AppendLine("INNER JOIN TFNMVoucherTypeTmp VOTT WITH(NOLOCK) ON VOT.FTVotCode = VOTT.FTVotCode");
                oSQL.AppendLine();
                oSQL.AppendLine("INSERT INTO TFNMVoucherType");
                oSQL.AppendLine("SELECT * FROM TFNMVoucherTypeTmp WITH(NOLOCK) ");
                oSQL.AppendLine();
                oSQL.AppendLine();

                oSQL.AppendLine("DELETE VOTL ");
                oSQL.AppendLine("FROM TFNMVoucherType_L VOTL WITH(ROWLOCK)");
                // Voucher-type language rows match on `FTVotCode` plus `FNLngID`, like the other
                // `_L` tables.
                oSQL.AppendLine("INNER JOIN TFNMVoucherTypeTmp_L VOTLT WITH(NOLOCK) ON VOTL.FTVotCode = VOTLT.FTVotCode");
                oSQL.AppendLine("   AND  VOTL.FNLngID = VOTLT.FNLngID");
                oSQL.AppendLine();
                oSQL.AppendLine("INSERT INTO TFNMVoucherType_L");
                oSQL.AppendLine("SELECT * FROM TFNMVoucherTypeTmp_L WITH(NOLOCK) ");
                oSQL.AppendLine();
                oSQL.AppendLine();

                oSQL.AppendLine("COMMIT TRANSACTION");
                oSQL.AppendLine("END TRY");
                oSQL.AppendLine("BEGIN CATCH");
                // Any failing statement rolls back all eight deletes and inserts together, then
                // re-raises the error.
                oSQL.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSQL.AppendLine("       ROLLBACK TRAN;");
                oSQL.AppendLine("   THROW;");
                oSQL.AppendLine("END CATCH");

                #endregion

                // As in the coupon-type download, the result of this move query becomes the
                // method's return value.
                return new cDatabase().C_SETbDataQuery(oSQL.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbVoucher : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposal rolls back a transaction that is still uncommitted, for example when an
                // adapter or mapping call throws after `BeginTransaction`.
                if (oKnTransaction != null) oKnTransaction.Dispose();
                poVch = null;
                oSQL = null;
                oKnTransaction = null;
                oDBTbAdapter = null;
                oDBTbAdapter_L = null;
                oDBTbAdapter_VoucherType = null;
                oDBTbAdapter_VoucherType_L = null;
            }
        }
        #endregion
    }
}
