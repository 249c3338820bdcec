/*
 * Loads price-adjustment documents from a web-service response into the local database in two
 * stages. First, the header and detail lists are mapped into staging models. They are bulk-copied
 * into the HD and DT staging tables under one client transaction, which is then committed. Next,
 * the latest FDLastUpdOn among the staged headers is stored in cVB.dVB_MaxDateDwn. Finally, one
 * server-side batch replaces matching live rows with the staged rows inside its own T-SQL
 * transaction, and it reports failure by returning the error text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.Webservice.Respond.AdjustPrice;
using TeldeVan.Models.DatabaseTmp;
using System.Data;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {

        /// <summary>
        /// Returns true only when both bulk copies commit and the merge batch returns null or empty
        /// text. A failed bulk copy rolls back and returns false directly. Every other exception is
        /// logged by the outer catch and leads to the final return false.
        /// </summary>
        public bool C_DWNbAdjustPrice(cmlResItemOfcmlResAdjPriDwn poAdjPri)
        {
            StringBuilder loSql;
            cDatabase loDatabase;
            SqlTransaction loSqlTransaction = null;
            cDataReaderAdapter<cmlTCNTPdtAdjPriHDTmp> oDataReaderAPHDTmp;
            cDataReaderAdapter<cmlTCNTPdtAdjPriDTTmp> oDataReaderAPDTTmp;
            try
            {
                loSql = new StringBuilder();
                loDatabase = new cDatabase();
                // The staging tables must exist before the bulk copies below address them by name.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtAdjPriHD", "TCNTPdtAdjPriHDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtAdjPriDT", "TCNTPdtAdjPriDTTmp");

                // Both bulk copies join this one transaction on the shared connection
                // cVB.oVB_ConnDB. If the detail copy fails, the header rows already copied are
                // discarded with it.
                loSqlTransaction = cVB.oVB_ConnDB.BeginTransaction();

                // The adapter exposes the mapped list as an IDataReader, which is what
                // WriteToServer consumes. Its ColumnNames drive the column mappings.
                oDataReaderAPHDTmp = new cDataReaderAdapter<cmlTCNTPdtAdjPriHDTmp>(C_PRCaListAdjPriHD(poAdjPri.roItem.raAdjPriHD));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction))
                {
                    foreach (string Col in oDataReaderAPHDTmp.ColumnNames)
                    {
                        // Each source column maps to a destination column of the same name, so the
                        // staging table columns must carry exactly the names the adapter reports.
                        // Without explicit mappings, SqlBulkCopy would match columns by position
                        // instead.
                        bulkCopy.ColumnMappings.Add(Col, Col);
                    }
                    // Rows go to the server in batches of 100. Because an external transaction is
                    // supplied, all batches still commit or roll back together.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNTPdtAdjPriHDTmp";
                    try
                    {
                        bulkCopy.WriteToServer((IDataReader)oDataReaderAPHDTmp);
                    }
                    catch (Exception oEx)
                    {
                        // Undoes everything copied so far in this transaction. The finally block
                        // then disposes it.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAdjustPrice/TCNTPdtAdjPriHDTmp : " + oEx.Message, true);
                        return false;
                    }

                }

                oDataReaderAPDTTmp = new cDataReaderAdapter<cmlTCNTPdtAdjPriDTTmp>(C_PRCaListAdjPriDT(poAdjPri.roItem.raAdjPriDT));
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction))
                {
                    foreach (string Col in oDataReaderAPDTTmp.ColumnNames)
                    {
                        bulkCopy.ColumnMappings.Add(Col, Col);
                    }
                    bulkCopy.BatchSize = 100;
                    bulkCopy.DestinationTableName = "dbo.TCNTPdtAdjPriDTTmp";
                    try
                    {
                        bulkCopy.WriteToServer((IDataReader)oDataReaderAPDTTmp);
                    }
                    catch (Exception oEx)
                    {
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAdjustPrice/TCNTPdtAdjPriDTTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Only the staging tables are committed here. The live tables stay untouched until
                // the merge batch runs.
                loSqlTransaction.Commit();

                loSql = new StringBuilder();
                // Reads the newest update timestamp among the staged headers, after the commit so
                // the rows are visible, and stores it in the shared cVB.dVB_MaxDateDwn.
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNTPdtAdjPriHDTmp WITH(NOLOCK) ");
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                // The batch signals its outcome through its result set. On success it commits and
                // selects an empty string. In CATCH it rolls back and selects ERROR_MESSAGE(),
                // which the C# code below turns into an exception.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                loSql.AppendLine("");
                // Headers are replaced by document number: any live header whose FTXphDocNo
                // appears in staging is deleted, then every staged header is inserted. For
                // example, if staging holds documents A and B and live holds A and C, the result
                // is the new A, the new B and the untouched C.
                loSql.AppendLine("DELETE APHD");
                loSql.AppendLine("FROM TCNTPdtAdjPriHD APHD WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtAdjPriHDTmp APHDTmp WITH(NOLOCK) ON");
                loSql.AppendLine("APHD.FTXphDocNo = APHDTmp.FTXphDocNo");
                loSql.AppendLine("");
                loSql.AppendLine("INSERT INTO TCNTPdtAdjPriHD(");
                loSql.AppendLine("FTBchCode, FTXphDocNo, FTXphDocType, FTXphStaAdj, FDXphDocDate,");
                loSql.AppendLine("FTXphDocTime, FTXphRefInt, FDXphRefIntDate, FTXphName, FTPplCode,");
                loSql.AppendLine("FDXphDStart, FTXphTStart, FDXphDStop, FTXphTStop, FTXphPriType,");
                loSql.AppendLine("FTXphStaDoc, FTXphStaApv, FTXphStaPrcDoc, FNXphStaDocAct, FTXphStaDelMQ,");
                loSql.AppendLine("FTUsrCode, FTXphUsrApv, FTXphRmk, FDLastUpdOn, FTLastUpdBy,");
                loSql.AppendLine("FDCreateOn, FTCreateBy)");
                loSql.AppendLine("SELECT");
                loSql.AppendLine("FTBchCode, FTXphDocNo, FTXphDocType, FTXphStaAdj, FDXphDocDate,");
                loSql.AppendLine("FTXphDocTime, FTXphRefInt, FDXphRefIntDate, FTXphName, FTPplCode,");
                loSql.AppendLine("FDXphDStart, FTXphTStart, FDXphDStop, FTXphTStop, FTXphPriType,");
                loSql.AppendLine("FTXphStaDoc, FTXphStaApv, FTXphStaPrcDoc, FNXphStaDocAct, FTXphStaDelMQ,");
                loSql.AppendLine("FTUsrCode, FTXphUsrApv, FTXphRmk, FDLastUpdOn, FTLastUpdBy,");
                loSql.AppendLine("FDCreateOn, FTCreateBy");
                loSql.AppendLine("FROM TCNTPdtAdjPriHDTmp WITH(NOLOCK)");
                // Detail rows are matched on the pair FNXpdSeq and FTXphDocNo, not on document
                // number alone. Live lines of a staged document whose sequence is absent from
                // staging therefore remain.
                loSql.AppendLine("DELETE APDT");
                loSql.AppendLine("FROM TCNTPdtAdjPriDT APDT WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNTPdtAdjPriDTTmp APDTTmp WITH(NOLOCK) ON");
                loSql.AppendLine("APDT.FNXpdSeq = APDTTmp.FNXpdSeq AND APDT.FTXphDocNo = APDTTmp.FTXphDocNo");
                loSql.AppendLine("");
                loSql.AppendLine("INSERT INTO TCNTPdtAdjPriDT(");
                loSql.AppendLine("FTBchCode, FTXphDocNo, FNXpdSeq, FTPdtCode, FTPunCode,");
                loSql.AppendLine("FCXpdPriceRet, FCXpdPriceWhs, FCXpdPriceNet, FTXpdShpTo, FTXpdBchTo,");
                loSql.AppendLine("FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                loSql.AppendLine(")");
                loSql.AppendLine("SELECT");
                loSql.AppendLine("FTBchCode, FTXphDocNo, FNXpdSeq, FTPdtCode, FTPunCode");
                loSql.AppendLine(", FCXpdPriceRet, FCXpdPriceWhs, FCXpdPriceNet, FTXpdShpTo, FTXpdBchTo");
                loSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                loSql.AppendLine("FROM TCNTPdtAdjPriDTTmp WITH(NOLOCK)");
                loSql.AppendLine("");
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("SELECT ''");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                loSql.AppendLine("ROLLBACK TRAN;");
                loSql.AppendLine("");
                loSql.AppendLine("SELECT ERROR_MESSAGE()");
                loSql.AppendLine("END CATCH");


                // The query is expected to return a single string from the batch: empty on
                // success, or the server error text.
                string tmpMsg = loDatabase.C_GEToDataQuery<string>(loSql.ToString());
                if (!string.IsNullOrEmpty(tmpMsg))
                {
                    // Sends the server error to the outer catch, where it is logged and false is
                    // returned. The staging tables keep the rows committed earlier.
                    throw new Exception(tmpMsg);
                }
                return true;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbAdjustPrice : " + ex.Message, true);
            }
            finally
            {
                // Disposes the client transaction whether it was committed, rolled back or never
                // finished.
                if (loSqlTransaction != null) loSqlTransaction.Dispose();
                poAdjPri = null;
                loSql = null;
                loDatabase = null;
                loSqlTransaction = null;
                oDataReaderAPHDTmp = null;
                oDataReaderAPDTTmp = null;


            }
            // Reached only after the outer catch has logged an exception.
            return false;
        }

        /// <summary>
        /// Copies each response header field by field into a staging model, one output per input,
        /// in the same order. If the input is null or an element access throws, the error is logged
        /// and the empty list created beforehand is returned.
        /// </summary>
        private List<cmlTCNTPdtAdjPriHDTmp> C_PRCaListAdjPriHD(List<cmlResInfoAdjustPriceHD> paoAdjPri)
        {
            List<cmlTCNTPdtAdjPriHDTmp> aoList = new List<cmlTCNTPdtAdjPriHDTmp>();
            try
            {
                // ToList forces the projection to run here, so any exception raised during mapping
                // is caught by this try.
                aoList = paoAdjPri.Select(oItem => new cmlTCNTPdtAdjPriHDTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTXphDocNo = oItem.rtXphDocNo,
                    FTXphDocType = oItem.rtXphDocType,
                    FTXphStaAdj = oItem.rtXphStaAdj,
                    FDXphDocDate = oItem.rdXphDocDate,
                    FTXphDocTime = oItem.rtXphDocTime,
                    FTXphRefInt = oItem.rtXphRefInt,
                    FDXphRefIntDate = oItem.rdXphRefIntDate,
                    FTXphName = oItem.rtXphName,
                    FTPplCode = oItem.rtPplCode,
                    FDXphDStart = oItem.rdXphDStart,
                    FTXphTStart = oItem.rtXphTStart,
                    FDXphDStop = oItem.rdXphDStop,
                    FTXphTStop = oItem.rtXphTStop,
                    FTXphPriType = oItem.rtXphPriType,
                    FTXphStaDoc = oItem.rtXphStaDoc,
                    FTXphStaApv = oItem.rtXphStaApv,
                    FTXphStaPrcDoc = oItem.rtXphStaPrcDoc,
                    FNXphStaDocAct = oItem.rnXphStaDocAct,
                    FTXphStaDelMQ = oItem.rtXphStaDelMQ,
                    FTUsrCode = oItem.rtUsrCode,
                    FTXphUsrApv = oItem.rtXphUsrApv,
                    FTXphRmk = oItem.rtXphRmk,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListAdjPriHD : " + ex.Message, true);
            }
            finally
            {
                // Clearing the parameter only drops this method's reference; the caller's list is
                // unaffected.
                paoAdjPri = null;
            }
            return aoList;
        }
        /// <summary>
        /// Copies each response detail line, including its sequence number and the retail,
        /// wholesale and net prices, into a staging model, one per input, in order. On any mapping
        /// error it logs and returns an empty list.
        /// </summary>
        private List<cmlTCNTPdtAdjPriDTTmp> C_PRCaListAdjPriDT(List<cmlResInfoAdjustPriceDT> paoAdjPri)
        {
            List<cmlTCNTPdtAdjPriDTTmp> aoList = new List<cmlTCNTPdtAdjPriDTTmp>();
            try
            {
                // Materialised immediately so that mapping errors surface inside the try rather
                // than later, during the bulk copy.
                aoList = paoAdjPri.Select(oItem => new cmlTCNTPdtAdjPriDTTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTXphDocNo = oItem.rtXphDocNo,
                    FNXpdSeq = oItem.rnXpdSeq,
                    FTPdtCode = oItem.rtPdtCode,
                    FTPunCode = oItem.rtPunCode,
                    FCXpdPriceRet = oItem.rcXpdPriceRet,
                    FCXpdPriceWhs = oItem.rcXpdPriceWhs,
                    FCXpdPriceNet = oItem.rcXpdPriceNet,
                    FTXpdShpTo = oItem.rtXpdShpTo,
                    FTXpdBchTo = oItem.rtXpdBchTo,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListAdjPriDT : " + ex.Message, true);
            }
            finally
            {
                paoAdjPri = null;
            }
            return aoList;
        }
    }
}
