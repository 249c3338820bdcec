/*
 * Turns supplier data from the web service into staging-table models and loads supplier contacts,
 * groups and levels into SQL Server. Each download method first makes sure its staging tables
 * exist with the same column count as the live tables, and empties them. It then bulk copies the
 * mapped rows inside a client transaction on the shared connection cVB.oVB_ConnDB and stores the
 * newest FDLastUpdOn in cVB.dVB_MaxDateDwn. Finally it runs one server-side batch that replaces
 * matching live rows with the staged ones. The C_PRCaList mappers copy fields one for one; on
 * failure they log and return an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Supplier;
using TeldeVan.Models.Webservice.Respond.SupplierContact;
using TeldeVan.Models.Webservice.Respond.SupplierLevel;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        #region Functions
        /// <summary>
        /// Copies each supplier card onto a staging model: apply, issue and expiry dates, the
        /// external card reference and the audit fields. ToList builds the whole list inside the
        /// try, so a failure never yields a partial list. The exception is logged and the empty
        /// list created up front is returned. A null input ends the same way, because Select throws
        /// on it.
        /// </summary>
        private List<cmlTCNMSplCardTmp> C_PRCaListSupplierCard(List<cmlResInfoSplCard> paoResSpl)
        {
            // Starting from an empty list rather than null means callers can iterate the result
            // even after a logged failure.
            List<cmlTCNMSplCardTmp> aoRtn = new List<cmlTCNMSplCardTmp>();
            try
            {
                aoRtn = paoResSpl.Select(oItem => new cmlTCNMSplCardTmp {
                    FDSplApply      = oItem.rdSplApply,
                    FDSplCrdExpire  = oItem.rdSplCrdExpire,
                    FDSplCrdIssue   = oItem.rdSplCrdIssue,
                    FTSplCode       = oItem.rtSplCode,
                    FTSplRefExCrdNo = oItem.rtSplRefExCrdNo,
                    FDCreateOn      = oItem.rdCreateOn,
                    FDLastUpdOn     = oItem.rdLastUpdOn,
                    FTCreateBy      = oItem.rtCreateBy,
                    FTLastUpdBy     = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSupplierCard : " + oEx.Message, true);
            }
            finally
            {           
                // Nulling the parameter only drops this method's reference; the caller's list is
                // not cleared.
                paoResSpl = null;
            }
            return aoRtn;
        }

        /// <summary>
        /// Same projection pattern as the card mapper, for credit terms: limit, lead time, term,
        /// row limit, last contact and payment dates, and the via fields. An empty input and a
        /// logged failure both return an empty list, so the result alone cannot tell a failure from
        /// no data.
        /// </summary>
        private List<cmlTCNMSplCreditTmp> C_PRCaListSupplierCredit(List<cmlResInfoSplCredit> paoResSpl)
        {
            List<cmlTCNMSplCreditTmp> aoRtn = new List<cmlTCNMSplCreditTmp>();
            try
            {
                aoRtn = paoResSpl.Select(oItem => new cmlTCNMSplCreditTmp
                {
                    FTSplCode       = oItem.rtSplCode,
                    FCSplCrLimit    = oItem.rcSplCrLimit,
                    FCSplLeadTime   = oItem.rcSplLeadTime,
                    FDSplLastCta    = oItem.rdSplLastCta,
                    FDSplLastPay    = oItem.rdSplLastPay,
                    FNSplCrTerm     = oItem.rnSplCrTerm,
                    FNSplLimitRow   = oItem.rnSplLimitRow,
                    FTSplDayCta     = oItem.rtSplDayCta,
                    FTSplTspPaid    = oItem.rtSplTspPaid,
                    FTSplViaRmk     = oItem.rtSplViaRmk,
                    FTViaCode       = oItem.rtViaCode,
                    FDCreateOn      = oItem.rdCreateOn,
                    FDLastUpdOn     = oItem.rdLastUpdOn,
                    FTCreateBy      = oItem.rtCreateBy,
                    FTLastUpdBy     = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSupplierCredit : " + oEx.Message, true);
            }
            finally
            {
                paoResSpl = null;
            }
            return aoRtn;
        }

        /// <summary>
        /// Returns true only through the final merge call. Any failure before that is logged and
        /// returns false, and the live TCNMSplContact_L table is then untouched.
        /// </summary>
        private bool C_DWNbSplContact(cmlResListOfcmlResSplContactDwn poSplContact)
        {
            StringBuilder oSql;
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTCNMSplContactTmp_L> oReader = null;
            try
            {
                // This batch makes TCNMSplContactTmp_L an empty copy of TCNMSplContact_L, since
                // SELECT TOP 0 INTO copies the structure without rows. An existing staging table
                // is rebuilt only when its column count differs from the live one, for example 12
                // against 13 after a live column is added. A rename that keeps the count leaves
                // the old shape in place. TRUNCATE runs in every case, so rows from an earlier run
                // never reach the merge.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplContactTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplContactTmp_L FROM TCNMSplContact_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplContactTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplContact_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSplContactTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplContactTmp_L FROM TCNMSplContact_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMSplContactTmp_L");
                oSql.AppendLine("");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // Mapping runs after the staging table is prepared. If it fails it returns an
                // empty list, so the bulk copy writes zero rows and the merge deletes and inserts
                // nothing.
                var aoSplContact = C_PRCaListSplContactLng(poSplContact.raItems);
                // The transaction is opened on the shared connection and handed to SqlBulkCopy.
                // That is required while the connection has an active transaction, and it keeps
                // the staged rows invisible until Commit.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();
                oReader = new cDataReaderAdapter<cmlTCNMSplContactTmp_L>(aoSplContact);
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    // Columns are mapped by name from the adapter's column list, so every model
                    // property must match a staging column. Staging columns with no matching
                    // property get no mapping and receive null or their default.
                    foreach (string ColumnNames in oReader.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(ColumnNames, ColumnNames);
                    }
                    // Under an external transaction the batches are sent separately but commit
                    // together; 250 rows go as 100, 100 and 50.
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMSplContactTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(oReader);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back discards every batch already sent. The staging table is
                        // then left as the earlier committed TRUNCATE made it: empty.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbSplContact : " + oEx.Message, true);
                        return false;
                    }
                }
                oTransaction.Commit();

                //Get Max LastUpDate
                oSql = new System.Text.StringBuilder();
                // The maximum is read before the merge because the merge batch drops this staging
                // table.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSplContactTmp_L WITH(NOLOCK) ");
                // This overwrites the shared download watermark with the newest last-update time
                // in this download.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());
                oSql.Clear();

                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // The merge is an upsert. Live rows whose key (FTSplCode, FNLngID, FNCtrSeq)
                // appears in staging are deleted, then every staged row is inserted. Live rows
                // absent from the download are kept. A key repeated in the download is inserted
                // once per occurrence.
                oSql.AppendLine("DELETE CTR ");
                oSql.AppendLine("FROM TCNMSplContact_L CTR WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSplContactTmp_L CTRT WITH(NOLOCK) ON CTR.FTSplCode = CTRT.FTSplCode");
                oSql.AppendLine("   AND CTR.FNLngID = CTRT.FNLngID");
                oSql.AppendLine("   AND CTR.FNCtrSeq = CTRT.FNCtrSeq");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMSplContact_L");
                // The explicit column list inserts by name, so the live and staging column order
                // may differ here.
                oSql.AppendLine("(FTSplCode, FNLngID, FNCtrSeq, FTCtrName, FTCtrFax, FTCtrTel, FTCtrEmail, FTCtrRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTSplCode, FNLngID, FNCtrSeq, FTCtrName, FTCtrFax, FTCtrTel, FTCtrEmail, FTCtrRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine("FROM TCNMSplContactTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                // The drop sits inside the transaction, so a failed merge also undoes the drop.
                // The staged rows then stay until the next run truncates them.
                oSql.AppendLine("DROP TABLE TCNMSplContactTmp_L");
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // On any error the open transaction is rolled back and THROW re-raises the error
                // to the client, so the delete and insert are never half applied.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_DWNbSplContact : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Disposing an uncommitted SqlTransaction rolls it back. This covers exceptions
                // thrown between BeginTransaction and Commit outside the inner catches, such as
                // from building the reader adapter.
                if (oTransaction != null) oTransaction.Dispose();
                poSplContact    = null;
                oSql            = null;
                oTransaction    = null;
                oReader         = null;
            }
        }

        /// <summary>
        /// Maps each downloaded contact, including the key fields FTSplCode, FNLngID and FNCtrSeq
        /// that the merge matches on. A null input or a throwing getter is logged and gives an
        /// empty list.
        /// </summary>
        private List<cmlTCNMSplContactTmp_L> C_PRCaListSplContactLng(List<cmlResSplContactDwn> paoResSpl)
        {
            List<cmlTCNMSplContactTmp_L> aoRtn = new List<cmlTCNMSplContactTmp_L>();
            try
            {
                aoRtn = paoResSpl.Select(oItem => new cmlTCNMSplContactTmp_L
                {
                    FNCtrSeq        = oItem.rnCtrSeq,
                    FNLngID         = oItem.rnLngID,
                    FTCtrEmail      = oItem.rtCtrEmail,
                    FTCtrFax        = oItem.rtCtrFax,
                    FTCtrName       = oItem.rtCtrName,
                    FTCtrRmk        = oItem.rtCtrRmk,
                    FTCtrTel        = oItem.rtCtrTel,
                    FTSplCode       = oItem.rtSplCode,
                    FDCreateOn      = oItem.rdCreateOn,
                    FDLastUpdOn     = oItem.rdLastUpdOn,
                    FTCreateBy      = oItem.rtCreateBy,
                    FTLastUpdBy     = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSplContactLng : " + oEx.Message, true);
            }
            finally
            {
                paoResSpl = null;
            }
            return aoRtn;
        }

        /// <summary>
        /// Follows the contact download, but for two tables: group headers and their language rows.
        /// Both load under one client transaction, so a failure in either bulk copy rolls back both
        /// staging loads. Returns false on any logged failure before the merge.
        /// </summary>
        private bool C_DWNbSplGrp(cmlResItemOfcmlResSplGrpDwn poSplGrp)
        {
            StringBuilder oSql;
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTCNMSplGrpTmp> oReader = null;
            cDataReaderAdapter<cmlTCNMSplGrpTmp_L> oReaderLng = null;
            try
            {
                // Both staging tables are prepared in one batch under the same rule: create if
                // missing, rebuild only on a column-count mismatch, always truncate.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplGrpTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplGrpTmp FROM TCNMSplGrp with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplGrpTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplGrp' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSplGrpTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplGrpTmp FROM TCNMSplGrp with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMSplGrpTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplGrpTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplGrpTmp_L FROM TCNMSplGrp_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplGrpTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplGrp_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSplGrpTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplGrpTmp_L FROM TCNMSplGrp_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMSplGrpTmp_L");
                oSql.AppendLine("");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                // The header list is mapped here. The language list is mapped only after the
                // header bulk copy succeeds, so an early return skips it.
                var aoSplGrp = C_PRCaListSplGrp(poSplGrp.roItem.raSplGrp);

                oTransaction = cVB.oVB_ConnDB.BeginTransaction();
                oReader = new cDataReaderAdapter<cmlTCNMSplGrpTmp>(aoSplGrp);
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (string ColumnNames in oReader.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(ColumnNames, ColumnNames);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMSplGrpTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(oReader);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbSplGrp : " + oEx.Message, true);
                        return false;
                    }
                }

                // An empty or failed language mapping still leaves the header rows staged, and the
                // merge then replaces headers while keeping all live language rows.
                var aoSplGrpLng = C_PRCaListSplGrpLng(poSplGrp.roItem.raSplGrpLng);

                oReaderLng = new cDataReaderAdapter<cmlTCNMSplGrpTmp_L>(aoSplGrpLng);
                // This second bulk copy shares the transaction. A failure here rolls back the rows
                // already written to TCNMSplGrpTmp, leaving both staging tables empty.
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (string ColumnNames in oReaderLng.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(ColumnNames, ColumnNames);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMSplGrpTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(oReaderLng);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbSplGrp : " + oEx.Message, true);
                        return false;
                    }
                }
                oTransaction.Commit();

                //Get Max LastUpDate
                oSql = new System.Text.StringBuilder();
                // Only the header staging table feeds cVB.dVB_MaxDateDwn; the language staging
                // table is not read.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSplGrpTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());
                oSql.Clear();

                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Headers are replaced by FTSgpCode alone, and the delete and insert run inside
                // one server transaction.
                oSql.AppendLine("DELETE SGP ");
                oSql.AppendLine("FROM TCNMSplGrp SGP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSplGrpTmp SGPT WITH(NOLOCK) ON SGP.FTSgpCode = SGPT.FTSgpCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMSplGrp");
                // INSERT with SELECT * matches columns by position. It relies on the staging table
                // being created by SELECT INTO from the live table, which keeps the column order.
                oSql.AppendLine("SELECT * FROM TCNMSplGrpTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Language rows are replaced by FTSgpCode and FNLngID. A group downloaded with
                // only language 1 leaves its live language 2 row in place.
                oSql.AppendLine("DELETE SGPL ");
                oSql.AppendLine("FROM TCNMSplGrp_L SGPL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSplGrpTmp_L SGPLT WITH(NOLOCK) ON SGPL.FTSgpCode = SGPLT.FTSgpCode");
                oSql.AppendLine("   AND SGPL.FNLngID = SGPLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMSplGrp_L");
                oSql.AppendLine("SELECT * FROM TCNMSplGrpTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Unlike the contact merge, the staging tables are not dropped. They stay until
                // the next run truncates or rebuilds them.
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
                new cLog().C_WRTxLog(GetType().Name, "C_DWNbSplGrp : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // The same dispose-time rollback applies to both staged loads here, since they
                // share this transaction.
                if (oTransaction != null) oTransaction.Dispose();
                poSplGrp        = null;
                oSql            = null;
                oTransaction    = null;
                oReader         = null;
                oReaderLng      = null;
            }
        }

        /// <summary>
        /// Copies only the group code and audit fields from each downloaded group. Staging columns
        /// with no property in the model get no bulk-copy mapping.
        /// </summary>
        private List<cmlTCNMSplGrpTmp> C_PRCaListSplGrp(List<cmlResInfoSplGrp> paoResSplGrp)
        {
            List<cmlTCNMSplGrpTmp> aoRtn = new List<cmlTCNMSplGrpTmp>();
            try
            {
                aoRtn = paoResSplGrp.Select(oItem => new cmlTCNMSplGrpTmp
                {
                    FTSgpCode       = oItem.rtSgpCode,        
                    FDCreateOn      = oItem.rdCreateOn,
                    FDLastUpdOn     = oItem.rdLastUpdOn,
                    FTCreateBy      = oItem.rtCreateBy,
                    FTLastUpdBy     = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSplGrp : " + oEx.Message, true);
            }
            finally
            {
                paoResSplGrp = null;
            }
            return aoRtn;
        }

        /// <summary>
        /// Maps language rows for groups: code, language id, name and remark. Pairs of FTSgpCode
        /// and FNLngID are what the merge matches on.
        /// </summary>
        private List<cmlTCNMSplGrpTmp_L> C_PRCaListSplGrpLng(List<cmlResInfoSplGrpLng> paoResSplGrpLng)
        {
            List<cmlTCNMSplGrpTmp_L> aoRtn = new List<cmlTCNMSplGrpTmp_L>();
            try
            {
                aoRtn = paoResSplGrpLng.Select(oItem => new cmlTCNMSplGrpTmp_L
                {
                    FNLngID         = oItem.rnLngID,
                    FTSgpCode       = oItem.rtSgpCode,
                    FTSgpName       = oItem.rtSgpName,
                    FTSgpRmk        = oItem.rtSgpRmk
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListSplGrpLng : " + oEx.Message, true);
            }
            finally
            {
                paoResSplGrpLng = null;
            }
            return aoRtn;
        }

        /// <summary>
        /// Follows the group download for supplier levels: header rows go to TCNMSplLevTmp and
        /// language rows to TCNMSplLevTmp_L, under one client transaction. The merge then replaces
        /// live rows by key. Returns false on any logged failure before the merge.
        /// </summary>
        private bool C_DWNbSplLevel(cmlResItemOfcmlResSplLevelDwn poSplLev)
        {
            StringBuilder oSql;
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTCNMSplLevTmp> oReader = null;
            cDataReaderAdapter<cmlTCNMSplLevTmp_L> oReaderLng = null;
            try
            {
                // Prepares both level staging tables by the same column-count rule as the group
                // download, and truncates each one every run.
                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplLevTmp'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplLevTmp FROM TCNMSplLev with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplLevTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplLev' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSplLevTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplLevTmp FROM TCNMSplLev with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMSplLevTmp");
                oSql.AppendLine("");
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMSplLevTmp_L'))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMSplLevTmp_L FROM TCNMSplLev_L with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplLevTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMSplLev_L' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMSplLevTmp_L");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMSplLevTmp_L FROM TCNMSplLev_L with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE TCNMSplLevTmp_L");
                oSql.AppendLine("");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                var aoSplLev = C_PRCaListSplLev(poSplLev.roItem.raSplLev);

                // The transaction is opened only after the staging batch has run. A failure in
                // that batch goes straight to the outer catch with no transaction to dispose.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();
                oReader = new cDataReaderAdapter<cmlTCNMSplLevTmp>(aoSplLev);
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (string ColumnNames in oReader.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(ColumnNames, ColumnNames);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMSplLevTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(oReader);
                    }
                    catch (Exception oEx)
                    {
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbSplLevel : " + oEx.Message, true);
                        return false;
                    }
                }

                // Language rows are mapped only after the header bulk copy has succeeded.
                var aoSplLevLng = C_PRCaListSplLevLng(poSplLev.roItem.raSplLevLng);

                oReaderLng = new cDataReaderAdapter<cmlTCNMSplLevTmp_L>(aoSplLevLng);
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    foreach (string ColumnNames in oReaderLng.ColumnNames)
                    {
                        loBulkCopy.ColumnMappings.Add(ColumnNames, ColumnNames);
                    }
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMSplLevTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(oReaderLng);
                    }
                    catch (Exception oEx)
                    {
                        // Rolls back both level staging loads, including the header rows written
                        // by the first bulk copy.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbSplLevel : " + oEx.Message, true);
                        return false;
                    }
                }
                oTransaction.Commit();

                //Get Max LastUpDate
                oSql = new System.Text.StringBuilder();
                // The watermark comes from the header staging table only, and is set before the
                // merge runs, even if the merge later fails.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMSplLevTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());
                oSql.Clear();

                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Level headers are replaced by FTSlvCode. Live levels not in the download are
                // kept.
                oSql.AppendLine("DELETE SLV ");
                oSql.AppendLine("FROM TCNMSplLev SLV WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSplLevTmp SLVT WITH(NOLOCK) ON SLV.FTSlvCode = SLVT.FTSlvCode");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMSplLev");
                oSql.AppendLine("SELECT * FROM TCNMSplLevTmp WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                // Level language rows are replaced by FTSlvCode and FNLngID. SELECT * again
                // depends on the staging and live tables sharing column order.
                oSql.AppendLine("DELETE SLVL ");
                oSql.AppendLine("FROM TCNMSplLev_L SLVL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMSplLevTmp_L SLVLT WITH(NOLOCK) ON SLVL.FTSlvCode = SLVLT.FTSlvCode");
                oSql.AppendLine("   AND SLVL.FNLngID = SLVLT.FNLngID");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMSplLev_L");
                oSql.AppendLine("SELECT * FROM TCNMSplLevTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // Any error rolls back both header and language changes together and is re-raised
                // to the client.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_DWNbSplLevel : " + oEx.Message, true);
                return false;
            }
            finally
            {
                if (oTransaction != null) oTransaction.Dispose();
                poSplLev        = null;
                oSql            = null;
                oTransaction    = null;
                oReader         = null;
                oReaderLng      = null;
            }
        }

        #endregion
    }
}
