/*
 * Turns web-service response lists into temp-table row models and applies one sale person download
 * to the local database in two stages. C_DWNbSalePerson first makes sure four temp tables exist
 * with the live tables' column layout and empties them. It then fills them through SqlBulkCopy
 * inside one transaction on the shared connection cVB.oVB_ConnDB and commits. Next it records the
 * newest FDLastUpdOn into cVB.dVB_MaxDateDwn. Finally it runs one server-side batch that replaces
 * matching live rows with the temp rows. The C_PRCaList* mappers supply the row lists; each
 * returns an empty list, rather than throwing, when mapping fails.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region User Role

        /// <summary>
        /// Projects each response role into a cmlTCNMUsrRoleTmp, copying level, code and audit
        /// fields one to one; response items are never filtered or merged, so N inputs give N rows
        /// in the same order.
        /// </summary>
        private List<cmlTCNMUsrRoleTmp> C_PRCaListUsrRole(List<TeldeVan.Models.Webservice.Respond.UserRole.cmlResInfoUserRole> paoResRole)
        {
            List<cmlTCNMUsrRoleTmp> aoUserRole = new List<cmlTCNMUsrRoleTmp>();
            try
            {
                // If paoResRole is null or an item access throws, the assignment never happens, so
                // the catch below returns the empty list created above instead of a partial one.
                aoUserRole = paoResRole.Select(oItem => new cmlTCNMUsrRoleTmp
                {
                    FNRolLevel = oItem.rnRolLevel,
                    FTRolCode = oItem.rtRolCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
                return aoUserRole;
            }
            catch (Exception oEx)
            {
                // Failures are only logged, so a caller cannot tell an empty response from a
                // failed mapping; both yield an empty list.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUsrRole : " + oEx.Message, true);
                return aoUserRole;
            }
            finally
            {
                paoResRole = null;
            }
        }
        /// <summary>
        /// Same projection as C_PRCaListUsrRole for the per-language role rows, keyed by FNLngID
        /// and FTRolCode; on failure it logs and returns an empty list.
        /// </summary>
        private List<cmlTCNMUsrRoleTmp_L> C_PRCaListUsrRoleLng(List<TeldeVan.Models.Webservice.Respond.UserRole.cmlResInfoUserRoleLng> paoResRoleLng)
        {
            List<cmlTCNMUsrRoleTmp_L> aoUserRole = new List<cmlTCNMUsrRoleTmp_L>();
            try
            {
                aoUserRole = paoResRoleLng.Select(oItem => new cmlTCNMUsrRoleTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTRolCode = oItem.rtRolCode,
                    FTRolName = oItem.rtRolName,
                    FTRolRmk = oItem.rtRolRmk
                }).ToList();
                return aoUserRole;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUsrRoleLng : " + oEx.Message, true);
                return aoUserRole;
            }
            finally
            {
                paoResRoleLng = null;
            }
        }
        #endregion

        #region Sale Person
        /// <summary>
        /// Returns true only if temp preparation, the bulk-copy transaction and the merge batch all
        /// run without an exception and C_SETbDataQuery reports success. Any bulk-copy failure
        /// rolls back every temp insert made so far and returns false before the live tables are
        /// touched.
        /// </summary>
        private bool C_DWNbSalePerson(TeldeVan.Models.Webservice.Respond.SalePerson.cmlResItemOfcmlResSpnDwn poSpn)
        {
            StringBuilder oSql;
            SqlTransaction oTrans = null;
            try
            {
                #region Create Table for Temp.
                // Builds one batch that prepares all four temp tables; the same block is repeated
                // for each table name pair.
                oSql = new StringBuilder();

                // SELECT TOP 0 * INTO copies the live table's columns, in the same order, with no
                // rows, so the temp table can later feed INSERT ... SELECT * positionally.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSpnTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSpnTmp FROM TCNMSpn with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only column counts are compared: if the live table gains a column, for example
                // 12 against 11, the temp table is dropped and rebuilt from the live table.
                // Renamed or reordered columns with an equal count do not trigger a rebuild.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSpnTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSpn' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSpnTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSpnTmp FROM TCNMSpn with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncating at the start means rows from the previous download are cleared here,
                // not after the merge, so temp tables keep the last downloaded data between runs.
                oSql.AppendLine("TRUNCATE TABLE TCNMSpnTmp");
                oSql.AppendLine("");

                // Same prepare, rebuild and truncate sequence for the per-language sale person
                // table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSpnTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSpnTmp_L FROM TCNMSpn_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSpnTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSpn_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSpnTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSpnTmp_L FROM TCNMSpn_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMSpnTmp_L");
                oSql.AppendLine("");

                // Same sequence for the address language table that receives the sale person
                // addresses.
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

                // Same sequence for the sale person group table.
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTSpnGroupTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNTSpnGroupTmp FROM TCNTSpnGroup with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTSpnGroupTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTSpnGroup' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNTSpnGroupTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNTSpnGroupTmp FROM TCNTSpnGroup with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNTSpnGroupTmp");

                // Must run before the bulk copies below, because each SqlBulkCopy needs its
                // destination table to exist.
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                #endregion

                #region Transaction Save Temp.
                // Mapping runs before the transaction starts, so a failed mapping yields an empty
                // list and zero copied rows rather than an error.
                List<cmlTCNMSpnTmp> paoSpc = C_PRCaListSalePerson(poSpn.roItem.raSpn);

                // One transaction covers all four bulk copies; they commit together or, on any
                // caught failure, are rolled back together.
                oTrans = cVB.oVB_ConnDB.BeginTransaction();

                #region Sale Person
                // The adapter exposes the list as a data reader for WriteToServer, and its
                // ColumnNames drive the column mappings below.
                cDataReaderAdapter<cmlTCNMSpnTmp> eadPdt = new cDataReaderAdapter<cmlTCNMSpnTmp>(paoSpc);

                using (var oPdtCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    // Each source column maps to a destination column of the same name, so model
                    // property names must match temp-table column names exactly; SqlBulkCopy
                    // rejects a mapping whose name is not in the destination.
                    foreach (string oColumn in eadPdt.ColumnNames)
                    {
                        oPdtCopy.ColumnMappings.Add(oColumn, oColumn);
                    }

                    // Rows are sent in batches of 100, so 250 rows go as 100, 100 and 50. Because
                    // the copy uses the external transaction, those batches are still committed or
                    // rolled back as one unit.
                    oPdtCopy.BatchSize = 100;
                    oPdtCopy.DestinationTableName = "dbo.TCNMSpnTmp";
                    try
                    {
                        oPdtCopy.WriteToServer(eadPdt);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here also undoes any earlier bulk copies in this method,
                        // leaving the temp tables empty after the truncate above.
                        oTrans.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSalePerson : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region Sale Person Lng
                // Per-language sale person rows, copied under the same transaction and the same
                // name-matched mapping rules.
                cDataReaderAdapter<cmlTCNMSpnTmp_L> eadPdtSpcLng = new cDataReaderAdapter<cmlTCNMSpnTmp_L>(C_PRCaListSalePersonLng(poSpn.roItem.raSpnLng));

                using (var oPdtSpcLngCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string oColumn in eadPdtSpcLng.ColumnNames)
                    {
                        oPdtSpcLngCopy.ColumnMappings.Add(oColumn, oColumn);
                    }

                    oPdtSpcLngCopy.BatchSize = 100;
                    oPdtSpcLngCopy.DestinationTableName = "dbo.TCNMSpnTmp_L";
                    try
                    {
                        oPdtSpcLngCopy.WriteToServer(eadPdtSpcLng);
                    }
                    catch (Exception oEx)
                    {
                        oTrans.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSalePerson : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region SPC Address Lng
                // Address rows come from C_PRCaListAddressLng and are copied into TCNMAddressTmp_L
                // under the same transaction.
                cDataReaderAdapter<cmlTCNMAddressTmp_L> eadAddr = new cDataReaderAdapter<cmlTCNMAddressTmp_L>(C_PRCaListAddressLng(poSpn.roItem.raAddrLng));

                using (var oAddrCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string oColumn in eadAddr.ColumnNames)
                    {
                        oAddrCopy.ColumnMappings.Add(oColumn, oColumn);
                    }

                    oAddrCopy.BatchSize = 100;
                    oAddrCopy.DestinationTableName = "dbo.TCNMAddressTmp_L";
                    try
                    {
                        oAddrCopy.WriteToServer(eadAddr);
                    }
                    catch (Exception oEx)
                    {
                        oTrans.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSalePerson : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region SPC Group
                // Group rows are copied last; a failure here still rolls back the three copies
                // above.
                cDataReaderAdapter<cmlTCNTSpnGroup> eadSpnGrp = new cDataReaderAdapter<cmlTCNTSpnGroup>(C_PRCaListSalePersonGroup(poSpn.roItem.raSpnGrp));

                using (var oSpnGrpCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans))
                {
                    foreach (string oColumn in eadSpnGrp.ColumnNames)
                    {
                        oSpnGrpCopy.ColumnMappings.Add(oColumn, oColumn);
                    }

                    oSpnGrpCopy.BatchSize = 100;
                    oSpnGrpCopy.DestinationTableName = "dbo.TCNTSpnGroupTmp";
                    try
                    {
                        oSpnGrpCopy.WriteToServer(eadSpnGrp);
                    }
                    catch (Exception oEx)
                    {
                        oTrans.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbSalePerson : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                // Commit makes the temp rows visible to the separate queries below; the merge
                // batch reads only the temp tables, never the in-memory lists.
                oTrans.Commit();
                #endregion

                #region Query Update Main.
                oSql = new StringBuilder();
                // Takes the newest update time among the downloaded sale persons only, before the
                // merge, and stores it in the shared cVB.dVB_MaxDateDwn for other code to read.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSpnTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());
                oSql.Clear();

                // The whole delete-and-insert merge runs as one server-side transaction, so the
                // live tables never end up with rows deleted but not reinserted.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                // Delete followed by insert acts as an upsert keyed on FTSpnCode: live rows
                // without a temp match stay untouched, and matched ones are replaced by the
                // downloaded version.
                oSql.AppendLine("DELETE SPN ");
                oSql.AppendLine("FROM TCNMSpn SPN WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSpnTmp SPNT WITH(NOLOCK) ON SPN.FTSpnCode = SPNT.FTSpnCode");
                oSql.AppendLine();

                // SELECT * relies on the temp table having the live table's column order, which
                // the SELECT TOP 0 * INTO rebuild above provides.
                oSql.AppendLine("INSERT INTO TCNMSpn");
                oSql.AppendLine("SELECT * FROM TCNMSpnTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                // Language rows are matched on both sale person code and FNLngID, so only the
                // languages present in the download are replaced.
                oSql.AppendLine("DELETE SPNL ");
                oSql.AppendLine("FROM TCNMSpn_L SPNL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSpnTmp_L SPNLT WITH(NOLOCK) ON SPNL.FTSpnCode = SPNLT.FTSpnCode");
                oSql.AppendLine("   AND  SPNL.FNLngID = SPNLT.FNLngID");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMSpn_L");
                oSql.AppendLine("SELECT * FROM TCNMSpnTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                // Address rows are matched on group type, reference code, reference number and
                // language together, the four fields that identify an address row here.
                oSql.AppendLine("DELETE ADDR ");
                oSql.AppendLine("FROM TCNMAddress_L ADDR WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMAddressTmp_L ADDRT WITH(NOLOCK) ON ADDR.FTAddGrpType = ADDRT.FTAddGrpType");
                oSql.AppendLine("   AND ADDR.FTAddRefCode = ADDRT.FTAddRefCode");
                oSql.AppendLine("   AND ADDR.FTAddRefNo = ADDRT.FTAddRefNo");
                oSql.AppendLine("   AND ADDR.FNLngID = ADDRT.FNLngID");
                oSql.AppendLine();

                // Unlike the other tables, addresses are inserted with an explicit column list, so
                // only these listed columns are copied and matched by name rather than position.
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

                // Group rows are matched on sale person, branch and FTSpnStaShop; FTShpCode and
                // the start and stop dates are not part of the match.
                oSql.AppendLine("DELETE SGP ");
                oSql.AppendLine("FROM TCNTSpnGroup SGP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNTSpnGroupTmp SGPT WITH(NOLOCK) ON SGP.FTSpnCode = SGPT.FTSpnCode");
                oSql.AppendLine("   AND SGP.FTBchCode = SGPT.FTBchCode");
                oSql.AppendLine("   AND SGP.FTSpnStaShop = SGPT.FTSpnStaShop");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNTSpnGroup");
                oSql.AppendLine("SELECT * FROM TCNTSpnGroupTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();

                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                // @@TRANCOUNT is checked so ROLLBACK runs only while the transaction is still
                // open; an unconditional rollback would itself raise an error.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");

                // THROW re-raises the original error after the rollback so it reaches
                // C_SETbDataQuery instead of ending quietly inside the batch.
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // The method's result is the outcome of the merge batch; the temp tables stay
                // filled either way until the next run truncates them.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                #endregion
            }
            catch (Exception oEx)
            {
                // Catches errors outside the bulk-copy try blocks, such as a null roItem or a
                // failing temp-table or max-date query, and reports them as false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbSalePerson : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing a SqlTransaction that was neither committed nor rolled back rolls it
                // back, so temp inserts from an unexpected exception do not stay pending.
                if (oTrans != null) oTrans.Dispose();
                poSpn = null;
                oSql = null;
                oTrans = null;
            }
        }
        /// <summary>
        /// Maps sale person headers to cmlTCNMSpnTmp one to one, including the sale amount and
        /// contact fields; on failure it logs and returns the empty list created first.
        /// </summary>
        private List<cmlTCNMSpnTmp> C_PRCaListSalePerson(List<TeldeVan.Models.Webservice.Respond.SalePerson.cmlResInfoSpn> paoResSpn)
        {
            List<cmlTCNMSpnTmp> aoSpn = new List<cmlTCNMSpnTmp>();
            try
            {
                aoSpn = paoResSpn.Select(oItem => new cmlTCNMSpnTmp
                {
                    FCSpnSleAmt = oItem.rcSpnSleAmt,
                    FTSpnCode = oItem.rtSpnCode,
                    FTSpnEmail = oItem.rtSpnEmail,
                    FTSpnTel = oItem.rtSpnTel,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
                return aoSpn;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSalePerson : " + oEx.Message, true);
                return aoSpn;
            }
            finally
            {
                paoResSpn = null;
            }
        }
        /// <summary>
        /// Maps per-language sale person names and remarks keyed by FNLngID and FTSpnCode; on
        /// failure it returns the empty list, which leads to an empty TCNMSpnTmp_L copy.
        /// </summary>
        private List<cmlTCNMSpnTmp_L> C_PRCaListSalePersonLng(List<TeldeVan.Models.Webservice.Respond.SalePerson.cmlResInfoSpnLng> paoResSpnLng)
        {
            List<cmlTCNMSpnTmp_L> aoSpnLng = new List<cmlTCNMSpnTmp_L>();
            try
            {
                aoSpnLng = paoResSpnLng.Select(oItem => new cmlTCNMSpnTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTSpnCode = oItem.rtSpnCode,
                    FTSpnName = oItem.rtSpnName,
                    FTSpnRmk = oItem.rtSpnRmk,
                }).ToList();
                return aoSpnLng;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSalePersonLng : " + oEx.Message, true);
                return aoSpnLng;
            }
            finally
            {
                paoResSpnLng = null;
            }
        }
        /// <summary>
        /// Maps group assignments (branch, shop, start and stop dates, FTSpnStaShop) to
        /// cmlTCNTSpnGroup; the live model type is used here while the destination is the temp
        /// table, so its property names must match TCNTSpnGroupTmp columns.
        /// </summary>
        private List<cmlTCNTSpnGroup> C_PRCaListSalePersonGroup(List<TeldeVan.Models.Webservice.Respond.SalePerson.cmlResInfoSpnGrp> paoResSpnGrp)
        {
            List<cmlTCNTSpnGroup> aoSpnGrp = new List<cmlTCNTSpnGroup>();
            try
            {
                aoSpnGrp = paoResSpnGrp.Select(oItem => new cmlTCNTSpnGroup
                {
                    FTBchCode = oItem.rtBchCode,
                    FDSpnStart = oItem.rdSpnStart,
                    FDSpnStop = oItem.rdSpnStop,
                    FTShpCode = oItem.rtShpCode,
                    FTSpnCode = oItem.rtSpnCode,
                    FTSpnStaShop = oItem.rtSpnStaShop
                }).ToList();
                return aoSpnGrp;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSalePersonGroup : " + oEx.Message, true);
                return aoSpnGrp;
            }
            finally
            {
                paoResSpnGrp = null;
            }
        }
        #endregion

    }
}
