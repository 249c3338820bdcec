/*
 * Downloads product brand, model and colour master data from web-service responses into the local
 * SQL Server database through staging tables. Each download method runs one SQL batch that makes
 * sure a Tmp and a Tmp_L table exist with the same columns as the live header and language tables,
 * and empties them. It then converts the response lists with the matching C_PRCa helpers and
 * bulk-copies both lists under one client transaction on the shared connection cVB.oVB_ConnDB.
 * After that commit, it stores the newest staged FDLastUpdOn in the shared cVB.dVB_MaxDateDwn and
 * runs a server-side transaction that replaces matching live rows with the staged ones. The
 * staging commit must come first, because the merge batch reads the staged rows.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.ProductBrand;
using TeldeVan.Models.Webservice.Respond.ProductModel;
using TeldeVan.Models.Webservice.Respond.ProductColor;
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
        /// ฟังก์ชั่น ดาวน์โหลด Brand
        /// </summary>
        /// <returns>true : Success | false : Fail</returns>
        private bool C_DWNbPdtBrand(cmlResItemOfcmlResPdtBrandDwn poPdtBrand)
        {
            // oSql is reused for the three SQL batches. The transaction is declared outside the
            // try so the finally block can dispose it on every exit path.
            StringBuilder oSql = null;
            SqlTransaction oTranDwnData = null;
            // Each adapter wraps a list of row objects and is passed to WriteToServer as the row
            // source; its ColumnNames also drive the column mappings.
            cDataReaderAdapter<cmlTCNMPdtBrandTmp> opAdap;
            cDataReaderAdapter<cmlTCNMPdtBrandTmp_L> opAdapL;
            try
            {
                oSql = new StringBuilder();

                // SELECT TOP 0 * INTO copies the live table's columns with no rows. The temp table
                // is created if missing, and dropped and rebuilt when its column count differs
                // from TCNMPdtBrand. This keeps the layout the INSERT ... SELECT * merge below
                // depends on.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtBrandTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtBrandTmp FROM TCNMPdtBrand with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtBrandTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtBrand' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMPdtBrandTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtBrandTmp FROM TCNMPdtBrand with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // The truncate runs whether the table was just created, rebuilt or reused, so rows
                // staged by an earlier run never reach this run's merge.
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtBrandTmp");
                oSql.AppendLine("");
                // The same create-or-rebuild-then-truncate step, for the language staging table
                // against TCNMPdtBrand_L.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtBrandTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtBrandTmp_L FROM TCNMPdtBrand_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtBrandTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtBrand_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMPdtBrandTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtBrandTmp_L FROM TCNMPdtBrand_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtBrandTmp_L");

                // This setup runs before the transaction begins and outside it, so a later
                // rollback leaves the staging tables existing and empty rather than undoing the
                // truncate.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // The converter logs and returns an empty list instead of throwing. A mapping
                // failure therefore stages zero header rows, and the merge then deletes and
                // inserts nothing for the header table. A null roItem throws here and is caught by
                // the outer catch.
                List<cmlTCNMPdtBrandTmp> olist = C_PRCaListPdtBrand(poPdtBrand.roItem.raPdtBrand);
                // Both bulk copies below pass this transaction, so the header and language staging
                // rows are committed together or not at all.
                oTranDwnData = cVB.oVB_ConnDB.BeginTransaction();
                opAdap = new cDataReaderAdapter<cmlTCNMPdtBrandTmp>(olist);

                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDwnData))
                {
                    // Mapping source to destination by name means the property order of the row
                    // class need not match the column order of the staging table.
                    foreach (string tCol in opAdap.ColumnNames)
                    {
                        oSBC.ColumnMappings.Add(tCol, tCol);
                    }
                    // With BatchSize 100, 250 rows go to the server as batches of 100, 100 and 50.
                    // Because an external transaction is supplied, all batches still roll back
                    // together.
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMPdtBrandTmp";
                    try
                    {
                        oSBC.WriteToServer(opAdap);
                    }
                    catch (Exception oEx)
                    {
                        // Rollback is issued before the early return. The finally block still
                        // disposes the transaction, and the merge is skipped.
                        oTranDwnData.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtBrand : " + oEx.Message, true);
                        return false;
                    }
                }

                // Language rows are converted only after the header copy has succeeded. A failed
                // conversion here stages zero language rows but does not stop the method.
                opAdapL = new cDataReaderAdapter<cmlTCNMPdtBrandTmp_L>(C_PRCaListPdtBrandLng(poPdtBrand.roItem.raPdtBrandLng));
                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDwnData))
                {
                    foreach (string tCol in opAdapL.ColumnNames)
                    {
                        oSBC.ColumnMappings.Add(tCol, tCol);
                    }
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMPdtBrandTmp_L";
                    try
                    {
                        oSBC.WriteToServer(opAdapL);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here also discards the header rows copied in the first bulk
                        // copy, so both staging tables end up empty again.
                        oTranDwnData.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtBrand : " + oEx.Message, true);
                        return false;
                    }
                }
                // The queries below run through new cDatabase instances rather than this
                // transaction, so the staged rows must be committed before they can read them.
                oTranDwnData.Commit();

                oSql = new StringBuilder();
                // The newest last-update time among staged header rows is stored in the shared
                // cVB.dVB_MaxDateDwn. The value is set before the merge runs, and each download
                // method overwrites it, so it reflects whichever method ran last.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtBrandTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                // The merge is a delete-then-insert keyed on FTPbnCode. If live rows A and B exist
                // and staging holds B and C, B is deleted, then B and C are inserted, leaving A,
                // the new B, and C. Live rows absent from staging are kept.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE PBN ");
                oSql.AppendLine("FROM TCNMPdtBrand PBN WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtBrandTmp PBNT WITH(NOLOCK) ON PBN.FTPbnCode = PBNT.FTPbnCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtBrand");
                // The column-less INSERT ... SELECT * maps columns by position, so it depends on
                // the staging table's layout matching TCNMPdtBrand, which the setup batch derives
                // from the live table.
                oSql.AppendLine("SELECT * FROM TCNMPdtBrandTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Language rows are matched on code and FNLngID together. A brand's languages that
                // are not staged keep their existing rows.
                oSql.AppendLine("DELETE PBNL ");
                oSql.AppendLine("FROM TCNMPdtBrand_L PBNL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtBrandTmp_L PBNLT WITH(NOLOCK) ON PBNL.FTPbnCode = PBNLT.FTPbnCode");
                oSql.AppendLine("   AND PBNL.FNLngID = PBNLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtBrand_L");
                oSql.AppendLine("SELECT * FROM TCNMPdtBrandTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                // On any error the CATCH block rolls back the open transaction and rethrows, so
                // neither live table is left half-merged.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The method's result is the outcome reported by C_SETbDataQuery for the merge
                // batch.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

            }
            catch (Exception oEx)
            {
                // This catch covers the setup batch, null response parts, beginning or committing
                // the transaction, and the max-date query. Each logs the error and returns false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtBrand : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The transaction is disposed after commit, after rollback, and on exception. The
                // assignments that follow only clear locals and the parameter copy.
                if (oTranDwnData != null) oTranDwnData.Dispose();
                poPdtBrand = null;
                oSql = null;
                oTranDwnData = null;
                opAdap = null;
                opAdapL = null;
            }
        }

        /// <summary>
        /// ฟังก์ชั่่น Convert รูปแบบของ JSon Brand เข้า Class เพื่อ Insert DB
        /// </summary>
        /// <param name="paoResPdtBrand">Class JSon Brand</param>
        /// <returns>List Data Brand</returns>
        private List<cmlTCNMPdtBrandTmp> C_PRCaListPdtBrand(List<cmlResInfoPdtBrand> paoResPdtBrand)
        {
            // Starting with an empty list means any exception in the mapping below still returns a
            // usable, empty list rather than null.
            List<cmlTCNMPdtBrandTmp> olist = new List<cmlTCNMPdtBrandTmp>();

            try
            {
                // Only these five columns are filled from the response item; any other property of
                // the row object keeps its default. A null input list makes Select throw, which is
                // logged, and an empty list is returned.
                olist = paoResPdtBrand.Select(oItem => new cmlTCNMPdtBrandTmp
                {
                    FTPbnCode = oItem.rtPbnCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtBrand : " + oEx.Message, true);
            }
            finally
            {
                // Setting the parameter to null only clears this method's reference; the caller's
                // list is unaffected.
                paoResPdtBrand = null;
            }

            return olist;
        }

        /// <summary>
        /// ฟังก์ชั่่น Convert รูปแบบของ JSon Brand Lng เข้า Class เพื่อ Insert DB
        /// </summary>
        /// <param name="paoResPdtBrandLng">Class JSon Brand Lng</param>
        /// <returns>List Data Brand Lng</returns>
        private List<cmlTCNMPdtBrandTmp_L> C_PRCaListPdtBrandLng(List<cmlResInfoPdtBrandLng> paoResPdtBrandLng)
        {
            // As in the header converter, a failure returns this empty list, so the caller stages
            // no language rows rather than failing.
            List<cmlTCNMPdtBrandTmp_L> olist = new List<cmlTCNMPdtBrandTmp_L>();

            try
            {
                // FNLngID together with FTPbnCode forms the key that the merge uses to delete the
                // existing language rows before reinserting them.
                olist = paoResPdtBrandLng.Select(oItem => new cmlTCNMPdtBrandTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPbnCode = oItem.rtPbnCode,
                    FTPbnName = oItem.rtPbnName,
                    FTPbnRmk = oItem.rtPbnRmk

                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtBrandLng : " + oEx.Message, true);
            }
            finally
            {
                // Clears only the local reference to the input list.
                paoResPdtBrandLng = null;
            }

            return olist;
        }
        /// <summary>
        /// Follows the same stage, commit and merge sequence as the brand download, for
        /// TCNMPdtModel and TCNMPdtModel_L, with rows keyed on FTPmoCode.
        /// </summary>
        private bool C_DWNbPdtModel(cmlResItemOfcmlResPdtModelDwn poPdtModel)
        {
            StringBuilder oSql = null;
            SqlTransaction oTranDwnData = null;
            
            cDataReaderAdapter<cmlTCNMPdtModelTmp> opAdap;
            cDataReaderAdapter<cmlTCNMPdtModelTmp_L> opAdapL;
            try
            {
                oSql = new StringBuilder();

                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtModelTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtModelTmp FROM TCNMPdtModel with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // The staging table is rebuilt from TCNMPdtModel when the column counts differ,
                // keeping the positional INSERT ... SELECT * in the merge aligned.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtModelTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtModel' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMPdtModelTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtModelTmp FROM TCNMPdtModel with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtModelTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtModelTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtModelTmp_L FROM TCNMPdtModel_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtModelTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtModel_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMPdtModelTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtModelTmp_L FROM TCNMPdtModel_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtModelTmp_L");

                // Runs on its own, outside the bulk-copy transaction created below.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // An empty list from the converter stages no header rows, and the merge then
                // leaves TCNMPdtModel unchanged.
                List<cmlTCNMPdtModelTmp> olist = C_PRCaListPdtModel(poPdtModel.roItem.raPdtModel);
                oTranDwnData = cVB.oVB_ConnDB.BeginTransaction();
                opAdap = new cDataReaderAdapter<cmlTCNMPdtModelTmp>(olist);

                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDwnData))
                {
                    foreach (string tCol in opAdap.ColumnNames)
                    {
                        oSBC.ColumnMappings.Add(tCol, tCol);
                    }
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMPdtModelTmp";
                    try
                    {
                        // A failure here is rolled back and ends the method with false, before the
                        // language list is converted.
                        oSBC.WriteToServer(opAdap);
                    }
                    catch (Exception oEx)
                    {
                        oTranDwnData.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtModel : " + oEx.Message, true);
                        return false;
                    }
                }

                opAdapL = new cDataReaderAdapter<cmlTCNMPdtModelTmp_L>(C_PRCaListPdtModelLng(poPdtModel.roItem.raPdtModelLng));
                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDwnData))
                {
                    foreach (string tCol in opAdapL.ColumnNames)
                    {
                        oSBC.ColumnMappings.Add(tCol, tCol);
                    }
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMPdtModelTmp_L";
                    try
                    {
                        oSBC.WriteToServer(opAdapL);
                    }
                    catch (Exception oEx)
                    {
                        // This rollback also removes the header rows staged by the first copy.
                        oTranDwnData.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtModel : " + oEx.Message, true);
                        return false;
                    }
                }
                // Staged rows must be committed before the separate cDatabase queries below can
                // read them.
                oTranDwnData.Commit();

                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtModelTmp WITH(NOLOCK) ");
                // Overwrites the value written by any earlier brand or colour download.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Models are replaced by code: matching live rows are deleted, then every staged
                // row is inserted. Duplicate codes in staging would both be inserted.
                oSql.AppendLine("DELETE PMO ");
                oSql.AppendLine("FROM TCNMPdtModel PMO WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtModelTmp PMOT WITH(NOLOCK) ON PMO.FTPmoCode = PMOT.FTPmoCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtModel");
                oSql.AppendLine("SELECT * FROM TCNMPdtModelTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE PMOL ");
                oSql.AppendLine("FROM TCNMPdtModel_L PMOL WITH(ROWLOCK)");
                // Language rows are replaced per model code and FNLngID pair.
                oSql.AppendLine("INNER JOIN TCNMPdtModelTmp_L PMOLT WITH(NOLOCK) ON PMOL.FTPmoCode = PMOLT.FTPmoCode");
                oSql.AppendLine("   AND PMOL.FNLngID = PMOLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtModel_L");
                oSql.AppendLine("SELECT * FROM TCNMPdtModelTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                // The rollback and rethrow make the merge all-or-nothing across both live tables.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

            }
            catch (Exception oEx)
            {
                // Covers setup, conversion, transaction and max-date failures. Each logs the error
                // and returns false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtModel : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Releases the transaction on every exit path, including the early returns after
                // rollback.
                if (oTranDwnData != null) oTranDwnData.Dispose();
                poPdtModel = null;
                oSql = null;
                oTranDwnData = null;
                opAdap = null;
                opAdapL = null;
            }
        }
        /// <summary>
        /// Converts model response items to staging rows. Any exception, including a null list, is
        /// logged and yields an empty list.
        /// </summary>
        private List<cmlTCNMPdtModelTmp> C_PRCaListPdtModel(List<cmlResInfoPdtModel> paoResPdtModel)
        {
            List<cmlTCNMPdtModelTmp> olist = new List<cmlTCNMPdtModelTmp>();

            try
            {
                // Only the code, creation and last-update fields are copied; other properties keep
                // their defaults.
                olist = paoResPdtModel.Select(oItem => new cmlTCNMPdtModelTmp
                {
                    FTPmoCode = oItem.rtPmoCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtModel : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtModel = null;
            }

            return olist;
        }
        /// <summary>
        /// Converts model language items. A failure yields an empty list, so no model language rows
        /// are staged or merged.
        /// </summary>
        private List<cmlTCNMPdtModelTmp_L> C_PRCaListPdtModelLng(List<cmlResInfoPdtModelLng> paoResPdtModelLng)
        {
            List<cmlTCNMPdtModelTmp_L> olist = new List<cmlTCNMPdtModelTmp_L>();

            try
            {
                // FNLngID and FTPmoCode together are the key the merge uses to replace language
                // rows.
                olist = paoResPdtModelLng.Select(oItem => new cmlTCNMPdtModelTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPmoCode = oItem.rtPmoCode,
                    FTPmoName = oItem.rtPmoName,
                    FTPmoRmk = oItem.rtPmoRmk

                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtModelLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtModelLng = null;
            }

            return olist;
        }
        /// <summary>
        /// Follows the same stage, commit and merge sequence as the brand and model downloads, for
        /// TCNMPdtColor and TCNMPdtColor_L, keyed on FTClrCode.
        /// </summary>
        private bool C_DWNbPdtColor(cmlResItemOfcmlResPdtColorDwn poPdtColor)
        {
            StringBuilder oSql = null;
            SqlTransaction oTranDwnData = null;
            
            cDataReaderAdapter<cmlTCNMPdtColorTmp> opAdap;
            cDataReaderAdapter<cmlTCNMPdtColorTmp_L> opAdapL;
            try
            {
                oSql = new StringBuilder();

                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtColorTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtColorTmp FROM TCNMPdtColor with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // The staging table is dropped and recreated from TCNMPdtColor when its column
                // count no longer matches.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtColorTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtColor' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMPdtColorTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtColorTmp FROM TCNMPdtColor with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtColorTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtColorTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtColorTmp_L FROM TCNMPdtColor_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtColorTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtColor_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMPdtColorTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtColorTmp_L FROM TCNMPdtColor_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtColorTmp_L");

                // Setup completes before the transaction starts, so the truncates are not undone
                // by a later rollback.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // A null response item throws here and is caught by the outer catch. A conversion
                // failure instead stages zero rows.
                List<cmlTCNMPdtColorTmp> olist = C_PRCaListPdtColor(poPdtColor.roItem.raPdtColor);
                oTranDwnData = cVB.oVB_ConnDB.BeginTransaction();
                opAdap = new cDataReaderAdapter<cmlTCNMPdtColorTmp>(olist);

                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDwnData))
                {
                    foreach (string tCol in opAdap.ColumnNames)
                    {
                        oSBC.ColumnMappings.Add(tCol, tCol);
                    }
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMPdtColorTmp";
                    try
                    {
                        // The header copy must succeed before language rows are converted and
                        // copied.
                        oSBC.WriteToServer(opAdap);
                    }
                    catch (Exception oEx)
                    {
                        oTranDwnData.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtColor : " + oEx.Message, true);
                        return false;
                    }
                }

                opAdapL = new cDataReaderAdapter<cmlTCNMPdtColorTmp_L>(C_PRCaListPdtColorLng(poPdtColor.roItem.raPdtColorLng));
                using (SqlBulkCopy oSBC = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTranDwnData))
                {
                    foreach (string tCol in opAdapL.ColumnNames)
                    {
                        oSBC.ColumnMappings.Add(tCol, tCol);
                    }
                    oSBC.BatchSize = 100;
                    oSBC.DestinationTableName = "dbo.TCNMPdtColorTmp_L";
                    try
                    {
                        oSBC.WriteToServer(opAdapL);
                    }
                    catch (Exception oEx)
                    {
                        // Undoes both bulk copies, because they share this transaction.
                        oTranDwnData.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtColor : " + oEx.Message, true);
                        return false;
                    }
                }
                // Makes the staged colour rows visible to the max-date query and the merge batch.
                oTranDwnData.Commit();

                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtColorTmp WITH(NOLOCK) ");
                // Stores the newest staged colour update time, replacing whatever an earlier
                // download method left in cVB.dVB_MaxDateDwn.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Colours are replaced by FTClrCode: a colour present in both tables is deleted
                // and reinserted from staging, while unstaged live colours remain.
                oSql.AppendLine("DELETE CLR ");
                oSql.AppendLine("FROM TCNMPdtColor CLR WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtColorTmp CLRT WITH(NOLOCK) ON CLR.FTClrCode = CLRT.FTClrCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtColor");
                oSql.AppendLine("SELECT * FROM TCNMPdtColorTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE CLRL ");
                oSql.AppendLine("FROM TCNMPdtColor_L CLRL WITH(ROWLOCK)");
                // The language key is the colour code plus FNLngID, so only the staged language
                // variants are replaced.
                oSql.AppendLine("INNER JOIN TCNMPdtColorTmp_L CLRLT WITH(NOLOCK) ON CLRL.FTClrCode = CLRLT.FTClrCode");
                oSql.AppendLine("   AND CLRL.FNLngID = CLRLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMPdtColor_L");
                oSql.AppendLine("SELECT * FROM TCNMPdtColorTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // Returns the result of the merge batch as the result of the whole download.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

            }
            catch (Exception oEx)
            {
                // Logs any failure outside the bulk-copy catches and returns false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtColor : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction whether the method committed, rolled back or threw.
                if (oTranDwnData != null) oTranDwnData.Dispose();
                poPdtColor = null;
                oSql = null;
                oTranDwnData = null;
                opAdap = null;
                opAdapL = null;
            }
        }
    }
}
