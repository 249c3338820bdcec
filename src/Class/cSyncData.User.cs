/*
 * Refreshes the local user tables from a downloaded user response by staging the data and then
 * merging it into the main tables. C_DWNbUser first makes sure seven staging tables exist with the
 * same shape as their main tables and empties them. It then bulk-copies the rows built by the
 * C_PRCaList helpers into those tables inside one client transaction. Finally it runs one
 * server-side script that, per table, deletes the main rows matching the staged keys and inserts
 * every staged row. The script runs in its own SQL transaction, so the merge is all or nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond.User;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// ດາວໂຫລດພະນັກງານ
        /// </summary>
        /// <param name="poUser">Object User</param>
        /// <returns>ສະຖານະການດາວໂຫລດ</returns>
        private bool C_DWNbUser(cmlResItemOfcmlResUserDwn poUser)
        {
            // Locals are declared outside the try so the finally block can dispose the transaction
            // and clear the references on every exit path. oTrans starts as null so that path can
            // tell whether a transaction was ever opened.
            StringBuilder oSql;
            SqlTransaction oTrans = null;
            cDataReaderAdapter<cmlTCNMUserTmp> roader;
            cDataReaderAdapter<cmlTCNMUserTmp_L> roaderUserLng;
            cDataReaderAdapter<cmlTCNMImgPersonTmp> roaderImg;
            cDataReaderAdapter<cmlTCNMAddressTmp_L> roaderAddrLng;
            cDataReaderAdapter<cmlTCNTUsrGroup> roaderUsrGrp;
            // Any exception not caught by an inner handler ends up in the outer catch. That
            // includes a null poUser or roItem, a failed setup script, BeginTransaction, Commit
            // and the final merge. Each of these is logged and makes the method return false.
            try
            {
                // The setup script repeats one block per staging table. Each block creates the
                // table from its main table when missing, rebuilds it when the column counts
                // differ, and then truncates it. Every later step relies on the staging tables
                // starting empty and mirroring their main tables column for column.
                oSql = new StringBuilder();
                //Create Table Temp
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMUserTmp'))");
                oSql.AppendLine("   BEGIN");
                // SELECT TOP 0 * INTO copies only the column structure of the main table, with no
                // rows. This gives the staging table the same column order, which the later INSERT
                // ... SELECT * statements depend on.
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMUserTmp FROM TCNMUser with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only the number of columns is compared. If the main table gains or loses a
                // column, the staging table is dropped and recreated. A change that keeps the
                // count, such as a renamed or retyped column, does not trigger a rebuild.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUserTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUser' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMUserTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMUserTmp FROM TCNMUser with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncation runs on every call whether or not the table was just created. Rows
                // left from an earlier download therefore never reach the merge.
                oSql.AppendLine("TRUNCATE TABLE TCNMUserTmp");
                oSql.AppendLine("");
                //Create Table Temp Lang
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMUserTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMUserTmp_L FROM TCNMUser_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUserTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUser_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMUserTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMUserTmp_L FROM TCNMUser_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMUserTmp_L");
                oSql.AppendLine("");
                //Create Table Temp Img
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgPersonTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMImgPersonTmp FROM TCNMImgPerson with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPersonTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgPerson' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMImgPersonTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMImgPersonTmp FROM TCNMImgPerson with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMImgPersonTmp");
                oSql.AppendLine("");
                //Create Table Temp Addr
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMAddressTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMAddressTmp_L FROM TCNMAddress_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAddressTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAddress_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMAddressTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMAddressTmp_L FROM TCNMAddress_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMAddressTmp_L");
                oSql.AppendLine("");
                //Create Table Temp UsrGrp
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTUsrGroupTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNTUsrGroupTmp FROM TCNTUsrGroup with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUsrGroupTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUsrGroup' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNTUsrGroupTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNTUsrGroupTmp FROM TCNTUsrGroup with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNTUsrGroupTmp");
                oSql.AppendLine("");
                //Create Table Temp UsrLogin
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMUsrLoginTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("\t    SELECT TOP 0 * INTO TCNMUsrLoginTmp FROM TCNMUsrLogin with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUsrLoginTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUsrLogin' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   \t    DROP TABLE TCNMUsrLoginTmp");
                oSql.AppendLine("   \t    SELECT TOP 0 * INTO TCNMUsrLoginTmp FROM TCNMUsrLogin with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // This TRUNCATE has no trailing empty line, so the next IF starts on the following
                // line. T-SQL still reads them as separate statements.
                oSql.AppendLine("TRUNCATE TABLE TCNMUsrLoginTmp");
                //Create Table Temp UsrActRole
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMUsrActRoleTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("\t    SELECT TOP 0 * INTO TCNMUsrActRoleTmp FROM TCNMUsrActRole with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUsrActRoleTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMUsrActRole' ),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("   \t    DROP TABLE TCNMUsrActRoleTmp");
                oSql.AppendLine("   \t    SELECT TOP 0 * INTO TCNMUsrActRoleTmp FROM TCNMUsrActRole with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMUsrActRoleTmp");



                // The whole setup script runs as one batch through cDatabase before the
                // transaction begins. Table creation and truncation are therefore not undone if a
                // later bulk copy fails.
                new cDatabase().C_SETxDataQuery(oSql.ToString(),cVB.nVB_CmdTimeout);

                //Load List Data
                List<cmlTCNMUserTmp> paoListUserTmp = C_PRCaListUser(poUser.roItem.raUser);
                
                //Transaction Data OpenConnection
                oTrans = cVB.oVB_ConnDB.BeginTransaction();
                //Copy Data To Table Temp
                roader = new cDataReaderAdapter<cmlTCNMUserTmp>(paoListUserTmp);
                // Each bulk copy is created with the shared connection and oTrans. A SqlBulkCopy
                // on a connection that already has an open transaction must be given that
                // transaction.
                using (SqlBulkCopy bcp = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    // Columns are mapped by name, one-to-one, from the adapter's column names.
                    // Each model property name must match a staging column name exactly. Staging
                    // columns with no matching property receive their default or NULL.
                    foreach (string tColName in roader.ColumnNames) { bcp.ColumnMappings.Add(tColName, tColName); }
                    // Rows are sent in batches of 100, so 250 users go as 100, 100 and 50. Because
                    // the copy uses an external transaction, a failure in the third batch still
                    // rolls back the first two.
                    bcp.BatchSize = 100;
                    bcp.DestinationTableName = "dbo.TCNMUserTmp";
                    try
                    {
                        // On failure the transaction is rolled back, the error is logged with the
                        // target table name, and the method returns false. The finally block still
                        // disposes the transaction.
                        bcp.WriteToServer(roader);
                    }
                    catch (Exception oEx) { oTrans.Rollback(); new cLog().C_WRTxLog("cSyncData", "C_DWNbUser/TCNMUserTmp : " + oEx.Message,true); return false; }
                }
                //Load List Lang
                roaderUserLng = new cDataReaderAdapter<cmlTCNMUserTmp_L>(C_PRCaListUserLng(poUser.roItem.raUserLng));
                using (SqlBulkCopy bcp = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string tColName in roaderUserLng.ColumnNames) { bcp.ColumnMappings.Add(tColName, tColName); }
                    bcp.BatchSize = 100;
                    bcp.DestinationTableName = "dbo.TCNMUserTmp_L";
                    try
                    {
                        bcp.WriteToServer(roaderUserLng);
                    }
                    catch (Exception oEx) { oTrans.Rollback(); new cLog().C_WRTxLog("cSyncData", "C_DWNbUser/TCNMUserTmp_L : " + oEx.Message, true); return false; }
                }
                //Load List Image
                roaderImg = new cDataReaderAdapter<cmlTCNMImgPersonTmp>(C_PRCaListImagePerson(poUser.roItem.raImage));
                using (SqlBulkCopy bcp = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string tColName in roaderImg.ColumnNames) { bcp.ColumnMappings.Add(tColName, tColName); }
                    bcp.BatchSize = 100;
                    bcp.DestinationTableName = "dbo.TCNMImgPersonTmp";
                    try
                    {
                        bcp.WriteToServer(roaderImg);
                    }
                    catch (Exception oEx) { oTrans.Rollback(); new cLog().C_WRTxLog("cSyncData", "C_DWNbUser/TCNMImgPersonTmp : " + oEx.Message, true); return false; }
                }
                //Load List Addr
                roaderAddrLng = new cDataReaderAdapter<cmlTCNMAddressTmp_L>(C_PRCaListAddressLng(poUser.roItem.raAddrLng));
                using (SqlBulkCopy bcp = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string tColName in roaderAddrLng.ColumnNames) { bcp.ColumnMappings.Add(tColName, tColName); }
                    bcp.BatchSize = 100;
                    bcp.DestinationTableName = "dbo.TCNMAddressTmp_L";
                    try
                    {
                        bcp.WriteToServer(roaderAddrLng);
                    }
                    catch (Exception oEx) { oTrans.Rollback(); new cLog().C_WRTxLog("cSyncData", "C_DWNbUser/TCNMAddressTmp_L : " + oEx.Message, true); return false; }
                }
                //Load List UsrGrp
                roaderUsrGrp = new cDataReaderAdapter<cmlTCNTUsrGroup>(C_PRCaListUserGroup(poUser.roItem.raUserGrp));
                using (SqlBulkCopy bcp = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string tColName in roaderUsrGrp.ColumnNames) { bcp.ColumnMappings.Add(tColName, tColName); }
                    bcp.BatchSize = 100;
                    bcp.DestinationTableName = "dbo.TCNTUsrGroupTmp";
                    try
                    {
                        bcp.WriteToServer(roaderUsrGrp);
                    }
                    catch (Exception oEx) { oTrans.Rollback(); new cLog().C_WRTxLog("cSyncData", "C_DWNbUser/TCNTUsrGroupTmp : " + oEx.Message, true); return false; }
                }
                //Load List UsrLogin
                var roaderUsrLogin = new cDataReaderAdapter<cmlTCNMUsrLoginTmp>(C_PRCaListUserLogin(poUser.roItem.raTCNMUsrLogin));
                using (SqlBulkCopy bcp = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string tColName in roaderUsrLogin.ColumnNames) { bcp.ColumnMappings.Add(tColName, tColName); }
                    bcp.BatchSize = 100;
                    bcp.DestinationTableName = "dbo.TCNMUsrLoginTmp";
                    try
                    {
                        bcp.WriteToServer(roaderUsrLogin);
                    }
                    catch (Exception oEx) { oTrans.Rollback(); new cLog().C_WRTxLog("cSyncData", "C_DWNbUser/TCNMUsrLoginTmp : " + oEx.Message, true); return false; }
                }
                //Load List UsrActRole
                var roaderUsrActRole = new cDataReaderAdapter<cmlTCNMUsrActRoleTmp>(C_PRCaListUserActRole(poUser.roItem.raTCNMUsrActRole));
                using (SqlBulkCopy bcp = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string tColName in roaderUsrActRole.ColumnNames) { bcp.ColumnMappings.Add(tColName, tColName); }
                    bcp.BatchSize = 100;
                    bcp.DestinationTableName = "dbo.TCNMUsrActRoleTmp";
                    try
                    {
                        bcp.WriteToServer(roaderUsrActRole);
                    }
                    catch (Exception oEx) { oTrans.Rollback(); new cLog().C_WRTxLog("cSyncData", "C_DWNbUser/TCNMUsrActRoleTmp : " + oEx.Message, true); return false; }
                }
                // The commit is reached only when all seven bulk copies succeed. After this point
                // the staging tables hold the complete download.
                oTrans.Commit();

                //Get Last DateTime
                oSql = new StringBuilder();
                // The latest FDLastUpdOn among the staged users is read back from TCNMUserTmp. It
                // is stored in the shared cVB.dVB_MaxDateDwn, so it reflects only the user rows of
                // this download.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMUserTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                oSql.Clear();
                // The merge script wraps every delete and insert in one SQL transaction. A failure
                // in any table leaves all main tables as they were before the script.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                //User M
                oSql.AppendLine("DELETE USR ");
                oSql.AppendLine("FROM TCNMUser USR WITH(ROWLOCK)");
                // The delete-then-insert pairs act as an upsert keyed on FTUsrCode. Users present
                // in the download are replaced. Users absent from it are kept.
                oSql.AppendLine("INNER JOIN TCNMUserTmp USRT WITH(NOLOCK) ON USR.FTUsrCode = USRT.FTUsrCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMUser");
                // SELECT * only works because the staging table was cloned from TCNMUser with the
                // same column count and order.
                oSql.AppendLine("SELECT * FROM TCNMUserTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE USRL ");
                oSql.AppendLine("FROM TCNMUser_L USRL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMUserTmp_L USRLT WITH(NOLOCK) ON USRL.FTUsrCode = USRLT.FTUsrCode");
                // Language rows are matched on both user code and language id. Replacing one
                // language leaves other languages of the same user untouched.
                oSql.AppendLine("   AND  USRL.FNLngID = USRLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMUser_L");
                oSql.AppendLine("SELECT * FROM TCNMUserTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE IMG ");
                oSql.AppendLine("FROM TCNMImgPerson IMG WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMImgPersonTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                // Images are keyed on four columns: reference id, sequence, table and key. Only
                // images with that exact combination are replaced.
                oSql.AppendLine("AND IMG.FNImgSeq = IMGT.FNImgSeq AND IMG.FTImgTable = IMGT.FTImgTable AND IMG.FTImgKey = IMGT.FTImgKey");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMImgPerson");
                // Image rows, unlike the SELECT * tables, are inserted with an explicit column
                // list. This avoids depending on column order for this table.
                oSql.AppendLine("(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine("FROM TCNMImgPersonTmp WITH(NOLOCK)");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE ADDR ");
                oSql.AppendLine("FROM TCNMAddress_L ADDR WITH(ROWLOCK)");
                // Address rows are matched on group type, reference code, reference number and
                // language. All four must be equal for an existing row to be replaced.
                oSql.AppendLine("INNER JOIN TCNMAddressTmp_L ADDRT WITH(NOLOCK) ON ADDR.FTAddGrpType = ADDRT.FTAddGrpType");
                oSql.AppendLine("   AND ADDR.FTAddRefCode = ADDRT.FTAddRefCode");
                oSql.AppendLine("   AND ADDR.FTAddRefNo = ADDRT.FTAddRefNo");
                oSql.AppendLine("   AND ADDR.FNLngID = ADDRT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMAddress_L");
                oSql.AppendLine("(FNLngID, FTAddGrpType, FTAddRefCode, FTAddRefNo, FTAddName, FTAddTaxNo, FTAddRmk, FTAddCountry, FTAddVersion, ");
                oSql.AppendLine("FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist, FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1,");
                oSql.AppendLine("FTAddV2Desc2, FTAddWebsite, FTAddLongitude, FTAddLatitude, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FNLngID, FTAddGrpType, FTAddRefCode, FTAddRefNo, FTAddName, FTAddTaxNo, FTAddRmk, FTAddCountry, FTAddVersion, ");
                oSql.AppendLine("FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist, FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1, ");
                oSql.AppendLine("FTAddV2Desc2, FTAddWebsite, FTAddLongitude, FTAddLatitude, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine("FROM TCNMAddressTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("DELETE UGP ");
                oSql.AppendLine("FROM TCNTUsrGroup UGP WITH(ROWLOCK)");
                // Group rows are matched on user code together with branch, agency, shop and
                // merchant codes. A user can hold several group rows, and each one is replaced on
                // its own.
                oSql.AppendLine("INNER JOIN TCNTUsrGroupTmp UGPT WITH(NOLOCK) ON UGP.FTUsrCode = UGPT.FTUsrCode");
                oSql.AppendLine("   AND UGP.FTBchCode = UGPT.FTBchCode");
                oSql.AppendLine("   AND UGP.FTAgnCode = UGPT.FTAgnCode");
                oSql.AppendLine("   AND UGP.FTShpCode = UGPT.FTShpCode");
                oSql.AppendLine("   AND UGP.FTMerCode = UGPT.FTMerCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNTUsrGroup");
                oSql.AppendLine("SELECT * FROM TCNTUsrGroupTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine("DELETE ULN ");
                oSql.AppendLine("FROM TCNMUsrLogin ULN WITH(ROWLOCK)");
                // Login rows are matched on user code, login type and password start date. A
                // staged row with a new start date is added beside the existing ones rather than
                // replacing them.
                oSql.AppendLine("INNER JOIN TCNMUsrLoginTmp ULNT WITH(NOLOCK) ON ULN.FTUsrCode = ULNT.FTUsrCode");
                oSql.AppendLine("   AND ULN.FTUsrLogType = ULNT.FTUsrLogType");
                oSql.AppendLine("   AND ULN.FDUsrPwdStart = ULNT.FDUsrPwdStart");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMUsrLogin");
                oSql.AppendLine("SELECT * FROM TCNMUsrLoginTmp WITH(NOLOCK) ");

                oSql.AppendLine();
                oSql.AppendLine("DELETE UAR ");
                oSql.AppendLine("FROM TCNMUsrActRole UAR WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMUsrActRoleTmp UART WITH(NOLOCK) ON");
                // Role rows are deleted on user code alone. Every existing role of a downloaded
                // user is removed before the staged roles are inserted, so the user ends up with
                // exactly the downloaded set.
                oSql.AppendLine("   UAR.FTUsrCode = UART.FTUsrCode");
                
                
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMUsrActRole");
                oSql.AppendLine("SELECT * FROM TCNMUsrActRoleTmp WITH(NOLOCK) ");


                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // In the CATCH block, the open transaction is rolled back first. THROW then
                // re-raises the original error, so the caller sees the failure rather than a
                // silent success.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The method's result comes from C_SETbDataQuery running the merge script. A false
                // or thrown error there is what marks the download as failed after the staging
                // commit.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout); ;
            }
            catch (Exception ex)
            {
                // Errors are logged with the method name and turned into false. Callers only learn
                // success or failure from the return value.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbUser : " + ex.Message,true); return false;
            }
            finally
            {
                // Disposing the transaction covers exits where an exception escaped before Commit
                // or an inner Rollback. Disposing an uncommitted SqlTransaction rolls it back.
                if (oTrans != null) oTrans.Dispose();
                poUser = null;                
                oSql = null;
                oTrans = null;

                roader = null;
                roaderUserLng = null;
                roaderImg = null;
                roaderAddrLng = null;
                roaderUsrGrp = null;
            }
        }

        /// <summary>
        /// Create Obj From Response User
        /// </summary>
        /// <param name="paoResUsr">Response User</param>
        /// <returns>List Object User</returns>
        private List<cmlTCNMUserTmp> C_PRCaListUser(List<cmlResInfoUser> paoResUsr)
        {
            // The list starts empty so that a failed projection still returns a usable, empty list
            // instead of null.
            var oListUseTmp = new List<cmlTCNMUserTmp>();
            try
            {
                // Each response item becomes one staging row, and only these eight fields are
                // copied. Other properties of cmlTCNMUserTmp are left unset and reach the staging
                // table as whatever they hold by default.
                oListUseTmp = paoResUsr.Select(oItem => new cmlTCNMUserTmp
                {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTDptCode = oItem.rtDptCode,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTUsrCode = oItem.rtUsrCode,
                    FTUsrEmail = oItem.rtUsrEmail,
                    FTUsrTel = oItem.rtUsrTel
                }).ToList();
            }
            catch (Exception oEx) { new cLog().C_WRTxLog("cSyncData", "C_PRCaListUser : " + oEx.Message,true); }
            finally { paoResUsr = null; }
            // If paoResUsr is null, Select throws inside the try and the error is logged. This
            // line then returns the empty list created above.
            return oListUseTmp;
        }

        /// <summary>
        /// Create Obj TCNMUserTmp_L From Response UserNLng
        /// </summary>
        /// <param name="paoResUsrLng">Response UserNLng</param>
        /// <returns>List Object TCNMUserTmp_L</returns>
        private List<cmlTCNMUserTmp_L> C_PRCaListUserLng(List<cmlResInfoUserLng> paoResUsrLng)
        {
            // This starts as an empty list, as in C_PRCaListUser, so the bulk copy always receives
            // a list even when the projection fails.
            var oListUseTmp = new List<cmlTCNMUserTmp_L>();
            try
            {
                // Each language row carries the language id and user code that the merge matches
                // on, plus the name and remark text.
                oListUseTmp = paoResUsrLng.Select(oItem => new cmlTCNMUserTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTUsrCode = oItem.rtUsrCode,
                    FTUsrName = oItem.rtUsrName,
                    FTUsrRmk = oItem.rtUsrRmk
                }).ToList();
            }
            catch (Exception oEx) { new cLog().C_WRTxLog("cSyncData", "C_PRCaListUserLng : " + oEx.Message,true); }
            finally { paoResUsrLng = null; }
            // A null or failing input yields an empty list, leaving TCNMUserTmp_L empty. The merge
            // then neither deletes nor inserts language rows.
            return oListUseTmp;
        }

        /// <summary>
        /// Create Obj TCNTUsrGroup From Response UserGrp
        /// </summary>
        /// <param name="paoResUsrGrp">Response UserGrp</param>
        /// <returns>List Object TCNTUsrGroup</returns>
        private List<cmlTCNTUsrGroup> C_PRCaListUserGroup(List<cmlResInfoUserGrp> paoResUsrGrp)
        {
            // This starts as an empty list, so a failed projection leaves the group staging table
            // empty instead of stopping the download.
            var oListUseTmp = new List<cmlTCNTUsrGroup>();
            try
            {
                // All five codes copied here (user, branch, shop, merchant, agency) form the key
                // the merge uses to replace group rows. A missing value changes which existing row
                // is matched.
                oListUseTmp = paoResUsrGrp.Select(oItem => new cmlTCNTUsrGroup
                {
                    FTBchCode = oItem.rtBchCode,
                    FTShpCode = oItem.rtShpCode,
                    FTUsrCode = oItem.rtUsrCode,
                    FTMerCode = oItem.rtMerCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx) { new cLog().C_WRTxLog("cSyncData", "C_PRCaListUserGroup : " + oEx.Message,true); }
            finally { paoResUsrGrp = null; }
            // The list is returned even when the projection failed, in which case it is empty and
            // the error has already been logged.
            return oListUseTmp;
        }
    }
}
