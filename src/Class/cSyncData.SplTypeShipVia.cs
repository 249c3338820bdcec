/*
 * Converts web-service response items for supplier levels, supplier types and ship-via methods
 * into staging-row models, and loads the supplier type and ship-via rows into SQL Server.
 * C_DWNbSplType and C_DWNbShipVia follow the same four steps. First they prepare and truncate the
 * staging tables, copying the structure of the live tables. Then they bulk-copy the converted
 * default and language rows in one client transaction on the shared cVB.oVB_ConnDB connection,
 * store the staging table's latest FDLastUpdOn in cVB.dVB_MaxDateDwn, and finally run a server
 * batch that replaces matching live rows. The C_PRCaList converters map fields one to one and
 * return an empty list, after logging, when conversion throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region SupplierLevel

        //ดึงข้อมูลจาก webservice
        private List<TeldeVan.Models.DatabaseTmp.cmlTCNMSplLevTmp> C_PRCaListSplLev(List<TeldeVan.Models.Webservice.Respond.SupplierLevel.cmlResInfoSplLev> paoResSplLev)
        {
            // Starts as an empty list so that a failed conversion returns an empty list instead of
            // null.
            var laSrv = new System.Collections.Generic.List<TeldeVan.Models.DatabaseTmp.cmlTCNMSplLevTmp>();

            // A null input list makes Select throw ArgumentNullException, and a null item throws
            // inside the lambda; either way the catch logs it and laSrv stays the empty list, so
            // no partial result is returned.
            try
            {
                //แยกข้อมูล
                laSrv = paoResSplLev.Select(oItem => new Models.DatabaseTmp.cmlTCNMSplLevTmp
                {
                    FTSlvCode = oItem.rtSlvCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSplLev : " + oEx.Message, true);
            }
            finally
            {
                // Only the local parameter is cleared here; the caller's list reference is
                // unchanged.
                paoResSplLev = null;
            }

            // Callers cannot tell "no items received" from "conversion failed": both give an empty
            // list.
            return laSrv;
        }

        //ดึงข้อมูล Language จาก webservice
        private List<TeldeVan.Models.DatabaseTmp.cmlTCNMSplLevTmp_L> C_PRCaListSplLevLng(List<TeldeVan.Models.Webservice.Respond.SupplierLevel.cmlResInfoSplLevLng> paoResSplLevLng)
        {
            // Same contract as C_PRCaListSplLev: an empty list on failure, never null.
            var laSrv = new System.Collections.Generic.List<TeldeVan.Models.DatabaseTmp.cmlTCNMSplLevTmp_L>();

            // Each language row carries FNLngID alongside the code, so one code can produce
            // several rows, one per language.
            try
            {
                //แยกข้อมูล
                laSrv = paoResSplLevLng.Select(oItem => new Models.DatabaseTmp.cmlTCNMSplLevTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTSlvCode = oItem.rtSlvCode,
                    FTSlvName = oItem.rtSlvName,
                    FTSlvRmk = oItem.rtSlvRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                // The exception message is logged under the method name and then swallowed.
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSplLevLng : " + oEx.Message, true);
            }
            finally
            {
                paoResSplLevLng = null;
            }

            return laSrv;
        }

        #endregion

        #region SupplierType

        //ดึงข้อมูลจาก webservice
        private bool C_DWNbSplType(TeldeVan.Models.Webservice.Respond.SupplierType.cmlResItemOfcmlResSplTypeDwn poSplType)
        {
            System.Text.StringBuilder loSql = null;
            SqlTransaction loDbTransaction = null;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMSplTypeTmp> oDataReader = null;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMSplTypeTmp_L> oDataReader_L = null;

            // All failures in preparation, conversion, bulk copy, max-date lookup and sync end in
            // the outer catch, which returns false.
            try
            {
                //สรา้ง tmp
                loSql = new System.Text.StringBuilder();

                //1. Prepare Table with checking for match structure table
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplTypeTmp'))");
                loSql.AppendLine("   BEGIN");
                // SELECT TOP 0 * INTO creates an empty staging table with the same columns, in the
                // same order, as the live table. The SELECT * inserts in step 4 depend on that
                // order.
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplTypeTmp FROM TCNMSplType with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // Only the column counts are compared. For example, a live table with 6 columns
                // and a staging table with 5 triggers a drop and rebuild, while a change that
                // keeps the count keeps the existing staging table.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplTypeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplType' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMSplTypeTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplTypeTmp FROM TCNMSplType with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // The truncate runs whether the table was just created, rebuilt or reused, so the
                // staging table holds only this run's rows.
                loSql.AppendLine("TRUNCATE TABLE TCNMSplTypeTmp");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplTypeTmp_L'))");
                loSql.AppendLine("   BEGIN");
                // The language staging table is prepared the same way from TCNMSplType_L.
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplTypeTmp_L FROM TCNMSplType_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplTypeTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplType_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMSplTypeTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplTypeTmp_L FROM TCNMSplType_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMSplTypeTmp_L");

                // The preparation batch runs before the client transaction starts, so a later
                // rollback does not undo table creation or truncation.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                //2. Import tmp
                List<Models.DatabaseTmp.cmlTCNMSplTypeTmp> laSplType = C_PRCaListSplType(poSplType.roItem.raSplType);

                //===== Start Transaction =====
                loDbTransaction = cVB.oVB_ConnDB.BeginTransaction();

                //Default type
                oDataReader = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMSplTypeTmp>(laSplType);

                // Passing the open connection and the transaction makes the copy run inside the
                // client transaction instead of on its own connection.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loDbTransaction))
                {
                    foreach (string oField in oDataReader.ColumnNames)
                    {
                        // Source and destination are mapped by name. The model's property names
                        // must therefore match staging column names, and a name with no matching
                        // column makes WriteToServer fail.
                        oBulkCopy.ColumnMappings.Add(oField, oField);
                    }

                    // Rows are sent 100 at a time. For example, 250 rows go as 100, 100 and 50,
                    // and all three batches still commit or roll back together with the outer
                    // transaction.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMSplTypeTmp";

                    try
                    {
                        // The staging table is qualified with dbo here, while the preparation SQL
                        // uses the unqualified name.
                        oBulkCopy.WriteToServer(oDataReader);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back discards any batches already written to the staging table
                        // before the method reports failure.
                        loDbTransaction.Rollback();
                        new TeldeVan.Class.cLog().C_WRTxLog(GetType().Name, "C_DWNbSplType : " + oEx.Message, true);
                        // The return leaves the using block, which disposes the bulk copy, and the
                        // finally block then disposes the transaction.
                        return false;
                    }
                }

                //Language,can't use same datareader to import language
                oDataReader_L = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMSplTypeTmp_L>(C_PRCaListSplTypeLng(poSplType.roItem.raSplTypeLng));

                // A second SqlBulkCopy on the same transaction loads the language rows.
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loDbTransaction))
                {
                    foreach (string oField in oDataReader_L.ColumnNames)
                    {
                        // The language model's property names must match the columns of
                        // TCNMSplTypeTmp_L.
                        oBulkCopy.ColumnMappings.Add(oField, oField);
                    }

                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMSplTypeTmp_L";

                    try
                    {
                        oBulkCopy.WriteToServer(oDataReader_L);
                    }
                    catch (Exception oEx)
                    {
                        // A failure here also undoes the default rows copied by the first bulk
                        // copy, because both copies share this transaction.
                        loDbTransaction.Rollback();
                        new TeldeVan.Class.cLog().C_WRTxLog(GetType().Name, "C_DWNbSplType : " + oEx.Message, true);
                        return false;
                    }
                }
                //===== Commit Transaction =====
                loDbTransaction.Commit();

                //3. Get MaxDate from tmp
                loSql = new System.Text.StringBuilder();
                // The maximum is taken over the staging rows only, so it reflects this download.
                // For example, with three staged rows it keeps the latest of their three
                // FDLastUpdOn values. Language rows play no part.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSplTypeTmp WITH(NOLOCK) ");
                // cVB.dVB_MaxDateDwn is shared state, and both download methods in this class
                // overwrite it.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());


                //4. Synchronise data
                loSql.Clear();
                // The whole sync runs as one server-side transaction. If any statement fails,
                // everything is rolled back.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");

                // Deleting live rows that have a staged code and then inserting all staged rows
                // acts as an upsert. For example, if live has A and B and staging has B and C, the
                // result is A unchanged, B replaced and C added.
                loSql.AppendLine("DELETE STY ");
                loSql.AppendLine("FROM TCNMSplType STY WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMSplTypeTmp STYT WITH(NOLOCK) ON STY.FTStyCode = STYT.FTStyCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMSplType");
                // SELECT * relies on the staging and live tables having the same column order,
                // which step 1 ensures.
                loSql.AppendLine("SELECT * FROM TCNMSplTypeTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                // Language rows are matched on both code and language ID. For example, if staging
                // holds only (B, 1), the live row (B, 2) stays untouched.
                loSql.AppendLine("DELETE STYL ");
                loSql.AppendLine("FROM TCNMSplType_L STYL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMSplTypeTmp_L STYLT WITH(NOLOCK) ON STYL.FTStyCode = STYLT.FTStyCode");
                loSql.AppendLine("   AND STYL.FNLngID = STYLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMSplType_L");
                loSql.AppendLine("SELECT * FROM TCNMSplTypeTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();

                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                // The @@TRANCOUNT check makes the rollback run only while a transaction is still
                // open.
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                // THROW re-raises the original error after the rollback, so the error reaches the
                // client call instead of being silently absorbed.
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");

                // The method's result comes from the sync batch; steps 1 to 3 contribute only by
                // throwing or returning false earlier.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Errors reaching this point are logged under the method name, and the method
                // reports failure with false.
                new TeldeVan.Class.cLog().C_WRTxLog(GetType().Name, "C_DWNbSplType : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed on every path, whether it was committed, rolled back
                // or never started.
                if (loDbTransaction != null) loDbTransaction.Dispose();
                poSplType = null;
                loSql = null;
                loDbTransaction = null;
                oDataReader = null;
                oDataReader_L = null;
            }
        }

        //ดึงข้อมูลจาก webservice
        private List<TeldeVan.Models.DatabaseTmp.cmlTCNMSplTypeTmp> C_PRCaListSplType(List<TeldeVan.Models.Webservice.Respond.SupplierType.cmlResInfoSplType> paoResSplType)
        {
            // Returns an empty list rather than null when the conversion fails.
            var laSrv = new System.Collections.Generic.List<TeldeVan.Models.DatabaseTmp.cmlTCNMSplTypeTmp>();

            // Supplier type rows carry FTStyCode as their key; the sync matches live rows on this
            // key.
            try
            {
                //แยกข้อมูล
                laSrv = paoResSplType.Select(oItem => new Models.DatabaseTmp.cmlTCNMSplTypeTmp
                {
                    FTStyCode = oItem.rtStyCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSplType : " + oEx.Message, true);
            }
            finally
            {
                // Only the local parameter is cleared; the caller's list is unchanged.
                paoResSplType = null;
            }

            return laSrv;
        }

        //ดึงข้อมูล Language จาก webservice
        private List<TeldeVan.Models.DatabaseTmp.cmlTCNMSplTypeTmp_L> C_PRCaListSplTypeLng(List<TeldeVan.Models.Webservice.Respond.SupplierType.cmlResInfoSplTypeLng> paoResSplTypeLng)
        {
            // Output rows feed the TCNMSplTypeTmp_L bulk copy, so their property names must match
            // that table's columns.
            var laSrv = new System.Collections.Generic.List<TeldeVan.Models.DatabaseTmp.cmlTCNMSplTypeTmp_L>();

            // A null list or null item makes the conversion throw; the catch logs it and the empty
            // list is returned.
            try
            {
                //แยกข้อมูล
                laSrv = paoResSplTypeLng.Select(oItem => new Models.DatabaseTmp.cmlTCNMSplTypeTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTStyCode = oItem.rtStyCode,
                    FTStyName = oItem.rtStyName,
                    FTStyRmk = oItem.rtStyRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSplTypeLng : " + oEx.Message, true);
            }
            finally
            {
                paoResSplTypeLng = null;
            }

            return laSrv;
        }

        #endregion

        #region SupplierShipVia

        //ดึงข้อมูลจาก webservice
        private bool C_DWNbShipVia(TeldeVan.Models.Webservice.Respond.SupplierShipVia.cmlResItemOfcmlResSplShipViaDwn poShipVia)
        {
            System.Text.StringBuilder loSql = null;
            SqlTransaction loDbTransaction = null;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMShipViaTmp> oDataReader = null;
            cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMShipViaTmp_L> oDataReader_L = null;

            // Follows the same four steps as C_DWNbSplType, with FTViaCode as the matching key.
            try
            {
                //สรา้ง tmp
                loSql = new System.Text.StringBuilder();

                //1. Prepare Table with checking for match structure table
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMShipViaTmp'))");
                loSql.AppendLine("   BEGIN");
                // The staging table copies the structure of TCNMShipVia without rows, so the step
                // 4 inserts line up column by column.
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMShipViaTmp FROM TCNMShipVia with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // As in the supplier type version, only column counts decide whether the staging
                // table is dropped and rebuilt.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMShipViaTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMShipVia' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMShipViaTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMShipViaTmp FROM TCNMShipVia with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Staging starts empty on every run.
                loSql.AppendLine("TRUNCATE TABLE TCNMShipViaTmp");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMShipViaTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMShipViaTmp_L FROM TCNMShipVia_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMShipViaTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMShipVia_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMShipViaTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMShipViaTmp_L FROM TCNMShipVia_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMShipViaTmp_L");

                // These table changes stay in place even if the following bulk copies roll back.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                //2. Import tmp
                List<Models.DatabaseTmp.cmlTCNMShipViaTmp> laShipVia = C_PRCaListShipVia(poShipVia.roItem.raSplShipVia);

                //===== Start Transaction =====
                loDbTransaction = cVB.oVB_ConnDB.BeginTransaction();

                //Default type
                oDataReader = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMShipViaTmp>(laShipVia);

                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loDbTransaction))
                {
                    foreach (string oField in oDataReader.ColumnNames)
                    {
                        // Mapping by name requires the ship-via model's properties to match
                        // TCNMShipViaTmp's columns.
                        oBulkCopy.ColumnMappings.Add(oField, oField);
                    }

                    // 100 rows are sent per batch, all within the surrounding transaction.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMShipViaTmp";

                    try
                    {
                        oBulkCopy.WriteToServer(oDataReader);
                    }
                    catch (Exception oEx)
                    {
                        // Undoes any ship-via rows already written before the method returns
                        // false.
                        loDbTransaction.Rollback();
                        new TeldeVan.Class.cLog().C_WRTxLog(GetType().Name, "C_DWNbShipVia : " + oEx.Message, true);
                        return false;
                    }
                }

                //Language,can't use same datareader to import language
                oDataReader_L = new cDataReaderAdapter<Models.DatabaseTmp.cmlTCNMShipViaTmp_L>(C_PRCaListShipViaLng(poShipVia.roItem.raSplShipViaLng));

                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loDbTransaction))
                {
                    foreach (string oField in oDataReader_L.ColumnNames)
                    {
                        // The language model's properties must match TCNMShipViaTmp_L's columns by
                        // name.
                        oBulkCopy.ColumnMappings.Add(oField, oField);
                    }

                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMShipViaTmp_L";

                    try
                    {
                        oBulkCopy.WriteToServer(oDataReader_L);
                    }
                    catch (Exception oEx)
                    {
                        // Rolls back the default ship-via rows as well, since both copies share
                        // this transaction.
                        loDbTransaction.Rollback();
                        new TeldeVan.Class.cLog().C_WRTxLog(GetType().Name, "C_DWNbShipVia : " + oEx.Message, true);
                        return false;
                    }
                }
                //===== Commit Transaction =====
                loDbTransaction.Commit();

                //3. Get MaxDate from tmp
                loSql = new System.Text.StringBuilder();
                // Only the staging table is read, so the stored date covers this download's
                // ship-via rows.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMShipViaTmp WITH(NOLOCK) ");
                // This overwrites the value that C_DWNbSplType may have stored in the same field.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());


                //4. Synchronise data
                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");

                // Live ship-via rows with a staged FTViaCode are deleted, then all staged rows are
                // inserted; ship-via codes absent from staging are left alone.
                loSql.AppendLine("DELETE VIA ");
                loSql.AppendLine("FROM TCNMShipVia VIA WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMShipViaTmp VIAT WITH(NOLOCK) ON VIA.FTViaCode = VIAT.FTViaCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMShipVia");
                loSql.AppendLine("SELECT * FROM TCNMShipViaTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                loSql.AppendLine("DELETE VIAL ");
                loSql.AppendLine("FROM TCNMShipVia_L VIAL WITH(ROWLOCK)");
                // Language rows are replaced per code and language pair.
                loSql.AppendLine("INNER JOIN TCNMShipViaTmp_L VIALT WITH(NOLOCK) ON VIAL.FTViaCode = VIALT.FTViaCode");
                loSql.AppendLine("   AND VIAL.FNLngID = VIALT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMShipVia_L");
                loSql.AppendLine("SELECT * FROM TCNMShipViaTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();

                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                // After the rollback, the error is re-raised to the caller.
                loSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // A failure in any step is logged, and the method reports false.
                new TeldeVan.Class.cLog().C_WRTxLog(GetType().Name, "C_DWNbShipVia : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed on every exit path.
                if (loDbTransaction != null) loDbTransaction.Dispose();
                poShipVia = null;
                loSql = null;
                loDbTransaction = null;
                oDataReader = null;
                oDataReader_L = null;
            }
        }

        //ดึงข้อมูลจาก webservice
        private List<TeldeVan.Models.DatabaseTmp.cmlTCNMShipViaTmp> C_PRCaListShipVia(List<TeldeVan.Models.Webservice.Respond.SupplierShipVia.cmlResInfoSplShipVia> paoResShipVia)
        {
            // An empty list is returned if the conversion throws.
            var laSrv = new System.Collections.Generic.List<TeldeVan.Models.DatabaseTmp.cmlTCNMShipViaTmp>();

            // The five mapped fields match the default ship-via staging columns by name.
            try
            {
                //แยกข้อมูล
                laSrv = paoResShipVia.Select(oItem => new Models.DatabaseTmp.cmlTCNMShipViaTmp
                {
                    FTViaCode = oItem.rtViaCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListShipVia : " + oEx.Message, true);
            }
            finally
            {
                paoResShipVia = null;
            }

            return laSrv;
        }

        //ดึงข้อมูล Language จาก webservice
        private List<TeldeVan.Models.DatabaseTmp.cmlTCNMShipViaTmp_L> C_PRCaListShipViaLng(List<TeldeVan.Models.Webservice.Respond.SupplierShipVia.cmlResInfoSplShipViaLng> paoResShipViaLng)
        {
            // Produces rows for the TCNMShipViaTmp_L bulk copy.
            var laSrv = new System.Collections.Generic.List<TeldeVan.Models.DatabaseTmp.cmlTCNMShipViaTmp_L>();

            // Unlike the supplier type language rows, only language ID, code and name are mapped,
            // with no remark field.
            try
            {
                //แยกข้อมูล
                laSrv = paoResShipViaLng.Select(oItem => new Models.DatabaseTmp.cmlTCNMShipViaTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTViaCode = oItem.rtViaCode,
                    FTViaName = oItem.rtViaName,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListShipViaLng : " + oEx.Message, true);
            }
            finally
            {
                paoResShipViaLng = null;
            }

            // The result is either the full converted list or an empty one; partial results are
            // never returned.
            return laSrv;
        }

        #endregion
    }
}
