/*
 * Downloads product touch groups, their language rows and images, and product types with their
 * language rows, then writes them into SQL Server master tables through staging tables. Each
 * download method first makes sure every staging table exists with the same column count as its
 * master table, and empties it. It then maps the response items with the C_PRCa helpers and bulk
 * copies them in one transaction on the shared cVB.oVB_ConnDB connection. After that commits, it
 * stores the newest staged FDLastUpdOn in cVB.dVB_MaxDateDwn and runs one SQL batch that replaces
 * master rows by key from staging.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond;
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
        #region DownloadMst

        /// <summary>
        /// Returns false when a bulk copy fails or any exception is caught; otherwise it returns
        /// whatever C_SETbDataQuery reports for the final move batch.
        /// </summary>
        public Boolean C_DWNbPdtTouchGrp(Models.Webservice.Respond.ProductTouchGroup.cmlResItemOfcmlResPdtTouchGrpDwn poPdtTouchGrp)
        {
            StringBuilder loSb;
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTCNMPdtTouchGrpTmp> loDRA;
            cDataReaderAdapter<cmlTCNMPdtTouchGrpTmp_L> loDRALng;
            cDataReaderAdapter<cmlTCNMImgPdtTmp> loDRAImgPdt;
            try
            {
                //สร้างตาราง TmpMaster
                loSb = new StringBuilder();
                // SELECT TOP 0 * INTO copies the master's column layout with no rows. An existing
                // staging table is rebuilt only when its column count differs from the master's,
                // for example 8 columns against 7; names and types are not compared. The TRUNCATE
                // runs in every case, so staging holds only this download's rows.
                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtTouchGrpTmp'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMPdtTouchGrpTmp FROM TCNMPdtTouchGrp with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtTouchGrpTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtTouchGrp' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMPdtTouchGrpTmp");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMPdtTouchGrpTmp FROM TCNMPdtTouchGrp with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMPdtTouchGrpTmp");
                loSb.AppendLine("");
                // The same create-or-rebuild-then-truncate step, for the language table of touch
                // groups.
                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtTouchGrpTmp_L'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMPdtTouchGrpTmp_L FROM TCNMPdtTouchGrp_L with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtTouchGrpTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtTouchGrp_L' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMPdtTouchGrpTmp_L");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMPdtTouchGrpTmp_L FROM TCNMPdtTouchGrp_L with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMPdtTouchGrpTmp_L");
                loSb.AppendLine("");
                // The same step for the image staging table, which mirrors the image master table.
                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgPdtTmp'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("	    SELECT TOP 0 * INTO TCNMImgPdtTmp FROM TCNMImgPdt with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPdtTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPdt' ),0)");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("   	    DROP TABLE TCNMImgPdtTmp");
                loSb.AppendLine("   	    SELECT TOP 0 * INTO TCNMImgPdtTmp FROM TCNMImgPdt with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMImgPdtTmp");
                // This DDL batch runs outside the bulk copy transaction and must finish first,
                // because the bulk copies below need these staging tables.
                new cDatabase().C_SETxDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);

                // Mapping happens before the transaction opens. If a helper throws, it logs the
                // error and returns an empty list, so that table gets no staged rows and the
                // method carries on.
                List<cmlTCNMPdtTouchGrpTmp> loListMst = C_PRCaListPdtTouchGrp(poPdtTouchGrp.roItem.raPdtTouchGrp);
                // All three bulk copies join this transaction, so the staging tables are filled
                // together or not at all. This call requires the shared connection to be open.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                //Master
                loDRA = new cDataReaderAdapter<cmlTCNMPdtTouchGrpTmp>(loListMst);
                // Columns are mapped by name from the adapter's ColumnNames, so every model
                // property must match a staging column name or WriteToServer fails. With BatchSize
                // 100, 250 rows go to the server as 100, 100 and 50, and all of them stay inside
                // the outer transaction.
                using (SqlBulkCopy lo = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach(String lsName in loDRA.ColumnNames)
                    {
                        lo.ColumnMappings.Add(lsName, lsName);
                    }
                    lo.BatchSize = 100;
                    lo.DestinationTableName = "dbo.TCNMPdtTouchGrpTmp";
                    try
                    {
                        lo.WriteToServer(loDRA);
                    }
                    catch (Exception oEx)
                    {
                        // Rollback removes any rows this transaction already wrote. The
                        // transaction is disposed in finally.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtTouchGrp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Lang Group
                loDRALng = new cDataReaderAdapter<cmlTCNMPdtTouchGrpTmp_L>(C_PRCaListPdtTouchGrpLng(poPdtTouchGrp.roItem.raPdtTouchGrpLng));
                // Language rows are staged with FTTcgCode and FNLngID, the pair the move step uses
                // as its key.
                using (SqlBulkCopy lo = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (String lsName in loDRALng.ColumnNames)
                    {
                        lo.ColumnMappings.Add(lsName, lsName);
                    }
                    lo.BatchSize = 100;
                    lo.DestinationTableName = "dbo.TCNMPdtTouchGrpTmp_L";
                    try
                    {
                        lo.WriteToServer(loDRALng);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtTouchGrp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Img
                loDRAImgPdt = new cDataReaderAdapter<cmlTCNMImgPdtTmp>(C_PRCaListImagePdtTchGrp(poPdtTouchGrp.roItem.raPdtTouchGrpImg));
                // Image rows come from C_PRCaListImagePdtTchGrp, which may convert each image
                // payload before it is staged.
                using (SqlBulkCopy lo = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (String lsName in loDRAImgPdt.ColumnNames)
                    {
                        lo.ColumnMappings.Add(lsName, lsName);
                    }
                    lo.BatchSize = 100;
                    lo.DestinationTableName = "dbo.TCNMImgPdtTmp";
                    try
                    {
                        lo.WriteToServer(loDRAImgPdt);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtTouchGrp/TCNMImgPdtTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // The commit makes the staged rows permanent before the queries below read staging
                // through new cDatabase objects, which are not given this transaction.
                loTransaction.Commit();

                loSb = new StringBuilder();
                // The newest FDLastUpdOn among staged touch groups goes into the shared
                // cVB.dVB_MaxDateDwn. Each download method overwrites it, so it holds the value
                // from the last method that ran.
                loSb.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtTouchGrpTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSb.ToString());
                
                //Move To Master
                loSb.Clear();
                // The move runs in its own server-side transaction. On any error, CATCH rolls back
                // if a transaction is open, and THROW re-raises the error to the client that sent
                // the batch.
                loSb.AppendLine("BEGIN TRY");
                loSb.AppendLine("BEGIN TRANSACTION");

                // Delete-then-insert replaces rows by FTTcgCode. If the master holds A and B and
                // staging holds A and C, then B is kept, A is replaced and C is added. The INSERT
                // with SELECT * depends on staging having the master's column order, as the SELECT
                // INTO above creates it.
                loSb.AppendLine("DELETE TCG ");
                loSb.AppendLine("FROM TCNMPdtTouchGrp TCG WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMPdtTouchGrpTmp TCGT WITH(NOLOCK) ON TCG.FTTcgCode = TCGT.FTTcgCode");
                loSb.AppendLine();
                loSb.AppendLine("INSERT INTO TCNMPdtTouchGrp");
                loSb.AppendLine("SELECT * FROM TCNMPdtTouchGrpTmp WITH(NOLOCK) ");
                loSb.AppendLine();
                loSb.AppendLine();

                // The key is code plus language ID, so only the languages that were downloaded are
                // replaced. If only language 1 arrives for code A, the language 2 row for A stays.
                loSb.AppendLine("DELETE TCGL ");
                loSb.AppendLine("FROM TCNMPdtTouchGrp_L TCGL WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMPdtTouchGrpTmp_L TCGLT WITH(NOLOCK) ON TCGL.FTTcgCode = TCGLT.FTTcgCode");
                loSb.AppendLine("   AND TCGL.FNLngID = TCGLT.FNLngID");
                loSb.AppendLine();
                loSb.AppendLine("INSERT INTO TCNMPdtTouchGrp_L");
                loSb.AppendLine("SELECT * FROM TCNMPdtTouchGrpTmp_L WITH(NOLOCK) ");
                loSb.AppendLine();
                loSb.AppendLine();

                // The delete only touches image rows tagged with FTImgTable 'TCNMPdtTouchGrp' that
                // match on ref ID and key. The insert lists its columns and leaves out FNImgID, so
                // that staged value is not copied to the master.
                loSb.AppendLine("DELETE IPT ");
                loSb.AppendLine("FROM TCNMImgPdt IPT WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMImgPdtTmp IPTT WITH(NOLOCK) ON IPT.FTImgRefID = IPTT.FTImgRefID");
                loSb.AppendLine("   AND IPT.FTImgKey = IPTT.FTImgKey AND IPT.FTImgTable = 'TCNMPdtTouchGrp'");
                loSb.AppendLine();
                loSb.AppendLine("INSERT INTO TCNMImgPdt(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                loSb.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy FROM TCNMImgPdtTmp WITH(NOLOCK) ");
                loSb.AppendLine();
                loSb.AppendLine();

                loSb.AppendLine("COMMIT TRANSACTION");
                loSb.AppendLine("END TRY");
                loSb.AppendLine("BEGIN CATCH");
                loSb.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSb.AppendLine("       ROLLBACK TRAN;");
                loSb.AppendLine("   THROW;");
                loSb.AppendLine("END CATCH");
                // The whole move batch is sent as one command with the shared command timeout.
                return new cDatabase().C_SETbDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // This catches errors from the DDL batch, BeginTransaction, Commit, the max-date
                // query or the move step, logs them and returns false. An exception raised between
                // BeginTransaction and Commit, outside the WriteToServer try blocks, is not rolled
                // back here explicitly.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtTouchGrp : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a transaction that was neither committed nor rolled back makes
                // SqlTransaction roll back its pending work; after Commit or Rollback, disposal
                // only releases it. Setting the parameter and locals to null has no effect on the
                // caller.
                if (loTransaction != null) loTransaction.Dispose();
                poPdtTouchGrp = null;
                loSb = null;
                loTransaction = null;
                loDRA = null;
                loDRALng = null;
            }
        }

        /// <summary>
        /// Turns response images into staging rows for the image table. An empty or null rtImgObj
        /// becomes an empty string. Otherwise the image is passed to cSP.SP_PRCtBase64Image with
        /// the name rtImgRefID plus "_" and rtImgKey when the key is present, and "PdtTchGrp": ref
        /// "T01" with key "2" gives "T01_2", and with no key gives "T01". If anything throws,
        /// including a null list, it logs the error and returns an empty list. ToList assigns the
        /// result only on success, so no partial list is returned.
        /// </summary>
        private List<cmlTCNMImgPdtTmp> C_PRCaListImagePdtTchGrp(List<cmlResInfoImgPdt> paoResImgPdtTchGrp)
        {
            List<cmlTCNMImgPdtTmp> aoResult = new List<cmlTCNMImgPdtTmp>();
            try
            {
                aoResult = paoResImgPdtTchGrp.Select(oItem => new cmlTCNMImgPdtTmp
                {
                    FNImgID = oItem.rnImgID,
                    FTImgRefID = oItem.rtImgRefID,
                    FNImgSeq = oItem.rnImgSeq,
                    FTImgTable = oItem.rtImgTable,
                    FTImgKey = oItem.rtImgKey,
                    FTImgObj = String.IsNullOrEmpty(oItem.rtImgObj) ? "" : new cSP().SP_PRCtBase64Image(oItem.rtImgObj, oItem.rtImgRefID+ ((String.IsNullOrEmpty(oItem.rtImgKey)) ? "" : "_" + oItem.rtImgKey), "PdtTchGrp"),
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListImagePdtTchGrp : " + oEx.Message, true);
            }
            finally
            {
                paoResImgPdtTchGrp = null;
            }
            return aoResult;
        }

        /// <summary>
        /// Maps touch group response items to staging rows one field at a time. If anything throws,
        /// it logs the error and returns an empty list, the same as the image helper.
        /// </summary>
        private List<cmlTCNMPdtTouchGrpTmp> C_PRCaListPdtTouchGrp(List<Models.Webservice.Respond.ProductTouchGroup.cmlResInfoPdtTouchGrp> paoResPdtTouchGrp)
        {
            List<cmlTCNMPdtTouchGrpTmp> aoResult = new List<cmlTCNMPdtTouchGrpTmp>();
            try
            {
                aoResult = paoResPdtTouchGrp.Select(oItem => new cmlTCNMPdtTouchGrpTmp
                {
                    FTTcgCode = oItem.rtTcgCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FTTcgStaUse = oItem.rtTcgStaUse,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtTouchGrp : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtTouchGrp = null;
            }
            return aoResult;
        }

        /// <summary>
        /// Maps language entries to staging rows. FNLngID together with FTTcgCode forms the key the
        /// move step deletes by. If anything throws, it logs the error and returns an empty list.
        /// </summary>
        private List<cmlTCNMPdtTouchGrpTmp_L> C_PRCaListPdtTouchGrpLng(List<Models.Webservice.Respond.ProductTouchGroup.cmlResInfoPdtTouchGrpLng> paoResPdtTouchGrpLng)
        {
            List<cmlTCNMPdtTouchGrpTmp_L> aoResult = new List<cmlTCNMPdtTouchGrpTmp_L>();
            try
            {
                aoResult = paoResPdtTouchGrpLng.Select(oItem => new cmlTCNMPdtTouchGrpTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTTcgCode = oItem.rtTcgCode,
                    FTTcgName = oItem.rtTcgName,
                    FTTcgRmk = oItem.rtTcgRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtTouchGrpLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtTouchGrpLng = null;
            }
            return aoResult;
        }

        /// <summary>
        /// Follows the same staging, bulk copy, max-date and move sequence as the touch group
        /// download, but for product types and their language rows only, with no images. It returns
        /// false on any failure.
        /// </summary>
        private Boolean C_DWNbPdtType(Models.Webservice.Respond.ProductType.cmlResItemOfcmlResPdtTypeDwn poPdtType)
        {
            StringBuilder loSb;
            SqlTransaction loTransaction = null;
            cDataReaderAdapter<cmlTCNMPdtTypeTmp> loDRA;
            cDataReaderAdapter<cmlTCNMPdtTypeTmp_L> loDRALng;
            try
            {
                //สร้างตาราง TmpMaster
                loSb = new StringBuilder();
                // Creates or rebuilds the product type staging tables when their column count
                // differs from the master's, then always truncates them.
                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtTypeTmp'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMPdtTypeTmp FROM TCNMPdtType with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtTypeTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtType' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMPdtTypeTmp");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMPdtTypeTmp FROM TCNMPdtType with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMPdtTypeTmp");
                loSb.AppendLine("");
                loSb.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtTypeTmp_L'))");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       SELECT TOP 0 * INTO TCNMPdtTypeTmp_L FROM TCNMPdtType_L with(nolock)");
                loSb.AppendLine("   END");
                loSb.AppendLine("ELSE");
                loSb.AppendLine("   BEGIN");
                loSb.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtTypeTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtType_L' ),0) ");
                loSb.AppendLine("       BEGIN");
                loSb.AppendLine("           DROP TABLE TCNMPdtTypeTmp_L");
                loSb.AppendLine("           SELECT TOP 0 * INTO TCNMPdtTypeTmp_L FROM TCNMPdtType_L with(nolock)");
                loSb.AppendLine("       END");
                loSb.AppendLine("   END");
                loSb.AppendLine("TRUNCATE TABLE TCNMPdtTypeTmp_L");
                // The staging schema must be ready before the transaction and the bulk copies that
                // follow.
                new cDatabase().C_SETxDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);

                // A mapping failure gives an empty list, so no product types are staged, but the
                // download continues.
                List<cmlTCNMPdtTypeTmp> loListMst = C_PRCaListPdtType(poPdtType.roItem.raPdtType);
                // Both bulk copies share this transaction, so staging is filled by both or by
                // neither.
                loTransaction = cVB.oVB_ConnDB.BeginTransaction();

                //Master
                loDRA = new cDataReaderAdapter<cmlTCNMPdtTypeTmp>(loListMst);
                // Columns are mapped by matching names from the adapter, with batches of 100 rows
                // inside the outer transaction.
                using (SqlBulkCopy lo = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (String lsName in loDRA.ColumnNames)
                    {
                        lo.ColumnMappings.Add(lsName, lsName);
                    }
                    lo.BatchSize = 100;
                    lo.DestinationTableName = "dbo.TCNMPdtTypeTmp";
                    try
                    {
                        lo.WriteToServer(loDRA);
                    }
                    catch (Exception oEx)
                    {
                        // Undoes any staged rows, logs the error and returns false before the
                        // language copy is attempted.
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtType : " + oEx.Message, true);
                        return false;
                    }
                }

                //Lang PdtType
                loDRALng = new cDataReaderAdapter<cmlTCNMPdtTypeTmp_L>(C_PRCaListPdtTypeLng(poPdtType.roItem.raPdtTypeLng));
                // Language rows are staged with FTPtyCode and FNLngID, the key the move step uses.
                using (SqlBulkCopy lo = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTransaction))
                {
                    foreach (String lsName in loDRALng.ColumnNames)
                    {
                        lo.ColumnMappings.Add(lsName, lsName);
                    }
                    lo.BatchSize = 100;
                    lo.DestinationTableName = "dbo.TCNMPdtTypeTmp_L";
                    try
                    {
                        lo.WriteToServer(loDRALng);
                    }
                    catch (Exception oEx)
                    {
                        loTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtType : " + oEx.Message, true);
                        return false;
                    }
                }

                // Staging must be committed before the max-date query and the move batch read it.
                loTransaction.Commit();

                loSb = new StringBuilder();
                loSb.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtTypeTmp WITH(NOLOCK) ");
                // Overwrites the shared cVB.dVB_MaxDateDwn with the newest FDLastUpdOn among
                // staged product types.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSb.ToString());
              
                //Move To Master
                loSb.Clear();
                // The server-side transaction with TRY/CATCH keeps the master and language tables
                // in step. On error it rolls back and re-raises.
                loSb.AppendLine("BEGIN TRY");
                loSb.AppendLine("BEGIN TRANSACTION");

                // Replaces product types by FTPtyCode. Master rows whose codes are absent from the
                // download are left untouched.
                loSb.AppendLine("DELETE PTY ");
                loSb.AppendLine("FROM TCNMPdtType PTY WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMPdtTypeTmp PTYT WITH(NOLOCK) ON PTY.FTPtyCode = PTYT.FTPtyCode");
                loSb.AppendLine();
                loSb.AppendLine("INSERT INTO TCNMPdtType");
                loSb.AppendLine("SELECT * FROM TCNMPdtTypeTmp WITH(NOLOCK) ");
                loSb.AppendLine();
                loSb.AppendLine();

                // Language rows are replaced by code plus language ID, so languages that were not
                // sent keep their existing rows.
                loSb.AppendLine("DELETE PTYL ");
                loSb.AppendLine("FROM TCNMPdtType_L PTYL WITH(ROWLOCK)");
                loSb.AppendLine("INNER JOIN TCNMPdtTypeTmp_L PTYLT WITH(NOLOCK) ON PTYL.FTPtyCode = PTYLT.FTPtyCode");
                loSb.AppendLine("   AND PTYL.FNLngID = PTYLT.FNLngID");
                loSb.AppendLine();
                loSb.AppendLine("INSERT INTO TCNMPdtType_L");
                loSb.AppendLine("SELECT * FROM TCNMPdtTypeTmp_L WITH(NOLOCK) ");
                loSb.AppendLine();
                loSb.AppendLine();

                loSb.AppendLine("COMMIT TRANSACTION");
                loSb.AppendLine("END TRY");
                loSb.AppendLine("BEGIN CATCH");
                loSb.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSb.AppendLine("       ROLLBACK TRAN;");
                loSb.AppendLine("   THROW;");
                loSb.AppendLine("END CATCH");
                return new cDatabase().C_SETbDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Logs any unexpected error from the steps above and returns false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtType : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposal rolls back a transaction that was left uncommitted by an exception.
                if (loTransaction != null) loTransaction.Dispose();
                poPdtType = null;
                loSb = null;
                loTransaction = null;
                loDRA = null;
                loDRALng = null;
            }
        }

        /// <summary>
        /// Maps product type response items to staging rows. If anything throws, it logs the error
        /// and returns an empty list.
        /// </summary>
        private List<cmlTCNMPdtTypeTmp> C_PRCaListPdtType(List<Models.Webservice.Respond.ProductType.cmlResInfoPdtType> paoResPdtType)
        {
            List<cmlTCNMPdtTypeTmp> aoResult = new List<cmlTCNMPdtTypeTmp>();
            try
            {
                aoResult = paoResPdtType.Select(oItem => new cmlTCNMPdtTypeTmp
                {
                    FTPtyCode = oItem.rtPtyCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtType : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtType = null;
            }
            return aoResult;
        }

        /// <summary>
        /// Maps product type language entries to staging rows. If anything throws, it logs the
        /// error and returns an empty list.
        /// </summary>
        private List<cmlTCNMPdtTypeTmp_L> C_PRCaListPdtTypeLng(List<Models.Webservice.Respond.ProductType.cmlResInfoPdtTypeLng> paoResPdtTypeLng)
        {
            List<cmlTCNMPdtTypeTmp_L> aoResult = new List<cmlTCNMPdtTypeTmp_L>();
            try
            {
                aoResult = paoResPdtTypeLng.Select(oItem => new cmlTCNMPdtTypeTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPtyCode = oItem.rtPtyCode,
                    FTPtyName = oItem.rtPtyName,
                    FTPtyRmk = oItem.rtPtyRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtTypeLng : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtTypeLng = null;
            }
            return aoResult;
        }

        #endregion
    }
}
