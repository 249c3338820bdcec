/*
 * Downloads product department, class and sub-class records from a web-service response into the
 * local SQL Server database, one level per download method. Each C_DWNb method first makes sure a
 * pair of staging tables (header rows and _L per-language rows) exists, has the same column count
 * as its live table, and is empty. It then maps the response items to table models through the
 * C_PRCa helpers and bulk-copies them into staging under one transaction on the shared
 * cVB.oVB_ConnDB. After that commit it stores the newest FDLastUpdOn in the shared
 * cVB.dVB_MaxDateDwn and runs one server-side transaction that replaces matching live rows with
 * the staged ones. Any caught failure is logged through cLog and turns into a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TeldeVan.Models.Webservice.Respond.ProductFashionDepart;
using TeldeVan.Models.Webservice.Respond.ProductFashionClass;
using TeldeVan.Models.Webservice.Respond.ProductFashionSubClass;
using TeldeVan.Models.DatabaseTmp;
using System.Data.SqlClient;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        //Download Dpmt
        private bool C_DWNbPdtF1Depart(cmlResItemOfcmlResPdtDepartDwn poPdtF1Depart)
        {
            // Returns true only when the final promote batch is reported successful by
            // C_SETbDataQuery. Any caught failure in an earlier step is logged and returns false.
            // The staging tables keep their rows after the call until the next run truncates them.
            StringBuilder loSql;
            SqlTransaction oTransec;
            cDataReaderAdapter<cmlTFHMPdtF1DepartTmp> loPdtF1DepartAdap;
            cDataReaderAdapter<cmlTFHMPdtF1DepartTmp_L> loPdtF1DepartLngAdap;

            try
            {
                //Create Check table And Truncate data
                #region Prepare Table Tmp
                loSql = new StringBuilder();
                loSql.Clear();
                // If the staging table is missing, SELECT TOP 0 * INTO copies the live table's
                // columns with no rows. If it exists but its column count differs from the live
                // table (for example 7 against 6), it is dropped and rebuilt the same way. Only
                // the count is compared, so a staging table with equal count but different columns
                // is kept as it is.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF1DepartTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF1DepartTmp FROM TFHMPdtF1Depart with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF1DepartTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF1Depart' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TFHMPdtF1DepartTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF1DepartTmp FROM TFHMPdtF1Depart with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Truncating on every run means staging holds only this download's rows. The
                // delete-and-insert step later relies on this so that it touches only codes
                // present in the response.
                loSql.AppendLine("TRUNCATE TABLE TFHMPdtF1DepartTmp");
                loSql.AppendLine("");
                // The language staging table gets the same existence and column-count check
                // against TFHMPdtF1Depart_L, followed by its own truncate.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF1DepartTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF1DepartTmp_L FROM TFHMPdtF1Depart_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF1DepartTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF1Depart_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TFHMPdtF1DepartTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF1DepartTmp_L FROM TFHMPdtF1Depart_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TFHMPdtF1DepartTmp_L");
                // This batch runs before the transaction below begins, so its table creation and
                // truncation are not part of oTransec and are not undone by its rollback.
                new cDatabase().C_SETxDataQuery(loSql.ToString() , cVB.nVB_CmdTimeout);

                #endregion Prepare Table Tmp

                C_PRCaListPdtF1Depart(poPdtF1Depart.roItem.raPdtDepart);

                //Start Transaction
                oTransec = cVB.oVB_ConnDB.BeginTransaction();

                #region Import to table dwn tmp 

                // cDataReaderAdapter wraps the mapped department list so SqlBulkCopy can stream it
                // as a reader. Its ColumnNames supply the column mappings added below.
                loPdtF1DepartAdap = new cDataReaderAdapter<cmlTFHMPdtF1DepartTmp>(C_PRCaListPdtF1Depart(poPdtF1Depart.roItem.raPdtDepart));
                // Passing oTransec enlists the bulk copy in the connection's open transaction, so
                // the header and language staging loads commit or roll back together.
                using (SqlBulkCopy sqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransec))
                {
                    foreach (String tColumnName in loPdtF1DepartAdap.ColumnNames)
                    {
                        // Each source column maps to the destination column of the same name. The
                        // model's column order therefore does not have to match the staging
                        // table's order.
                        sqlBulk.ColumnMappings.Add(tColumnName, tColumnName);
                    }

                    // Rows are sent 100 at a time. With 250 departments that means batches of 100,
                    // 100 and 50, all still inside oTransec until the commit below.
                    sqlBulk.BatchSize = 100;
                    sqlBulk.DestinationTableName = "dbo.TFHMPdtF1DepartTmp";
                    try
                    {
                        sqlBulk.WriteToServer(loPdtF1DepartAdap);
                    }
                    catch (Exception oEx)
                    {
                        //Rollback
                        oTransec.Rollback();
                        // The rollback above has already undone every batch written so far on this
                        // transaction before the failure is logged and false is returned.
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF1Depart : " + oEx.Message, true);
                        return false;
                    }
                }

                // Per-language rows go to TFHMPdtF1DepartTmp_L on the same transaction. A failure
                // here also undoes the header rows already copied above.
                loPdtF1DepartLngAdap = new cDataReaderAdapter<cmlTFHMPdtF1DepartTmp_L>(C_PRCaListPdtF1DepartLng(poPdtF1Depart.roItem.raPdtDepartLng));
                using (SqlBulkCopy sqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransec))
                {
                    foreach (String tColumnName in loPdtF1DepartLngAdap.ColumnNames)
                    {
                        sqlBulk.ColumnMappings.Add(tColumnName, tColumnName);
                    }

                    sqlBulk.BatchSize = 100;
                    sqlBulk.DestinationTableName = "dbo.TFHMPdtF1DepartTmp_L";
                    try
                    {
                        sqlBulk.WriteToServer(loPdtF1DepartLngAdap);
                    }
                    catch (Exception oEx)
                    {
                        //Rollback
                        oTransec.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF1Depart : " + oEx.Message, true);
                        return false;
                    }
                }

                //Commit
                oTransec.Commit();

                #endregion Import to table dwn tmp 

                //Get Max Date Download
                loSql = new StringBuilder();
                // The newest update time in this download is read only after the commit, once the
                // staged rows are written. It overwrites the shared cVB.dVB_MaxDateDwn, which each
                // download method in this file also sets.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFHMPdtF1DepartTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                //Delete & Insert into real table
                loSql.Clear();
                // The promote step runs server-side in one transaction. Any error rolls back every
                // delete and insert, and THROW passes the error on to the caller instead of
                // swallowing it.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Deleting live rows whose FTDepCode appears in staging and then inserting every
                // staged row acts as an upsert keyed on department code. Live departments absent
                // from this download are left untouched.
                loSql.AppendLine("DELETE DEP ");
                loSql.AppendLine("FROM TFHMPdtF1Depart DEP WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TFHMPdtF1DepartTmp DEPT WITH(NOLOCK) ON DEP.FTDepCode = DEPT.FTDepCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TFHMPdtF1Depart");
                // INSERT with SELECT * depends on staging having the live table's column order.
                // That holds when staging was created by SELECT TOP 0 * INTO above.
                loSql.AppendLine("SELECT * FROM TFHMPdtF1DepartTmp WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                // Language rows are matched on code plus FNLngID. A department sent with only one
                // language replaces just that language's row and keeps the others.
                loSql.AppendLine("DELETE DEPL ");
                loSql.AppendLine("FROM TFHMPdtF1Depart_L DEPL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TFHMPdtF1DepartTmp_L DEPLT WITH(NOLOCK) ON DEPL.FTDepCode = DEPLT.FTDepCode");
                loSql.AppendLine("   AND DEPL.FNLngID = DEPLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TFHMPdtF1Depart_L");
                loSql.AppendLine("SELECT * FROM TFHMPdtF1DepartTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk-copy blocks, such as a null roItem in the
                // response, and turns them into a logged false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF1Depart : " + oEx.Message, true);
                return false;
            }
            finally
            {
                poPdtF1Depart = null;
                loSql = null;
                oTransec = null;
                loPdtF1DepartAdap = null;
                loPdtF1DepartLngAdap = null;
            }
        }

        //Add list for save
        private List<cmlTFHMPdtF1DepartTmp> C_PRCaListPdtF1Depart(List<cmlResInfoPdtDepart> paoResPdtF1Depart)
        {
            // Starting from an empty list means a mapping failure leaves an empty result. For
            // example, a null input list makes Select throw, the error is logged, and the bulk
            // copy then writes no department rows instead of failing.
            List<cmlTFHMPdtF1DepartTmp> aoRtnDataPdtF1Depart = new List<cmlTFHMPdtF1DepartTmp>();

            try
            {
                // Each response item becomes exactly one staging row, with fields copied one to
                // one and no filtering. Duplicate codes in the response therefore reach staging
                // and, through the insert, the live table.
                aoRtnDataPdtF1Depart = paoResPdtF1Depart.Select(oItem => new cmlTFHMPdtF1DepartTmp()
                {
                    FTDepCode = oItem.rtDepCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtF1Depart : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtF1Depart = null;
            }
            return aoRtnDataPdtF1Depart;
        }

        //Add list for save
        private List<cmlTFHMPdtF1DepartTmp_L> C_PRCaListPdtF1DepartLng(List<cmlResInfoPdtDepartLng> paoResPdtF1DepartLng)
        {
            // The same empty-list fallback applies here: a null or failing language list yields no
            // rows for TFHMPdtF1DepartTmp_L.
            List<cmlTFHMPdtF1DepartTmp_L> aoRtnDataPdtF1DepartLng = new List<cmlTFHMPdtF1DepartTmp_L>();

            try
            {
                // FNLngID and FTDepCode together form the key the promote step joins on. A null in
                // either never matches that join, so the matching live row is not deleted before
                // the insert.
                aoRtnDataPdtF1DepartLng = paoResPdtF1DepartLng.Select(oItem => new cmlTFHMPdtF1DepartTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTDepCode = oItem.rtDepCode,
                    FTDepName = oItem.rtDepName,
                    FTDepRmk = oItem.rtDepRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtF1DepartLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtF1DepartLng = null;
            }
            return aoRtnDataPdtF1DepartLng;
        }

        //Download Class
        private bool C_DWNbPdtF2Class(cmlResItemOfcmlResPdtClassDwn poPdtF2Class)
        {
            // Follows the same sequence as the department download: prepare staging, bulk-copy
            // under one transaction, record the max date, then promote. It works against the
            // TFHMPdtF2Class tables, keyed on FTClsCode.
            StringBuilder loSql;
            SqlTransaction oTransec;
            cDataReaderAdapter<cmlTFHMPdtF2ClassTmp> loPdtF2ClassAdap;
            cDataReaderAdapter<cmlTFHMPdtF2ClassTmp_L> loPdtF2ClassLngAdap;

            try
            {
                //Create Check table And Truncate data
                #region Prepare Table Tmp
                loSql = new StringBuilder();
                // The schema check rebuilds staging from TFHMPdtF2Class whenever the column counts
                // differ, then truncates it.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF2ClassTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF2ClassTmp FROM TFHMPdtF2Class with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF2ClassTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF2Class' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TFHMPdtF2ClassTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF2ClassTmp FROM TFHMPdtF2Class with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TFHMPdtF2ClassTmp");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF2ClassTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF2ClassTmp_L FROM TFHMPdtF2Class_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF2ClassTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF2Class_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TFHMPdtF2ClassTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF2ClassTmp_L FROM TFHMPdtF2Class_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TFHMPdtF2ClassTmp_L");
                // This is sent before oTransec begins, so the preparation is not undone if the
                // bulk copy later fails.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                #endregion Prepare Table Tmp

                //Start Transaction
                oTransec = cVB.oVB_ConnDB.BeginTransaction();

                #region Import to table dwn tmp 

                // Class header rows come from raPdtClass, and language rows from raPdtClassLng
                // below, both written under the same oTransec.
                loPdtF2ClassAdap = new cDataReaderAdapter<cmlTFHMPdtF2ClassTmp>(C_PRCaListPdtF2Class(poPdtF2Class.roItem.raPdtClass));
                using (SqlBulkCopy sqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransec))
                {
                    foreach (String tColumnName in loPdtF2ClassAdap.ColumnNames)
                    {
                        sqlBulk.ColumnMappings.Add(tColumnName, tColumnName);
                    }

                    sqlBulk.BatchSize = 100;
                    sqlBulk.DestinationTableName = "dbo.TFHMPdtF2ClassTmp";
                    try
                    {
                        // A failure here rolls back the transaction and returns false before the
                        // language rows are attempted.
                        sqlBulk.WriteToServer(loPdtF2ClassAdap);
                    }
                    catch (Exception oEx)
                    {
                        //Rollback
                        oTransec.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF2Class : " + oEx.Message, true);
                        return false;
                    }
                }

                loPdtF2ClassLngAdap = new cDataReaderAdapter<cmlTFHMPdtF2ClassTmp_L>(C_PRCaListPdtF2ClassLng(poPdtF2Class.roItem.raPdtClassLng));
                using (SqlBulkCopy sqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransec))
                {
                    foreach (String tColumnName in loPdtF2ClassLngAdap.ColumnNames)
                    {
                        sqlBulk.ColumnMappings.Add(tColumnName, tColumnName);
                    }

                    sqlBulk.BatchSize = 100;
                    sqlBulk.DestinationTableName = "dbo.TFHMPdtF2ClassTmp_L";
                    try
                    {
                        // Rolling back at this point also discards the class header rows copied by
                        // the first bulk copy.
                        sqlBulk.WriteToServer(loPdtF2ClassLngAdap);
                    }
                    catch (Exception oEx)
                    {
                        //Rollback
                        oTransec.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF2Class : " + oEx.Message, true);
                        return false;
                    }
                }

                //Commit
                oTransec.Commit();

                #endregion Import to table dwn tmp 

                //Get Max Date Download
                loSql = new StringBuilder();
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFHMPdtF2ClassTmp WITH(NOLOCK) ");
                // Overwrites cVB.dVB_MaxDateDwn, so after this call the shared value reflects
                // class rows rather than departments.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                //Delete & Insert into real table
                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine("DELETE CLS ");
                loSql.AppendLine("FROM TFHMPdtF2Class CLS WITH(ROWLOCK)");
                // Upsert keyed on FTClsCode. Classes not present in this response stay in the live
                // table.
                loSql.AppendLine("INNER JOIN TFHMPdtF2ClassTmp CLST WITH(NOLOCK) ON CLS.FTClsCode = CLST.FTClsCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TFHMPdtF2Class");
                loSql.AppendLine("SELECT * FROM TFHMPdtF2ClassTmp WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                loSql.AppendLine("DELETE CLSL ");
                loSql.AppendLine("FROM TFHMPdtF2Class_L CLSL WITH(ROWLOCK)");
                // Class language rows match on FTClsCode plus FNLngID, so only the languages that
                // were sent are replaced.
                loSql.AppendLine("INNER JOIN TFHMPdtF2ClassTmp_L CLSLT WITH(NOLOCK) ON CLSL.FTClsCode = CLSLT.FTClsCode");
                loSql.AppendLine("   AND CLSL.FNLngID = CLSLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TFHMPdtF2Class_L");
                loSql.AppendLine("SELECT * FROM TFHMPdtF2ClassTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                // Both tables are promoted together: if the language insert fails, the class
                // header changes are rolled back too.
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF2Class : " + oEx.Message, true);
                return false;
            }
            finally
            {
                poPdtF2Class = null;
                loSql = null;
                oTransec = null;
                loPdtF2ClassAdap = null;
                loPdtF2ClassLngAdap = null;
            }
        }

        //Add list for save
        private List<cmlTFHMPdtF2ClassTmp> C_PRCaListPdtF2Class(List<cmlResInfoPdtClass> paoResPdtF2Class)
        {
            // A mapping failure leaves this empty list in place, so no class rows are staged and
            // the promote step inserts nothing for classes.
            List<cmlTFHMPdtF2ClassTmp> aoRtnDataPdtF2Class = new List<cmlTFHMPdtF2ClassTmp>();

            try
            {
                aoRtnDataPdtF2Class = paoResPdtF2Class.Select(oItem => new cmlTFHMPdtF2ClassTmp()
                {
                    FTClsCode = oItem.rtClsCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtF2Class : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtF2Class = null;
            }
            return aoRtnDataPdtF2Class;
        }

        //Add list for save
        private List<cmlTFHMPdtF2ClassTmp_L> C_PRCaListPdtF2ClassLng(List<cmlResInfoPdtClassLng> paoResPdtF2ClassLng)
        {
            // A null or failing language list yields an empty list, so no class language rows are
            // staged.
            List<cmlTFHMPdtF2ClassTmp_L> aoRtnDataPdtF2ClassLng = new List<cmlTFHMPdtF2ClassTmp_L>();

            try
            {
                aoRtnDataPdtF2ClassLng = paoResPdtF2ClassLng.Select(oItem => new cmlTFHMPdtF2ClassTmp_L()
                {
                    FNLngID = oItem.rnLngID,
                    FTClsCode = oItem.rtClsCode,
                    FTClsName = oItem.rtClsName,
                    FTClsRmk = oItem.rtClsRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtF2ClassLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtF2ClassLng = null;
            }
            return aoRtnDataPdtF2ClassLng;
        }


        //Sub Class
        //Download Sub Class
        private bool C_DWNbPdtF3SubClass(cmlResItemOfcmlResPdtSubClassDwn poPdtF3SubClass)
        {
            // Runs the same prepare, stage, max-date and promote sequence for sub-classes, keyed
            // on FTSclCode. Its rows come from C_PRCaListPdtF3SubClass and
            // C_PRCaListPdtF3SubClassLng.
            StringBuilder loSql;
            SqlTransaction oTransec;
            cDataReaderAdapter<cmlTFHMPdtF3SubClassTmp> loPdtF3SubClassAdap;
            cDataReaderAdapter<cmlTFHMPdtF3SubClassTmp_L> loPdtF3SubClassLngAdap;

            try
            {
                //Create Check table And Truncate data
                #region Prepare Table Tmp
                loSql = new StringBuilder();
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF3SubClassTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF3SubClassTmp FROM TFHMPdtF3SubClass with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF3SubClassTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF3SubClass' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TFHMPdtF3SubClassTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF3SubClassTmp FROM TFHMPdtF3SubClass with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TFHMPdtF3SubClassTmp");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFHMPdtF3SubClassTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TFHMPdtF3SubClassTmp_L FROM TFHMPdtF3SubClass_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF3SubClassTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFHMPdtF3SubClass_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TFHMPdtF3SubClassTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TFHMPdtF3SubClassTmp_L FROM TFHMPdtF3SubClass_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TFHMPdtF3SubClassTmp_L");
                // As in the other downloads, staging preparation runs before the transaction and
                // is not rolled back with it.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                #endregion Prepare Table Tmp

                //Start Transaction
                oTransec = cVB.oVB_ConnDB.BeginTransaction();

                #region Import to table dwn tmp 

                // Sub-class header rows from raPdtSubClass are streamed through the adapter into
                // TFHMPdtF3SubClassTmp under oTransec.
                loPdtF3SubClassAdap = new cDataReaderAdapter<cmlTFHMPdtF3SubClassTmp>(C_PRCaListPdtF3SubClass(poPdtF3SubClass.roItem.raPdtSubClass));
                using (SqlBulkCopy sqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransec))
                {
                    foreach (String tColumnName in loPdtF3SubClassAdap.ColumnNames)
                    {
                        sqlBulk.ColumnMappings.Add(tColumnName, tColumnName);
                    }

                    sqlBulk.BatchSize = 100;
                    sqlBulk.DestinationTableName = "dbo.TFHMPdtF3SubClassTmp";
                    try
                    {
                        sqlBulk.WriteToServer(loPdtF3SubClassAdap);
                    }
                    catch (Exception oEx)
                    {
                        //Rollback
                        oTransec.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF3SubClass : " + oEx.Message, true);
                        return false;
                    }
                }

                // Language rows from raPdtSubClassLng share the transaction, so a failure here
                // also discards the header rows staged above.
                loPdtF3SubClassLngAdap = new cDataReaderAdapter<cmlTFHMPdtF3SubClassTmp_L>(C_PRCaListPdtF3SubClassLng(poPdtF3SubClass.roItem.raPdtSubClassLng));
                using (SqlBulkCopy sqlBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransec))
                {
                    foreach (String tColumnName in loPdtF3SubClassLngAdap.ColumnNames)
                    {
                        sqlBulk.ColumnMappings.Add(tColumnName, tColumnName);
                    }

                    sqlBulk.BatchSize = 100;
                    sqlBulk.DestinationTableName = "dbo.TFHMPdtF3SubClassTmp_L";
                    try
                    {
                        sqlBulk.WriteToServer(loPdtF3SubClassLngAdap);
                    }
                    catch (Exception oEx)
                    {
                        //Rollback
                        oTransec.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF3SubClass : " + oEx.Message, true);
                        return false;
                    }
                }

                //Commit
                oTransec.Commit();

                #endregion Import to table dwn tmp 

                //Get Max Date Download
                loSql = new StringBuilder();
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFHMPdtF3SubClassTmp WITH(NOLOCK) ");
                // One of the three methods in this file that overwrite cVB.dVB_MaxDateDwn; the
                // value left behind comes from whichever download ran last.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                //Delete & Insert into real table
                loSql.Clear();
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine("DELETE SCL ");
                loSql.AppendLine("FROM TFHMPdtF3SubClass SCL WITH(ROWLOCK)");
                // Upsert keyed on FTSclCode. Sub-classes missing from this download remain in the
                // live table.
                loSql.AppendLine("INNER JOIN TFHMPdtF3SubClassTmp SCLT WITH(NOLOCK) ON SCL.FTSclCode = SCLT.FTSclCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TFHMPdtF3SubClass");
                loSql.AppendLine("SELECT * FROM TFHMPdtF3SubClassTmp WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                loSql.AppendLine("DELETE SCLL ");
                loSql.AppendLine("FROM TFHMPdtF3SubClass_L SCLL WITH(ROWLOCK)");
                // Sub-class language rows match on FTSclCode plus FNLngID.
                loSql.AppendLine("INNER JOIN TFHMPdtF3SubClassTmp_L SCLLT WITH(NOLOCK) ON SCLL.FTSclCode = SCLLT.FTSclCode");
                loSql.AppendLine("   AND SCLL.FNLngID = SCLLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TFHMPdtF3SubClass_L");
                loSql.AppendLine("SELECT * FROM TFHMPdtF3SubClassTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();

                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

            }
            catch (Exception oEx)
            {
                // Failures outside the bulk-copy blocks, such as a null roItem, end up here as a
                // logged false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtF3SubClass : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Setting these to null only drops this method's own references. The caller's
                // response object is unaffected.
                poPdtF3SubClass = null;
                loSql = null;
                oTransec = null;
                loPdtF3SubClassAdap = null;
                loPdtF3SubClassLngAdap = null;
            }
        }
    }
}
