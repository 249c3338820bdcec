/*
 * Converts web-service response lists for vouchers, voucher types, exchange rates and their
 * language rows into row models shaped like temporary tables, and loads the rate data into the
 * database. Each C_PRCaList method maps one list field by field, and on any exception it logs the
 * error and returns an empty list instead of throwing. C_DWNbRate first prepares five temp tables.
 * It then bulk-copies the mapped rows into them inside one client transaction on the shared
 * connection cVB.oVB_ConnDB and records the newest FDLastUpdOn in cVB.dVB_MaxDateDwn. Last, it
 * runs one server-side batch that replaces matching live rows with the temp rows, so the temp
 * tables must be filled and committed before that batch.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Voucher;
using TeldeVan.Models.Webservice.Respond.Rate;
using System.Data;


namespace TeldeVan.Class {
    public partial class cSyncData {

        /// <summary>
        /// แปลง Class API เป็น TableType
        /// </summary>
        /// <param name="paoResVch"></param>
        /// <returns></returns>
        private List<cmlTFNMVoucherTmp> C_PRCaListVoucher(List<cmlResInfoVch> paoResVch) {
            // This empty list is the result whenever mapping fails, because the assignment below
            // never completes if Select or ToList throws; for example, a null paoResVch makes
            // Select throw ArgumentNullException and the caller gets zero rows.
            List<cmlTFNMVoucherTmp> loTbl = new List<cmlTFNMVoucherTmp>();
            try {
                // Each response item becomes one row, in input order, with every field copied one
                // to one and no conversion, so a list of 3 vouchers yields 3 rows.
                loTbl = paoResVch.Select(oItem => new cmlTFNMVoucherTmp {
                    FCVocBalance = oItem.rcVocBalance,
                    FCVocSalePri = oItem.rcVocSalePri,
                    FCVocValue = oItem.rcVocValue,
                    FDVocExpired = oItem.rdVocExpired,
                    FTVocBarCode = oItem.rtVocBarCode,
                    FTVocCode = oItem.rtVocCode,
                    FTVocComBook = oItem.rtVocComBook,
                    FTVocStaBook = oItem.rtVocStaBook,
                    FTVocStaSale = oItem.rtVocStaSale,
                    FTVocStaUse = oItem.rtVocStaUse,
                    FTVotCode = oItem.rtVotCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            } catch (Exception ex) {
                // The error is swallowed after logging, so a caller cannot tell a failed mapping
                // from an empty input list.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListVoucher : " + ex.Message, true);
            } finally {
                // Nulling the parameter only clears this method's copy of the reference; the
                // caller's list is untouched.
                paoResVch = null;
            }
            return loTbl;
        }

        /// <summary>
        /// แปลง Class API เป็น TableType
        /// </summary>
        /// <param name="paoResVchLng"></param>
        /// <returns></returns>
        private List<cmlTFNMVoucherTmp_L> C_PRCaListVoucherLng(List<cmlResInfoVchLng> paoResVchLng) {
            List<cmlTFNMVoucherTmp_L> loTbl = new List<cmlTFNMVoucherTmp_L>();
            try {
                // One row per response item, each keeping its own FNLngID, so a voucher named in
                // two languages arrives as two items and leaves as two rows with the same
                // FTVocCode.
                loTbl = paoResVchLng.Select(oItem => new cmlTFNMVoucherTmp_L {
                    FNLngID = oItem.rnLngID,
                    FTVocCode = oItem.rtVocCode,
                    FTVocName = oItem.rtVocName,
                    FTVocRemark = oItem.rtVocRemark,
                }).ToList();
            } catch (Exception ex) {
                // Same pattern as the voucher mapper: log, then return the empty list created
                // above.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListVoucherLng : " + ex.Message, true);
            } finally {
                paoResVchLng = null;
            }
            return loTbl;
        }

        /// <summary>
        /// แปลง Class ApI เป็น TableType
        /// </summary>
        /// <param name="paoResVchType"></param>
        /// <returns></returns>
        private List<cmlTFNMVoucherTypeTmp> C_PRCaListVoucherType(List<cmlResInfoVchType> paoResVchType) {
            List<cmlTFNMVoucherTypeTmp> loTbl = new List<cmlTFNMVoucherTypeTmp>();
            try {
                // Copies the voucher-type code, its use status and the audit columns; nothing is
                // derived or validated.
                loTbl = paoResVchType.Select(oItem => new cmlTFNMVoucherTypeTmp {
                    FTVotCode = oItem.rtVotCode,
                    FTVotStaUse = oItem.rtVotStaUse,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            } catch (Exception ex) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListVoucherType : " + ex.Message, true);
            } finally {
                paoResVchType = null;
            }
            return loTbl;
        }

        /// <summary>
        /// แปลง Class API เป็น TableType
        /// </summary>
        /// <param name="paoResVchTypeLng"></param>
        /// <returns></returns>
        private List<cmlTFNMVoucherTypeTmp_L> C_PRCaListVoucherTypeLng(List<cmlResInfoVchTypeLng> paoResVchTypeLng) {
            List<cmlTFNMVoucherTypeTmp_L> loTbl = new List<cmlTFNMVoucherTypeTmp_L>();
            try {
                // Language rows for voucher types, one per item, keyed in the data by FTVotCode
                // and FNLngID.
                loTbl = paoResVchTypeLng.Select(oItem => new cmlTFNMVoucherTypeTmp_L {
                    FNLngID = oItem.rnLngID,
                    FTVotCode = oItem.rtVotCode,
                    FTVotName = oItem.rtVotName,
                    FTVotRemark = oItem.rtVotRemark
                }).ToList();
            } catch (Exception ex) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListVoucherTypeLng : " + ex.Message, true);
            } finally {
                paoResVchTypeLng = null;
            }
            return loTbl;
        }

        /// <summary>
        /// ดาวน์โหลดอัตราแลกเปลี่ยน
        /// </summary>
        private Boolean C_DWNbRate(cmlResItemOfcmlResRateDwn poRate) {
            // These locals are declared outside the try so the finally block can dispose the
            // transaction and clear them on every exit path.
            StringBuilder loSql;
            SqlTransaction loTran = null;
            cDataReaderAdapter<cmlTFNMRateTmp> loTbl = null;
            cDataReaderAdapter<cmlTFNMRateTmp_L> loTblRateLng = null;
            cDataReaderAdapter<cmlTFNMRateUnitTmp> loTblRateUnit = null;
            try {
                {
                    // This first batch only prepares the temp tables; it holds no data from the
                    // response.
                    loSql = new StringBuilder();
                    // The image and system-rate language temp tables are dropped on every run
                    // rather than checked and truncated, and are rebuilt by the two calls after
                    // this batch.
                    loSql.AppendLine("IF EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgObjTmp'))");
                    loSql.AppendLine("BEGIN");
                    loSql.AppendLine("   DROP TABLE TCNMImgObjTmp");
                    loSql.AppendLine("END");

                    loSql.AppendLine("IF EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNSRateTmp_L'))");
                    loSql.AppendLine("BEGIN");
                    loSql.AppendLine("   DROP TABLE TCNSRateTmp_L");
                    loSql.AppendLine("END");

                    // SELECT TOP 0 * INTO copies the live table's column layout with no rows. An
                    // existing temp table is rebuilt when its column count differs from the live
                    // one; for example, 20 live columns against 19 temp columns triggers a drop
                    // and re-create, but the comparison is on column count alone.
                    loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMRateTmp'))");
                    loSql.AppendLine("   BEGIN");
                    loSql.AppendLine("       SELECT TOP 0 * INTO TFNMRateTmp FROM TFNMRate with(nolock)");
                    loSql.AppendLine("   END");
                    loSql.AppendLine("ELSE");
                    loSql.AppendLine("   BEGIN");
                    loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMRateTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMRate' ),0) ");
                    loSql.AppendLine("       BEGIN");
                    loSql.AppendLine("           DROP TABLE TFNMRateTmp");
                    loSql.AppendLine("           SELECT TOP 0 * INTO TFNMRateTmp FROM TFNMRate with(nolock)");
                    loSql.AppendLine("       END");
                    loSql.AppendLine("   END");
                    // Truncating empties the temp table on each run, so rows left from an earlier
                    // download are not merged into the live table a second time.
                    loSql.AppendLine("TRUNCATE TABLE TFNMRateTmp");


                    loSql.AppendLine("");

                    // Same create-or-rebuild and truncate steps for the rate language temp table,
                    // based on TFNMRate_L.
                    loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMRateTmp_L'))");
                    loSql.AppendLine("   BEGIN");
                    loSql.AppendLine("       SELECT TOP 0 * INTO TFNMRateTmp_L FROM TFNMRate_L with(nolock)");
                    loSql.AppendLine("   END");
                    loSql.AppendLine("ELSE");
                    loSql.AppendLine("   BEGIN");
                    loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMRateTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMRate_L' ),0) ");
                    loSql.AppendLine("       BEGIN");
                    loSql.AppendLine("           DROP TABLE TFNMRateTmp_L");
                    loSql.AppendLine("           SELECT TOP 0 * INTO TFNMRateTmp_L FROM TFNMRate_L with(nolock)");
                    loSql.AppendLine("       END");
                    loSql.AppendLine("   END");
                    loSql.AppendLine("TRUNCATE TABLE TFNMRateTmp_L");
                    loSql.AppendLine("");

                    // Same steps for the rate unit temp table, based on TFNMRateUnit.
                    loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMRateUnitTmp'))");
                    loSql.AppendLine("   BEGIN");
                    loSql.AppendLine("       SELECT TOP 0 * INTO TFNMRateUnitTmp FROM TFNMRateUnit with(nolock)");
                    loSql.AppendLine("   END");
                    loSql.AppendLine("ELSE");
                    loSql.AppendLine("   BEGIN");
                    loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMRateUnitTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMRateUnit' ),0) ");
                    loSql.AppendLine("       BEGIN");
                    loSql.AppendLine("           DROP TABLE TFNMRateUnitTmp");
                    loSql.AppendLine("           SELECT TOP 0 * INTO TFNMRateUnitTmp FROM TFNMRateUnit with(nolock)");
                    loSql.AppendLine("       END");
                    loSql.AppendLine("   END");
                    loSql.AppendLine("TRUNCATE TABLE TFNMRateUnitTmp");
                    // This runs before the transaction below, so its drops, creates and truncates
                    // stay in effect even if a later bulk copy is rolled back.
                    new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                    // Rebuilds the two temp tables dropped at the start, passing the live table
                    // name first and the temp table name second.
                    new cDatabase().C_PRCxCreateDatabaseTmp("TCNSRate_L", "TCNSRateTmp_L");
                    new cDatabase().C_PRCxCreateDatabaseTmp("TCNMImgObj", "TCNMImgObjTmp");

                    // If mapping fails this list is empty, so the temp table stays empty and the
                    // load continues rather than stopping here.
                    List<cmlTFNMRateTmp> paoResRate = C_PRCaListRate(poRate.roItem.raRate);

                    // cVB.oVB_ConnDB must already be open. All five bulk copies enlist in this one
                    // transaction, so a failure in any of them rolls back the rows written by the
                    // earlier ones.
                    loTran = cVB.oVB_ConnDB.BeginTransaction();
                    // The adapter presents the list as a data reader for WriteToServer, and its
                    // ColumnNames drive the column mappings.
                    loTbl = new cDataReaderAdapter<cmlTFNMRateTmp>(paoResRate);
                    using (SqlBulkCopy loBlk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran)) {
                        // Columns are mapped by name, not position, so the model's property order
                        // does not matter; a name with no matching destination column makes
                        // WriteToServer fail and takes the rollback path.
                        foreach (string lsCol in loTbl.ColumnNames) {
                            loBlk.ColumnMappings.Add(lsCol, lsCol);
                        }
                        // Rows are sent 100 at a time, so 250 rows go as 100, 100 and 50; because
                        // every batch is inside loTran, the whole copy still commits or rolls back
                        // as one.
                        loBlk.BatchSize = 100;
                        loBlk.DestinationTableName = "dbo.TFNMRateTmp";
                        try {
                            loBlk.WriteToServer(loTbl);
                        } catch (Exception ex) {
                            // Rolling back here undoes every earlier copy in this transaction; the
                            // return then disposes loBlk, and the finally block disposes loTran.
                            loTran.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbRate : " + ex.Message, true);
                            return false;
                        }
                    }

                    // Rate language rows go through the same mapping, bulk-copy and rollback steps
                    // into TFNMRateTmp_L.
                    loTblRateLng = new cDataReaderAdapter<cmlTFNMRateTmp_L>(C_PRCaListRateLng(poRate.roItem.raRateLng));
                    using (SqlBulkCopy loBlk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran)) {
                        foreach (string lsCol in loTblRateLng.ColumnNames) {
                            loBlk.ColumnMappings.Add(lsCol, lsCol);
                        }
                        loBlk.BatchSize = 100;
                        loBlk.DestinationTableName = "dbo.TFNMRateTmp_L";
                        try {
                            loBlk.WriteToServer(loTblRateLng);
                        } catch (Exception ex) {
                            loTran.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbRate : " + ex.Message, true);
                            return false;
                        }
                    }

                    // Rate unit rows go into TFNMRateUnitTmp, still inside the same transaction.
                    loTblRateUnit = new cDataReaderAdapter<cmlTFNMRateUnitTmp>(C_PRCaListRateUnit(poRate.roItem.raRateUnit));
                    using (SqlBulkCopy loBlk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran)) {
                        foreach (string lsCol in loTblRateUnit.ColumnNames) {
                            loBlk.ColumnMappings.Add(lsCol, lsCol);
                        }
                        loBlk.BatchSize = 100;
                        loBlk.DestinationTableName = "dbo.TFNMRateUnitTmp";
                        try {
                            loBlk.WriteToServer(loTblRateUnit);
                        } catch (Exception ex) {
                            loTran.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbRate : " + ex.Message, true);
                            return false;
                        }
                    }

                    // Image rows are mapped by C_PRCaListImgObj. This adapter is a var local
                    // inside the try, so the finally block does not clear it.
                    var loTblImgObj = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImgObj(poRate.roItem.raImgObj));
                    using (SqlBulkCopy loBlk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran)) {
                        foreach (string lsCol in loTblImgObj.ColumnNames) {
                            loBlk.ColumnMappings.Add(lsCol, lsCol);
                        }
                        loBlk.BatchSize = 100;
                        loBlk.DestinationTableName = "dbo.TCNMImgObjTmp";
                        try {
                            loBlk.WriteToServer(loTblImgObj);
                        } catch (Exception ex) {
                            loTran.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbRate : " + ex.Message, true);
                            return false;
                        }
                    }

                    // System rate language rows fill TCNSRateTmp_L, the table rebuilt by the call
                    // above.
                    var loTblSysRate = new cDataReaderAdapter<cmlTCNSRateTmp_L>(C_PRCaListSysRateLng(poRate.roItem.raSysRateLng));
                    using (SqlBulkCopy loBlk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loTran)) {
                        foreach (string lsCol in loTblSysRate.ColumnNames) {
                            loBlk.ColumnMappings.Add(lsCol, lsCol);
                        }
                        loBlk.BatchSize = 100;
                        loBlk.DestinationTableName = "dbo.TCNSRateTmp_L";
                        try {
                            loBlk.WriteToServer(loTblSysRate);
                        } catch (Exception ex) {
                            loTran.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbRate : " + ex.Message, true);
                            return false;
                        }
                    }

                    // The temp rows are committed before the MAX query and the merge batch below
                    // read them. A failure after this point leaves the temp tables filled but the
                    // live tables unchanged.
                    loTran.Commit();

                    loSql = new StringBuilder();
                    // The maximum is taken from the rate header temp table only, so it reflects
                    // the newest rate row in this download, not image or language rows.
                    loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNMRateTmp WITH(NOLOCK) ");
                    // The value is stored in shared state before the merge runs, so it is set even
                    // if the merge batch later fails.
                    cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                    loSql.Clear();
                    // The five replacements run in one server transaction, so either all live
                    // tables are updated or none are.
                    loSql.AppendLine("BEGIN TRY");
                    loSql.AppendLine("BEGIN TRANSACTION");

                    // Live rows whose FTRteCode and FTAgnCode match a temp row are deleted, then
                    // every temp row is inserted. For example, if live holds codes A and B and
                    // temp holds B and C, live ends with the old A, the new B and C.
                    loSql.AppendLine("DELETE RTE ");
                    loSql.AppendLine("FROM TFNMRate RTE WITH(ROWLOCK)");
                    loSql.AppendLine("INNER JOIN TFNMRateTmp RTET WITH(NOLOCK) ON RTE.FTRteCode = RTET.FTRteCode");
                    loSql.AppendLine("  AND RTE.FTAgnCode = RTET.FTAgnCode");
                    loSql.AppendLine();
                    // SELECT * depends on the temp table having the live table's column order,
                    // which the SELECT TOP 0 * INTO step provides.
                    loSql.AppendLine("INSERT INTO TFNMRate");
                    loSql.AppendLine("SELECT * FROM TFNMRateTmp WITH(NOLOCK) ");
                    loSql.AppendLine();
                    loSql.AppendLine();

                    // The language key adds FNLngID, so only the languages present in the download
                    // are replaced for each rate.
                    loSql.AppendLine("DELETE RTEL ");
                    loSql.AppendLine("FROM TFNMRate_L RTEL WITH(ROWLOCK)");
                    loSql.AppendLine("INNER JOIN TFNMRateTmp_L RTELT WITH(NOLOCK) ON RTEL.FTRteCode = RTELT.FTRteCode");
                    loSql.AppendLine("   AND  RTEL.FNLngID = RTELT.FNLngID");
                    loSql.AppendLine("   AND RTEL.FTAgnCode = RTELT.FTAgnCode");
                    loSql.AppendLine();
                    loSql.AppendLine("INSERT INTO TFNMRate_L");
                    loSql.AppendLine("SELECT * FROM TFNMRateTmp_L WITH(NOLOCK) ");
                    loSql.AppendLine();
                    loSql.AppendLine();

                    // The unit key adds FNRtuSeq, so units are replaced one sequence at a time.
                    loSql.AppendLine("DELETE RTU ");
                    loSql.AppendLine("FROM TFNMRateUnit RTU WITH(ROWLOCK)");
                    loSql.AppendLine("INNER JOIN TFNMRateUnitTmp RTUT WITH(NOLOCK) ON RTU.FTRteCode = RTUT.FTRteCode");
                    loSql.AppendLine("   AND RTU.FNRtuSeq = RTUT.FNRtuSeq");
                    loSql.AppendLine("   AND RTU.FTAgnCode = RTUT.FTAgnCode");
                    loSql.AppendLine();
                    loSql.AppendLine("INSERT INTO TFNMRateUnit");
                    loSql.AppendLine("SELECT * FROM TFNMRateUnitTmp WITH(NOLOCK) ");
                    loSql.AppendLine();
                    loSql.AppendLine();

                    // Images are matched on FTImgRefID and FTImgTable but not FNImgSeq. If live
                    // holds sequences 1, 2 and 3 for a reference and temp holds only 1, just the
                    // new sequence 1 remains.
                    loSql.AppendLine("DELETE IMG");
                    loSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                    loSql.AppendLine("INNER JOIN TCNMImgObjTmp TMP WITH(NOLOCK) ON TMP.FTImgRefID = IMG.FTImgRefID AND TMP.FTImgTable = IMG.FTImgTable ");
                    loSql.AppendLine(" ");
                    // The columns are listed by name here, so this insert does not depend on the
                    // temp table's column order.
                    loSql.AppendLine("INSERT INTO TCNMImgObj(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                    loSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                    loSql.AppendLine("FROM TCNMImgObjTmp WITH(NOLOCK)");
                    loSql.AppendLine();
                    loSql.AppendLine();

                    // Matching on FTRteIsoCode alone replaces every language row of that ISO code
                    // with the downloaded set.
                    loSql.AppendLine("DELETE SRT ");
                    loSql.AppendLine("FROM TCNSRate_L SRT WITH(ROWLOCK)");
                    loSql.AppendLine("INNER JOIN TCNSRateTmp_L SRTT WITH(NOLOCK) ON SRT.FTRteIsoCode = SRTT.FTRteIsoCode");
                    loSql.AppendLine();
                    loSql.AppendLine("INSERT INTO TCNSRate_L");
                    loSql.AppendLine("SELECT * FROM TCNSRateTmp_L WITH(NOLOCK) ");
                    loSql.AppendLine();

                    loSql.AppendLine("COMMIT TRANSACTION");
                    loSql.AppendLine("END TRY");
                    // On any error, the open transaction is rolled back and THROW re-raises the
                    // original error to the client, so C_SETbDataQuery sees the failure.
                    loSql.AppendLine("BEGIN CATCH");
                    loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                    loSql.AppendLine("       ROLLBACK TRAN;");
                    loSql.AppendLine("   THROW;");
                    loSql.AppendLine("END CATCH");

                    // The method's result after a successful load is whatever C_SETbDataQuery
                    // reports for the merge batch.
                    return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
                }
            } catch (Exception ex) {
                // Exceptions thrown outside the bulk-copy blocks, including from setup or commit,
                // are logged and reported as false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbRate : " + ex.Message, true);
                return false;
            } finally {
                // The transaction is disposed on every exit, whether it was committed, rolled back
                // or never started.
                if (loTran != null) loTran.Dispose();
                // Clearing these locals does not dispose the adapters.
                poRate = null;
                loSql = null;
                loTran = null;
                loTbl = null;
                loTblRateLng = null;
                loTblRateUnit = null;
            }
        }

        /// <summary>
        /// แปลง Class API เป็น TableType
        /// </summary>
        /// <param name="paoResRate"></param>
        /// <returns></returns>
        private List<cmlTFNMRateTmp> C_PRCaListRate(List<cmlResInfoRate> paoResRate) {
            List<cmlTFNMRateTmp> loTbl = new List<cmlTFNMRateTmp>();
            try {
                // The agency code, ISO code and last rate are copied along with the rate fields,
                // and the merge above relies on FTRteCode, FTAgnCode and FTRteIsoCode being set.
                loTbl = paoResRate.Select(oItem => new cmlTFNMRateTmp {
                    FCRteFraction = oItem.rcRteFraction,
                    FCRteRate = oItem.rcRteRate,
                    FTRteCode = oItem.rtRteCode,
                    FTRteSign = oItem.rtRteSign,
                    FTRteStaLocal = oItem.rtRteStaLocal,
                    FTRteStaUse = oItem.rtRteStaUse,
                    FTRteType = oItem.rtRteType,
                    FTRteTypeChg = oItem.rtRteTypeChg,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTAgnCode = oItem.rtAgnCode,
                    FCRteLastRate = oItem.rcRteLastRate,
                    FTRteIsoCode = oItem.rtRteIsoCode,
                    FCRteMaxUnit = oItem.rcRteMaxUnit,
                    FTRteStaAlwChange = oItem.rtRteStaAlwChange,
                    FDRteLastUpdOn = oItem.rdRteLastUpdOn,
                }).ToList();
            } catch (Exception ex) {
                // As with the other mappers, an exception leaves the empty list, so the rate temp
                // table would be loaded with no rows.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListRate : " + ex.Message, true);
            } finally {
                paoResRate = null;
            }
            return loTbl;
        }

        /// <summary>
        /// แปลง Class API เป็น TableType
        /// </summary>
        /// <param name="paoResRateLng"></param>
        /// <returns></returns>
        private List<cmlTFNMRateTmp_L> C_PRCaListRateLng(List<cmlResInfoRateLng> paoResRateLng) {
            List<cmlTFNMRateTmp_L> loTbl = new List<cmlTFNMRateTmp_L>();
            try {
                // Copies the rate name texts per language; FTRteCode, FNLngID and FTAgnCode form
                // the key used by the language merge.
                loTbl = paoResRateLng.Select(oItem => new cmlTFNMRateTmp_L {
                    FNLngID = oItem.rnLngID,
                    FTRteCode = oItem.rtRteCode,
                    FTRteDecText = oItem.rtRteDecText,
                    FTRteName = oItem.rtRteName,
                    FTRteNameText = oItem.rtRteNameText,
                    FTRteShtName = oItem.rtRteShtName,
                    FTAgnCode = oItem.rtAgnCode,
                }).ToList();
            } catch (Exception ex) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListRateLng : " + ex.Message, true);
            } finally {
                paoResRateLng = null;
            }
            return loTbl;
        }

        /// <summary>
        /// แปลง Class API เป็น TableType
        /// </summary>
        /// <param name="paoResRateUnit"></param>
        /// <returns></returns>
        private List<cmlTFNMRateUnitTmp> C_PRCaListRateUnit(List<cmlResInfoRateUnit> paoResRateUnit) {
            List<cmlTFNMRateUnitTmp> loTbl = new List<cmlTFNMRateUnitTmp>();
            try {
                // Copies the unit factor with its sequence; FTRteCode, FNRtuSeq and FTAgnCode form
                // the key used by the unit merge.
                loTbl = paoResRateUnit.Select(oItem => new cmlTFNMRateUnitTmp {
                    FCRtuFac = oItem.rcRtuFac,
                    FNRtuSeq = oItem.rnRtuSeq,
                    FTRteCode = oItem.rtRteCode,
                    FTAgnCode = oItem.rtAgnCode,
                }).ToList();
            } catch (Exception ex) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListRateUnit : " + ex.Message, true);
            } finally {
                paoResRateUnit = null;
            }
            return loTbl;
        }

        /// <summary>
        /// แปลง Class API เป็น TableType
        /// </summary>
        /// <param name="paoResSysRateLng"></param>
        /// <returns></returns>
        private List<cmlTCNSRateTmp_L> C_PRCaListSysRateLng(List<cmlResInfoSysRateLng> paoResSysRateLng) {
            List<cmlTCNSRateTmp_L> loTbl = new List<cmlTCNSRateTmp_L>();
            try {
                // Copies the system rate names and unit names per language, keyed in the merge by
                // FTRteIsoCode only.
                loTbl = paoResSysRateLng.Select(oItem => new cmlTCNSRateTmp_L {
                    FTRteIsoCode = oItem.rtRteIsoCode,
                    FTFmtCode = oItem.rtFmtCode,
                    FNLngID = oItem.rnLngID,
                    FTRteIsoName = oItem.rtRteIsoName,
                    FTRteIsoRmk = oItem.rtRteIsoRmk,
                    FTRteUnitName = oItem.rtRteUnitName,
                    FTRteSubUnitName = oItem.rtRteSubUnitName,
                }).ToList();
            } catch (Exception ex) {
                // The error is logged and the empty list is returned, matching the other mappers.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListSysRateLng : " + ex.Message, true);
            } finally {
                paoResSysRateLng = null;
            }
            return loTbl;
        }
    }
}
