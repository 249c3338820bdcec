/*
 * Copies reference data received as web-service replies into the local SQL Server tables
 * TCNMSplAddress_L, TSysDocType, TSysEdc, TSysLanguage and the three TCNSLimit tables. Each C_DWNb
 * method first prepares a staging table shaped like its live table, maps the reply items into row
 * models through a C_PRCaList helper, and bulk-copies them into staging inside a transaction on
 * the shared connection cVB.oVB_ConnDB. It then runs one T-SQL batch that deletes live rows whose
 * keys appear in staging and inserts every staging row. Each method also sets cVB.dVB_MaxDateDwn,
 * either from the newest FDLastUpdOn in staging or from the current time. Errors are written
 * through cLog and reported to the caller as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using System.Data.SqlClient;
using TeldeVan.Models.Webservice.Respond.SupplierAddress;
using TeldeVan.Models.Webservice.Respond.System;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region C_DWNbSplAddress
        /// <summary>
        /// Function: ดาวน์โหลดข้อมูลที่อยู่ของผู้จำหน่าย (TCNMSplAddress_L)
        /// Parameter: cmlResListOfcmlResSplAddrDwn
        /// Return: True/False
        /// </summary>
        private bool C_DWNbSplAddress(cmlResListOfcmlResSplAddrDwn paoSplAddress)
        {
            StringBuilder poStr;
            SqlTransaction poTransac = null;
            cDataReaderAdapter<cmlTCNMSplAddressTmp_L> poAdapter;

            try
            {
                poStr = new StringBuilder();

                // Prepares staging. When TCNMSplAddressTmp_L is missing, SELECT TOP 0 * INTO
                // creates it with the columns and column order of TCNMSplAddress_L but no rows.
                // When it exists but its column count differs from the live table, it is dropped
                // and built again. Only the counts are compared, so a staging table with the same
                // number of columns is kept as it is.
                poStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplAddressTmp_L'))");
                poStr.AppendLine("   BEGIN");
                poStr.AppendLine("       SELECT TOP 0 * INTO TCNMSplAddressTmp_L FROM TCNMSplAddress_L with(nolock)");
                poStr.AppendLine("   END");
                poStr.AppendLine("ELSE");
                poStr.AppendLine("   BEGIN");
                poStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplAddressTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplAddress_L' ),0) ");
                poStr.AppendLine("       BEGIN");
                poStr.AppendLine("           DROP TABLE TCNMSplAddressTmp_L");
                poStr.AppendLine("           SELECT TOP 0 * INTO TCNMSplAddressTmp_L FROM TCNMSplAddress_L with(nolock)");
                poStr.AppendLine("       END");
                poStr.AppendLine("   END");

                // The truncate runs on every call, so staging holds only the rows of this reply.
                // The later delete and insert never see rows left from an earlier download.
                poStr.AppendLine("TRUNCATE TABLE TCNMSplAddressTmp_L");
                poStr.AppendLine("");

                // This script runs before BeginTransaction, so it is not part of that transaction
                // and stays in effect even if the bulk copy is rolled back.
                new cDatabase().C_SETxDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout);

                // The reply is mapped to row models before the transaction opens, so the mapping
                // work does not hold the transaction open.
                List<cmlTCNMSplAddressTmp_L> poAddress = C_PRCaListSplAddressLng(paoSplAddress.raItems);

                // The bulk copy is enlisted in this client-side transaction on the shared
                // connection. In this method, cDatabase calls run only before the transaction
                // begins and after it commits.
                poTransac = cVB.oVB_ConnDB.BeginTransaction();
                // The adapter exposes the list as a reader that SqlBulkCopy streams. Its
                // ColumnNames supply the names used for the mappings below.
                poAdapter = new cDataReaderAdapter<cmlTCNMSplAddressTmp_L>(poAddress);

                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransac))
                {
                    // Each source column maps to the staging column of the same name, so the copy
                    // does not depend on column order. Staging columns with no matching source
                    // column receive their default or NULL.
                    foreach (string columnName in poAdapter.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(columnName, columnName);
                    }
                    // Rows are sent in batches of 100, so 250 rows go as 100, 100 and 50. Because
                    // the copy is enlisted in poTransac, all batches commit or roll back together.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMSplAddressTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(poAdapter);
                    }
                    catch (Exception ex)
                    {
                        // A copy failure rolls back every batch already written, which leaves
                        // staging empty after the earlier truncate and the live table untouched.
                        // The finally block still disposes the transaction.
                        poTransac.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSplAddress : " + ex.Message, true);
                        return false;
                    }
                }
                // After the commit, staging holds the whole reply and can be read by the queries
                // that follow.
                poTransac.Commit();

                poStr = new StringBuilder();

                // The newest FDLastUpdOn among the downloaded rows becomes cVB.dVB_MaxDateDwn;
                // rows stamped 09:00 and 10:30 give 10:30. This value is set before the live table
                // changes, so it is already assigned even if the replace below fails.
                poStr.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSplAddressTmp_L WITH(NOLOCK) ");

                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(poStr.ToString());

                poStr.Clear();

                // The replace runs as one server-side transaction. On any error, the CATCH rolls
                // back both the delete and the insert, and THROW re-raises the error so it reaches
                // C_SETbDataQuery.
                poStr.AppendLine("BEGIN TRY");
                poStr.AppendLine("BEGIN TRANSACTION");

                // Live rows are deleted only where all four key columns (FTSplCode, FNLngID,
                // FTAddGrpType, FTAddRefNo) match a staging row. Live rows absent from the reply
                // are kept, so the effect is update-or-add rather than a full mirror.
                poStr.AppendLine("DELETE SAD ");
                poStr.AppendLine("FROM TCNMSplAddress_L SAD WITH(ROWLOCK)");
                poStr.AppendLine("INNER JOIN TCNMSplAddressTmp_L SADT WITH(NOLOCK) ON SAD.FTSplCode = SADT.FTSplCode");
                poStr.AppendLine("   AND SAD.FNLngID = SADT.FNLngID");
                poStr.AppendLine("   AND SAD.FTAddGrpType = SADT.FTAddGrpType");
                poStr.AppendLine("   AND SAD.FTAddRefNo = SADT.FTAddRefNo");
                poStr.AppendLine();

                // Every staging row is inserted through an explicit column list, so differences in
                // column order between the two tables do not matter. A key repeated in the reply
                // is inserted twice unless a constraint on the live table rejects it, and a
                // rejection undoes the whole batch.
                poStr.AppendLine("INSERT INTO TCNMSplAddress_L");
                poStr.AppendLine("(FTSplCode, FNLngID, FTAddGrpType, FTAddRefNo, FTAddName, FTAddTaxNo, FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion,");
                poStr.AppendLine("FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist, FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode,");
                poStr.AppendLine("FTAddV2Desc1, FTAddV2Desc2, FTAddWebsite, FTAddLongitude, FTAddLatitude, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                poStr.AppendLine("SELECT FTSplCode, FNLngID, FTAddGrpType, FTAddRefNo, FTAddName, FTAddTaxNo, FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion, ");
                poStr.AppendLine("FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist, FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, ");
                poStr.AppendLine("FTAddV2Desc1, FTAddV2Desc2, FTAddWebsite, FTAddLongitude, FTAddLatitude, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                poStr.AppendLine("FROM TCNMSplAddressTmp_L WITH(NOLOCK) ");
                poStr.AppendLine();

                poStr.AppendLine();

                poStr.AppendLine();
                poStr.AppendLine("COMMIT TRANSACTION");
                poStr.AppendLine("END TRY");
                poStr.AppendLine("BEGIN CATCH");
                poStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                poStr.AppendLine("       ROLLBACK TRAN;");
                poStr.AppendLine("   THROW;");
                poStr.AppendLine("END CATCH");

                // The method returns the outcome of the replace. With an empty reply, staging is
                // empty and the batch deletes and inserts nothing.
                return new cDatabase().C_SETbDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                // Failures in staging preparation, mapping, BeginTransaction, Commit or the date
                // query end here with false. An uncommitted transaction is disposed in finally,
                // which rolls it back.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSplAddress : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Setting the parameter and locals to null clears only this method's references;
                // the caller's reply object is unaffected.
                if (poTransac != null) poTransac.Dispose();
                paoSplAddress = null;
                poStr = null;
                poTransac = null;
                poAdapter = null;
            }
        }
        #endregion

        #region "Syatem"
        #region SysDocType
        /// <summary>
        /// Follows the same staging-and-replace flow as the supplier-address download, but for
        /// TSysDocType. Its log entries are tagged C_DWNxSysDocType.
        /// </summary>
        private bool C_DWNbSysDocType(cmlResListOfcmlResInfoSysDocType paoSysDocType)
        {
            StringBuilder poStr;
            SqlTransaction poTransac = null;
            cDataReaderAdapter<cmlTSysDocType> poAdapter;

            try
            {
                poStr = new StringBuilder();

                // Builds TSysDocTypeTmp from the structure of TSysDocType when it is missing, and
                // rebuilds it when the column counts differ, before emptying it.
                poStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysDocTypeTmp'))");
                poStr.AppendLine("   BEGIN");
                poStr.AppendLine("       SELECT TOP 0 * INTO TSysDocTypeTmp FROM TSysDocType with(nolock)");
                poStr.AppendLine("   END");
                poStr.AppendLine("ELSE");
                poStr.AppendLine("   BEGIN");
                poStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysDocTypeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysDocType' ),0) ");
                poStr.AppendLine("       BEGIN");
                poStr.AppendLine("           DROP TABLE TSysDocTypeTmp");
                poStr.AppendLine("           SELECT TOP 0 * INTO TSysDocTypeTmp FROM TSysDocType with(nolock)");
                poStr.AppendLine("       END");
                poStr.AppendLine("   END");

                poStr.AppendLine("TRUNCATE TABLE TSysDocTypeTmp");
                poStr.AppendLine("");

                new cDatabase().C_SETxDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout);

                // If raItems is null, C_PRCaListSysDocType catches the exception and returns an
                // empty list. Staging then stays empty and the replace changes nothing.
                List<cmlTSysDocType> poData = C_PRCaListSysDocType(paoSysDocType.raItems);

                poTransac = cVB.oVB_ConnDB.BeginTransaction();
                poAdapter = new cDataReaderAdapter<cmlTSysDocType>(poData);

                // Columns are mapped by name, as in the address copy, inside the same kind of
                // all-or-nothing transaction.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransac))
                {
                    foreach (string columnName in poAdapter.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(columnName, columnName);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TSysDocTypeTmp";

                    try
                    {
                        bulkCopy.WriteToServer(poAdapter);
                    }
                    catch (Exception ex)
                    {
                        poTransac.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNxSysDocType : " + ex.Message, true);
                        return false;
                    }
                }
                poTransac.Commit();

                // Here the sync date is the local clock time rather than a value read from the
                // rows. It is set before the replace runs.
                cVB.dVB_MaxDateDwn = DateTime.Now;

                // The builder still holds the preparation script, so it must be cleared before the
                // replace batch is appended.
                poStr.Clear();

                poStr.AppendLine("BEGIN TRY");
                poStr.AppendLine("BEGIN TRANSACTION");

                // The key is table name, field type name and document type number. FTSdtDocGrp,
                // the name and the reference are not part of it, so a reply row with a changed
                // group replaces the live row that shares those three values.
                poStr.AppendLine("DELETE SDT ");
                poStr.AppendLine("FROM TSysDocType SDT WITH(ROWLOCK)");
                poStr.AppendLine("INNER JOIN TSysDocTypeTmp SDTT WITH(NOLOCK) ON SDT.FTSdtTblName = SDTT.FTSdtTblName");
                poStr.AppendLine("   AND SDT.FTSdtFedTypeName = SDTT.FTSdtFedTypeName");
                poStr.AppendLine("   AND SDT.FNSdtDocType = SDTT.FNSdtDocType");
                poStr.AppendLine();

                poStr.AppendLine("INSERT INTO TSysDocType");
                // FTSdtDocGrp is copied from staging, where C_PRCaListSysDocType puts the group
                // of the reply.
                poStr.AppendLine("(FTSdtTblName, FTSdtFedTypeName, FTSdtDocGrp, FNSdtDocType, FTSdtDocName, FTSdtDocTypeRef)");
                poStr.AppendLine("SELECT FTSdtTblName, FTSdtFedTypeName, FTSdtDocGrp, FNSdtDocType, FTSdtDocName, FTSdtDocTypeRef");
                poStr.AppendLine("FROM TSysDocTypeTmp WITH(NOLOCK) ");
                poStr.AppendLine();

                poStr.AppendLine();

                poStr.AppendLine();
                poStr.AppendLine("COMMIT TRANSACTION");
                poStr.AppendLine("END TRY");
                poStr.AppendLine("BEGIN CATCH");
                poStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                poStr.AppendLine("       ROLLBACK TRAN;");
                poStr.AppendLine("   THROW;");
                poStr.AppendLine("END CATCH");

                // The result is the outcome of the replace batch alone; the staging copy has
                // already committed by this point.
                return new cDatabase().C_SETbDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNxSysDocType : " + ex.Message, true);
                return false;
            }
            finally
            {
                if (poTransac != null) poTransac.Dispose();
                paoSysDocType = null;
                poStr = null;
                poTransac = null;
                poAdapter = null;
            }
        }
        /// <summary>
        /// Maps each reply item to one TSysDocType row, one to one and in the reply's order. Field
        /// names are copied across without conversion.
        /// </summary>
        private List<cmlTSysDocType> C_PRCaListSysDocType(List<cmlResInfoSysDocType> paoResDocType)
        {
            // Starting from an empty list means a null input or a failure while mapping yields
            // zero rows instead of null. ToList assigns poData only after every item has mapped,
            // so a partial list is never returned.
            List<cmlTSysDocType> poData = new List<cmlTSysDocType>();
            try
            {
                poData = paoResDocType.Select(oItem => new cmlTSysDocType
                {
                    FNSdtDocType = oItem.rnSdtDocType,
                    FTSdtDocGrp = oItem.rtSdtDocGrp,
                    FTSdtDocName = oItem.rtSdtDocName,
                    FTSdtDocTypeRef = oItem.rtSdtDocTypeRef,
                    FTSdtFedTypeName = oItem.rtSdtFedTypeName,
                    FTSdtTblName = oItem.rtSdtTblName
                }).ToList();
                return poData;
            }
            catch (Exception ex)
            {
                // After logging, the caller still gets a usable list and carries on with an empty
                // staging copy, so a mapping failure does not by itself make the download return
                // false.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysDocType : " + ex.Message, true);
                return poData;
            }

            finally
            {
                paoResDocType = null;
            }
        }
        #endregion

        #region SysEdc
        /// <summary>
        /// Follows the same flow for TSysEdc. Rows are keyed on FTSedCode alone, and the sync date
        /// is read from the staged rows.
        /// </summary>
        private bool C_DWNbSysEdc(cmlResListOfcmlResInfoSysEdc paoSysEdc)
        {
            StringBuilder poStr;
            SqlTransaction poTransac = null;
            cDataReaderAdapter<cmlTSysEdc> poAdapter;

            try
            {
                poStr = new StringBuilder();

                poStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysEdcTmp'))");
                poStr.AppendLine("   BEGIN");
                poStr.AppendLine("       SELECT TOP 0 * INTO TSysEdcTmp FROM TSysEdc with(nolock)");
                poStr.AppendLine("   END");
                poStr.AppendLine("ELSE");
                poStr.AppendLine("   BEGIN");
                poStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysEdcTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysEdc' ),0) ");
                poStr.AppendLine("       BEGIN");
                poStr.AppendLine("           DROP TABLE TSysEdcTmp");
                poStr.AppendLine("           SELECT TOP 0 * INTO TSysEdcTmp FROM TSysEdc with(nolock)");
                poStr.AppendLine("       END");
                poStr.AppendLine("   END");

                poStr.AppendLine("TRUNCATE TABLE TSysEdcTmp");
                poStr.AppendLine("");

                new cDatabase().C_SETxDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout);

                // If raItems is null, C_PRCaListSysEdc returns an empty list, leaving staging
                // empty for this run.
                List<cmlTSysEdc> poData = C_PRCaListSysEdc(paoSysEdc.raItems);

                poTransac = cVB.oVB_ConnDB.BeginTransaction();
                poAdapter = new cDataReaderAdapter<cmlTSysEdc>(poData);

                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransac))
                {
                    foreach (string columnName in poAdapter.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(columnName, columnName);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TSysEdcTmp";

                    try
                    {
                        bulkCopy.WriteToServer(poAdapter);
                    }
                    catch (Exception ex)
                    {
                        poTransac.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysEdc : " + ex.Message, true);
                        return false;
                    }
                }
                poTransac.Commit();

                // A fresh builder holds the date query. The sync date is the latest FDLastUpdOn in
                // TSysEdcTmp, which C_PRCaListSysEdc fills from each item's rdLastUpdOn.
                poStr = new StringBuilder();

                poStr.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TSysEdcTmp WITH(NOLOCK) ");

                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(poStr.ToString());

                poStr.Clear();

                poStr.AppendLine("BEGIN TRY");
                poStr.AppendLine("BEGIN TRANSACTION");

                // Every live row whose FTSedCode appears in staging is removed. With no other key
                // column, one staged row replaces all live rows that share its code.
                poStr.AppendLine("DELETE SED ");
                poStr.AppendLine("FROM TSysEdc SED WITH(ROWLOCK)");
                poStr.AppendLine("INNER JOIN TSysEdcTmp SEDT WITH(NOLOCK) ON SED.FTSedCode = SEDT.FTSedCode");
                poStr.AppendLine();

                // This INSERT has no column list, so it pairs columns by position. That lines up
                // when TSysEdcTmp was created by SELECT TOP 0 * INTO from TSysEdc, which copies
                // the column order.
                poStr.AppendLine("INSERT INTO TSysEdc");
                poStr.AppendLine("SELECT * FROM TSysEdcTmp WITH(NOLOCK) ");
                poStr.AppendLine();

                poStr.AppendLine();
                poStr.AppendLine("COMMIT TRANSACTION");
                poStr.AppendLine("END TRY");
                poStr.AppendLine("BEGIN CATCH");
                poStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                poStr.AppendLine("       ROLLBACK TRAN;");
                poStr.AppendLine("   THROW;");
                poStr.AppendLine("END CATCH");

                // The outcome of the replace batch is the method's result.
                return new cDatabase().C_SETbDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysEdc : " + ex.Message, true);
                return false;
            }
            finally
            {
                if (poTransac != null) poTransac.Dispose();
                paoSysEdc = null;
                poStr = null;
                poTransac = null;
                poAdapter = null;
            }
        }
        /// <summary>
        /// Copies every reply field into the matching TSysEdc column, including the create and
        /// last-update stamps that the download later reads for the sync date.
        /// </summary>
        private List<cmlTSysEdc> C_PRCaListSysEdc(List<cmlResInfoSysEdc> paoResEdc)
        {
            // The empty starting list is what a null input or a mapping failure returns, so the
            // bulk copy always receives a list.
            List<cmlTSysEdc> poData = new List<cmlTSysEdc>();
            try
            {
                poData = paoResEdc.Select(oItem => new cmlTSysEdc
                {
                    FNSedAck = oItem.rnSedAck,
                    FNSedTimeOut = oItem.rnSedTimeOut,
                    FTSedCode = oItem.rtSedCode,
                    FTSedDllVer = oItem.rtSedDllVer,
                    FTSedModel = oItem.rtSedModel,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
                return poData;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysEdc : " + ex.Message, true);
                return poData;
            }
            finally
            {
                paoResEdc = null;
            }
        }
        #endregion

        #region SysLanguage
        /// <summary>
        /// Follows the same flow for TSysLanguage, keyed on FNLngID, with the sync date taken from
        /// the clock.
        /// </summary>
        private bool C_DWNbSysLanguage(cmlResListOfcmlResInfoSysLang paoSysLanguage)
        {
            StringBuilder poStr;
            SqlTransaction poTransac = null;
            cDataReaderAdapter<cmlTSysLanguage> poAdapter;

            try
            {
                poStr = new StringBuilder();

                poStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TSysLanguageTmp'))");
                poStr.AppendLine("   BEGIN");
                poStr.AppendLine("       SELECT TOP 0 * INTO TSysLanguageTmp FROM TSysLanguage with(nolock)");
                poStr.AppendLine("   END");
                poStr.AppendLine("ELSE");
                poStr.AppendLine("   BEGIN");
                poStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysLanguageTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TSysLanguage' ),0) ");
                poStr.AppendLine("       BEGIN");
                poStr.AppendLine("           DROP TABLE TSysLanguageTmp");
                poStr.AppendLine("           SELECT TOP 0 * INTO TSysLanguageTmp FROM TSysLanguage with(nolock)");
                poStr.AppendLine("       END");
                poStr.AppendLine("   END");

                poStr.AppendLine("TRUNCATE TABLE TSysLanguageTmp");
                poStr.AppendLine("");

                new cDatabase().C_SETxDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout);

                List<cmlTSysLanguage> poData = C_PRCaListSysLanguage(paoSysLanguage.raItems);

                poTransac = cVB.oVB_ConnDB.BeginTransaction();
                poAdapter = new cDataReaderAdapter<cmlTSysLanguage>(poData);

                // This copy adds no column mappings, so SqlBulkCopy pairs source and destination
                // columns by ordinal. The column order the adapter gives cmlTSysLanguage must
                // match the column order of TSysLanguageTmp.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransac))
                {
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TSysLanguageTmp";

                    try
                    {
                        bulkCopy.WriteToServer(poAdapter);
                    }
                    catch (Exception ex)
                    {
                        poTransac.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysLanguage : " + ex.Message, true);
                        return false;
                    }
                }
                poTransac.Commit();

                // The preparation script is cleared from the builder so that the replace batch
                // starts empty.
                poStr.Clear();

                poStr.AppendLine("BEGIN TRY");
                poStr.AppendLine("BEGIN TRANSACTION");

                // Each live language whose FNLngID appears in staging is deleted and replaced by
                // its staged row. Languages missing from the reply are kept.
                poStr.AppendLine("DELETE LNG ");
                poStr.AppendLine("FROM TSysLanguage LNG WITH(ROWLOCK)");
                poStr.AppendLine("INNER JOIN TSysLanguageTmp LNGT WITH(NOLOCK) ON LNG.FNLngID = LNGT.FNLngID");
                poStr.AppendLine();

                // SELECT * with no column list depends on staging having the live table's column
                // order, which the SELECT TOP 0 * INTO creation gives it.
                poStr.AppendLine("INSERT INTO TSysLanguage");
                poStr.AppendLine("SELECT * FROM TSysLanguageTmp WITH(NOLOCK) ");
                poStr.AppendLine();

                poStr.AppendLine();
                poStr.AppendLine("COMMIT TRANSACTION");
                poStr.AppendLine("END TRY");
                poStr.AppendLine("BEGIN CATCH");
                poStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                poStr.AppendLine("       ROLLBACK TRAN;");
                poStr.AppendLine("   THROW;");
                poStr.AppendLine("END CATCH");

                // The sync date is set to the current time just before the batch executes, so it
                // is assigned whatever the batch returns.
                cVB.dVB_MaxDateDwn = DateTime.Now;
                return new cDatabase().C_SETbDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysLanguage : " + ex.Message, true);
                return false;
            }
            finally
            {
                if (poTransac != null) poTransac.Dispose();
                paoSysLanguage = null;
                poStr = null;
                poTransac = null;
                poAdapter = null;
            }
        }
        /// <summary>
        /// Maps each language item field by field into a TSysLanguage row. A null input or a
        /// mapping failure returns the empty list created first.
        /// </summary>
        private List<cmlTSysLanguage> C_PRCaListSysLanguage(List<cmlResInfoSysLang> paoResLanguage)
        {
            List<cmlTSysLanguage> poData = new List<cmlTSysLanguage>();
            try
            {
                poData = paoResLanguage.Select(oItem => new cmlTSysLanguage
                {
                    FNLngID = oItem.rnLngID,
                    FTLngName = oItem.rtLngName,
                    FTLngNameEng = oItem.rtLngNameEng,
                    FTLngShortName = oItem.rtLngShortName,
                    FTLngStaLocal = oItem.rtLngStaLocal,
                    FTLngStaUse = oItem.rtLngStaUse
                }).ToList();
                return poData;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysLanguage : " + ex.Message, true);
                return poData;
            }
            finally
            {
                paoResLanguage = null;
            }
        }
        #endregion

        #region SysLimit
        /// <summary>
        /// Downloads a limit set made of three related lists from one reply item: header rows,
        /// per-language header rows and detail rows. All three are staged and then replaced
        /// together.
        /// </summary>
        private bool C_DWNbSysLimit(cmlResItemOfcmlResSysLimitDwn poSysLimit)
        {
            StringBuilder poStr;
            cDatabase poDB;
            SqlTransaction poTransac = null;
            try
            {
                poStr = new StringBuilder();
                // poDB is used only for the final replace. Each staging call below creates its own
                // cDatabase.
                poDB = new cDatabase();

                // Each live table is paired with its staging table. All three calls run before the
                // transaction opens, because the copies below write into the Tmp tables.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNSLimitHD", "TCNSLimitHDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNSLimitHD_L", "TCNSLimitHDTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNSLimitDT", "TCNSLimitDTTmp");

                // One transaction covers all three bulk copies, so a failure in any copy rolls
                // back the rows already copied to the other staging tables.
                poTransac = cVB.oVB_ConnDB.BeginTransaction();
                // A null reply or null roItem throws here. The outer catch logs it, and finally
                // disposes the open transaction.
                cDataReaderAdapter<cmlTCNSLimitHDTmp> poAdapter1 = new cDataReaderAdapter<cmlTCNSLimitHDTmp>(C_PRCaListSysLimitHD(poSysLimit.roItem.raSysLimitHD));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransac))
                {
                    foreach (string columnName in poAdapter1.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(columnName, columnName);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNSLimitHDTmp";

                    try
                    {
                        bulkCopy.WriteToServer(poAdapter1);
                    }
                    catch (Exception ex)
                    {
                        poTransac.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysLimit : " + ex.Message, true);
                        return false;
                    }
                }

                // Per-language header rows go to TCNSLimitHDTmp_L under the same transaction,
                // mapped by column name.
                cDataReaderAdapter<cmlTCNSLimitHDTmp_L> poAdapter2 = new cDataReaderAdapter<cmlTCNSLimitHDTmp_L>(C_PRCaListSysLimitHDLng(poSysLimit.roItem.raSysLimitHDLng));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransac))
                {
                    foreach (string columnName in poAdapter2.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(columnName, columnName);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNSLimitHDTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(poAdapter2);
                    }
                    catch (Exception ex)
                    {
                        poTransac.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysLimit : " + ex.Message, true);
                        return false;
                    }
                }

                // Detail rows go to TCNSLimitDTTmp, the last copy inside the shared transaction.
                cDataReaderAdapter<cmlTCNSLimitDTTmp> poAdapter3 = new cDataReaderAdapter<cmlTCNSLimitDTTmp>(C_PRCaListSysLimitDT(poSysLimit.roItem.raSysLimitDT));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poTransac))
                {
                    foreach (string columnName in poAdapter3.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(columnName, columnName);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNSLimitDTTmp";

                    try
                    {
                        bulkCopy.WriteToServer(poAdapter3);
                    }
                    catch (Exception ex)
                    {
                        poTransac.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSysLimit : " + ex.Message, true);
                        return false;
                    }
                }
                // Committing only after all three copies keeps the staging tables consistent with
                // each other: either all three lists are staged or none are.
                poTransac.Commit();

                poStr.Clear();

                poStr.AppendLine("BEGIN TRY");
                poStr.AppendLine("BEGIN TRANSACTION");
                poStr.AppendLine();

                // Headers are replaced by FTLhdCode. Live headers with codes absent from the reply
                // are kept.
                poStr.AppendLine("DELETE HD ");
                poStr.AppendLine("FROM TCNSLimitHD HD WITH(ROWLOCK)");
                poStr.AppendLine("INNER JOIN TCNSLimitHDTmp HDTmp WITH(NOLOCK) ");
                poStr.AppendLine("   ON HD.FTLhdCode = HDTmp.FTLhdCode ");
                poStr.AppendLine();
                poStr.AppendLine("INSERT INTO TCNSLimitHD");
                poStr.AppendLine("SELECT * FROM TCNSLimitHDTmp WITH(NOLOCK) ");
                poStr.AppendLine();

                // Language rows match on both code and FNLngID, so for a given code only the
                // languages present in the reply are replaced.
                poStr.AppendLine("DELETE HDL ");
                poStr.AppendLine("FROM TCNSLimitHD_L HDL WITH(ROWLOCK)");
                poStr.AppendLine("INNER JOIN TCNSLimitHDTmp_L HDLTmp WITH(NOLOCK) ");
                poStr.AppendLine("   ON HDL.FTLhdCode = HDLTmp.FTLhdCode ");
                poStr.AppendLine("  AND HDL.FNLngID = HDLTmp.FNLngID");
                poStr.AppendLine();
                poStr.AppendLine("INSERT INTO TCNSLimitHD_L");
                poStr.AppendLine("SELECT * FROM TCNSLimitHDTmp_L WITH(NOLOCK) ");
                poStr.AppendLine();

                // Details match on FTLhdCode alone, so every live detail row of a code present in
                // detail staging is deleted first. A code with 5 live detail rows and 3 staged
                // rows ends with exactly those 3.
                poStr.AppendLine("DELETE DT ");
                poStr.AppendLine("FROM TCNSLimitDT DT WITH(ROWLOCK)");
                poStr.AppendLine("INNER JOIN TCNSLimitDTTmp DTTmp WITH(NOLOCK) ");
                poStr.AppendLine("   ON DT.FTLhdCode = DTTmp.FTLhdCode ");
                poStr.AppendLine();
                // These inserts use SELECT * with no column list, so each staging table must have
                // the same columns, in the same order, as its live table.
                poStr.AppendLine("INSERT INTO TCNSLimitDT");
                poStr.AppendLine("SELECT * FROM TCNSLimitDTTmp WITH(NOLOCK) ");
                poStr.AppendLine();

                poStr.AppendLine();
                // One transaction around all six statements means the header, language and detail
                // tables change together or not at all.
                poStr.AppendLine("COMMIT TRANSACTION");
                poStr.AppendLine("END TRY");
                poStr.AppendLine("BEGIN CATCH");
                poStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                poStr.AppendLine("       ROLLBACK TRAN;");
                poStr.AppendLine("   THROW;");
                poStr.AppendLine("END CATCH");

                // The sync date is the current time and is set before the replace executes.
                cVB.dVB_MaxDateDwn = DateTime.Now;
                // A failed replace is logged by C_SETbDataQuery and ends the method with false,
                // so the caller keeps the task's last-sync date.
                if (!poDB.C_SETbDataQuery(poStr.ToString(), cVB.nVB_CmdTimeout))
                    return false;

                // The method reports true once the replace command has succeeded.
                return true;
            }
            catch (Exception ex)
            {
                // Errors from the preparation calls, from mapping, from opening or committing the
                // transaction, or from a null reply end here with false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSysLimit : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposing an uncommitted transaction rolls it back. After a rollback or a
                // commit, disposing only releases it.
                if (poTransac != null) poTransac.Dispose();
                poTransac = null;
                poDB = null;
                poStr = null;
                poSysLimit = null;
            }
        }
        #endregion

        #endregion
    }
}
