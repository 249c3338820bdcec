/*
 * Converts webservice response lists into row models and loads role permissions, menu rights,
 * departments and user-role links into SQL Server through staging tables. Each C_DWNb method first
 * prepares an empty Tmp table shaped like the live table. It then bulk copies the converted rows
 * into that table inside a transaction on the shared connection cVB.oVB_ConnDB and commits. Next
 * it stores the newest staged FDLastUpdOn in cVB.dVB_MaxDateDwn. Finally it runs one T-SQL batch
 * that replaces live rows whose keys appear in staging. The C_PRCa helpers do the field mapping,
 * and on an exception they log it and return an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.User;
using TeldeVan.Models.Webservice.Respond.Role;
using TeldeVan.Models.Webservice.Respond.UserDepart;
using TeldeVan.Models.Webservice.Respond.UserRole;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// ดาวน์โหลดข้อมูลที่เกี่ยวข้องกับการ Login
        /// and DWN from SrvFunction.php : function GET_USERLOGIN
        /// </summary>
        private List<cmlTCNMUsrLoginTmp> C_PRCaListUserLogin(List<cmlResTCNMUsrLogin> paoResUsrLogin)
        {
            // The empty list is the fallback result. If the Select throws, for example because the
            // argument is null and Select raises ArgumentNullException, aoRslt is never reassigned
            // and the caller gets zero rows instead of an exception.
            List<cmlTCNMUsrLoginTmp> aoRslt = new List<cmlTCNMUsrLoginTmp>();

            try
            {
                // Builds one output row per input record, in the same order, copying each field as
                // is; nothing is filtered or deduplicated, so two records with the same user code
                // both come through.
                aoRslt = paoResUsrLogin.Select(oItem =>
                new cmlTCNMUsrLoginTmp
                {
                    FTUsrCode = oItem.rtUsrCode,
                    FTUsrLogType = oItem.rtUsrLogType,
                    FDUsrPwdStart = oItem.rdUsrPwdStart,
                    FDUsrPwdExpired = oItem.rdUsrPwdExpired,
                    FTUsrLogin = oItem.rtUsrLogin,
                    FTUsrLoginPwd = oItem.rtUsrLoginPwd,
                    FTUsrRmk = oItem.rtUsrRmk,
                    FTUsrStaActive = oItem.rtUsrStaActive
                }
                ).ToList();
            }
            catch (Exception oEx)
            {
                // The exception is only logged, so the caller receives the same empty list whether
                // the input was empty or the conversion failed.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUserLogin : " + oEx.Message, true);
            }
            finally
            {
                // Clears only this method's parameter; the caller's list is left as it was.
                paoResUsrLogin = null;
            }

            return aoRslt;
        }

        /// <summary>
        /// ดาวน์โหลดข้อมูลที่เกี่ยวข้องกับการ User Permission
        /// and DWN from SrvFunction.php : function GET_USERACTROLE
        /// </summary>
        private List<cmlTCNMUsrActRoleTmp> C_PRCaListUserActRole(List<cmlResInfoTCNMUsrActRole> paoResUsrActRole)
        {
            // Starts empty for the same reason as the other converters: a failed or null input
            // yields zero rows rather than an exception.
            List<cmlTCNMUsrActRoleTmp> aoRslt = new List<cmlTCNMUsrActRoleTmp>();

            try
            {
                // The result feeds the bulk copy into TCNMUsrActRoleTmp in C_DWNbUsrRole, where
                // columns are matched by name, so these property names must exist as columns in
                // that staging table.
                aoRslt = paoResUsrActRole.Select(oItem =>
                new cmlTCNMUsrActRoleTmp
                {
                    FTRolCode = oItem.rtRolCode,
                    FTUsrCode = oItem.rtUsrCode,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }
                ).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUserActRole : " + oEx.Message, true);
            }
            finally
            {
                paoResUsrActRole = null;
            }

            return aoRslt;
        }

        /// <summary>
        /// ดาวน์โหลดข้อมูล สิทธิเมนูต่างๆ ของแอพ TeldeVan
        /// and DWN from SrvFunction.php : function SET_USER_AUTM
        /// </summary>
        /// <returns> true / false  (success / fail) </returns>
        private bool C_DWNbRole(cmlResItemOfcmlResRoleDwn poRole)
        {
            StringBuilder oSql;
            // Starts as null so the finally block can tell whether BeginTransaction was ever
            // reached before disposing.
            SqlTransaction oSqlTranDwn = null;
            cDataReaderAdapter<cmlTCNTUsrFuncRpt> oDTRdr;
            cDataReaderAdapter<cmlTCNTUsrMenu> oDTRdrUsr;

            try
            {
                // Prepares both staging tables. A missing Tmp table is created as an empty copy of
                // the live table with SELECT TOP 0 * INTO, which also copies its column order. An
                // existing Tmp table is dropped and recreated only when its column count differs
                // from the live table's; for example 12 versus 13 columns triggers a rebuild, but
                // equal counts keep the table as it is. Both Tmp tables are then truncated, so
                // each download starts from zero rows.
                oSql = new StringBuilder();
                // Check Database

                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTUsrFuncRptTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNTUsrFuncRptTmp FROM TCNTUsrFuncRpt with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUsrFuncRptTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUsrFuncRpt' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNTUsrFuncRptTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNTUsrFuncRptTmp FROM TCNTUsrFuncRpt with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNTUsrFuncRptTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTUsrMenuTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNTUsrMenuTmp FROM TCNTUsrMenu with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUsrMenuTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUsrMenu' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNTUsrMenuTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNTUsrMenuTmp FROM TCNTUsrMenu with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNTUsrMenuTmp");
                // The preparation runs before any transaction is opened; if it throws, the outer
                // catch logs and returns false before any row is copied.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // A failed conversion gives an empty list, so nothing is staged and the later
                // merge neither deletes nor inserts function-report rows.
                List<cmlTCNTUsrFuncRpt> poListRole = C_PRCaListRole(poRole.roItem.raFuncRpt);


                // Both bulk copies below enlist in this one transaction, so a write error in
                // either rolls back everything staged in it, leaving the Tmp tables empty as the
                // truncation left them.
                oSqlTranDwn = cVB.oVB_ConnDB.BeginTransaction();
                oDTRdr = new cDataReaderAdapter<cmlTCNTUsrFuncRpt>(poListRole);
                // The transaction must be passed to SqlBulkCopy because a SqlConnection with an
                // open transaction rejects commands that are not enlisted in it.
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTranDwn))
                {
                    // Maps each column name the adapter exposes to the destination column of the
                    // same name; a name missing from TCNTUsrFuncRptTmp makes WriteToServer fail.
                    foreach (string t in oDTRdr.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(t, t);
                    }
                    // Rows go to the server 100 at a time, but under the external transaction all
                    // batches still commit or roll back together.
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNTUsrFuncRptTmp";
                    try
                    {
                        oBulk.WriteToServer(oDTRdr);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here means the finally block only has to dispose; the
                        // method returns false and the merge never runs.
                        oSqlTranDwn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbRole : " + oEx.Message, true);
                        return false;
                    }
                }

                // Menu rights are converted and copied in the same transaction and with the same
                // name-based column mapping as the function-report rows.
                oDTRdrUsr = new cDataReaderAdapter<cmlTCNTUsrMenu>(C_PRCaListUserMenu(poRole.roItem.raUsrMenu));
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTranDwn))
                {
                    foreach (string t in oDTRdrUsr.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(t, t);
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNTUsrMenuTmp";
                    try
                    {
                        oBulk.WriteToServer(oDTRdrUsr);
                    }
                    catch (Exception oEx)
                    {
                        oSqlTranDwn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbRole : " + oEx.Message, true);
                        return false;
                    }
                }
                // Commits the staged rows so the later queries can read them; those queries are
                // issued through cDatabase rather than through this transaction.
                oSqlTranDwn.Commit();

                //Set Max Date
                oSql = new StringBuilder();
                // Takes the newest FDLastUpdOn from the staged function-report rows only, ignoring
                // menu rows. C_DWNbUsrDepart and C_DWNbUsrRole also assign cVB.dVB_MaxDateDwn, so
                // the shared field holds whichever value was written last.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNTUsrFuncRptTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString()); //Set เวลาของข้อมูลล่าสุด

                //Old to New
                oSql.Clear();
                // For every FTRolCode present in staging, deletes all of that role's live rows and
                // then inserts the staged rows. For example, if live role R1 has refs A, B and C
                // and the download holds R1 with A and B, only A and B remain afterwards. INSERT
                // with SELECT * depends on the Tmp table having the live table's column order,
                // which the SELECT INTO in the preparation batch provides.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE ROL ");
                oSql.AppendLine("FROM TCNTUsrFuncRpt ROL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNTUsrFuncRptTmp ROLT WITH(NOLOCK) ON ROL.FTRolCode = ROLT.FTRolCode");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TCNTUsrFuncRpt");
                oSql.AppendLine("SELECT * FROM TCNTUsrFuncRptTmp WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("");
                oSql.AppendLine("DELETE UMN ");
                oSql.AppendLine("FROM TCNTUsrMenu UMN WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNTUsrMenuTmp UMNT WITH(NOLOCK) ON UMN.FTRolCode = UMNT.FTRolCode");
                // Menu rows are replaced per exact key: role, menu group, parent and menu code.
                // Live menus of a role that are absent from the download stay untouched.
                oSql.AppendLine("   AND UMN.FTGmnCode = UMNT.FTGmnCode");
                oSql.AppendLine("   AND UMN.FTMnuParent = UMNT.FTMnuParent");
                oSql.AppendLine("   AND UMN.FTMnuCode = UMNT.FTMnuCode");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TCNTUsrMenu");
                oSql.AppendLine("SELECT * FROM TCNTUsrMenuTmp WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("");
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                // On any error the CATCH rolls back the open transaction, so no half-done delete
                // survives, and THROW re-raises the original error to the client call.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The result of C_SETbDataQuery becomes this method's result.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures from the preparation batch, the commit, the max-date query or
                // the merge call, logs them under one prefix, and reports false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbRole : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a SqlTransaction that was neither committed nor rolled back rolls it
                // back. This covers exceptions raised between BeginTransaction and Commit outside
                // the inner catch blocks.
                if (oSqlTranDwn != null) oSqlTranDwn.Dispose();
                // Setting these to null only clears local references.
                poRole = null;
                oSql = null;
                oSqlTranDwn = null;
                oDTRdr = null;
                oDTRdrUsr = null;
            }
        }

        /// <summary>
        /// ดาวน์โหลดข้อมูล สิทธิเมนูต่างๆ
        /// and DWN from SrvFunction.php : function SET_USER_AUTM
        /// </summary>
        private List<cmlTCNTUsrFuncRpt> C_PRCaListRole(List<cmlResInfoFuncRpt> paoResRole)
        {
            // Empty fallback: a failed mapping leaves this list empty, so C_DWNbRole stages no
            // function-report rows.
            List<cmlTCNTUsrFuncRpt> aoRslt = new List<cmlTCNTUsrFuncRpt>();

            try
            {
                // FTRolCode is the key the merge in C_DWNbRole uses to replace a role's rows, so
                // every role that appears in this list loses any live entries missing from it.
                aoRslt = paoResRole.Select(oItem =>
                new cmlTCNTUsrFuncRpt
                {
                    FTRolCode = oItem.rtRolCode,
                    FTUfrGrpRef = oItem.rtUfrGrpRef,
                    FTUfrRef = oItem.rtUfrRef,
                    FTUfrStaAlw = oItem.rtUfrStaAlw,
                    FTUfrStaFavorite = oItem.rtUfrStaFavorite,
                    FTUfrType = oItem.rtUfrType,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }
                ).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListRole : " + oEx.Message, true);
            }
            finally
            {
                paoResRole = null;
            }

            return aoRslt;
        }

        /// <summary>
        /// ดาวน์โหลดข้อมูล สิทธิเมนูต่างๆ
        /// and DWN from SrvFunction.php : function SET_USER_AUTM
        /// </summary>
        private List<cmlTCNTUsrMenu> C_PRCaListUserMenu(List<cmlResInfoUsrMenu> paoResUsrMenu)
        {
            // Empty fallback, with the same effect for menu rows.
            List<cmlTCNTUsrMenu> aoRslt = new List<cmlTCNTUsrMenu>();

            try
            {
                // Copies the per-menu permission flags. FTRolCode, FTGmnCode, FTMnuParent and
                // FTMnuCode together form the key the merge uses to replace rows in TCNTUsrMenu.
                aoRslt = paoResUsrMenu.Select(oItem =>
                new cmlTCNTUsrMenu
                {
                    FTAutStaAdd = oItem.rtAutStaAdd,
                    FTAutStaAppv = oItem.rtAutStaAppv,
                    FTAutStaCancel = oItem.rtAutStaCancel,
                    FTAutStaDelete = oItem.rtAutStaDelete,
                    FTAutStaEdit = oItem.rtAutStaEdit,
                    FTAutStaFavorite = oItem.rtAutStaFavorite,
                    FTAutStaFull = oItem.rtAutStaFull,
                    FTAutStaPrint = oItem.rtAutStaPrint,
                    FTAutStaPrintMore = oItem.rtAutStaPrintMore,
                    FTAutStaRead = oItem.rtAutStaRead,
                    FTGmnCode = oItem.rtGmnCode,
                    FTMnuCode = oItem.rtMnuCode,
                    FTMnuParent = oItem.rtMnuParent,
                    FTRolCode = oItem.rtRolCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }
                ).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUserMenu : " + oEx.Message, true);
            }
            finally
            {
                paoResUsrMenu = null;
            }

            return aoRslt;
        }


        /// <summary>
        /// ดาวน์โหลดข้อมูลระดับ UserDepartment
        /// and DWN from SrvFunction.php : function SET_USER
        /// </summary>
        /// <returns> true / false  (success / fail) </returns>
        private bool C_DWNbUsrDepart(cmlResItemOfcmlResUsrDepDwn poDpt)
        {
            StringBuilder oSql;
            // Starts as null so the finally block can skip Dispose when the failure happens before
            // BeginTransaction.
            SqlTransaction oSqlTranDwn = null;
            cDataReaderAdapter<cmlTCNMUsrDepartTmp> oDTRdr;
            cDataReaderAdapter<cmlTCNMUsrDepartTmp_L> oDTRdrLng;
            try
            {
                // Same staging preparation as for roles, for the department table and its language
                // table: create the Tmp table from the live table if it is missing, rebuild it
                // when the column counts differ, then truncate. TCNMUsrDepartTmp_L is modelled on
                // TCNMUsrDepart_L.
                oSql = new StringBuilder();
                //Check Table Tmp

                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMUsrDepartTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMUsrDepartTmp FROM TCNMUsrDepart with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUsrDepartTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUsrDepart' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMUsrDepartTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMUsrDepartTmp FROM TCNMUsrDepart with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMUsrDepartTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMUsrDepartTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMUsrDepartTmp_L FROM TCNMUsrDepart_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUsrDepartTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUsrDepart_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMUsrDepartTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMUsrDepartTmp_L FROM TCNMUsrDepart_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMUsrDepartTmp_L");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // Converted before the transaction starts; an empty result stages no department
                // rows.
                List<cmlTCNMUsrDepartTmp> poListDpt = C_PRCaListUsrDepart(poDpt.roItem.raUsrDep);

                // Both department bulk copies share this transaction, so they commit or roll back
                // together.
                oSqlTranDwn = cVB.oVB_ConnDB.BeginTransaction();
                oDTRdr = new cDataReaderAdapter<cmlTCNMUsrDepartTmp>(poListDpt);
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTranDwn))
                {
                    // Column names are matched by name against TCNMUsrDepartTmp.
                    foreach (string t in oDTRdr.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(t, t);
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMUsrDepartTmp";
                    try
                    {
                        oBulk.WriteToServer(oDTRdr);
                    }
                    catch (Exception oEx)
                    {
                        // A failed write rolls back both staging loads and skips the max-date and
                        // merge steps.
                        oSqlTranDwn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbUsrDepart : " + oEx.Message, true);
                        return false;
                    }
                }

                // The language rows go through their own converter and into the same transaction,
                // matched by name against TCNMUsrDepartTmp_L.
                oDTRdrLng = new cDataReaderAdapter<cmlTCNMUsrDepartTmp_L>(C_PRCaListUsrDepartLng(poDpt.roItem.raUsrDepLng));
                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTranDwn))
                {
                    foreach (string t in oDTRdrLng.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(t, t);
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMUsrDepartTmp_L";
                    try
                    {
                        oBulk.WriteToServer(oDTRdrLng);
                    }
                    catch (Exception oEx)
                    {
                        oSqlTranDwn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbUsrDepart : " + oEx.Message, true);
                        return false;
                    }
                }
                // The staged rows must be committed before the merge batch, which reads the Tmp
                // tables through cDatabase.
                oSqlTranDwn.Commit();

                oSql = new StringBuilder();
                // Only the department header table is considered for the newest date; the value
                // overwrites whatever another download method stored in cVB.dVB_MaxDateDwn.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMUsrDepartTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString()); //Set เวลาของข้อมูลล่าสุด

                //Old to New
                oSql.Clear();
                // Department headers are replaced by FTDptCode, and language rows by FTDptCode
                // plus FNLngID. For example, if live department D1 has names for languages 1 and 2
                // and the download holds only D1 in language 1, the language 1 row is replaced and
                // the language 2 row is kept.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE DPT ");
                oSql.AppendLine("FROM TCNMUsrDepart DPT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMUsrDepartTmp DPTT WITH(NOLOCK) ON DPT.FTDptCode = DPTT.FTDptCode");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TCNMUsrDepart");
                oSql.AppendLine("SELECT * FROM TCNMUsrDepartTmp WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("");
                oSql.AppendLine("DELETE DPTL ");
                oSql.AppendLine("FROM TCNMUsrDepart_L DPTL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMUsrDepartTmp_L DPTLT WITH(NOLOCK) ON DPTL.FTDptCode = DPTLT.FTDptCode");
                oSql.AppendLine("   AND DPTL.FNLngID = DPTLT.FNLngID");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TCNMUsrDepart_L");
                oSql.AppendLine("SELECT * FROM TCNMUsrDepartTmp_L WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("");
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                // As in C_DWNbRole, the CATCH undoes a partly applied delete or insert and
                // re-raises the error.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {

                // Reached for failures outside the bulk-copy catches, such as the preparation
                // batch, the commit or the merge call.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbUsrDepart : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing an uncommitted transaction rolls it back.
                if (oSqlTranDwn != null) oSqlTranDwn.Dispose();
                poDpt = null;
                oSql = null;
                oSqlTranDwn = null;
                oDTRdr = null;
                oDTRdrLng = null;
            }
        }

        /// <summary>
        /// ดาวน์โหลดข้อมูลระดับ UserDepartment
        /// and DWN from SrvFunction.php : function SET_USER
        /// </summary>
        private List<cmlTCNMUsrDepartTmp> C_PRCaListUsrDepart(List<cmlResInfoUsrDep> paoResDpt)
        {
            // Empty fallback: if mapping fails, C_DWNbUsrDepart stages no department headers.
            List<cmlTCNMUsrDepartTmp> aoRslt = new List<cmlTCNMUsrDepartTmp>();

            try
            {
                // FTDptCode is the merge key that decides which live departments are replaced.
                aoRslt = paoResDpt.Select(oItem =>
                new cmlTCNMUsrDepartTmp
                {
                    FTDptCode = oItem.rtDptCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }
                ).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUsrDepart : " + oEx.Message, true);
            }
            finally
            {
                paoResDpt = null;
            }

            return aoRslt;
        }

        /// <summary>
        /// ดาวน์โหลดข้อมูลระดับ UserDepartment
        /// and DWN from SrvFunction.php : function SET_USER
        /// </summary>
        private List<cmlTCNMUsrDepartTmp_L> C_PRCaListUsrDepartLng(List<cmlResInfoUsrDepLng> paoResDptLng)
        {
            // Empty fallback for the language rows.
            List<cmlTCNMUsrDepartTmp_L> aoRslt = new List<cmlTCNMUsrDepartTmp_L>();

            try
            {
                // FNLngID and FTDptCode together identify a language row in the department merge.
                aoRslt = paoResDptLng.Select(oItem =>
                new cmlTCNMUsrDepartTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTDptCode = oItem.rtDptCode,
                    FTDptName = oItem.rtDptName,
                    FTDptRmk = oItem.rtDptRmk
                }
                ).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUsrDepartLng : " + oEx.Message, true);
            }
            finally
            {
                paoResDptLng = null;
            }

            return aoRslt;
        }

        /// <summary>
        /// ดาวน์โหลดข้อมูลระดับ UserRole
        /// and DWN from SrvFunction.php : function SET_USER
        /// </summary>
        /// <returns> true / false  (success / fail) </returns>
        private bool C_DWNbUsrRole(cmlResItemOfcmlResUserRoleDwn poRole)
        {
            StringBuilder oSql;
            // Starts as null so the finally block only disposes a transaction that was actually
            // begun.
            SqlTransaction oSqlTranDwn = null;
            cDataReaderAdapter<cmlTCNMUsrActRoleTmp> oDTRdr;
            try
            {
                oSql = new StringBuilder();
                //Check Table Tmp
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMUsrActRole", "TCNMUsrActRoleTmp");

                // Staging preparation is handed to C_PRCxCreateDatabaseTmp with the live and Tmp
                // table names. It must finish before this transaction starts, because the single
                // bulk copy below writes into TCNMUsrActRoleTmp.
                oSqlTranDwn = cVB.oVB_ConnDB.BeginTransaction();
                oDTRdr = new cDataReaderAdapter<cmlTCNMUsrActRoleTmp>(C_PRCaListUserActRole(poRole.roItem.raUsrActRole));

                using (SqlBulkCopy oBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oSqlTranDwn))
                {
                    // Each adapter column name must match a column of TCNMUsrActRoleTmp.
                    foreach (string t in oDTRdr.ColumnNames)
                    {
                        oBulk.ColumnMappings.Add(t, t);
                    }
                    oBulk.BatchSize = 100;
                    oBulk.DestinationTableName = "dbo.TCNMUsrActRoleTmp";
                    try
                    {
                        oBulk.WriteToServer(oDTRdr);
                    }
                    catch (Exception oEx)
                    {
                        // The log message names the staging table, so a failure here can be told
                        // apart from one in the merge step.
                        oSqlTranDwn.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbUsrRole/TCNMUsrActRoleTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                // Commits so the following queries see the staged links.
                oSqlTranDwn.Commit();

                //Set Max Date
                oSql = new StringBuilder();
                // Records the newest staged FDLastUpdOn in the shared cVB.dVB_MaxDateDwn,
                // replacing any value set by the other download methods.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMUsrActRoleTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString()); //Set เวลาของข้อมูลล่าสุด

                //Old to New
                oSql.Clear();
                // Deletes by FTUsrCode alone, so the downloaded roles replace all of a user's live
                // role links. For example, if user U1 had roles R1 and R2 and the download holds
                // U1 with R3, only R3 remains. Users absent from the download are not touched.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("");
                oSql.AppendLine("DELETE UAR ");
                oSql.AppendLine("FROM TCNMUsrActRole UAR WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMUsrActRoleTmp UART WITH(NOLOCK) ON");
                oSql.AppendLine("   UAR.FTUsrCode = UART.FTUsrCode");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TCNMUsrActRole");
                oSql.AppendLine("SELECT * FROM TCNMUsrActRoleTmp WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Logs and returns false for any failure not handled by the bulk-copy catch,
                // including the merge call.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbUsrRole : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing rolls back a transaction that neither Commit nor Rollback completed.
                if (oSqlTranDwn != null) oSqlTranDwn.Dispose();
                poRole = null;
                oSql = null;
                oSqlTranDwn = null;
                oDTRdr = null;
            }
        }
    }
}
