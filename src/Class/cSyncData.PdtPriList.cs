/*
 * Loads product price lists and product promotion groups, each with per-language rows, from
 * web-service response objects into the local SQL Server database by way of staging tables. For
 * each data set a header script makes sure an empty staging copy of the live table exists, the
 * response lists are mapped into staging row models, and SqlBulkCopy streams those rows into
 * staging inside a SqlTransaction on the shared connection cVB.oVB_ConnDB. A footer then stores
 * the newest staged FDLastUpdOn in cVB.dVB_MaxDateDwn and runs a script that deletes live rows
 * whose keys appear in staging and inserts every staged row. The download methods log and return
 * false on failure, and the mapping helpers log and return an empty list. The price-list path
 * keeps its transaction open until after the merge script, while the promotion-group path commits
 * the bulk copies before the footer.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.ProductPriceList;
using TeldeVan.Models.Webservice.Respond.ProductPromotionGroup;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region PdtPriList
        /// <summary>
        /// Download product price list
        /// </summary>
        /// <param name="poPdtPriList"></param>
        /// <returns></returns>
        private bool C_DWNbPdtPriList(cmlResItemOfcmlResPdtPriListDwn poPdtPriList)
        {
            StringBuilder loStr;
            // The transaction is begun before the try block. If BeginTransaction fails, the
            // exception goes straight to the caller and is neither logged nor turned into a false
            // result.
            SqlTransaction oTransSQL = cVB.oVB_ConnDB.BeginTransaction();  
            cDataReaderAdapter<cmlTCNMPdtPriListTmp> loPdtPriListTmp;
            cDataReaderAdapter<cmlTCNMPdtPriListTmp_L> loPdtPriListLngTmp;

            try
            {

                #region SQLHeader

                // The header script runs once per call, before any bulk copy, so both staging
                // tables exist and are empty when rows arrive.
                loStr = new StringBuilder();

                // A missing staging table is created with SELECT TOP 0 * INTO. That copies the
                // live table's columns and their order but no rows.
                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtPriListTmp'))");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TCNMPdtPriListTmp FROM TCNMPdtPriList with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                // Only the column counts are compared. A staging table with the same number of
                // columns is kept even if the names or types differ, and the INSERT ... SELECT *
                // in the footer depends on the two tables matching column for column.
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPriListTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPriList' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TCNMPdtPriListTmp");
                loStr.AppendLine("           SELECT TOP 0 * INTO TCNMPdtPriListTmp FROM TCNMPdtPriList with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");
                // Truncation clears rows left over from an earlier run, so the merge below only
                // sees rows from this download.
                loStr.AppendLine("TRUNCATE TABLE TCNMPdtPriListTmp");
                loStr.AppendLine("");
                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtPriListTmp_L'))");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TCNMPdtPriListTmp_L FROM TCNMPdtPriList_L with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPriListTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPriList_L' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TCNMPdtPriListTmp_L");
                loStr.AppendLine("           SELECT TOP 0 * INTO TCNMPdtPriListTmp_L FROM TCNMPdtPriList_L with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");
                loStr.AppendLine("TRUNCATE TABLE TCNMPdtPriListTmp_L");

                #endregion
                // The header is executed through cDatabase with the shared command timeout,
                // separately from the bulk-copy transaction.
                new cDatabase().C_SETxDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout);

                #region PdtList 
                // The response's price-list rows are mapped to staging models and wrapped in a
                // reader that SqlBulkCopy can stream.
                loPdtPriListTmp = new cDataReaderAdapter<cmlTCNMPdtPriListTmp>(C_PRCaListPdtPriList(poPdtPriList.roItem.raPdtPriList));
                // Passing oTransSQL enlists the bulk copy in the method's transaction, so a later
                // rollback removes the staged rows as well.
                using (var bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransSQL))
                {
                    // Each reader column is mapped by name to a staging column of the same name.
                    // Without explicit mappings SqlBulkCopy matches columns by position, so these
                    // mappings let the model's field order differ from the table's. A name with no
                    // matching destination column makes WriteToServer throw.
                    foreach (string i in loPdtPriListTmp.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(i, i);
                    }

                    // Rows are sent in batches of 100. For example, 250 rows go as 100, 100 and
                    // 50, and because all batches run under oTransSQL a rollback undoes all three.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMPdtPriListTmp";

                    try
                    {
                        bulkCopy.WriteToServer(loPdtPriListTmp);
                    }
                    catch (Exception oEx)
                    {
                        // On a bulk-copy failure the transaction is rolled back here and the
                        // method returns at once, so the outer catch never sees this error.
                        oTransSQL.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtPriList : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region PdtList Lng
                // The language rows go through the same steps into the second staging table under
                // the same transaction. A failure here also discards the header rows copied just
                // before.
                loPdtPriListLngTmp = new cDataReaderAdapter<cmlTCNMPdtPriListTmp_L>(C_PRCaListPdtPriListLng(poPdtPriList.roItem.raPdtPriListLng));
                using (var bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransSQL))
                {
                    foreach (string i in loPdtPriListLngTmp.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(i, i);
                    }

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMPdtPriListTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(loPdtPriListLngTmp);
                    }
                    catch (Exception oEx)
                    {
                        oTransSQL.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtPriList : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                
                #region SQLFooter
                loStr = new StringBuilder(); 
                // The newest FDLastUpdOn among the staged header rows is stored in the shared
                // cVB.dVB_MaxDateDwn. At this point the bulk-copy transaction has not been
                // committed yet.
                loStr.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtPriListTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loStr.ToString());
                loStr.Clear();

                // The merge runs in its own T-SQL TRY/TRANSACTION, so the deletes and inserts for
                // both tables succeed or fail together.
                loStr.AppendLine("BEGIN TRY");
                loStr.AppendLine("BEGIN TRANSACTION");

                // Live price lists whose FTPplCode appears in staging are removed before the
                // insert, which makes the step an upsert by code. For example, live codes A and B
                // merged with staged B and C leave A untouched, replace B and add C.
                loStr.AppendLine("DELETE PPL ");
                loStr.AppendLine("FROM TCNMPdtPriList PPL WITH(ROWLOCK)");
                loStr.AppendLine("INNER JOIN TCNMPdtPriListTmp PPLT WITH(NOLOCK) ON PPL.FTPplCode = PPLT.FTPplCode");
                loStr.AppendLine("");
                // INSERT ... SELECT * lists no columns, so it relies on the staging table's column
                // order matching the live table's.
                loStr.AppendLine("INSERT INTO TCNMPdtPriList");
                loStr.AppendLine("SELECT * FROM TCNMPdtPriListTmp WITH(NOLOCK) ");
                loStr.AppendLine("");

                loStr.AppendLine("");
                // Language rows are matched on both FTPplCode and FNLngID. A staged row therefore
                // replaces only the live text for its own language, and other languages of the
                // same code remain.
                loStr.AppendLine("DELETE PPLL ");
                loStr.AppendLine("FROM TCNMPdtPriList_L PPLL WITH(ROWLOCK)");
                loStr.AppendLine("INNER JOIN TCNMPdtPriListTmp_L PPLLT WITH(NOLOCK) ON PPLL.FTPplCode = PPLLT.FTPplCode");
                loStr.AppendLine("   AND PPLL.FNLngID = PPLLT.FNLngID");
                loStr.AppendLine("");
                loStr.AppendLine("INSERT INTO TCNMPdtPriList_L");
                loStr.AppendLine("SELECT * FROM TCNMPdtPriListTmp_L WITH(NOLOCK) ");
                loStr.AppendLine("");
                
                loStr.AppendLine("");
                loStr.AppendLine("COMMIT TRANSACTION");
                loStr.AppendLine("END TRY");
                // On any error the open transaction is rolled back, and THROW re-raises the error
                // to the calling client code instead of letting it pass silently.
                loStr.AppendLine("BEGIN CATCH");
                loStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                loStr.AppendLine("       ROLLBACK TRAN;");
                loStr.AppendLine("   THROW;");
                loStr.AppendLine("END CATCH");

                #endregion SQLFooter

                // The merge result is kept in foRes so it can be returned after the bulk-copy
                // transaction is committed.
                Boolean foRes = new cDatabase().C_SETbDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout);

                // The commit makes the staging rows permanent and happens even when foRes is
                // false.
                oTransSQL.Commit();

                return foRes;
            }
            catch (Exception oEx)
            {
                // This handles failures from the header, the footer or the commit. It logs the
                // message and rolls back before returning false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNxPdtPriList : " + oEx.Message, true);
                oTransSQL.Rollback();
                return false;
            }
            finally
            {
                // Setting the parameter and locals to null here only drops this method's own
                // references.
                poPdtPriList = null;
                loStr = null;
                oTransSQL = null;
                loPdtPriListTmp = null;
                loPdtPriListLngTmp = null;
            }
        }



        /// <summary>
        /// Create list of product price list
        /// </summary>
        /// <param name="paoResPdtPriList"></param>
        /// <returns></returns>
        private List<cmlTCNMPdtPriListTmp> C_PRCaListPdtPriList(List<cmlResInfoPdtPriList> paoResPdtPriList)
        {
            // The empty list is the fallback result: if the mapping throws, it is returned, and
            // the bulk copy then writes nothing.
            List<cmlTCNMPdtPriListTmp> aoPdtPriList = new List<cmlTCNMPdtPriListTmp>();

            try
            {
                // Each response item becomes one staging row, copying the code, the create and
                // update dates and the create and update users. Row order and count follow the
                // input list.
                return aoPdtPriList = paoResPdtPriList.Select(oItem => new cmlTCNMPdtPriListTmp
                {
                    FTPplCode  =  oItem.rtPplCode,
                    FDCreateOn  =  oItem.rdCreateOn,
                    FDLastUpdOn  =  oItem.rdLastUpdOn,
                    FTCreateBy  =  oItem.rtCreateBy,
                    FTLastUpdBy  =  oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                // Errors are only logged, so a null input list, which makes Select throw, shows up
                // to the caller as an empty list rather than as an exception.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPriList : " + oEx.Message, true);
            }
            finally
            {
                
                paoResPdtPriList = null;
            }

            return aoPdtPriList;
        }

        /// <summary>
        /// Create list of product price list Lng
        /// </summary>
        /// <param name="paoResPdtPriListLng"></param>
        /// <returns></returns>
        private List<cmlTCNMPdtPriListTmp_L> C_PRCaListPdtPriListLng(List<cmlResInfoPdtPriListLng> paoResPdtPriListLng)
        {
            // As in the header mapping, the empty list is returned if the projection throws.
            List<cmlTCNMPdtPriListTmp_L> aoPdtPriListLng = new List<cmlTCNMPdtPriListTmp_L>();

            try
            {
                // Each language row carries the language id, the price-list code, the name and the
                // remark. The code and language id are the pair the merge uses to replace existing
                // rows.
                return aoPdtPriListLng = paoResPdtPriListLng.Select(oItem => new cmlTCNMPdtPriListTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPplCode = oItem.rtPplCode,
                    FTPplName = oItem.rtPplName,
                    FTPplRmk = oItem.rtPplRmk,
                   
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPriListLng : " + oEx.Message, true);
            }
            finally
            {
                
                paoResPdtPriListLng = null;
            }

            return aoPdtPriListLng;
        }

        #endregion PdtPriList

        #region PdtPmtGrp
        /// <summary>
        /// Download product promotion group
        /// </summary>
        /// <param name="poPdtPmtGrp"></param>
        /// <returns></returns>
        private bool C_DWNbPdtPmtGrp(cmlResItemOfcmlResPdtPmtGrpDwn poPdtPmtGrp)
        {
            StringBuilder loStr;
            
            // The transaction starts as null and is only begun after the header script and the
            // first mapping. The finally block therefore checks for null before disposing it.
            SqlTransaction oTransSQL = null;
            cDataReaderAdapter<cmlTCNMPdtPmtGrpTmp> loPdtPmtGrpTmp;
            cDataReaderAdapter<cmlTCNMPdtPmtGrpTmp_L> loPdtPmtGrpTmpLng;
            
            try
            {
                #region SQLHeader
                loStr = new StringBuilder();

                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtPmtGrpTmp'))");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TCNMPdtPmtGrpTmp FROM TCNMPdtPmtGrp with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPmtGrpTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPmtGrp' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TCNMPdtPmtGrpTmp");
                loStr.AppendLine("           SELECT TOP 0 * INTO TCNMPdtPmtGrpTmp FROM TCNMPdtPmtGrp with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");
                loStr.AppendLine("TRUNCATE TABLE TCNMPdtPmtGrpTmp");
                loStr.AppendLine("");
                loStr.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtPmtGrpTmp_L'))");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       SELECT TOP 0 * INTO TCNMPdtPmtGrpTmp_L FROM TCNMPdtPmtGrp_L with(nolock)");
                loStr.AppendLine("   END");
                loStr.AppendLine("ELSE");
                loStr.AppendLine("   BEGIN");
                loStr.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPmtGrpTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtPmtGrp_L' ),0) ");
                loStr.AppendLine("       BEGIN");
                loStr.AppendLine("           DROP TABLE TCNMPdtPmtGrpTmp_L");
                loStr.AppendLine("           SELECT TOP 0 * INTO TCNMPdtPmtGrpTmp_L FROM TCNMPdtPmtGrp_L with(nolock)");
                loStr.AppendLine("       END");
                loStr.AppendLine("   END");
                loStr.AppendLine("TRUNCATE TABLE TCNMPdtPmtGrpTmp_L");
                loStr.AppendLine("");
                #endregion
                // The header script runs before the transaction exists, so creating and truncating
                // the staging tables is not part of it.
                new cDatabase().C_SETxDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout);

                // The promotion-group rows are mapped before BeginTransaction, so a mapping
                // failure only yields an empty list and the transaction still starts afterwards.
                List<cmlTCNMPdtPmtGrpTmp> loList = C_PRCaListPdtPmtGrp(poPdtPmtGrp.roItem.raPdtPmtGrp);

                // The transaction is opened right before the bulk copies so it spans only the two
                // staging loads.
                oTransSQL = cVB.oVB_ConnDB.BeginTransaction();

                #region PdtPmtGrp
                // The same bulk-copy steps as the price-list path: name-to-name column mappings,
                // batches of 100, and the whole load under oTransSQL.
                loPdtPmtGrpTmp = new cDataReaderAdapter<cmlTCNMPdtPmtGrpTmp>(loList);
                using (var bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransSQL))
                {
                    foreach (string i in loPdtPmtGrpTmp.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(i, i);
                    }

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMPdtPmtGrpTmp";

                    try
                    {
                        bulkCopy.WriteToServer(loPdtPmtGrpTmp);
                    }
                    catch (Exception oEx)
                    {
                        // On failure the staging load is rolled back and the method returns false.
                        // The finally block then disposes the transaction.
                        oTransSQL.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPmtGrp : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region PdtPmtGrp Lng
                // The language rows are loaded under the same transaction, so a failure here also
                // rolls back the group rows copied above.
                loPdtPmtGrpTmpLng = new cDataReaderAdapter<cmlTCNMPdtPmtGrpTmp_L>(C_PRCaListPdtPmtGrpLng(poPdtPmtGrp.roItem.raPdtPmtGrpLng));
                using (var bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransSQL))
                {
                    foreach (string i in loPdtPmtGrpTmpLng.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(i, i);
                    }

                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNMPdtPmtGrpTmp_L";

                    try
                    {
                        bulkCopy.WriteToServer(loPdtPmtGrpTmpLng);
                    }
                    catch (Exception oEx)
                    {
                        oTransSQL.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPmtGrp : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion
                // Committing here makes both staging tables final before the footer reads them.
                // Unlike the price-list path, the merge below runs after the bulk-copy transaction
                // has ended.
                oTransSQL.Commit();

                #region SQLFooter
                loStr = new StringBuilder();
                // The newest staged FDLastUpdOn is stored in cVB.dVB_MaxDateDwn, which the
                // price-list download also writes.
                loStr.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtPmtGrpTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loStr.ToString());
                loStr.Clear();

                loStr.AppendLine("BEGIN TRY");
                loStr.AppendLine("BEGIN TRANSACTION");

                // Live groups whose FTPmgCode appears in staging are deleted, and then every
                // staged group is inserted with SELECT * in the live table's column order.
                loStr.AppendLine("DELETE PMG ");
                loStr.AppendLine("FROM TCNMPdtPmtGrp PMG WITH(ROWLOCK)");
                loStr.AppendLine("INNER JOIN TCNMPdtPmtGrpTmp PMGT WITH(NOLOCK) ON PMG.FTPmgCode = PMGT.FTPmgCode");
                loStr.AppendLine("");
                loStr.AppendLine("INSERT INTO TCNMPdtPmtGrp");
                loStr.AppendLine("SELECT * FROM TCNMPdtPmtGrpTmp WITH(NOLOCK) ");
                loStr.AppendLine("");

                loStr.AppendLine("");
                loStr.AppendLine("DELETE PMGL ");
                loStr.AppendLine("FROM TCNMPdtPmtGrp_L PMGL WITH(ROWLOCK)");
                // Language rows are replaced only where both FTPmgCode and FNLngID match, so other
                // languages of the same group are kept.
                loStr.AppendLine("INNER JOIN TCNMPdtPmtGrpTmp_L PMGLT WITH(NOLOCK) ON PMGL.FTPmgCode = PMGLT.FTPmgCode");
                loStr.AppendLine("   AND PMGL.FNLngID = PMGLT.FNLngID");
                loStr.AppendLine("");
                loStr.AppendLine("INSERT INTO TCNMPdtPmtGrp_L");
                loStr.AppendLine("SELECT * FROM TCNMPdtPmtGrpTmp_L WITH(NOLOCK) ");
                loStr.AppendLine("");

                loStr.AppendLine("");
                loStr.AppendLine("COMMIT TRANSACTION");
                loStr.AppendLine("END TRY");
                loStr.AppendLine("BEGIN CATCH");
                loStr.AppendLine("   IF(@@TRANCOUNT > 0)");
                loStr.AppendLine("       ROLLBACK TRAN;");
                loStr.AppendLine("   THROW;");
                loStr.AppendLine("END CATCH");

                #endregion SQLFooter

                // The method's result is whatever C_SETbDataQuery reports for the merge script.
                return new cDatabase().C_SETbDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // No rollback happens here. The transaction may already be committed, and any
                // transaction still open is disposed in the finally block.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtPmtGrp : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a SqlTransaction that has not been committed rolls it back. This
                // covers exceptions thrown between BeginTransaction and Commit outside the inner
                // catch blocks.
                if (oTransSQL != null) oTransSQL.Dispose();
                poPdtPmtGrp = null;
                loStr = null;
                oTransSQL = null;
                loPdtPmtGrpTmp = null;
                loPdtPmtGrpTmpLng = null;
                
            }
        }



        /// <summary>
        /// Create list of product promotion group
        /// </summary>
        /// <param name="paoResPdtPmtGrp"></param>
        /// <returns></returns>
        private List<cmlTCNMPdtPmtGrpTmp> C_PRCaListPdtPmtGrp(List<cmlResInfoPdtPmtGrp> paoResPdtPmtGrp)
        {
            // The empty list is returned if the projection below throws, for example on a null
            // input list.
            List<cmlTCNMPdtPmtGrpTmp> aoPdtPmtGrp = new List<cmlTCNMPdtPmtGrpTmp>();

            try
            {
                // Each promotion group maps to one staging row with its code, the create and
                // update dates and the create and update users.
                return aoPdtPmtGrp = paoResPdtPmtGrp.Select(oItem => new cmlTCNMPdtPmtGrpTmp
                {
                    FTPmgCode = oItem.rtPmgCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtGrp : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtGrp = null;
            }

            return aoPdtPmtGrp;
        }

        /// <summary>
        /// Create list of product promotion group Lng
        /// </summary>
        /// <param name="paoResPdtPmtGrpLng"></param>
        /// <returns></returns>
        private List<cmlTCNMPdtPmtGrpTmp_L> C_PRCaListPdtPmtGrpLng(List<cmlResInfoPdtPmtGrpLng> paoResPdtPmtGrpLng)
        {
            // The empty list is the fallback result when the language mapping fails.
            List<cmlTCNMPdtPmtGrpTmp_L> aoPdtPmtGrpLng = new List<cmlTCNMPdtPmtGrpTmp_L>();

            try
            {
                // Each language row carries the language id, the group code, the name and the
                // remark. The code and language id form the key that the merge matches on.
                return aoPdtPmtGrpLng = paoResPdtPmtGrpLng.Select(oItem => new cmlTCNMPdtPmtGrpTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPmgCode = oItem.rtPmgCode,
                    FTPmgName = oItem.rtPmgName,
                    FTPmgRmk = oItem.rtPmgRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtGrpLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtGrpLng = null;
            }

            return aoPdtPmtGrpLng;
        }

       
        #endregion PdtPmtGrp
    }
}
